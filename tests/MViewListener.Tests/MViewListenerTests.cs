/*
 * Tests for MViewData message parsing and shortcut saving, NavLink change notification and
 * AppsData support flags, each built directly without running the app.
 */
namespace MViewListener.Tests;

public class MViewListenerTests
{
    [Fact]
    public void SetReadsAMessageAndKeepsEarlierFields()
    {
        var data = new MViewData();
        // Each line is a Name:value pair, and the position 00:01:30 reads as 90 seconds.
        Assert.True(data.set("ImageFile:a.png\nMediaFile:C:\\v\\clip.mp4\nPosition:00:01:30"));
        Assert.Equal("a.png", data.ImageFile);
        Assert.Equal("C:\\v\\clip.mp4", data.MediaFile);
        Assert.Equal(TimeSpan.FromSeconds(90), data.Position);

        // A later message changes only the fields it names; a position that doesn't parse leaves
        // Position at zero.
        Assert.True(data.set("Position:later"));
        Assert.Equal("a.png", data.ImageFile);
        Assert.Equal(TimeSpan.Zero, data.Position);

        // A fresh instance given only an image file reports failure.
        Assert.False(new MViewData().set("ImageFile:a.png"));
    }

    [Fact]
    public void MruAddsOnlyCompleteLines()
    {
        var list = new List<MViewData>();
        // Lines are split on newline and fields on '>'; the second line has no File field, so only
        // the first becomes an entry.
        Assert.True(MViewData.MRU("Image:a.png>File:clip.mp4>Pos:00:00:10\nImage:b.png>Pos:00:00:20", list));
        var entry = Assert.Single(list);
        Assert.Equal("clip.mp4", entry.MediaFile);
        Assert.Equal(TimeSpan.FromSeconds(10), entry.Position);
    }

    [Fact]
    public void SaveWritesTheShortcutWhereTheShellExists()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            // Without an image file nothing is written and Save returns false.
            Assert.False(new MViewData().Save(folder, "MediaFile:C:\\v\\clip.mp4"));
            Assert.Empty(Directory.GetFiles(folder));

            var saved = new MViewData().Save(folder, "ImageFile:a.png\nMediaFile:C:\\v\\clip.mp4\nPosition:00:01:30");
            // Creating the shortcut succeeds only on Windows, so the expected result follows the
            // platform.
            Assert.Equal(OperatingSystem.IsWindows(), saved);
            // The shortcut is named after the media file with .lnk appended.
            Assert.Equal(saved, File.Exists(Path.Combine(folder, "clip.mp4.lnk")));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void NavLinkNotifiesOnlyChanges()
    {
        var link = new NavLink();
        var names = new List<string?>();
        link.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        link.Tips = "Home";
        // Assigning the same value again raises no second event.
        link.Tips = "Home";
        Assert.Equal(new[] { "Tips" }, names);
    }

    [Fact]
    public void SupportFollowsTheAppsTypeFlags()
    {
        // The program's own flags are supported, while None is not.
        Assert.True(new AppsData { Type = App.appsType }.Support);
        Assert.False(new AppsData { Type = AppsType.None }.Support);
    }
}
