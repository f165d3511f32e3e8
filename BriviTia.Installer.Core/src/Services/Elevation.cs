using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Administratorrechte sind NUR nötig für Schreibzugriffe im WoT-Ordner (z. B. unter Program Files).
/// Lesezugriffe gehen ohne Admin.
/// </summary>
public static class Elevation
{
    public static bool IsElevated()
    {
        // Any failure while reading the identity counts as not elevated, so callers fall back to
        // asking for rights.
        try
        {
            using WindowsIdentity id = WindowsIdentity.GetCurrent();
            // Under UAC a non-elevated admin token reports false here, so this reflects the
            // running process, not the account.
            return new WindowsPrincipal(id).IsInRole(WindowsBuiltInRole.Administrator);
        }
        catch { return false; }
    }

    /// <summary>Praktischer Test statt Annahme: lässt sich im Ordner eine Datei anlegen?
    /// Das ist die einzige verlässliche Antwort bei OneDrive/gepolicten Ordnern.</summary>
    public static bool CanWrite(string? folder)
    {
        if (string.IsNullOrWhiteSpace(folder)) return false;
        try
        {
            // Creating the folder first means a missing mods or res_mods folder is tested as
            // creatable, and the check leaves it created.
            Directory.CreateDirectory(folder);
            string probe = Path.Combine(folder, ".brivitia_write_test");
            // DeleteOnClose removes the probe when the handle closes, so a passing test leaves no
            // file behind.
            using (FileStream fs = File.Create(probe, 1, FileOptions.DeleteOnClose)) fs.WriteByte(0);
            return true;
        }
        catch { return false; }
    }

    /// <summary>Schreiben in den WoT-Ordner (root + mods + res_mods) ist das, was Admin
    /// braucht, wenn einer dieser Ordner nicht beschreibbar ist.</summary>
    public static bool CanWriteInstallation(string wotRoot) =>
        CanWrite(wotRoot)
        && CanWrite(Path.Combine(wotRoot, "mods"))
        && CanWrite(Path.Combine(wotRoot, "res_mods"));

    /// <summary>Einmaliger Start mit UAC-Abfrage; der gehobene Prozess übernimmt.
    /// Gibt false, wenn der Nutzer die Abfrage ablehnt oder der Start scheitert.</summary>
    public static bool RelaunchElevated(IEnumerable<string>? extraArgs = null)
    {
        string? exe = Environment.ProcessPath;
        if (string.IsNullOrWhiteSpace(exe)) return false;
        // Skip(1) drops the executable path that GetCommandLineArgs always puts first.
        var args = Environment.GetCommandLineArgs().Skip(1).ToList();
        if (extraArgs != null)
            foreach (string a in extraArgs)
                if (!args.Contains(a, StringComparer.OrdinalIgnoreCase)) args.Add(a);
        try
        {
            var psi = new ProcessStartInfo(exe)
            {
                UseShellExecute = true,
                Verb = "runas",
                WorkingDirectory = Path.GetDirectoryName(exe) ?? string.Empty
            };
            foreach (string a in args) psi.ArgumentList.Add(a);
            Process.Start(psi);
            return true;
        }
        catch { return false; } // Abgebrochen (UAC) oder blockiert
    }
}
