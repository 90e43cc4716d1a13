/*
 * Builds and creates a folder root\Company\Product from an assembly's company and product
 * attributes, and falls back to the temp folder on any failure. The three-argument overload uses
 * the default root and, when load is true, can first move a same-named file from the temp folder
 * into that folder.
 */
namespace WinUILibrary
{
	using System;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// Assemblyに含まれるバージョン情報を取得して
	/// AppData内に保存場所を作成し　パスを返す
	/// </summary>
	public class AssemblyData
	{
		public static String GetFilePath(Assembly asm, String root = "")
		{
			String path;

			try
			{
				// A null or empty root means the local application data folder, so company X and
				// product Y give LocalAppData\X\Y.
				if (string.IsNullOrEmpty(root))
				{
					root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
				}
				AssemblyCompanyAttribute company =
					Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute)) as AssemblyCompanyAttribute;

				if (company == null)
				{
					throw new ArgumentException("Company-key Error!!");
				}
				path = Path.Combine(root, company.Company);

				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}

				AssemblyProductAttribute product =
					Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute)) as AssemblyProductAttribute;

				if (product == null)
				{
					throw new ArgumentException("Product-key Error!!");
				}
				path = Path.Combine(path, product.Product);

				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
			}
			catch (Exception)
			{
				// A missing attribute or a directory error ends here, so callers get the temp path
				// instead of an exception.
				return Path.GetTempPath();
			}
			return path;
		}

		public static String GetFilePath(Assembly asm, String strFile, bool load)
		{
			String dir = GetFilePath(asm);

			if (load)
			{
				try
				{
					FileInfo fi = new FileInfo(Path.Combine(Path.GetTempPath(), strFile));

					if (fi.Exists)
					{
						String savePath = Path.Combine(dir, strFile);

						FileInfo fi2 = new FileInfo(savePath);

						if (!fi2.Exists)
						{
							fi.MoveTo(savePath);
						}
					}
				}
				catch { }
			}

			return dir;
		}
	}
}
