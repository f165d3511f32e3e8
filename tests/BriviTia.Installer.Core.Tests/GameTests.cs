/*
 * Covers reading the game's state. It scans python.log for errors together with the surrounding
 * lines, compares installed and modpack version strings, and accepts a game folder only when a
 * version can be read from it.
 */
using BriviTia.Installer.Core.Services;
using static BriviTia.Installer.Core.Services.GameVersionCompatibility;

namespace BriviTia.Installer.Core.Tests;

public class GameTests
{
    [Fact]
    public void GameLogAnalyzer_ReportsATracebackOnceWithItsContext()
    {
        var dir = TestEnv.NewDir();
        Assert.False(GameLogAnalyzer.HasLog(dir));
        TestEnv.Write(Path.Combine(dir, "python.log"),
            "l1\nl2\nTraceback (most recent call last):\n  File \"a.py\"\nAttributeError: 'x'\nl6\nl7\nl8\nERROR: later\n");

        var findings = GameLogAnalyzer.Analyze(dir);

        Assert.Equal([("Traceback", 3), ("Error", 9)], findings.Select(f => (f.Keyword, f.Line)));
        Assert.StartsWith("1: l1", findings[0].Excerpt);
        Assert.EndsWith("7: l7", findings[0].Excerpt);
    }

    [Fact]
    public void GameVersionCompatibility_ComparesInstalledAgainstModpack()
    {
        // A suffix after the build still counts as a match. A zero build on the same version is
        // only Minor. An older minor version is TooOld. An installed version ahead of the modpack
        // is ModpackBehind.
        Assert.Equal(Result.Match, Check("1.42.0.22157h1", "1.42.0.22157"));
        Assert.Equal(Result.Minor, Check("1.42.0.0", "1.42.0.22157"));
        Assert.Equal(Result.TooOld, Check("1.41.9", "1.42.0.22157"));
        Assert.Equal(Result.ModpackBehind, Check("1.42.1", "1.42.0.0"));
        Assert.Equal(Result.Unknown, Check("", "1.42"));
    }

    [Fact]
    public void Validate_AcceptsOnlyAFolderWithAReadableVersion()
    {
        var paths = TestEnv.NewGame("1.26.1.0");
        var install = WotInstallationService.Validate(paths.WotRoot, "manual");

        Assert.Equal(new WotInstallation(paths.WotRoot, "1.26.1.0", "manual"), install);
        Assert.Null(WotInstallationService.Validate(TestEnv.NewDir()));
        Assert.Null(WotInstallationService.Validate(Path.Combine(paths.WotRoot, "nope")));
    }
}
