/*
 * Checks maintenance actions on a game folder. The first test runs, in order: backup, a clean
 * removal that rescues the configured folders, restoring the rescued data, and then the full
 * restore. The second test clears the game cache and deletes the game log, then shows that a later
 * download run still puts the deleted log's error into its report.
 */
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class MaintenanceTests
{
    [Fact]
    public void Backup_CleanInstallRescuesConfigs_AndRestore()
    {
        var paths = TestEnv.NewGame();
        var mod = TestEnv.Write(Path.Combine(paths.Mods, "a.wotmod"), "A");
        var userCfg = TestEnv.Write(Path.Combine(paths.WotRoot, "mods", "configs", "xvm", "user.xc"), "mine");
        var bak = TestEnv.Write(Path.Combine(paths.WotRoot, "mods", "configs", "xvm", "old.bak"), "bak");
        // Only the xvm config folder is rescued, and its *.bak files are excluded from that
        // rescue.
        var m = new InstallationMaintenance(paths, [new PreserveConfig { Folder = "mods/configs/xvm", Exclude = ["*.bak"] }]);
        Assert.False(m.Restore().Success);   // no backup yet

        Assert.True(m.Backup().Success);
        Assert.True(m.HasBackup());
        Assert.True(m.RemoveBriviTia(rescueConfigs: true).Success);
        Assert.False(File.Exists(mod) || File.Exists(userCfg) || File.Exists(bak));
        Assert.True(m.RestoreRescuedData().Success);
        Assert.Equal("mine", File.ReadAllText(userCfg));
        // old.bak matched the exclude pattern and was not rescued, and the rescue folder is
        // removed once its contents are restored.
        Assert.False(File.Exists(bak));
        Assert.False(Directory.Exists(paths.RescueRoot));
        Assert.True(m.Restore().Success);
        // The full backup was taken before the removal, so it brings back the mod and the excluded
        // .bak file as well.
        Assert.Equal(("A", "bak"), (File.ReadAllText(mod), File.ReadAllText(bak)));
    }

    [Fact]
    public async Task ClearWotCache_KeepsSettings_AndDeletedGameLogStillReachesTheReport()
    {
        var paths = TestEnv.NewGame();
        var cache = TestEnv.Write(Path.Combine(TestEnv.AppDataWot, "web_cache", "x.bin"), "x");
        var prefs = TestEnv.Write(Path.Combine(TestEnv.AppDataWot, "preferences.xml"), "<p/>");
        var log = TestEnv.Write(Path.Combine(paths.WotRoot, "game.log"), "ok\nKeyError: 'gun'\n");
        var m = new InstallationMaintenance(paths);

        Assert.True(m.ClearWotCache().Success);
        Assert.True(m.DeleteGameLog().Success);
        // A run with no items still writes the report, which must contain the error line from the
        // log deleted above.
        await new ModDownloadService(BriviTiaHttp.Create(), new ArchiveExtractor()).RunAsync([], paths);

        Assert.False(File.Exists(cache));
        Assert.True(File.Exists(prefs));
        Assert.False(File.Exists(log));
        Assert.Contains("KeyError", File.ReadAllText(paths.ReportFile));
    }
}
