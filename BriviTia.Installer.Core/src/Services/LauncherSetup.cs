using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Programmkopie, Desktop-Verknüpfungen (--launcher / --selection, laut InstallProfile) und der
/// Eintrag unter "Apps &amp; Features". Angewendet beim Beenden, wenn das Profil feststeht.
/// </summary>
public static class LauncherSetup
{
    /// <summary>Feste Kopie des Installers; Ziel der Verknüpfungen.</summary>
    public static string ProgramDir => Path.Combine(BriviTiaPaths.AppDataRoot, "launcher");

    private static string ProgramExe => Path.Combine(ProgramDir, "BriviTia.exe");

    private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\BriviTia";

    internal static readonly (string Arg, string Name)[] Shortcuts =
    {
        ("--launcher", "BriviTia Updates"),
        ("--selection", "BriviTia Modauswahl"),
    };

    /// <summary>Erst nach einer Installation in diesem Lauf; eine Deinstallation nimmt es zurück.</summary>
    internal static bool Pending { get; set; }

    private static string LinkPath(string name) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory, Environment.SpecialFolderOption.DoNotVerify), name + ".lnk");

    /// <summary>Verknüpfungen, deren Programmkopie nicht mehr da ist, entfernen.</summary>
    public static void CleanupOld()
    {
        if (File.Exists(ProgramExe)) return;
        foreach (var (_, name) in Shortcuts)
            try { File.Delete(LinkPath(name)); } catch { }
    }

    /// <summary>
    /// Legt die gewünschten Verknüpfungen der zuletzt gewählten Installation an und entfernt die
    /// abgewählten. true = mindestens eine Verknüpfung geschrieben (.lnk nur unter Windows).
    /// </summary>
    public static bool ApplyPendingShortcuts()
    {
        if (!Pending) return false;
        try
        {
            var install = WotInstallationService.Validate(new InstallerSettingsStore().Load().LastInstallationPath, "selection");
            var paths = install == null ? null : new BriviTiaPaths(install.Path, install.Version);
            // Nur für eine Installation, in der BriviTia schon Daten hat.
            if (paths == null || !Directory.Exists(paths.DataRoot)) return false;
            var profile = new InstallProfileStore(paths).Load();
            bool[] wanted = { profile.ShortcutLauncher, profile.ShortcutSelection };
            string? exe = wanted.Any(w => w) ? CopyProgram() : null;
            bool written = false;
            for (int i = 0; i < Shortcuts.Length; i++)
            {
                string lnk = LinkPath(Shortcuts[i].Name);
                if (!wanted[i]) { try { File.Delete(lnk); } catch { } }
                else if (exe != null) written |= WriteShortcut(lnk, exe, Shortcuts[i].Arg);
            }
            if (exe != null && OperatingSystem.IsWindows())
            {
                using var key = Registry.CurrentUser.CreateSubKey(UninstallKey);
                key.SetValue("DisplayName", "BriviTia");
                key.SetValue("DisplayIcon", exe);
                key.SetValue("DisplayVersion", InstallerSelfUpdate.CurrentVersion);
                key.SetValue("UninstallString", $"\"{exe}\" --uninstall");
                key.SetValue("NoModify", 1);
                key.SetValue("NoRepair", 1);
            }
            return written;
        }
        catch { return false; }
    }

    /// <summary>Verknüpfungen und den Eintrag unter "Apps &amp; Features" entfernen.</summary>
    internal static void RemoveAll()
    {
        Pending = false;
        foreach (var (_, name) in Shortcuts)
            try { File.Delete(LinkPath(name)); } catch { }
        if (OperatingSystem.IsWindows())
            try { Registry.CurrentUser.DeleteSubKeyTree(UninstallKey, throwOnMissingSubKey: false); } catch { }
    }

    /// <summary>Kopiert die laufende Exe nach ProgramDir (außer sie läuft schon von dort).</summary>
    private static string? CopyProgram()
    {
        string? running = Environment.ProcessPath;
        if (string.IsNullOrEmpty(running)) return File.Exists(ProgramExe) ? ProgramExe : null;
        if (!string.Equals(Path.GetFullPath(running), Path.GetFullPath(ProgramExe), StringComparison.OrdinalIgnoreCase))
        {
            Directory.CreateDirectory(ProgramDir);
            // Läuft die Kopie gerade (zweite Instanz), bleibt die vorhandene.
            try { File.Copy(running, ProgramExe, overwrite: true); } catch { }
        }
        return File.Exists(ProgramExe) ? ProgramExe : null;
    }

    /// <summary>.lnk über WScript.Shell; außerhalb von Windows gibt es das nicht → false.</summary>
    private static bool WriteShortcut(string lnk, string exe, string arg)
    {
        if (!OperatingSystem.IsWindows()) return false;
        Type? type = Type.GetTypeFromProgID("WScript.Shell");
        if (type == null) return false;
        dynamic shell = Activator.CreateInstance(type)!;
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(lnk)!);
            dynamic link = shell.CreateShortcut(lnk);
            link.TargetPath = exe;
            link.Arguments = arg;
            link.WorkingDirectory = Path.GetDirectoryName(exe);
            link.IconLocation = exe + ",0";
            link.Save();
            return true;
        }
        catch { return false; }
        finally { Marshal.FinalReleaseComObject(shell); }
    }
}
