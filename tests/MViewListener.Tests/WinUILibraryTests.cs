/*
 * Tests for WinUILibrary helpers covering argument splitting, CSV parsing, substring counting,
 * typed defaults and the per-assembly data folder, which is created under a temporary root or the
 * real work folder.
 */
using WinUILibrary;

namespace MViewListener.Tests;

public class WinUILibraryTests
{
    [Fact]
    public void ArgumentSplitUnpacksFilesAndSplitsTheRest()
    {
        // As the expected values show, inside key[...] the $!$ separator becomes a space and
        // quotes are dropped to form the files string, while the text after the bracket is split
        // on $!$ into unquoted arguments.
        var args = new[] { "app", "key[a$!$b.cbz \"c\"]x$!$\"y z\"" };
        Assert.Equal(new[] { "x", "y z" }, Libs.ArgumentSplit(args, "key", out var files));
        Assert.Equal("a b.cbz c", files);

        var other = new[] { "app", "plain" };
        // Without the key the very same array comes back and files is empty.
        Assert.Same(other, Libs.ArgumentSplit(other, "key", out files));
        Assert.Equal(string.Empty, files);
    }

    [Fact]
    public void CsvToArrayListHandlesQuotes()
    {
        // Doubled quotes in a quoted field give one quote, quoted fields may hold commas and
        // newlines, and CRLF ends a row.
        var rows = Libs.CsvToArrayList("a,\"b,\"\"c\"\"\"\n\"d\ne\",f\r\n", out var error);
        Assert.False(error);
        Assert.Equal(new[] { "a", "b,\"c\"" }, rows[0]);
        Assert.Equal(new[] { "d\ne", "f" }, rows[1]);

        // An unclosed quote sets the error flag.
        Libs.CsvToArrayList("a,\"b", out error);
        Assert.True(error);
    }

    [Fact]
    public void CountStringAndCheckValue()
    {
        // Matches may overlap, so aaa holds aa at offsets 0 and 1.
        Assert.Equal(2, Libs.CountString("aaa", "aa"));
        // Empty text, or text that doesn't parse as the default's type such as x for an int, gives
        // back the default.
        Assert.Equal("def", Libs.CheckValue("", "def"));
        Assert.Equal(5, Libs.CheckValue("x", 5));
        Assert.True(Libs.CheckValue("yes", true));
    }

    [Fact]
    public void GetFilePathCreatesCompanyAndProductFolders()
    {
        var asm = typeof(App).Assembly;
        var root = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var path = AssemblyData.GetFilePath(asm, root);
            // Company and product names both come from the assembly, here each MViewListener.
            Assert.Equal(Path.Combine(root, "MViewListener", "MViewListener"), path);
            Assert.True(Directory.Exists(path));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void GetFilePathMovesATempFileOnlyWhenNoneIsThere()
    {
        // A unique name keeps the test away from any existing file.
        var name = $"{Guid.NewGuid()}.txt";
        var temp = Path.Combine(Path.GetTempPath(), name);
        var kept = Path.Combine(App.WorkFolder, name);
        try
        {
            File.WriteAllText(temp, "first");
            // With the move flag, a temp file of that name is moved into the work folder and the
            // folder path is returned.
            Assert.Equal(App.WorkFolder, AssemblyData.GetFilePath(typeof(App).Assembly, name, true));
            Assert.False(File.Exists(temp));
            Assert.Equal("first", File.ReadAllText(kept));

            File.WriteAllText(temp, "second");
            // Once a copy exists in the work folder, the temp file stays put and the kept copy is
            // not overwritten.
            AssemblyData.GetFilePath(typeof(App).Assembly, name, true);
            Assert.Equal("second", File.ReadAllText(temp));
            Assert.Equal("first", File.ReadAllText(kept));
        }
        finally
        {
            File.Delete(temp);
            File.Delete(kept);
        }
    }
}
