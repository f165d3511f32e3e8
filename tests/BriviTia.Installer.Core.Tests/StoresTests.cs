/*
 * Checks that the installer settings store and the per-installation profile store write what they
 * load and read it back. The first test also expects defaults after the settings file is
 * corrupted. The second expects one game folder's profile to stay invisible to another.
 */
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class StoresTests
{
    [Fact]
    public void InstallerSettingsStore_RoundTrips_AndFallsBackToDefaultsOnABrokenFile()
    {
        var file = Path.Combine(TestEnv.NewDir(), "settings.json");
        var store = new InstallerSettingsStore(file);
        var settings = store.Load();
        settings.LanguageCode = "en";
        settings.AutoUpdate = false;
        settings.MusicVolume = 0.5;

        store.Save(settings);
        var back = new InstallerSettingsStore(file).Load();
        // Corrupt the file only after the reloaded copy is taken, so the first assertion checks
        // the round trip and the last one checks the fallback. The test expects that fallback to
        // bring AutoUpdate back to true.
        File.WriteAllText(file, "{ broken");

        Assert.Equal(("en", false, 0.5), (back.LanguageCode, back.AutoUpdate, back.MusicVolume));
        Assert.True(store.Load().AutoUpdate);
    }

    [Fact]
    public void InstallProfileStore_KeepsOneProfilePerInstallation()
    {
        var a = TestEnv.NewGame();
        var b = TestEnv.NewGame();
        var profile = new InstallProfileStore(a).Load();
        profile.SelectedModIds = ["x", "y"];
        profile.StreamerName = "S";
        profile.ClearWotCache = true;

        new InstallProfileStore(a).Save(profile);
        var back = new InstallProfileStore(a).Load();

        Assert.Equal(["x", "y"], back.SelectedModIds);
        Assert.Equal(("S", true), (back.StreamerName, back.ClearWotCache));
        // A second fake game folder must start with an empty mod selection, which shows that
        // profiles are kept per installation and not shared.
        Assert.Empty(new InstallProfileStore(b).Load().SelectedModIds);
    }
}
