using System.Globalization;
using System.Text.RegularExpressions;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Wendet `replace-in`-Patches auf Konfigurationsdateien an: From ersetzt wörtlich, Pattern als
/// regulärer Ausdruck (To darf $1 … enthalten). Base "AppDataWot" → %AppData%\Wargaming.net\WorldOfTanks,
/// sonst der Spielordner. Eine fehlende Datei wird nur mit Seed angelegt, sonst übersprungen.
/// </summary>
public sealed class ConfigPatcher(BriviTiaPaths paths)
{
    private static readonly Regex Number = new(@"-?\d+(?:\.\d+)?", RegexOptions.Compiled);

    public IEnumerable<ConfigPatchResult> Apply(IReadOnlyList<ConfigPatch> patches)
    {
        var results = new List<ConfigPatchResult>();
        foreach (var patch in patches)
        {
            var path = Resolve(patch.Base, patch.File);
            try
            {
                if (!File.Exists(path) && patch.Seed is { } seed)
                    SeedFile(path, patch.Base, seed);
                if (!File.Exists(path))
                    continue;

                var text = File.ReadAllText(path);
                var changes = new List<string>();
                foreach (var replacement in patch.Replacements)
                    text = Replace(text, replacement, changes);
                // Unverändert bleibt die Datei unangetastet (Zeitstempel, Kodierung).
                if (changes.Count > 0)
                    File.WriteAllText(path, text);
                results.Add(new ConfigPatchResult(patch.File, changes.Count, changes));
            }
            catch (Exception ex)
            {
                results.Add(new ConfigPatchResult(patch.File, 0, [CoreLoc.L("Fehler: ", "Error: ") + ex.Message]));
            }
        }
        return results;
    }

    private static string Replace(string text, ConfigReplacement r, List<string> changes)
    {
        var regex = r.Pattern is { Length: > 0 } pattern
            ? new Regex(pattern, RegexOptions.Multiline)
            : r.From is { Length: > 0 } from ? new Regex(Regex.Escape(from)) : null;
        if (regex is null)
            return text;

        return regex.Replace(text, m =>
        {
            var to = r.Pattern is { Length: > 0 } ? m.Result(r.To) : r.To;
            if (to == m.Value)
                return m.Value;
            // OnlyIfLower: nur anheben, nie einen höheren Wert des Spielers senken.
            if (r.OnlyIfLower && !(LastNumber(m.Value) is { } current && LastNumber(to) is { } wanted && current < wanted))
                return m.Value;
            changes.Add($"{m.Value.Trim()} → {to.Trim()}");
            return to;
        });
    }

    /// <summary>Der Wert steht hinter dem Schlüssel: die letzte Zahl zählt ("zoom2": 5 → 5).</summary>
    private static double? LastNumber(string s)
    {
        var all = Number.Matches(s);
        return all.Count > 0 && double.TryParse(all[^1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : null;
    }

    /// <summary>Legt eine fehlende Datei aus CopyFrom an, sonst aus DefaultTemplate.</summary>
    private void SeedFile(string path, string? baseName, ConfigSeed seed)
    {
        var source = Resolve(baseName, seed.CopyFrom);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        if (File.Exists(source))
            File.Copy(source, path);
        else if (seed.DefaultTemplate is not null)
            File.WriteAllText(path, seed.DefaultTemplate);
    }

    private string Resolve(string? baseName, string file)
    {
        var root = string.Equals(baseName, "AppDataWot", StringComparison.OrdinalIgnoreCase)
            ? InstallationMaintenance.AppDataWot
            : paths.WotRoot;
        return Path.Combine(root, file.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar));
    }
}
