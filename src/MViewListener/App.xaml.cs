using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinUILibrary;

namespace MViewListener;
public partial class App : Application
{
    /// <summary>The program's own data folder (LocalAppData\Company\Product); thumbnails are read from it.</summary>
    public static string WorkFolder { get; } = AssemblyData.GetFilePath(typeof(App).Assembly);
    /// <summary>The kinds of app this program supports, see AppsData.Support.</summary>
    public static AppsType appsType = AppsType.MView;

    private Window? _window;

    public App()
    {
        InitializeComponent();
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        // MsgBox.Show with no owner takes its XamlRoot from the main window's FrameworkElement content.
        _window = new Window { Content = new Grid() };
        Libs.SetWindow(_window);
        _window.Activate();
    }
}
