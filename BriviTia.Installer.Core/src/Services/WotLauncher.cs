using System.Diagnostics;
using System.IO;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Startet das Wargaming Game Center (wgc.exe), damit das Spiel aktualisiert werden kann.
/// </summary>
public static class WotLauncher
{
    /// <summary>Fragt den Nutzer nach wgc.exe (die App setzt einen Dialog); null = übersprungen.</summary>
    public static Func<string?>? AskForWgc { get; set; }

    /// <summary>
    /// Sucht wgc.exe: gemerkter Pfad (InstallerSettings.WgcPath), dann die Installation des Launchers
    /// (der Launcher, dessen preferences.xml wotRoot nennt, zuerst), zuletzt AskForWgc; ein dort
    /// gewählter Pfad wird gemerkt. true = gestartet.
    /// </summary>
    public static bool Launch(string wotRoot)
    {
        var store = new InstallerSettingsStore();
        var settings = store.Load();
        string? exe = File.Exists(settings.WgcPath) ? settings.WgcPath : Installed(wotRoot);
        if (exe == null)
        {
            exe = AskForWgc?.Invoke();
            if (!File.Exists(exe)) return false;
            settings.WgcPath = exe;
            try { store.Save(settings); } catch { /* nur Komfort */ }
        }
        try
        {
            using var p = Process.Start(new ProcessStartInfo(exe)
            {
                UseShellExecute = true,
                WorkingDirectory = Path.GetDirectoryName(exe) ?? string.Empty
            });
            return p != null;
        }
        catch { return false; }
    }

    private static string? Installed(string wotRoot)
    {
        var scanner = new WotInstallationScanner();
        string root = Path.TrimEndingDirectorySeparator(wotRoot);
        return WotInstallationScanner.Launchers
            .OrderBy(l => scanner.GameFolders(l.Folder).Any(g =>
                string.Equals(Path.TrimEndingDirectorySeparator(g), root, StringComparison.OrdinalIgnoreCase)) ? 0 : 1)
            .SelectMany(l => new[] { scanner.WgcFolder(l.Folder), scanner.LauncherDir(l.Folder) })
            .Where(d => d != null)
            .Select(d => Path.Combine(d!, "wgc.exe"))
            .FirstOrDefault(File.Exists);
    }
}
