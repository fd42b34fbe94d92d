// Stand-in for Microsoft.Toolkit.Wpf.UI.XamlHost (XAML Islands): creates the UWP child without hosting it.
using System;
using System.Windows;

namespace Microsoft.Toolkit.Wpf.UI.XamlHost
{
    public class WindowsXamlHost : FrameworkElement
    {
        public string InitialTypeName { get; set; }

        public global::Windows.UI.Xaml.UIElement Child { get; set; }

        public event EventHandler ChildChanged;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The child is created but never shown, unlike the toolkit, which hosts it.
            Child = (global::Windows.UI.Xaml.UIElement)Activator.CreateInstance(Type.GetType(InitialTypeName));
            ChildChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
