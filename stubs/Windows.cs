// Stand-in for Microsoft.Windows.SDK.Contracts: the UWP types that the window uses, holding values only.
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public readonly record struct Rect(double X, double Y, double Width, double Height);

    public interface IAsyncOperation<T>
    {
        Task<T> AsTask();
    }
}

namespace Windows.UI
{
    public readonly record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Black => new Color(255, 0, 0, 0);

        public static Color White => new Color(255, 255, 255, 255);
    }
}

namespace Windows.UI.Xaml
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        /// <summary>
        /// Defaults to 0 in this stub, unlike UWP XAML, where an unset Width is NaN.
        /// </summary>
        public double Width { get; set; }

        public double Height { get; set; }
    }
}

namespace Windows.UI.Xaml.Media
{
    public enum Stretch
    {
        Fill
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Viewbox : FrameworkElement
    {
        public Media.Stretch Stretch { get; set; }

        public UIElement Child { get; set; }
    }
}
