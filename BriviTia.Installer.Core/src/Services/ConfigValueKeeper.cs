using BriviTia.Installer.Core.Models;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Sichert Werte aus Dateien des <i>Spiels</i> vor dem Austausch dieser
/// Dateien und setzt sie danach wieder ein. Die Dateien im Bundle sind nur
/// Vorlagen und duerfen die gesicherten Werte nicht ueberschreiben.
/// </summary>
public sealed class ConfigValueKeeper(BriviTiaPaths paths)
{
    /// <summary>
    /// Keyed by resolved full path, ignoring case. Capturing again overwrites the earlier content.
    /// </summary>
    private readonly Dictionary<string, string> _captured = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Merkt sich den Inhalt, bevor er ersetzt wird. Fehlt die
    /// Datei, gibt es zu ihr nichts zu sichern – die Vorlage gilt.</summary>
    public void Capture(IReadOnlyList<PreserveValueFile> entries)
    {
        foreach (var entry in entries)
        {
            try
            {
                var path = Resolve(entry);
                if (File.Exists(path))
                    _captured[path] = File.ReadAllText(path);
            }
            catch
            {
                // eine nicht sicherbare Datei faellt auf die Vorlage zurueck
            }
        }
    }

    /// <summary>Uebernimmt die gesicherten Werte in die frisch installierten
    /// Dateien. Liefert die Namen der Dateien, deren Inhalt sich geaendert
    /// hat, damit der Installer sie dem User melden kann.</summary>
    public IEnumerable<string> Restore(IReadOnlyList<PreserveValueFile> entries)
    {
        // This is an iterator: nothing is written until the caller enumerates the result.
        foreach (var entry in entries)
        {
            var path = Resolve(entry);
            if (!_captured.TryGetValue(path, out var old) || !File.Exists(path))
                continue;

            string merged;
            try
            {
                var oldRoot = JsonNode.Parse(old);
                var newRoot = JsonNode.Parse(File.ReadAllText(path));
                // Only object roots are merged. Arrays or scalars at the root leave the installed
                // file as is.
                if (oldRoot is not JsonObject oldObject || newRoot is not JsonObject newObject)
                    continue;
                // Without a real difference the file is neither rewritten nor reported.
                if (MergeInto(newObject, oldObject, entry.SkipKeys) == 0)
                    continue;
                // Rewritten indented, so the installed file's original formatting is not kept.
                merged = newObject.ToJsonString(new JsonSerializerOptions { WriteIndented = true });
            }
            catch
            {
                continue;       // weder die frische noch die alte Datei ist lesbar
            }

            // Outside the try, so a write error reaches the caller.
            File.WriteAllText(path, merged);
            yield return Path.GetFileName(path);
        }
    }

    // Fuer jeden Schluessel der frischen Datei, der nicht uebersprungen wird und
    // in der alten Datei einen Wert hat, gilt der alte Wert. Verschachtelte
    // Objekte werden rekursiv abgeglichen. Gezaehlt wird nur, was sich wirklich
    // unterscheidet.
    private static int MergeInto(JsonObject target, JsonObject old, IReadOnlyList<string> skipKeys)
    {
        var count = 0;
        // Keys are copied first because the loop replaces values in target.
        foreach (var key in target.Select(kv => kv.Key).ToList())
        {
            // Only keys of the fresh file are considered. Keys found only in the old file are
            // dropped, and old null values keep the template value.
            if (skipKeys.Contains(key, StringComparer.OrdinalIgnoreCase)
                || !old.TryGetPropertyValue(key, out var oldNode) || oldNode is null)
                continue;

            // Skip keys apply only at the top level; nested groups merge with an empty list.
            if (target[key] is JsonObject freshGroup && oldNode is JsonObject oldGroup)
            {
                count += MergeInto(freshGroup, oldGroup, []);
                continue;
            }

            // Arrays, scalars and mismatched types are replaced whole by the old value.
            if (!JsonNode.DeepEquals(target[key], oldNode))
            {
                // Cloned because a JsonNode can have only one parent, and oldNode still belongs to
                // the old tree.
                target[key] = oldNode.DeepClone();
                count++;
            }
        }
        return count;
    }

    private string Resolve(PreserveValueFile entry)
    {
        // AppDataWot: Konfigurationsordner des Spiels unter %AppData%.
        var root = string.Equals(entry.Base, "AppDataWot", StringComparison.OrdinalIgnoreCase)
            ? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Wargaming.net", "WorldOfTanks")
            : paths.WotRoot;
        // Entries use forward slashes and are converted to the platform separator.
        return Path.Combine(root, entry.File.Replace('/', Path.DirectorySeparatorChar));
    }
}
