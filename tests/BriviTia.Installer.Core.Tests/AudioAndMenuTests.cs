/*
 * Exercises two services that edit game files in place. The audio merger folds the events of every
 * wotmod's audio_mods_patch into one target XML and reports per wotmod what it added, replaced or
 * kept. The menu defaults writer fills missing settings into a commented JSON file and reports
 * whether it wrote anything.
 */
using System.Text.Json.Nodes;
using System.Xml.Linq;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class AudioAndMenuTests
{
    [Fact]
    public void AudioModsMerger_MergesPatchesByNameAndPriority()
    {
        var paths = TestEnv.NewGame();
        var merger = new AudioModsMerger(paths);
        paths.EnsureCreated();
        // The target already holds event shot at priority 5, so a patch has to outrank it to
        // replace it.
        TestEnv.Write(merger.TargetFile, "<audio_mods.xml><events><event><name>shot</name><priority>5</priority><mod>base</mod></event></events></audio_mods.xml>");
        string Patch(string events) => $"<audio_mods.xml><loadBanks><bank><name>b</name><priority>3</priority></bank></loadBanks><events>{events}</events></audio_mods.xml>";
        File.WriteAllBytes(Path.Combine(paths.Mods, "low.wotmod"), TestEnv.Zip(("res/a.audio_mods_patch",
            Patch("<event><name>shot</name><mod>low</mod></event><event><name>hit</name><mod>low</mod></event>"))));
        // A patch that is not XML must be reported as an error for its own wotmod without stopping
        // the merge of the others.
        File.WriteAllBytes(Path.Combine(paths.Mods, "broken.wotmod"), TestEnv.Zip(("b.audio_mods_patch", "<not xml")));

        var results = merger.Merge();

        var doc = XDocument.Load(merger.TargetFile);
        string ModOf(string name) => doc.Descendants("event").Single(e => (string?)e.Element("name") == name).Element("mod")!.Value;
        Assert.Equal("base", ModOf("shot"));   // priority 3 (from loadBanks) loses against 5
        Assert.Equal("low", ModOf("hit"));
        Assert.Equal("b", doc.Root!.Element("loadBanks")!.Element("bank")!.Element("name")!.Value);
        var low = results.Single(r => r.Wotmod == "low.wotmod");
        // Shot lost on priority, so it counts as kept rather than replaced, and nothing in
        // low.wotmod is counted as replaced.
        Assert.Equal((2, 0, 1), (low.Added, low.Replaced, low.Kept));
        Assert.NotNull(results.Single(r => r.Wotmod == "broken.wotmod").Error);
    }

    [Fact]
    public void AslainMenuDefaults_AddsOnlyMissingValues_ThenReportsUnchanged()
    {
        // The menu file lives at a fixed path shared across runs, so it is deleted first to get
        // the NoFile status.
        if (File.Exists(AslainMenuDefaults.FilePath)) File.Delete(AslainMenuDefaults.FilePath);
        Assert.Equal(AslainMenuStatus.NoFile, AslainMenuDefaults.Apply().Status);
        // The seed has a line comment and a trailing comma, so the reader must accept relaxed
        // JSON; hideCamo is already set by the player.
        TestEnv.Write(AslainMenuDefaults.FilePath, "{\n // comment\n \"settings\": { \"mod_pro_core\": { \"hideCamo\": true, }, \"other\": 1 }\n}");

        var first = AslainMenuDefaults.Apply();
        var second = AslainMenuDefaults.Apply();

        Assert.Equal(AslainMenuStatus.Written, first.Status);
        // The first Apply adds eleven keys but leaves the existing hideCamo value alone. The
        // second Apply finds nothing missing and reports Unchanged.
        Assert.Equal(11, first.Added.Count);
        var mod = JsonNode.Parse(File.ReadAllText(AslainMenuDefaults.FilePath))!["settings"]!["mod_pro_core"]!;
        Assert.True((bool)mod["hideCamo"]!);
        Assert.Equal(1000, (int)mod["maxFriends"]!);
        Assert.Equal(AslainMenuStatus.Unchanged, second.Status);
    }
}
