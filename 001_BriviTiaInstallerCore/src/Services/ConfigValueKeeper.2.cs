using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Snapshots the listed JSON config files before the game files are replaced, and afterwards merges the old
/// values into the freshly downloaded files, keeping the player's settings while every new key of the new build
/// stays.
/// Resolution: Base "AppDataWot" → %APPDATA%/Wargaming.net/WorldOfTanks, anything else → _paths.WotRoot;
/// missing or unparseable files are skipped (the file stays as freshly downloaded).
/// </summary>
public sealed class ConfigValueKeeper
{
    private readonly BriviTiaPaths _paths;
    /// <summary>
    /// Keys are full resolved paths and compare without case, so two entries naming the same file
    /// share one snapshot.
    /// </summary>
    private readonly Dictionary<string, string> _captured = new(StringComparer.OrdinalIgnoreCase);

    public ConfigValueKeeper(BriviTiaPaths paths) => _paths = paths;

    private string Resolve(PreserveValueFile entry)
    {
        var baseRoot = string.Equals(entry.Base, "AppDataWot", StringComparison.OrdinalIgnoreCase)
            ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wargaming.net", "WorldOfTanks")
            : _paths.WotRoot;
        // Forward slashes in the configured file name are turned into the platform separator
        // before joining.
        return Path.Combine(baseRoot, entry.File.Replace('/', Path.DirectorySeparatorChar));
    }

    /// <summary>Snapshot the current values of the listed files before the game files are replaced (no-op for missing files).</summary>
    public void Capture(IReadOnlyList<PreserveValueFile> entries)
    {
        foreach (var entry in entries)
        {
            try
            {
                var path = Resolve(entry);
                // Capture keeps the whole raw text; parsing happens only in Restore, so a broken
                // file still gets stored and is then skipped there.
                if (File.Exists(path)) _captured[path] = File.ReadAllText(path);
            }
            catch { /* unreadable — skip */ }
        }
    }

    /// <summary>Restore the snapshot after files have been replaced; merges the old values into the new-build file,
    /// writes only when something changed. Yields the file name of each file whose values were actually carried over.</summary>
    public IEnumerable<string> Restore(IReadOnlyList<PreserveValueFile> entries)
    {
        foreach (var entry in entries)
        {
            var path = Resolve(entry);
            // A file is restored only when it was captured before and still exists after the
            // replacement.
            if (!_captured.TryGetValue(path, out var oldText) || !File.Exists(path)) continue;

            string? outJson;
            try
            {
                var old = JsonNode.Parse(oldText);
                var current = JsonNode.Parse(File.ReadAllText(path));
                // Only object roots are merged; an array or scalar root on either side leaves the
                // new file as it is.
                if (old is not JsonObject o || current is not JsonObject c) continue;
                // Returning zero means the old and new values already match, so the file is not
                // rewritten and keeps its formatting.
                if (MergeInto(c, o, entry.SkipKeys) == 0) continue;   // nothing carried over — leave the new build untouched
                outJson = c.ToJsonString(new JsonSerializerOptions { WriteIndented = true });
            }
            catch { // unparseable either side - leave the new build untouched, nothing to carry over
                continue; }

            File.WriteAllText(path, outJson);
            yield return Path.GetFileName(path);
        }
    }

    /// <summary>Merge OLD into target; nested objects recurse, existing differing leaves adopt the old value
    /// (counted). Keys absent from target and keys in <paramref name="skipKeys"/> are ignored.</summary>
    private static int MergeInto(JsonObject target, JsonObject old, IReadOnlyList<string> skipKeys)
    {
        var adopted = 0;
        // Keys are copied to a list first because the loop assigns into target while iterating.
        foreach (var key in target.Select(kv => kv.Key).ToList())
        {
            // Skip keys apply at the top level only; nested merges pass an empty list.
            if (skipKeys.Contains(key, StringComparer.OrdinalIgnoreCase)) continue;
            // A key that is missing or JSON null in the old file keeps its new-build value.
            if (!old.TryGetPropertyValue(key, out var oldValue) || oldValue is null) continue;
            if (target[key] is JsonObject tObj && oldValue is JsonObject oObj)
            {
                // Both sides are objects, so the merge recurses and counts the leaves adopted
                // inside.
                adopted += MergeInto(tObj, oObj, []);
                continue;
            }
            if (!JsonNode.DeepEquals(target[key], oldValue))
            {
                // The value is cloned because a JsonNode can belong to only one parent.
                target[key] = oldValue.DeepClone();
                adopted++;
            }
        }
        return adopted;
    }
}
