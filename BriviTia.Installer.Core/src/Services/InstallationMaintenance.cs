using System.Text.Json;
using System.Text.RegularExpressions;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Wartung einer Installation: Sicherung/Wiederherstellung von mods und res_mods, WoT-Cache,
/// game.log, Entfernen von BriviTia. Bei einer sauberen Installation werden die im Katalog
/// genannten Konfigurationsordner (PreserveConfigs) vorher nach RescueRoot gerettet und nach dem
/// Entpacken zurückgespielt.
/// </summary>
public sealed class InstallationMaintenance(BriviTiaPaths paths, IReadOnlyList<PreserveConfig>? preserveConfigs = null)
{
    private string GameMods => Path.Combine(paths.WotRoot, "mods");
    private string GameResMods => Path.Combine(paths.WotRoot, "res_mods");

    /// <summary>Konfigurationsordner des Spiels unter %AppData% (Cache, preferences.xml).</summary>
    internal static string AppDataWot => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wargaming.net", "WorldOfTanks");

    public bool HasBackup() => HasFiles(paths.BackupMods) || HasFiles(paths.BackupResMods);

    /// <summary>Ersetzt die vorige Sicherung durch eine Kopie von mods und res_mods.</summary>
    public MaintenanceResult Backup() => Run("backup", () =>
    {
        int n = Mirror(GameMods, paths.BackupMods) + Mirror(GameResMods, paths.BackupResMods);
        return CoreLoc.L($"{n} Dateien gesichert", $"{n} files backed up");
    });

    /// <summary>Stellt mods und res_mods aus der Sicherung wieder her.</summary>
    public MaintenanceResult Restore()
    {
        if (!HasBackup())
            return new MaintenanceResult("restore", false, CoreLoc.L("Keine Sicherung vorhanden", "No backup present"));
        return Run("restore", () =>
        {
            int n = Mirror(paths.BackupMods, GameMods) + Mirror(paths.BackupResMods, GameResMods);
            return CoreLoc.L($"{n} Dateien wiederhergestellt", $"{n} files restored");
        });
    }

    /// <summary>Löscht die Cache-Ordner des Spiels (…cache…, battle_results); Einstellungen bleiben.</summary>
    public MaintenanceResult ClearWotCache() => Run("cache", () =>
    {
        int n = 0;
        if (Directory.Exists(AppDataWot))
            foreach (var dir in Directory.EnumerateDirectories(AppDataWot).ToList())
            {
                var name = Path.GetFileName(dir);
                if (!name.Contains("cache", StringComparison.OrdinalIgnoreCase)
                    && !name.Equals("battle_results", StringComparison.OrdinalIgnoreCase)) continue;
                Directory.Delete(dir, recursive: true);
                n++;
            }
        return CoreLoc.L($"{n} Cache-Ordner gelöscht", $"{n} cache folders deleted");
    });

    /// <summary>
    /// Wertet game.log/python.log aus, legt das Ergebnis für den Installationsbericht ab
    /// (gamelog-findings.json) und löscht die Logs.
    /// </summary>
    public MaintenanceResult DeleteGameLog() => Run("gamelog", () =>
    {
        if (!GameLogAnalyzer.HasLog(paths.WotRoot))
            return CoreLoc.L("Kein game.log vorhanden", "No game.log present");
        var findings = GameLogAnalyzer.Analyze(paths.WotRoot);
        Directory.CreateDirectory(paths.DataRoot);
        File.WriteAllText(Path.Combine(paths.DataRoot, "gamelog-findings.json"), JsonSerializer.Serialize(
            new GameLogScan { Status = findings.Count == 0 ? "clean" : "issues", Findings = findings.ToList() }));
        foreach (var name in new[] { "game.log", "python.log" })
        {
            var file = Path.Combine(paths.WotRoot, name);
            if (File.Exists(file)) File.Delete(file);
        }
        return CoreLoc.L($"game.log gelöscht ({findings.Count} Auffälligkeiten)", $"game.log deleted ({findings.Count} findings)");
    });

