/*
 * Fills a hosted Viewbox with a Win2D swap-chain panel and starts a background loop that redraws
 * an image and text on every frame.
 */
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.UI.Xaml;
using System;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Toolkit.Wpf.UI.XamlHost;
using Windows.UI;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace WPFWin2D
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void WindowsXamlHost_ChildChanged(object sender, EventArgs e)
        {
            // Any other host or child type is ignored, so the setup runs only for a Viewbox child.
            if (!((sender as WindowsXamlHost)?.Child is Viewbox viewbox))
            {
                return;
            }

            viewbox.Stretch = Stretch.Fill;

            //Create Win2D objects
            var device = CanvasDevice.GetSharedDevice();

            // Sizes are in DIPs at 144 DPI, so the buffer is 1280 × 1.5 = 1920 by 1080 pixels.
            var swapChain = new CanvasSwapChain(device, 1280, 720, 144);

            // New panel
            var swapChainPanel = new CanvasSwapChainPanel
            {
                Width = 1280,
                Height = 720,
                SwapChain = swapChain
            };

            viewbox.Child = swapChainPanel;

            // Blocks until the image is loaded, so the loop below never draws without it.
            var bitmap = CanvasBitmap.LoadAsync(swapChain, new Uri("ms-appx:///AluminiumNumber3.png")).AsTask().Result;

            Task.Run(() =>
            {
                // The whole bitmap is scaled into this 24 by 48 box, and the text starts at x =
                // 24, just right of it.
                var rect = new Windows.Foundation.Rect(0, 0, 24, 48);
                while (true)
                {
                    using (var ds = swapChain.CreateDrawingSession(Colors.Black))
                    {
                        // Render an image
                        ds.DrawImage(bitmap, rect, bitmap.Bounds);

                        // Render a text
                        ds.DrawText("Hello Win2D!", 24, 0, Colors.White);
                    }
                    swapChain.Present();
                    // Paces the loop to the display refresh; the loop has no exit condition.
                    swapChain.WaitForVerticalBlank();
                }
            });
        }
    }
}
