// Stand-in for the XAML compiler's output for ContentBox.xaml, compiled off Windows only, where that
// compiler does not run (see Directory.Build.targets): just the members that ContentBox.xaml.cs uses.
namespace WinUILibrary
{
	using Microsoft.UI.Xaml.Controls;

	public sealed partial class ContentBox
	{
		private TeachingTip popupTip = new TeachingTip();

		private void InitializeComponent() { }
	}
}
