/*
 * Follows a player's own mods from the legacy folder inside the game directory into the
 * program-wide custom folder, and from there back into the game. Migration counts and moves the
 * files, and Apply copies them into the game's mods and res_mods trees. Delete removes only single
 * files under its own folder.
 */
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class CustomModsTests
{
    [Fact]
    public void LegacyFolder_IsMigrated_AndCustomModsAreAppliedToTheGame()
    {
        // CustomModsService.Root is shared rather than per test, so it is wiped first to make the
        // applied count exactly two.
        if (Directory.Exists(CustomModsService.Root)) Directory.Delete(CustomModsService.Root, true);
        var paths = TestEnv.NewGame();
        var legacy = CustomModsMigration.LegacyPath(paths.WotRoot);
        TestEnv.Write(Path.Combine(legacy, "mods", "version", "own.wotmod"), "own");
        TestEnv.Write(Path.Combine(legacy, "res_mods", "configs", "own.xml"), "<x/>");
        Assert.Equal(2, CustomModsMigration.Find(paths.WotRoot)!.FileCount);

        var result = CustomModsMigration.Migrate(legacy, removeLegacy: true);
        var applied = CustomModsService.Apply(paths);

        Assert.True(result.Complete && result.LegacyRemoved);
        Assert.False(Directory.Exists(paths.LegacyGameFolder));
        Assert.Equal(2, applied);
        Assert.Equal("own", File.ReadAllText(Path.Combine(paths.Mods, "own.wotmod")));
        Assert.True(File.Exists(Path.Combine(paths.WotRoot, "res_mods", "configs", "own.xml")));
        // Delete refuses both the folder itself and any file outside it, including the copy it
        // placed in the game.
        Assert.False(CustomModsService.Delete(CustomModsService.ModsDir));
        Assert.False(CustomModsService.Delete(Path.Combine(paths.Mods, "own.wotmod")));
        Assert.True(CustomModsService.Delete(Path.Combine(CustomModsService.ModsDir, "own.wotmod")));
    }
}
