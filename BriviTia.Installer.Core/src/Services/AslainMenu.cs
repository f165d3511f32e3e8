/*
 * Adds any missing default settings for one mod entry to aslainmenu.dat in the roaming application
 * data folder and leaves existing values as they are. Apply reads the file as lenient JSON and
 * ensures that root.settings.ModKey exists as an object. It then inserts each absent key from
 * Defaults in order and writes the file back only when something was added. Every outcome,
 * including a running game or an undetermined game check, is returned as an AslainMenuResult
 * instead of being thrown.
 */
using System.IO;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ergebnis des Eintragens der AslainMenu-Defaults.</summary>
public sealed record AslainMenuResult(
    AslainMenuStatus Status,
    IReadOnlyList<string> Added,
    // GameProcess.CheckRunning() lieferte kein eindeutiges Ergebnis.
    bool GameCheckUncertain = false,
    string? Message = null);

/// <summary>
/// Trägt fehlende Standardwerte der Mod in aslainmenu.dat ein.
/// </summary>
public static class AslainMenuDefaults {
    /// <summary>Schlüssel, unter dem die Mod im AslainMenu angelegt wird.</summary>
    public const string ModKey = "mod_pro_core";

    public static string FilePath => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        "Wargaming.net", "WorldOfTanks", "mods", "aslainmenu.dat");

    public static AslainMenuResult Apply() {
        var path = FilePath;
        // A missing file is not created; the caller gets NoFile and nothing is written.
        if (!File.Exists(path)) return new AslainMenuResult(AslainMenuStatus.NoFile, Array.Empty<string>());

        // If the check returns true, Apply stops before reading the file. If it returns null, work
        // continues and the uncertainty is carried in every later result.
        bool? running = GameProcess.CheckRunning();
        if (running == true) return new AslainMenuResult(AslainMenuStatus.GameRunning, Array.Empty<string>());
        var uncertain = running is null;

        try {
            var text = File.ReadAllText(path, Encoding.UTF8);

            // aslainmenu.dat ist JSON mit Kommentaren und nachgestellten Kommas
            var opts = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            // Malformed JSON throws and ends up in the catch as Error, while valid JSON whose root
            // is an array or a plain value yields Invalid.
            if (JsonNode.Parse(text, nodeOptions: null, opts) is not JsonObject root)
                return new AslainMenuResult(AslainMenuStatus.Invalid, Array.Empty<string>(), uncertain, "Wurzel ist kein Objekt");

            // A missing or null settings key is created, but an existing non-object value makes
            // this return null and leaves the file unwritten.
            var settings = GetOrCreateObject(root, "settings");
            if (settings is null) return new AslainMenuResult(AslainMenuStatus.Invalid, Array.Empty<string>(), uncertain, "\"settings\" ist kein Objekt");
            var mod = GetOrCreateObject(settings, ModKey);
            if (mod is null) return new AslainMenuResult(AslainMenuStatus.Invalid, Array.Empty<string>(), uncertain, $"\"{ModKey}\" ist kein Objekt");

            var added = new List<string>();
            foreach (var (name, value) in Defaults) {
                // An existing key is kept even when its value is null or differs from the default.
                if (mod.ContainsKey(name)) continue;
                // A new node is created on each call because a JsonNode can belong to only one
                // parent.
                mod[name] = value();
                added.Add(name);
            }

            if (added.Count == 0) return new AslainMenuResult(AslainMenuStatus.Unchanged, Array.Empty<string>(), uncertain);

            // Output is indented only when the original text contained line breaks. Relaxed
            // escaping writes non-ASCII characters literally instead of as escape sequences.
            var json = root.ToJsonString(new JsonSerializerOptions {
                WriteIndented = text.Contains('\n'),
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            });
            WriteAtomic(path, json);

            return new AslainMenuResult(AslainMenuStatus.Written, added, uncertain);
        } catch (Exception ex) {
            return new AslainMenuResult(AslainMenuStatus.Error, Array.Empty<string>(), uncertain, ex.Message);
        }
    }

    private static JsonObject? GetOrCreateObject(JsonObject parent, string key) {
        if (!parent.TryGetPropertyValue(key, out var node) || node is null) {
            var created = new JsonObject();
            parent[key] = created;
            return created;
        }
        return node as JsonObject;
    }

    private static void WriteAtomic(string path, string content) {
        // The new content goes to a .tmp file first, the current file is copied to .bak, and then
        // the temp file replaces the original. If writing the temp file fails, the original stays
        // untouched.
        var tmp = path + ".tmp";
        var bak = path + ".bak";
        // This writes UTF-8 without a byte order mark.
        File.WriteAllText(tmp, content, new UTF8Encoding(false));
        File.Copy(path, bak, overwrite: true);
        File.Move(tmp, path, overwrite: true);
    }

    /// <summary>
    /// 12 Standardwerte, in dieser Reihenfolge eingetragen.
    /// </summary>
    private static readonly (string Key, Func<JsonNode> Value)[] Defaults = {
        ("clanRewardsAutoClaim", () => JsonValue.Create(true)!),
        ("disableRedDotNotifications", () => JsonValue.Create(false)!),
        ("disableStunSoundEffect", () => JsonValue.Create(false)!),
        ("hideCamo", () => JsonValue.Create(false)!),
        ("hideClanlogo", () => JsonValue.Create(false)!),
        ("hideCrewHint", () => JsonValue.Create(false)!),
        ("hideDecals", () => JsonValue.Create(false)!),
        ("maxFriends", () => JsonValue.Create(1000)!),
        ("maxIgnore", () => JsonValue.Create(5000)!),
        ("soundFire", () => JsonValue.Create(0)!),
        ("soundReloaded", () => JsonValue.Create(0)!),
        ("soundVolume", () => JsonValue.Create(0)!),
    };
}
