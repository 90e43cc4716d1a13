/*
 * Parses newline-separated "Key:value" text into an image path, a media path and a playback
 * position, and saves them as a minimized shortcut that opens explorer.exe with an
 * "mviewstore-args:" argument. Save may call set first and then builds the shortcut through a COM
 * object created from a fixed CLSID. MRU reads a separate '>'-delimited format, one entry per
 * line, into a caller-supplied list.
 */
using System.Runtime.InteropServices;

namespace MViewListener;
public class MViewData
{
   static public string Protocol   { get { return "mviewstore-args:";   } }
   public string        ImageFile  = string.Empty;
   public string        MediaFile  = string.Empty;
   /// <summary>
   /// Left at zero when no valid position is given.
   /// </summary>
   public TimeSpan      Position   = TimeSpan.Zero;
   public bool set (string param)
   {
      // A key that is absent keeps the field's earlier value, so repeated calls can merge.
      foreach (var e in param.Split ('\n'))
      {
         if (e.StartsWith ("ImageFile:"))
            ImageFile   = e.Substring (10);
         if (e.StartsWith ("MediaFile:"))
            MediaFile   = e.Substring (10);
         if (e.StartsWith ("Position:"))
            Position    = TimeSpan.TryParse (e.Substring (9), out var result) ? result : TimeSpan.Zero;
      }
      if (string.IsNullOrEmpty (MediaFile) || string.IsNullOrEmpty (ImageFile))
          return false;
      return true;
   }
   public bool Save (string strFolder, string param = "")
   {
      // set's result is ignored here because the check below covers fields from both the parameter
      // and earlier calls.
      if (0 < param.Length)
         set (param);
      if (string.IsNullOrEmpty (MediaFile) || string.IsNullOrEmpty (ImageFile))
          return false;
      // For example, folder "C:\x" and media "C:\m\a.mp4" give "C:\x\a.mp4.lnk".
      var linkFile   = Path.Combine (strFolder, Path.GetFileName (MediaFile)) + ".lnk";
      var mediaArg   = MediaFile.Replace ("\"", string.Empty);
      dynamic? shell      = null;
      dynamic? shortcut   = null;
      try
      {
         Type? typeShell = Type.GetTypeFromCLSID (new Guid ("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
         if (typeShell == null)
            throw new NullReferenceException();
         shell    = Activator.CreateInstance (typeShell);
         if (shell == null)
            throw new NullReferenceException();

         shortcut             = shell.CreateShortcut (linkFile);
         shortcut.WindowStyle = 7; // min
         shortcut.TargetPath  = "%SystemRoot%\\explorer.exe";
         // For example, media C:\m\a.mp4 at 00:01:30 gives
         // mviewstore-args:"file?C:\m\a.mp4?pos?00:01:30".
         shortcut.Arguments   = $"{Protocol}\"file?{mediaArg}?pos?{Position}\"";
         shortcut.WorkingDirectory  = "";
         shortcut.IconLocation      = "%SystemRoot%\\System32\\SHELL32.dll,115";
         shortcut.Description       = MediaFile;
         shortcut.Save();
         return true;
      }
      catch (Exception) {}
      finally
      {
         // The finally block releases both COM objects on success and on failure.
         if (shortcut != null)
            Marshal.FinalReleaseComObject (shortcut);
         if (shell != null)
            Marshal.FinalReleaseComObject (shell);
      }
      return false;
   }
   public static bool MRU (string param, List<MViewData> list)
   {
      foreach (var e in param.Split ('\n'))
      {
         // A line looks like "Image:C:\a.jpg>File:C:\a.mp4>Pos:00:00:05"; lines lacking Image or
         // File are skipped.
         var tokens  = e.Split ('>', StringSplitOptions.RemoveEmptyEntries);
         var data    = new MViewData();
         foreach (var d in tokens)
         {
            if (d.StartsWith ("Image:"))
               data.ImageFile = d.Substring (6);
            if (d.StartsWith ("File:"))
               data.MediaFile = d.Substring (5);
            if (d.StartsWith ("Pos:"))
               data.Position  = TimeSpan.TryParse (d.Substring (4), out var result) ? result : TimeSpan.Zero;
         }
         if (!string.IsNullOrEmpty (data.ImageFile) && !string.IsNullOrEmpty (data.MediaFile))
            list.Add (data);
      }
      // Counts entries already in the list before the call too.
      return 0 < list.Count;
   }
}
