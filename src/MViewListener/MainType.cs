/*
 * Holds display data for a thumbnail gallery. ThumbData turns an MViewData record into an image
 * and a caption, and ThumbList keeps a group of these and reorders it on demand. NavLink and
 * AppsData describe navigation items and app entries, which are checked against the App.appsType
 * flags.
 */
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using WinUILibrary;

namespace MViewListener;
public class ThumbData
{
    public BitmapImage Scene {  get; private set; }
    public MViewData Data { get; private set; }
    public ThumbData(MViewData data)
    {
        Data = data;
        // The image path joins App.WorkFolder with the record's ImageFile; the caption adds the
        // position, so one hour, two minutes and three seconds shows as "1:02:03".
        Scene = new(new(Path.Combine(App.WorkFolder, data.ImageFile)));
        Title = $"{Path.GetFileName(data.MediaFile)} ({data.Position:h\\:mm\\:ss})";
        FName = data.MediaFile;
    }
    public string Title { get; private set; } = string.Empty;
    public string FName { get; private set; } = string.Empty;
}
public class ThumbList
{
    public string group { get; set; } = string.Empty;
    private ObservableCollection<ThumbData> _list = new ObservableCollection<ThumbData>();
    public ObservableCollection<ThumbData> List => _list;
    /// <summary>
    /// Each read of these sort properties replaces _list with a new sorted collection, so List
    /// returns that order afterwards; ascending sorts put entries with null Data first.
    /// </summary>
    public ObservableCollection<ThumbData> TimeSort => _list = new(_list.OrderBy(n => n.Data?.Position));
    public ObservableCollection<ThumbData> TimeDescend => _list = new(_list.OrderByDescending(n => n.Data?.Position));
    public ObservableCollection<ThumbData> FileSort => _list = new(_list.OrderBy(n => Path.GetFileName(n.Data?.MediaFile)));
    public ObservableCollection<ThumbData> FileDescend => _list = new(_list.OrderByDescending(n => Path.GetFileName(n.Data?.MediaFile)));


    public bool FindImage(string name)
    {
        // File names are matched ignoring case.
        return _list.FirstOrDefault(n => string.Compare(name, n.Data?.ImageFile, true) == 0) != null;
    }
}
public class NavLink: ViewModelBase
{
    private string _tips;

    public string Tips { get=> _tips; set=>SetProperty(ref _tips, value, "Tips"); }
    public string Glyph { get; set; }
}

public struct AppsData
{
    public string Name;
    public string icon;
    public AppsType Type;
    /// <summary>
    /// True when App.appsType shares at least one flag bit with Type, so an entry of type None is
    /// never supported.
    /// </summary>
    public bool Support => (App.appsType & Type) != 0;
}

[Flags]
public enum AppsType
{
    None = 0,
    MView = 1,
}
