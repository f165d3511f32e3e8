/*
 * Tests how configuration files survive a reinstall and how text patches are applied. The
 * reinstall case runs the full download service against a local server with a preserve list, so
 * the player's old JSON values are merged into the freshly extracted file. The patcher case feeds
 * ConfigPatch records directly and checks the resulting text and the result list.
 */
using System.Text.Json.Nodes;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class ConfigTests
{
    [Fact]
    public async Task Reinstall_KeepsThePlayersValues_AndTakesNewKeys()
    {
        using var server = new TestServer();
        var paths = TestEnv.NewGame();
        var config = TestEnv.Write(Path.Combine(paths.WotRoot, "mods", "configs", "x.json"),
            """{ "zoom": 12, "skip": 5, "group": { "color": "red" } }""");
        // The fresh file changes every value and adds group.size and added, so each merge rule
        // shows up in its own assert.
        var fresh = """{ "zoom": 4, "skip": 1, "group": { "color": "blue", "size": 2 }, "added": true }""";
        var url = server.Serve("7z/x.zip", TestEnv.Zip(("mods/configs/x.json", fresh)));

        await new ModDownloadService(BriviTiaHttp.Create(), new ArchiveExtractor()).RunAsync(
            [new DownloadItem("x", "X", url, "x.zip", InstallTarget.MainDir)], paths,
            preserveValues: [new PreserveValueFile { File = "mods/configs/x.json", SkipKeys = ["skip"] }]);

        var json = JsonNode.Parse(File.ReadAllText(config))!;
        Assert.Equal(12, (int)json["zoom"]!);
        Assert.Equal(1, (int)json["skip"]!);
        Assert.Equal("red", (string)json["group"]!["color"]!);
        Assert.Equal(2, (int)json["group"]!["size"]!);
        Assert.True((bool)json["added"]!);
    }

    [Fact]
    public void ConfigPatcher_ReplacesTextAndPatterns_RaisesOnlyIfLower_SeedsAndSkips()
    {
        var paths = TestEnv.NewGame();
        var file = TestEnv.Write(Path.Combine(paths.WotRoot, "res_mods", "cfg.txt"), "mode=old\nmaxZoom: 30\nminZoom: 90\n");
        ConfigPatch[] patches =
        [
            new()
            {
                // The second and third replacements use OnlyIfLower, so maxZoom 30 is raised to 60
                // but minZoom 90 is left alone.
                File = "res_mods/cfg.txt",
                Replacements =
                [
                    new() { From = "mode=old", To = "mode=new" },
                    new() { Pattern = @"(maxZoom:\s*)\d+", To = "${1}60", OnlyIfLower = true },
                    new() { Pattern = @"(minZoom:\s*)\d+", To = "${1}60", OnlyIfLower = true },
                ],
            },
            new()
            {
                File = "res_mods/seeded.txt",
                Seed = new() { IdsFrom = "", Target = "res_mods/seeded.txt", CopyFrom = "res_mods/none.txt", DefaultTemplate = "a=1" },
                Replacements = [new() { From = "a=1", To = "a=2" }],
            },
            new() { File = "res_mods/missing.txt", Replacements = [new() { From = "a", To = "b" }] },
        ];

        var results = new ConfigPatcher(paths).Apply(patches).ToList();

        Assert.Equal("mode=new\nmaxZoom: 60\nminZoom: 90\n", File.ReadAllText(file));
        // Replacements counts only the changes actually made: mode and maxZoom, not the skipped
        // minZoom.
        Assert.Equal(2, results[0].Replacements);
        // The seeded file did not exist and its CopyFrom source is absent too, so it is created
        // from DefaultTemplate a=1 and then patched to a=2.
        Assert.Equal("a=2", File.ReadAllText(Path.Combine(paths.WotRoot, "res_mods", "seeded.txt")));
        // The patch for missing.txt has neither a file nor a seed, so it yields no result, which
        // leaves two results.
        Assert.Equal(2, results.Count);
    }
}
