/*
 * Tests services that read outside sources or the user profile. ServicesTests covers the game
 * scanner working from a fake program-data folder, the streamer catalogue fetched through a
 * handler that redirects to a local server, and old enum spellings. FreshHomeServicesTests points
 * HOME and XDG_DATA_HOME at a temporary folder for each test and restores both in Dispose. That
 * way the settings, program data and desktop shortcuts written by the launcher, launcher setup and
 * uninstall code land there and not in the real profile.
 */
using System.Text.Json;
using BriviTia.Installer.Core;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class ServicesTests
{
    [Fact]
    public void Scanner_FindsGameCenterEntry_AndReportsNothingWithoutLauncher()
    {
        string root = TestEnv.NewDir();
        string game = TestEnv.NewGame().WotRoot;
        string wgc = Path.Combine(root, "wgc");
        Directory.CreateDirectory(wgc);
        // The list holds the valid game, a folder that does not exist, and the valid path again
        // padded with spaces. Exactly one installation is expected, so entries must be trimmed,
        // checked for existence and deduplicated.
        File.WriteAllText(Path.Combine(wgc, "preferences.xml"),
            $"<protocol><application><games_manager><games><WOT>{game}</WOT><WOT>{Path.Combine(root, "gone")}</WOT><WOT> {game} </WOT></games></games_manager></application></protocol>");
        string data = Path.Combine(root, "pd", "Wargaming.net", "GameCenter", "data");
        Directory.CreateDirectory(data);
        // wgc_path.dat under Wargaming.net/GameCenter/data points at the launcher folder, and its
        // trailing newline must not break the lookup.
        File.WriteAllText(Path.Combine(data, "wgc_path.dat"), wgc + "\n");

        var result = new WotInstallationScanner(Path.Combine(root, "pd")).Detect();
        Assert.True(result.Found);
        var install = Assert.Single(result.Installations);
        Assert.Equal((game, "1.26.1.0", "gamecenter"), (install.Path, install.Version, install.Source));
        Assert.Equal(DetectionTier.GameCenterLog, result.Tier);

        // A program-data folder without a launcher yields no installation and falls back to the
        // Manual tier.
        var none = new WotInstallationScanner(Path.Combine(root, "empty")).Detect();
        Assert.False(none.Found);
        Assert.Equal(DetectionTier.Manual, none.Tier);
    }

    [Fact]
    public async Task StreamerService_ReadsIndexAndSelection_FromLocalServer()
    {
        using var server = new TestServer();
        // Revision is a string in the index but is read as the number 3. Nix has no selection
        // entry at all.
        server.Serve("brivitia/streamer/streamers.json", """{"version":1,"streamers":[{"id":"abc","name":"Abc","revision":"3","selection":"sel.json"},{"id":"nix","name":"Nix"}]}""");
        server.Serve("brivitia/streamer/abc/sel.json", """{"streamerName":"Abc","selectedModIds":["m1","m2"]}""");
        var service = new StreamerService(new HttpClient(new ToLocal(server.Base)));

        var streamers = await service.LoadAsync();
        Assert.Equal(new[] { "abc", "nix" }, streamers.Select(s => s.Id));
        Assert.Equal(3, streamers[0].Revision);
        var selection = await service.LoadSelectionAsync(streamers[0]);
        Assert.Equal(new[] { "m1", "m2" }, selection!.SelectedModIds);
        // A missing selection is returned as null instead of throwing.
        Assert.Null(await service.LoadSelectionAsync(streamers[1])); // 404
    }

    [Fact]
    public void ModKind_ReadsTheOldCatalogSpellings()
    {
        // Older catalogues spelled these values Stepper and text, and both must still deserialize.
        Assert.Equal(ModKind.Steps, JsonSerializer.Deserialize<ModKind>("\"Stepper\""));
        Assert.Equal(ModKind.TextList, JsonSerializer.Deserialize<ModKind>("\"text\""));
    }

    /// <summary>Sends every request to the local test server, path kept.</summary>
    internal sealed class ToLocal(string local) : DelegatingHandler(new HttpClientHandler())
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            // Only the scheme, host and port change while PathAndQuery is kept. Trimming the
            // trailing slash of the local base avoids a double slash.
            request.RequestUri = new Uri(local.TrimEnd('/') + request.RequestUri!.PathAndQuery);
            return base.SendAsync(request, ct);
        }
    }
}

