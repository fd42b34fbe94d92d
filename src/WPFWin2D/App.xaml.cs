using System.Windows;

namespace WPFWin2D
{
    /// <summary>
    /// WPF app
    /// </summary>
    public partial class App : Application
    {
    }
}
