/*
 * Looks up localized strings. With no code set it uses the default resource loader; otherwise it
 * reads "Resources/key" from the main resource map under a context whose Language qualifier is the
 * code.
 */
namespace WinUILibrary
{
	using Microsoft.UI.Xaml.Controls;
	using Microsoft.Windows.ApplicationModel.Resources;
	using Microsoft.Windows.AppLifecycle;
	using Microsoft.Windows.Management.Deployment;
	using System;
	using WinRT;

	public static class Lang
	{
		private static readonly ResourceLoader _resourceLoader = new();
		private static readonly ResourceManager _manager = new();
		private static String _code;
		private static ResourceContext _context;

		public static string Code
		{
			get { return _code; }
			set
			{
				try
				{
					// If building the context throws, the new code is kept while _context still
					// holds the previous context, or null.
					_code = value;
					_context = _manager.CreateResourceContext();
					_context.QualifierValues["Language"] = _code;
				}
				catch { }
			}
		}

		public static String GetResource(String key)
		{
			try
			{
				if (String.IsNullOrEmpty(_code))
				{
					return _resourceLoader.GetString(key);
				}
				else
				{
					ResourceMap r = _manager.MainResourceMap;
					return r.GetValue("Resources/" + key, _context).ValueAsString;
				}
			}
			catch { }
			// Any exception during lookup yields an empty string.
			return string.Empty;
		}
		public static Boolean isJapan
		{
			get
			{
				return @"ja-JP" == Code;
			}
		}
	}
}
