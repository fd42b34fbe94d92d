// Stand-in for Win2D.uwp (Microsoft.Graphics.Canvas): a renderer that draws nothing, but loads the picture
// from the program's folder and paces frames at about 60 a second.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Windows.Foundation;
using Windows.UI;

namespace Microsoft.Graphics.Canvas
{
    public class CanvasDevice
    {
        private static readonly CanvasDevice shared = new CanvasDevice();

        public static CanvasDevice GetSharedDevice() => shared;
    }

    public class CanvasSwapChain
    {
        public CanvasSwapChain(CanvasDevice device, float width, float height, float dpi)
        {
        }

        /// <summary>
        /// The clear colour is ignored in this stub, unlike Win2D, which clears the swap chain to
        /// that colour.
        /// </summary>
        public CanvasDrawingSession CreateDrawingSession(Color clearColor) => new CanvasDrawingSession();

        public void Present()
        {
        }

        /// <summary>
        /// Sleeps a fixed 16 ms (1000 / 60 in integer division), unlike Win2D, which blocks until
        /// the display's next vertical blank.
        /// </summary>
        public void WaitForVerticalBlank() => Thread.Sleep(1000 / 60);
    }

    public class CanvasDrawingSession : IDisposable
    {
        public void DrawImage(CanvasBitmap bitmap, Rect destination, Rect source)
        {
        }

        public void DrawText(string text, float x, float y, Color color)
        {
        }

        public void Dispose()
        {
        }
    }

    public class CanvasBitmap
    {
        public Rect Bounds { get; private init; }

        public static IAsyncOperation<CanvasBitmap> LoadAsync(CanvasSwapChain resourceCreator, Uri uri)
        {
            return new Operation<CanvasBitmap>(Task.Run(() =>
            {
                using var stream = File.OpenRead(Path.Combine(AppContext.BaseDirectory, uri.AbsolutePath.TrimStart('/')));
                var frame = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                return new CanvasBitmap { Bounds = new Rect(0, 0, frame.PixelWidth, frame.PixelHeight) };
            }));
        }

        private class Operation<T>(Task<T> task) : IAsyncOperation<T>
        {
            public Task<T> AsTask() => task;
        }
    }
}

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    public class CanvasSwapChainPanel : global::Windows.UI.Xaml.FrameworkElement
    {
        public CanvasSwapChain SwapChain { get; set; }
    }
}
