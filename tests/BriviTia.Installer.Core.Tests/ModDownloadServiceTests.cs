/*
 * Drives the download service end to end against a local test server. Each DownloadItem has a main
 * address and may add a dev address tried first, mirrors tried after it, and a SHA-256 checksum. A
 * run downloads into the cache, extracts into the game, returns its failures and writes an HTML
 * report. Further tests cover a beforeInstall hook that can stop installation after the downloads,
 * and a dev address that never answers.
 */
using System.Security.Cryptography;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class ModDownloadServiceTests
{
    /// <summary>
    /// A ten-second timeout keeps a hanging request from stalling the tests.
    /// </summary>
    private static ModDownloadService NewService() => new(BriviTiaHttp.Create(TimeSpan.FromSeconds(10)), new ArchiveExtractor());

    [Fact]
    public async Task RunAsync_InstallsZipAnd7zFromLocalServer_WithFallbacks_AndWritesReport()
    {
        using var server = new TestServer();
        var paths = TestEnv.NewGame();
        TestEnv.Write(Path.Combine(paths.WotRoot, "game.log"), "start\nTraceback (most recent call last):\n  File x\n");
        var zip = TestEnv.Zip(("mods/version/a.wotmod", "A"), ("res_mods/version/gui/a.xml", "<a/>"));
        var sevenZip = TestEnv.SevenZip(("res_mods/version/scripts/b.txt", "B"));
        // The zip's checksum is computed from the very bytes the server returns, so its check
        // passes.
        var items = new List<DownloadItem>
        {
            // The dev address is tried first and misses, the main address serves the zip.
            new("zipmod", "Zip Mod", server.Serve("7z/a.zip", zip), "a.zip", InstallTarget.MainDir,
                Convert.ToHexString(SHA256.HashData(zip)), DevUrl: server.Base + "dev/a.zip", Version: "2.1"),
            // The main address fails (500), the mirror serves the 7z.
            new("sevenmod", "Seven Mod", server.Serve("7z/b.7z", [], 500), "b.7z", InstallTarget.MainDir,
                Mirrors: [server.Serve("mirror/b.7z", sevenZip)]),
            // A checksum mismatch is a failure and the archive is not extracted.
            new("badsum", "Bad Sum", server.Serve("7z/c.zip", TestEnv.Zip(("c.txt", "C"))), "c.zip", InstallTarget.MainDir, new string('0', 64)),
            new("missing", "Missing Mod", server.Base + "7z/none.7z", "none.7z", InstallTarget.MainDir),
            new("streamer:abc", "Streamer", server.Base + "streamer/abc/cfg.7z", "cfg.7z", InstallTarget.Auto),
        };
        var service = NewService();

        var failures = await service.RunAsync(items, paths);

        Assert.Equal("A", File.ReadAllText(Path.Combine(paths.Mods, "a.wotmod")));   // "version" → 1.26.1.0
        // The res_mods/version prefix inside the 7z lands directly in ResMods.
        Assert.Equal("B", File.ReadAllText(Path.Combine(paths.ResMods, "scripts", "b.txt")));
        Assert.Equal(server.Base + "mirror/b.7z", service.LastMirrorUsed);
        // Failures keep item order. The dev miss and the main-address 500 were recovered and are
        // not reported; the last three items all fail.
        Assert.Equal(["badsum", "missing", "streamer:abc"], failures.Select(f => f.ModId));
        Assert.False(File.Exists(Path.Combine(paths.WotRoot, "c.txt")));
        Assert.False(failures[1].Informational);
        // The streamer item's failure is marked informational, while the missing main file counts
        // as a real failure.
        Assert.True(failures[2].Informational);
        var html = File.ReadAllText(paths.ReportFile);
        Assert.Contains("Zip Mod", html);
        Assert.Contains("2.1", html);
        Assert.Contains("Traceback", html);
        // Downloaded archives are removed from the cache after the run, including the one that
        // failed its checksum.
        Assert.Empty(Directory.EnumerateFileSystemEntries(paths.Cache));
    }

    [Fact]
    public async Task RunAsync_RefusedBeforeInstall_RunsAfterDownloads_InstallsNothingAndReportsFailure()
    {
        using var server = new TestServer();
        var paths = TestEnv.NewGame();
        var url = server.Serve("7z/a.zip", TestEnv.Zip(("mods/version/a.wotmod", "A")));
        bool downloadedBefore = false;

        var failures = await NewService().RunAsync(
            [new DownloadItem("a", "A", url, "a.zip", InstallTarget.MainDir)], paths,
            beforeInstall: () =>
            {
                // The hook already finds the archive in the cache, which shows it runs after
                // downloading and before extracting.
                downloadedBefore = File.Exists(Path.Combine(paths.Cache, "a.zip"));
                return Task.FromResult(false);
            });

        Assert.True(downloadedBefore);
        // Returning false yields a single failure with the id install instead of any mod failure,
        // and the report is still written.
        Assert.Equal("install", Assert.Single(failures).ModId);
        Assert.False(File.Exists(Path.Combine(paths.Mods, "a.wotmod")));
        Assert.True(File.Exists(paths.ReportFile));
    }

    [Fact]
    public async Task RunAsync_DevAddressTimesOut_TheMainAddressIsTried()
    {
        using var server = new TestServer();
        using var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);   // accepts, never answers
        silent.Start();
        var paths = TestEnv.NewGame();
        var url = server.Serve("7z/a.zip", TestEnv.Zip(("mods/version/a.wotmod", "A")));
        var item = new DownloadItem("a", "A", url, "a.zip", InstallTarget.MainDir,
            DevUrl: $"http://127.0.0.1:{((System.Net.IPEndPoint)silent.LocalEndpoint).Port}/a.zip");

        // A one-second client timeout makes the request to the silent dev listener give up
        // quickly. The main address is then tried, and the run ends without failures.
        var failures = await new ModDownloadService(BriviTiaHttp.Create(TimeSpan.FromSeconds(1)), new ArchiveExtractor())
            .RunAsync([item], paths);

        Assert.Empty(failures);
        Assert.True(File.Exists(Path.Combine(paths.Mods, "a.wotmod")));
    }
}
