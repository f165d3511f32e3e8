/*
 * Checks that extracting a zip or 7z archive with an entry whose path climbs out of the target
 * folder throws and writes nothing outside that folder. The safe entry that comes earlier is still
 * extracted.
 */
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class ArchiveTests
{
    [Theory]
    [InlineData("a.zip")]
    [InlineData("a.7z")]
    public void Extract_RefusesEntryLeavingTheTarget(string name)
    {
        var dir = TestEnv.NewDir();
        var archive = Path.Combine(dir, name);
        (string, string)[] entries = [("ok.txt", "ok"), ("../evil.txt", "x")];
        File.WriteAllBytes(archive, name.EndsWith(".zip") ? TestEnv.Zip(entries) : TestEnv.SevenZip(entries));
        var target = Path.Combine(dir, "out");

        Assert.Throws<InvalidOperationException>(() => new ArchiveExtractor().Extract(archive, target));
        Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
        // The safe entry is listed first, so it has already been written by the time the escaping
        // entry is refused.
        Assert.Equal("ok", File.ReadAllText(Path.Combine(target, "ok.txt")));
    }
}
