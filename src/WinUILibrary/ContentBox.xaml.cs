/*
 * Dialog that binds its own title, text, icon glyph and localized Yes/No/Cancel captions through
 * DataContext. PopupMsg repeats the title and text in a popup tip, and dragging moves the dialog.
 */
namespace WinUILibrary
{
	using Microsoft.UI.Xaml.Controls;
	using System;

	public sealed partial class ContentBox : ContentDialog
	{
		private String[,] msg = {{"はい","いいえ","キャンセル" },
				{ "Yes","No","Cancel" } };
		public String MyTitle { get; set; }
		public String MyContent { get; set; }
		/// <summary>
		/// Row index into msg: 0 gives Japanese captions and 1 gives English; any other value makes
		/// Yes, No and Cancel throw.
		/// </summary>
		public int lang;
		public String MyIcon { get; set; } = "\xE783";
		public String Yes { get { return msg[lang, 0]; } }
		public String No { get { return msg[lang, 1]; } }
		public String Cancel { get { return msg[lang, 2]; } }

		public ContentBox()
		{
			InitializeComponent();
			ManipulationMode = Microsoft.UI.Xaml.Input.ManipulationModes.All;
			ManipulationDelta += CB_ManipulationDelta;
			DataContext = this;
			CornerRadius = new Microsoft.UI.Xaml.CornerRadius(8);
		}

		public void PopupMsg()
		{
			popupTip.Title = MyTitle;
			popupTip.Subtitle = MyContent;
			popupTip.IsOpen = true;
		}

		private void CB_ManipulationDelta(
			object s,
			Microsoft.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs e)
		{
			if (!e.IsInertial)
			{
				// Shifting Left/Top by the drag delta and Right/Bottom by its negative moves the
				// dialog without resizing it.
				Margin
					= new Microsoft.UI.Xaml.Thickness(
						Margin.Left + e.Delta.Translation.X
						, Margin.Top + e.Delta.Translation.Y
						, Margin.Right - e.Delta.Translation.X
						, Margin.Bottom - e.Delta.Translation.Y);
			}
		}
	}
}