    /// <summary>
    /// Entfernt die installierten Mods (mods/res_mods der Version samt configs) und den alten
    /// BriviTia-Ordner im Spiel. <paramref name="rescueConfigs"/>: vorher die PreserveConfigs retten
    /// (saubere Neuinstallation; <see cref="RestoreRescuedData"/> spielt sie zurück).
    /// </summary>
    public MaintenanceResult RemoveBriviTia(bool rescueConfigs) => Run("remove", () =>
    {
        int rescued = rescueConfigs ? Rescue() : 0;
        foreach (var dir in new[] { paths.Mods, paths.ResMods, Path.Combine(GameMods, "configs"), Path.Combine(GameResMods, "configs") })
            if (Directory.Exists(dir)) Directory.Delete(dir, recursive: true);
        // Der alte Ordner bleibt, solange er noch nicht übernommene eigene Mods (_CUSTOM_) enthält.
        if (Directory.Exists(paths.LegacyGameFolder) && CustomModsMigration.Find(paths.WotRoot)?.HasContent != true)
            Directory.Delete(paths.LegacyGameFolder, recursive: true);
        return CoreLoc.L($"BriviTia entfernt ({rescued} Dateien gerettet)", $"BriviTia removed ({rescued} files rescued)");
    });

    /// <summary>Spielt Gerettetes (RescueRoot, relativ zum Spielordner) zurück und räumt RescueRoot.</summary>
    public MaintenanceResult RestoreRescuedData() => Run("rescue", () =>
    {
        if (!Directory.Exists(paths.RescueRoot))
            return CoreLoc.L("Nichts zurückzuspielen", "Nothing to restore");
        int n = CustomModsService.CopyTree(paths.RescueRoot, paths.WotRoot);
        Directory.Delete(paths.RescueRoot, recursive: true);
        return CoreLoc.L($"{n} gerettete Dateien zurückgespielt", $"{n} rescued files restored");
    });

    /// <summary>Kopiert die Dateien der PreserveConfigs (Include/Exclude, Muster mit * und ?) nach RescueRoot.</summary>
    private int Rescue()
    {
        int n = 0;
        foreach (var pc in preserveConfigs ?? [])
        {
            var folder = pc.Folder.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
            var source = Path.Combine(paths.WotRoot, folder);
            if (!Directory.Exists(source)) continue;
            foreach (var file in Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories))
            {
                var rel = Path.GetRelativePath(source, file).Replace('\\', '/');
                if ((pc.Include.Count > 0 && !pc.Include.Any(p => Matches(p, rel))) || pc.Exclude.Any(p => Matches(p, rel)))
                    continue;
                var dest = Path.Combine(paths.RescueRoot, folder, rel);
                Directory.CreateDirectory(Path.GetDirectoryName(dest)!);
                File.Copy(file, dest, overwrite: true);
                n++;
            }
        }
        return n;
    }

    /// <summary>Ein Muster ohne '/' gilt für den Dateinamen, sonst für den Pfad im Ordner; ** überspringt Ordner.</summary>
    private static bool Matches(string pattern, string relative)
    {
        var p = pattern.Replace('\\', '/').Trim('/');
        var subject = p.Contains('/') ? relative : relative[(relative.LastIndexOf('/') + 1)..];
        var regex = "^" + Regex.Escape(p).Replace(@"\*\*", ".*").Replace(@"\*", "[^/]*").Replace(@"\?", "[^/]") + "$";
        return Regex.IsMatch(subject, regex, RegexOptions.IgnoreCase) || (p.Contains('/') && relative.StartsWith(p + "/", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Ersetzt <paramref name="target"/> durch eine Kopie von <paramref name="source"/>.</summary>
    private static int Mirror(string source, string target)
    {
        if (Directory.Exists(target)) Directory.Delete(target, recursive: true);
        Directory.CreateDirectory(target);
        return CustomModsService.CopyTree(source, target);
    }

    private static bool HasFiles(string dir) =>
        Directory.Exists(dir) && Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories).Any();

    private static MaintenanceResult Run(string step, Func<string> action)
    {
        try { return new MaintenanceResult(step, true, action()); }
        catch (Exception ex) { return new MaintenanceResult(step, false, ex.Message); }
    }
}
