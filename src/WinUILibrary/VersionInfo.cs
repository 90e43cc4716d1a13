namespace WinUILibrary
{
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Media.Imaging;
	using System;
	using System.Net.Http;

	public class VersionInfo
	{
		/// <summary>
		/// Row 0 is Japanese and row 1 English; column 3 formats a version to one decimal place,
		/// and column 4 takes one quoted name.
		/// </summary>
		private String[,] _msg = {{"バージョン確認","ご質問はこちら","最新版の確認","新しいバージョン {0:f1} が公開されました。\nページを開きますか。","現在ご利用の '{0}' は最新です。"},
			{ "Check version", "Here for questions.", "Check new version", "A new version {0:f1} has been released.\nDo you want to open the page?", "Your '{0}' is currently up to date." }};
		public String[,] msg { get { return _msg; } }

		/// <summary>ウィンドウ</summary>
		public Window Owner;

		/// <summary>バージョン情報のURL</summary>
		public String VectorUrl;
		/// <summary>アプリ名称</summary>
		public String Title;
		/// <summary>著作権表記</summary>
		public String Copyright;
		/// <summary>プロキシの状態</summary>
		public String Proxy;
		/// <summary>取得した最新バージョン情報</summary>
		public Double Version;

		/// <summary>アイコン画像</summary>
		public BitmapImage IconImage;
	}
}
