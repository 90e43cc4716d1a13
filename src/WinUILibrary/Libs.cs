/*
 * Shared helpers: one HttpClient, the registered main window, detection of a packaged app's local
 * cache folder, command-line splitting and a regex CSV parser. ArgumentSplit passes the unpacked
 * argument text to CsvToArrayList with a space separator, and the parser uses CountString to join
 * quoted fields spread over several lines.
 */
namespace WinUILibrary
{
	using Microsoft.UI.Xaml;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net.Http;
	using System.Text;
	using System.Text.RegularExpressions;

	public static class Libs
	{
		/// <summary>Http通信　クライアント</summary>
		public static readonly HttpClient Http = new HttpClient();

		/// <summary>メインウィンドウハンドル</summary>
		public static Window MainWindow { get; private set; } = null;

		/// <summary>メインウィンドウの登録</summary>
		public static void SetWindow(Window win) { MainWindow = win; }
		/// <summary>アプリストアアプリの物か判定</summary>
		public static Boolean GetStoreLocal(String path, String appCode, out String local)
		{
			// Returns true only when the long form of path contains appCode after its first
			// character; local then gets the cache folder even if that folder does not exist.
			local = String.Empty;

			// 格納されているパスの長さ取得
			StringBuilder strBuilder = new StringBuilder(260);

			// ストアアプリのキャッシュかどうか判定
			if (0 < Win32API.GetLongPathName(path, strBuilder, strBuilder.Capacity)
				&& 0 < strBuilder.ToString().IndexOf(appCode))
			{
				// ストアアプリのキャッシュならキャッシュディレクトリを返却
				ExistsStoreLocal(appCode, out local);
				return true;
			}
			return false;
		}
		/// <summary>
		/// ローカルキャッシュのデータにアクセスするパスを取得する
		/// </summary>
		public static Boolean ExistsStoreLocal(String appCode, out String local)
		{
			// Only the return value reports whether the folder exists; local is always filled.
			local = System.IO.Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
					, @"Packages\" + appCode + @"_tqgmyf38yc6k0\LocalCache\Local");

			return System.IO.Directory.Exists(local);
		}

		#region コマンド引数　整理 ※CBZVIEWER用
		/// <summary>
		/// ComBat Viewerのファイル展開を考慮したアプリケーションへのパラメーター引数整理
		/// </summary>
		public static String[] ArgumentSplit(String[] args, String key, out String files)
		{
			// Only args[1] is unpacked. With key "/k" and args[1] "/k[a.cbz]$!$-x$!$y", st is
			// "[a.cbz] -x y", files becomes "a.cbz" and the result is {"-x","y"}. If "]" is
			// missing or nothing follows it, the original args come back.
			files = String.Empty;

			if (1 < args.Length && args[1].StartsWith(key))
			{
				String st = args[1].Substring(key.Length).Replace("$!$", " ");
				int s = st.IndexOf('[');

				if (0 == s)
				{
					if (0 <= (s = st.IndexOf(']', ++s)))
					{
						files = st.Substring(1, s - 1).Replace("\"", "");

						if (s < st.Length - 1)
						{
							return ArgumentSplit(st.Substring(s + 1));
						}
					}
				}
				else
				{
					return ArgumentSplit(st);
				}
			}
			return args;
		}
		/// <summary>
		/// アプリケーションへ渡されたコマンドライン引数を整理する
		/// </summary>
		public static String[] ArgumentSplit(String line, Char sep = ' ')
		{
			// Only the first parsed row is kept; a parse error gives a one-element array holding
			// an empty string.
			Boolean e;

			List<List<String>> liLi = Libs.CsvToArrayList(line, out e, sep);

			if (e || liLi.Count == 0)
			{
				return new String[] { String.Empty };
			}
			else
			{
				return liLi[0].ToArray();
			}
		}
		#endregion

		/// <summary>
		/// データ変換　ライブラリを使わないCsvパーサー
		/// </summary>
		public static List<List<String>> CsvToArrayList(String csvText, out Boolean error, Char sep = ',')
		{
			error = false;

			List<List<String>> arrayList = new List<List<String>>();

			try
			{
				//最後の\r\nを削除
				csvText = csvText.Trim(new char[] { '\r', '\n' });

				//行を分割するための正規表現
				Regex rowReg = new Regex(@"^.*(?:\n|$)", RegexOptions.Multiline);

				//列を分割するための正規表現
				Regex columnReg =
					new Regex(@"\s*(""(?:[^""]|"""")*""|[^" + sep + @"]*)\s*" + sep, RegexOptions.None);

				//行などの分割
				for (Match rowMc = rowReg.Match(csvText); rowMc.Success; rowMc = rowMc.NextMatch())
				{
					//行を取得
					String row = rowMc.Value;

					//奇数個の"
					while (Libs.CountString(row, "\"") % 2 == 1)
					{
						//次の行へ
						rowMc = rowMc.NextMatch();
						//次がなければエラー
						if (!rowMc.Success)
							throw new ApplicationException("不正なCSV");
						// An odd quote count means a quoted field is still open, so the next line,
						// newline included, is appended until the count is even; e.g. a,"b and
						// c",d form one record. Running out of lines throws and sets error.
						row += rowMc.Value;
					}
					//行終端文字があれば削除
					row = row.TrimEnd('\r', '\n');

					//ArrayListに行を格納する準備
					List<String> list = new List<String>();

					//列の分割
					for (Match columnMc = columnReg.Match(row + sep); columnMc.Success; columnMc = columnMc.NextMatch())
					{
						//列の値を取得
						String col = columnMc.Groups[1].Value;
						//前後の空白を補正
						col = col.Trim();
						//前後の「"」を補正
						if (col.StartsWith("\"") && col.EndsWith("\""))
						{
							// E.g. "x""y" becomes x"y.
							col = col.Substring(1, col.Length - 2);//前後の「"」を削除
							col = col.Replace("\"\"", "\"");//変換「""」を「"」
						}

						//列のデータを行に格納
						list.Add(col);
					}
					//CSVを格納したArrayListに行を格納
					arrayList.Add(list);
				}
			}
			catch (Exception)
			{
				// Rows parsed before the failure are still returned.
				error = true;
			}
			return arrayList;
		}
		/// <summary>
		/// 文字列の中にある検索文字列が出現する数 
		/// 大文字と小文字は別物扱い
		/// </summary>
		public static Int32 CountString(String strInput, String strFind)
		{
			// Each search restarts one character after the previous hit, so overlapping matches
			// count: "aa" in "aaa" gives 2.
			int s, count;

			for (s = strInput.IndexOf(strFind), count = 0; -1 < s; count++)
			{
				s = strInput.IndexOf(strFind, ++s);
			}
			return count;
		}
		/// <summary>
		/// Falls back to def for null or empty text; the int and bool overloads fall back whenever
		/// TryParse fails.
		/// </summary>
		public static String CheckValue(String str, String def)
		{
			String rs;
			if (String.IsNullOrEmpty(str)) rs = def;
			else rs = str;
			return rs;
		}
		public static Int32 CheckValue(String str, Int32 def)
		{
			Int32 rs;
			if (!Int32.TryParse(str, out rs)) rs = def;
			return rs;
		}
		public static Boolean CheckValue(String str, Boolean def)
		{
			Boolean rs;
			if (!Boolean.TryParse(str, out rs)) rs = def;
			return rs;
		}

	}
}
