/*
 * Works out every folder and file the installer uses for one World of Tanks installation. The
 * version-specific mods and res_mods folders sit under the game root, while the installer's own
 * data goes to a per-installation folder under the user's local application data. DataRoot derives
 * a short key from the game path, and the cache, backup, rescue, updater, log and report paths all
 * sit below it. Resolve maps an install target to one of these folders, and EnsureCreated creates
 * the working folders and records the game path.
 */
using System.IO;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Pfade relativ zur World-of-Tanks-Installation.
/// </summary>
public sealed class BriviTiaPaths(string wotRoot, string wotVersion)
{
    public string WotRoot { get; } = wotRoot;

    public string WotVersion { get; } = wotVersion;

    public string ResMods => Path.Combine(WotRoot, "res_mods", WotVersion);

    public string Mods => Path.Combine(WotRoot, "mods", WotVersion);

    /// <summary>
    /// Alter BriviTia-Ordner direkt im World-of-Tanks-Verzeichnis.
    /// </summary>
    public string LegacyGameFolder => Path.Combine(WotRoot, "BriviTia");

    /// <summary>
    /// Platz für das, was der Installer behalten muss — im Benutzerprofil
    /// des angemeldeten Nutzers statt im Programmverzeichnis.
    /// </summary>
    public static string AppDataRoot =>
        Path.Combine(System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.LocalApplicationData), "BriviTia");

    /// <summary>Persönlicher Bereich: Aufräumunterlage, Cache, Sicherung.</summary>
    public string DataRoot
    {
        get
        {
            // Kurze Schlüssel + Prüfsumme halten den vollen Pfad weit unter der
            // Windows-Pfadgrenze.
            string full = Path.TrimEndingDirectorySeparator(WotRoot.Trim());
            // The readable part comes from the last two path segments. For "C:\Games\World of
            // Tanks\" this gives "Games_World_of_Tanks", because every non-letter and non-digit
            // becomes '_' and outer underscores are trimmed.
            string[] segments = full.Split(['\\', '/'],
                System.StringSplitOptions.RemoveEmptyEntries);
            string readable = new System.String(
                [.. string.Join("_", segments.TakeLast(2))
                    .Select(c => char.IsLetterOrDigit(c) ? c : '_')]).Trim('_');
            // Only the last 40 characters are kept, so the end of the path survives.
            if (readable.Length > 40)
                readable = readable[^40..];
            // The hash uses the lowercased full path and keeps the first 8 hex characters. Paths
            // differing only in case or surrounding spaces therefore share one key.
            string hash = System.Convert.ToHexString(
                System.Security.Cryptography.SHA256.HashData(
                    System.Text.Encoding.UTF8.GetBytes(full.ToLowerInvariant()))
            )[..8].ToLowerInvariant();
            // If nothing readable remains, for example with a root made only of separators, the
            // hash alone forms the key.
            string key = readable.Length > 0 ? readable + "_" + hash : hash;
            return Path.Combine(AppDataRoot, "installs", key);
        }
    }

    public string Cache => Path.Combine(DataRoot, ".cache_files");

    public string BackupMods => Path.Combine(DataRoot, "backup", "mods");

    public string BackupResMods => Path.Combine(DataRoot, "backup", "res_mods");

    /// <summary>Seitengerettetes Dateimaterial eines abgebrochenen Laufs.</summary>
    public string RescueRoot => Path.Combine(DataRoot, ".rescue");

    /// <summary>Selbstupdater des Installers.</summary>
    public string Updater => Path.Combine(DataRoot, "updater");

    public string LogFile => Path.Combine(DataRoot, "install.log");

    public string ReportFile => Path.Combine(DataRoot, "install-report.html");

    /// <summary>
    /// Any target not listed falls back to the game root.
    /// </summary>
    public string Resolve(BriviTia.Installer.Core.Models.InstallTarget target) => target switch
    {
        BriviTia.Installer.Core.Models.InstallTarget.ResMods => ResMods,
        BriviTia.Installer.Core.Models.InstallTarget.Mods => Mods,
        BriviTia.Installer.Core.Models.InstallTarget.MainDir => WotRoot,
        BriviTia.Installer.Core.Models.InstallTarget.Updater => Updater,
        _ => WotRoot
    };

    public void EnsureCreated()
    {
        // CreateDirectory also builds missing parent folders and leaves existing ones untouched,
        // so repeated calls do no harm.
        foreach (string dir in new[]
        {
            DataRoot, Cache, BackupMods, BackupResMods, ResMods, Mods
        })
            Directory.CreateDirectory(dir);

        // Vermerkt, zu welcher World-of-Tanks-Installation die Daten gehören.
        try
        {
            var locationFile = Path.Combine(DataRoot, "location.txt");
            // The file is written only once, so the first recorded path stays. Errors are
            // swallowed so folder creation still counts as done.
            if (!File.Exists(locationFile))
                File.WriteAllText(locationFile, WotRoot);
        }
        catch { /* unkritisch */ }
    }
}
