/*
 * Imitates a classic message box with a ContentBox. The owner window, or the registered main
 * window when owner is null, supplies the XAML root and theme; the enums choose the glyph,
 * captions and default focus; and the dialog result is mapped back. OK or Yes is always primary,
 * No or the OKCancel Cancel is secondary, and the YesNoCancel Cancel is the close button.
 */
namespace WinUILibrary
{
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Controls;
	using System;
	using System.Threading.Tasks;
	using Windows.Foundation;

	/// <summary>メッセージボックスの返却ナントカ</summary>
	public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
	/// <summary>メッセージボックスに表示するアイコンナントカ</summary>
	public enum MessageBoxImage { None, Error, Question, Exclamation, Asterisk }
	/// <summary>メッセージボックスにセットするボタンナントカ</summary>
	public enum MessageBoxButton { OK, OKCancel, YesNoCancel, YesNo }
	public static class MsgBox
	{
		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		public static async Task<MessageBoxResult> Show(
			Window owner
			, String messageBoxText
			, String caption
			, MessageBoxButton button
			, MessageBoxImage icon
			, Rect field = default)
		{
			// Passing None as the default lets the longer overload pick focus from the button set.
			return await Show(owner, messageBoxText, caption, button, icon, MessageBoxResult.None, field);
		}

		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		public static async Task<MessageBoxResult> Show(
			Window owner
			, String messageBoxText
			, String caption
			, MessageBoxButton button
			, MessageBoxImage icon
			, MessageBoxResult def //アクセシビリティ的に決定が焦点当たってて
			, Rect field = default
			)
		{
			FrameworkElement ? bf;
			// If owner is null and the main window's content is not a FrameworkElement, nothing is
			// shown and None is returned.
			if (null == owner)
			{
				if (null == (bf = Libs.MainWindow.Content as FrameworkElement))
				{
					return MessageBoxResult.None;
				}
			}
			else
			{
				bf = owner.Content as FrameworkElement;
			}

			//コンテンツダイアログ作る
			ContentBox cb = new ContentBox
			{
				MyTitle = caption,
				MyContent = messageBoxText,
				lang = Lang.isJapan ? 0 : 1,	
				XamlRoot = bf.XamlRoot,  //ModeとかStyleとか基礎データ取れる
				RequestedTheme = bf.ActualTheme //テーマ取得
			};

			//アイコン
			//Info                　　instead of Asterisk
			//Stop(ストップ)             　　　   Error	
			//Warning(警告、注意)       　　　   Exclamation
			switch (icon)
			{
				// Icon values outside these cases keep the glyph ContentBox sets by default, which
				// is the same glyph None uses.
				case MessageBoxImage.None:
					cb.MyIcon = "\xE783";
					break;

				case MessageBoxImage.Error:
#pragma warning disable format // @formatter:off
                    cb.MyIcon = "\xEA39";
					break;
#pragma warning restore format // @formatter:on

				case MessageBoxImage.Question:
#pragma warning disable format // @formatter:off
                    cb.MyIcon = "\xE9CE";
					break;
#pragma warning restore format // @formatter:on

				case MessageBoxImage.Exclamation:
#pragma warning disable format // @formatter:off
                    cb.MyIcon = "\xE7BA";
					break;
#pragma warning restore format // @formatter:on

				case MessageBoxImage.Asterisk:
#pragma warning disable format // @formatter:off
                    cb.MyIcon = "\xE946";
					break;
#pragma warning restore format // @formatter:on
			}

			//ボタン
			switch (button)
			{
				// OK has the same caption in both languages; the other captions come from the
				// ContentBox row chosen by lang.
				case MessageBoxButton.OK:
					cb.PrimaryButtonText = "OK";
					break;

				case MessageBoxButton.OKCancel:
					cb.PrimaryButtonText = "OK";
#pragma warning disable format // @formatter:off
                    cb.SecondaryButtonText = cb.Cancel;
#pragma warning restore format // @formatter:on
					break;

				case MessageBoxButton.YesNoCancel:
					cb.PrimaryButtonText = cb.Yes;
					cb.SecondaryButtonText = cb.No;
					cb.CloseButtonText = cb.Cancel;
					break;

				case MessageBoxButton.YesNo:
					cb.PrimaryButtonText = cb.Yes;
					cb.SecondaryButtonText = cb.No;
					break;
			}

			//デフォルト
			switch (def)
			{
				case MessageBoxResult.None:

					// With no requested default, focus goes to the negative choice: Primary for a
					// lone OK, Close (Cancel) for YesNoCancel, and Secondary (Cancel or No) for
					// OKCancel and YesNo.
					cb.DefaultButton
						= MessageBoxButton.OK == button ? ContentDialogButton.Primary
						: MessageBoxButton.YesNoCancel == button ? ContentDialogButton.Close
						: ContentDialogButton.Secondary;

					break;

				case MessageBoxResult.OK:
				case MessageBoxResult.Yes:
					cb.DefaultButton = ContentDialogButton.Primary;
					break;

				case MessageBoxResult.No:
					// A lone OK has no secondary or close button, so a No or Cancel default leaves
					// DefaultButton unchanged.
					if (MessageBoxButton.OK != button)
					{
						cb.DefaultButton = ContentDialogButton.Secondary;
					}
					break;

				case MessageBoxResult.Cancel:
					if (MessageBoxButton.OK != button)
					{
						cb.DefaultButton
								= MessageBoxButton.YesNoCancel == button ? ContentDialogButton.Close
								: ContentDialogButton.Secondary;
					}
					break;
			}

			switch (await cb.ShowAsync())
			{
				case ContentDialogResult.Primary:
					return MessageBoxButton.OK == button
							? MessageBoxResult.OK : MessageBoxResult.Yes;

				case ContentDialogResult.Secondary:
					return MessageBoxButton.OKCancel == button
							? MessageBoxResult.Cancel : MessageBoxResult.No;

				// None means neither primary nor secondary was pressed; only YesNoCancel reports
				// that as Cancel, and the other button sets return None.
				case ContentDialogResult.None:
					return MessageBoxButton.YesNoCancel == button
							? MessageBoxResult.Cancel : MessageBoxResult.None;
			}

			// Reached only for a ContentDialogResult outside the three cases above.
			return MessageBoxResult.None;
		}
	}
}
