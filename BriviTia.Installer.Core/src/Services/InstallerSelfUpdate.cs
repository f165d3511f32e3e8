using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Self-Updater für die Installer-App.
/// Anwenden bei .NET: die laufende Exe darf NICHT selbst gelöscht/überschrieben werden
/// (Windows erlaubt aber Umbenennen) → Exe weg-benennen, neue hochkopieren, starten, beenden.
/// </summary>
public static class InstallerSelfUpdate
{
    /// <summary>Laufende Version (Assembly-Version, dreistellig).</summary>
    public static string CurrentVersion =>
        (Assembly.GetEntryAssembly()?.GetName().Version
         ?? Assembly.GetExecutingAssembly().GetName().Version
         ?? new Version(1, 0, 0)).ToString(3);

    /// <summary>Aufräumen der alten Exe (.old) aus einem vorherigen Update.</summary>
    public static void CleanupOld()
    {
        try
        {
            string? exe = Environment.ProcessPath;
            // Without a known path there is no .old name to derive.
            if (string.IsNullOrEmpty(exe)) return;
            string old = exe + ".old";
            if (File.Exists(old)) File.Delete(old); // gesperrt (eigener Lauf noch aktiv) → nächster Start
        }
        catch { }
    }

    // ---------------------------------------------------------------------
    // Protokoll — selfupdate.log unter BriviTiaPaths.AppDataRoot.
    // ---------------------------------------------------------------------
    public static string? LastError { get; private set; }

    public static void Log(string line)
    {
        try
        {
            string pfad = Path.Combine(BriviTiaPaths.AppDataRoot, "selfupdate.log");
            Directory.CreateDirectory(BriviTiaPaths.AppDataRoot);
            // Above 256 KiB (262,144 bytes) the older half of the lines is dropped before
            // appending. A 3,000-line log keeps its newest 1,500 lines.
            if (File.Exists(pfad) && new FileInfo(pfad).Length > 256 * 1024)
            {
                string[] alt = File.ReadAllLines(pfad);
                File.WriteAllLines(pfad, alt.Skip(alt.Length / 2)); // älteste Hälfte weg
            }
            // Each entry is tab-separated: local time, running version, message.
            File.AppendAllText(pfad,
                $"{DateTime.Now:yyyy-MM-dd HH:mm:ss}\t{CurrentVersion}\t{line}{Environment.NewLine}");
        }
        catch { /* Protokoll ist Diagnose, nie selbst scheitern */ }
    }

    /// <summary>Weg-benennen → neue hochkopieren → starten → beenden. Gibt false bei Scheitern
    /// (Exe steht schon wieder). Das frische Programm räumt .old später selbst auf.</summary>
    public static bool ApplyAndRelaunch(string newExe, string[] args)
    {
        // Cleared first so a message from an earlier attempt is never reported for this one.
        LastError = null;
        string exe = Environment.ProcessPath ?? "";
        // Both checks run before any rename, so a failure here leaves the running exe untouched.
        if (exe.Length == 0 || !File.Exists(newExe))
        {
            LastError = exe.Length == 0 ? "Pfad der laufenden Exe unbekannt" : $"geladene Exe fehlt (Virenscanner?)";
            return false;
        }
        string old = exe + ".old";
        try
        {
            // A leftover .old must go first, because File.Move without overwrite throws when the
            // target exists.
            try { if (File.Exists(old)) File.Delete(old); } catch { }
            File.Move(exe, old);                  // Umbenennen der laufenden Exe ist erlaubt
            try { File.Copy(newExe, exe, overwrite: true); }
            catch (Exception ex)
            {
                LastError = "Kopieren fehlgeschlagen: " + ex.Message;
                try { if (File.Exists(exe)) File.Delete(exe); } catch { } // evtl. Teildatei raus,
                try { File.Move(old, exe); } catch { }                    // dann alte Exe zurück
                return false;
            }
            // Once copied, the downloaded file is no longer needed; a failed delete is ignored.
            try { File.Delete(newExe); } catch { }
            if (!File.Exists(exe)) { LastError = "neue Exe fehlt nach dem Kopieren"; try { File.Move(old, exe); } catch { } return false; }
            // .old NICHT hier löschen: wir sind noch laufend; der nächste Start räumt auf.
            var psi = new ProcessStartInfo
            {
                FileName = exe,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe) ?? Environment.CurrentDirectory
            };
            foreach (string a in args) psi.ArgumentList.Add(a);
            // Started without the shell, the new process gets the same rights as this one.
            Process.Start(psi);
            // Exit does not return, so the return below is never reached on success.
            Environment.Exit(0);
            return true;
        }
        catch (Exception ex)
        {
            if (LastError == null) LastError = ex.Message;
            // On any other failure, the original name is restored if the exe is gone but .old
            // still exists.
            try { if (!File.Exists(exe) && File.Exists(old)) File.Move(old, exe); } catch { } // Normalzustand
            return false;
        }
    }
}
