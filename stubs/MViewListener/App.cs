// Stand-in for the XAML compiler's output for App.xaml, compiled off Windows only, where that compiler
// does not run (see Directory.Build.targets): just the member that App.xaml.cs uses.
namespace MViewListener;
public partial class App
{
    private void InitializeComponent() { }
}