/// <summary>HOME and XDG_DATA_HOME point at a fresh dir, so settings, AppDataRoot and the desktop live there.</summary>
public sealed class FreshHomeServicesTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own home folder.
    /// </summary>
    private readonly string _home = TestEnv.NewDir();
    /// <summary>
    /// Holds the previous values, null when unset, so Dispose can put each variable back exactly as
    /// it was.
    /// </summary>
    private readonly Dictionary<string, string?> _saved = new();

    public FreshHomeServicesTests()
    {
        foreach (string v in new[] { "HOME", "XDG_DATA_HOME" })
        {
            _saved[v] = Environment.GetEnvironmentVariable(v);
            // HOME becomes the temp folder itself, and XDG_DATA_HOME becomes its data subfolder.
            Environment.SetEnvironmentVariable(v, v == "HOME" ? _home : Path.Combine(_home, "data"));
        }
    }

    public void Dispose()
    {
        foreach (var (k, v) in _saved) Environment.SetEnvironmentVariable(k, v);
    }

    /// <summary>
    /// DoNotVerify returns the desktop path even when the folder does not exist, so tests create it
    /// themselves before writing shortcuts.
    /// </summary>
    private string Desktop(string name) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolderOption.DoNotVerify), name + ".lnk");

    [Fact]
    public void WotLauncher_AsksOnce_StartsAndRemembersWgc()
    {
        // The fake launcher is a shell script made executable with Unix file modes, so this test
        // runs only off Windows.
        if (OperatingSystem.IsWindows()) return;
        string marker = Path.Combine(_home, "started");
        string wgc = Path.Combine(_home, "wgc.exe");
        File.WriteAllText(wgc, $"#!/bin/sh\ntouch '{marker}'\n");
        File.SetUnixFileMode(wgc, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

        int asked = 0;
        // AskForWgc is a static hook, so it is reset to null in finally to keep it from leaking
        // into other tests.
        WotLauncher.AskForWgc = () => { asked++; return wgc; };
        try
        {
            Assert.True(WotLauncher.Launch(Path.Combine(_home, "game")));
            Assert.Equal(wgc, new InstallerSettingsStore().Load().WgcPath);
            Assert.True(WotLauncher.Launch(Path.Combine(_home, "game")));
            // The second launch uses the path remembered in settings and does not ask again.
            Assert.Equal(1, asked);
            // The script runs as a separate process, so the test polls up to 50 times at 100 ms,
            // about five seconds, until the marker file appears.
            for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
        finally { WotLauncher.AskForWgc = null; }
    }

    /// <summary>The last chosen installation, with one mod installed in this run: that makes shortcuts pending.</summary>
    private static async Task<BriviTiaPaths> InstallOneAsync()
    {
        var paths = TestEnv.NewGame();
        using var server = new TestServer();
        await new ModDownloadService(BriviTiaHttp.Create(), new ArchiveExtractor()).RunAsync(
            [new DownloadItem("x", "X", server.Serve("x.zip", TestEnv.Zip(("mods/x.txt", "x"))), "x.zip", InstallTarget.MainDir)], paths);
        var store = new InstallerSettingsStore();
        var settings = store.Load();
        settings.LastInstallationPath = paths.WotRoot;
        store.Save(settings);
        return paths;
    }

    [Fact]
    public async Task LauncherSetup_CopiesProgram_DropsDeselectedShortcut()
    {
        var paths = await InstallOneAsync();
        var profiles = new InstallProfileStore(paths);
        var profile = profiles.Load();
        // The launcher shortcut is deselected and the selection shortcut chosen. An existing
        // BriviTia Updates shortcut must therefore disappear, and BriviTia Modauswahl may be
        // created.
        profile.ShortcutLauncher = false;
        profile.ShortcutSelection = true;
        profiles.Save(profile);
        Directory.CreateDirectory(Path.GetDirectoryName(Desktop("x"))!);
        // A stale shortcut file is placed on the fake desktop so that its removal can be checked.
        File.WriteAllText(Desktop("BriviTia Updates"), "old");

        bool written = LauncherSetup.ApplyPendingShortcuts();

        Assert.False(File.Exists(Desktop("BriviTia Updates")));
        // The program is copied into ProgramDir whether or not any shortcut can be written.
        Assert.True(File.Exists(Path.Combine(LauncherSetup.ProgramDir, "BriviTia.exe")));
        // .lnk exists only on Windows; elsewhere nothing is written and the call says so.
        Assert.Equal(OperatingSystem.IsWindows(), written);
        Assert.Equal(OperatingSystem.IsWindows(), File.Exists(Desktop("BriviTia Modauswahl")));
    }

    [Fact]
    public void UninstallService_RemovesDataSettingsAndProgramCopy()
    {
        var paths = TestEnv.NewGame();
        paths.EnsureCreated();
        var store = new InstallerSettingsStore();
        // Saving the loaded settings ensures a settings file exists for the uninstall to remove.
        store.Save(store.Load());
        Directory.CreateDirectory(LauncherSetup.ProgramDir);
        File.WriteAllText(Path.Combine(LauncherSetup.ProgramDir, "BriviTia.exe"), "exe");
        Directory.CreateDirectory(Path.GetDirectoryName(Desktop("x"))!);
        File.WriteAllText(Desktop("BriviTia Modauswahl"), "lnk");

        var said = new List<string>();
        // The true argument also removes settings. Progress messages go to the callback, and one
        // of them names the game folder.
        UninstallService.RemoveEverything([new WotInstallation(paths.WotRoot, paths.WotVersion, "manual")], true, said.Add);

        Assert.Contains(said, s => s.Contains(paths.WotRoot));
        Assert.False(Directory.Exists(paths.DataRoot));
        Assert.False(Directory.Exists(paths.Mods));
        Assert.False(File.Exists(Desktop("BriviTia Modauswahl")));
        // After RemoveEverything only the program copy is left under AppDataRoot.
        // RemoveProgramCopy returns null here and takes AppDataRoot away with it.
        Assert.Equal(new[] { LauncherSetup.ProgramDir }, Directory.GetFileSystemEntries(BriviTiaPaths.AppDataRoot));
        Assert.Null(UninstallService.RemoveProgramCopy());
        Assert.False(Directory.Exists(BriviTiaPaths.AppDataRoot));
    }

    [Fact]
    public async Task Uninstall_WithSettingsKept_IsNotUndoneOnExit()
    {
        var paths = await InstallOneAsync();

        // Passing false keeps settings and DataRoot. Afterwards no shortcuts stay pending, and the
        // program folder is not recreated.
        UninstallService.RemoveEverything([new WotInstallation(paths.WotRoot, paths.WotVersion, "manual")], false, _ => { });
        UninstallService.RemoveProgramCopy();

        Assert.True(Directory.Exists(paths.DataRoot));
        Assert.False(LauncherSetup.ApplyPendingShortcuts());
        Assert.False(Directory.Exists(LauncherSetup.ProgramDir));
    }
}
