namespace WinUILibrary
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>Win32 API 呼び出し</summary>
	internal static class Win32API
	{
		/// <summary>短いパスを長いパスに変換する（kernel32）</summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		internal static extern Int32 GetLongPathName(String lpszShortPath, StringBuilder lpszLongPath, Int32 cchBuffer);
	}
}
