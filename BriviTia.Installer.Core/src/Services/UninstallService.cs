using System.Diagnostics;
using System.IO;

namespace BriviTia.Installer.Core.Services;

/// <summary>Deinstallation: Mods aus den gewählten Installationen, Verknüpfungen, Eintrag, Programmkopie.</summary>
public static class UninstallService
{
    /// <summary>
    /// Entfernt BriviTia aus jeder Installation, dazu Verknüpfungen und den Eintrag unter
    /// "Apps &amp; Features". removeSettings löscht außerdem alle Daten unter AppDataRoot
    /// (Einstellungen, Profile, Sicherungen) außer der Programmkopie.
    /// </summary>
    public static void RemoveEverything(IEnumerable<WotInstallation> installs, bool removeSettings, Action<string> progress)
    {
        foreach (var install in installs)
        {
            progress(string.Format(CoreLoc.L("Entferne Mods in {0} …", "Removing mods in {0}…"), install.Path));
            var paths = new BriviTiaPaths(install.Path, install.Version);
            var result = new InstallationMaintenance(paths, null).RemoveBriviTia(false);
            if (!result.Success) progress(install.Path + ": " + result.Message);
            if (removeSettings) TryDelete(paths.DataRoot);
        }

        progress(CoreLoc.L("Entferne Verknüpfungen und Eintrag …", "Removing shortcuts and entry…"));
        LauncherSetup.RemoveAll();

        if (!removeSettings || !Directory.Exists(BriviTiaPaths.AppDataRoot)) return;
        progress(CoreLoc.L("Entferne Einstellungen …", "Removing settings…"));
        string keep = Path.TrimEndingDirectorySeparator(LauncherSetup.ProgramDir);
        foreach (string entry in Directory.EnumerateFileSystemEntries(BriviTiaPaths.AppDataRoot))
            if (!string.Equals(entry, keep, StringComparison.OrdinalIgnoreCase)) TryDelete(entry);
    }

    /// <summary>
    /// Löscht die Programmkopie samt AppDataRoot, wenn danach leer. Läuft die Exe von dort, räumt
    /// unter Windows ein kurz verzögerter Befehl nach dem Beenden auf. Rückgabe: verbliebener
    /// Pfad oder null.
    /// </summary>
    public static string? RemoveProgramCopy()
    {
        string dir = LauncherSetup.ProgramDir;
        TryDelete(dir);
        if (Directory.Exists(dir) && OperatingSystem.IsWindows()
            && (Environment.ProcessPath ?? "").StartsWith(dir, StringComparison.OrdinalIgnoreCase))
        {
            try
            {
                Process.Start(new ProcessStartInfo("cmd.exe",
                    $"/c timeout /t 3 /nobreak >nul & rmdir /s /q \"{dir}\" & rmdir \"{BriviTiaPaths.AppDataRoot}\"")
                { CreateNoWindow = true, UseShellExecute = false });
                return null;
            }
            catch { }
        }
        try { if (Directory.Exists(BriviTiaPaths.AppDataRoot) && !Directory.EnumerateFileSystemEntries(BriviTiaPaths.AppDataRoot).Any()) Directory.Delete(BriviTiaPaths.AppDataRoot); }
        catch { }
        return Directory.Exists(dir) ? dir : null;
    }

    private static void TryDelete(string path)
    {
        try
        {
            if (Directory.Exists(path)) Directory.Delete(path, recursive: true);
            else if (File.Exists(path)) File.Delete(path);
        }
        catch { /* was bleibt, meldet der Aufrufer */ }
    }
}
