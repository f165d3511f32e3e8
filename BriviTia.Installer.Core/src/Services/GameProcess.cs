using System.Diagnostics;

namespace BriviTia.Installer.Core.Services;

public static class GameProcess
{
    /// <summary>
    /// Names are given without ".exe", as GetProcessesByName expects.
    /// </summary>
    private static readonly string[] Names = { "WorldOfTanks", "WorldOfTanksInternal" };

    public static bool IsWorldOfTanksRunning() => CheckRunning() == true;

    /// <summary>Prüfung mit dreistufigem Ergebnis: true = läuft, false = läuft nicht,
    /// null = nicht sicher prüfbar (ein Prozessname war nicht lesbar).</summary>
    public static bool? CheckRunning()
    {
        bool failed = false;
        foreach (string name in Names)
        {
            try
            {
                Process[] processes = Process.GetProcessesByName(name);
                bool any = processes.Length > 0;
                // Only the count matters, so handles are released at once.
                foreach (Process process in processes) process.Dispose();
                if (any) return true;
            }
            catch { failed = true; /* dieser Name nicht lesbar */ }
        }
        // A running process wins even if another name failed; null only when nothing was found and
        // at least one lookup threw.
        return failed ? null : false; // ein Name nicht lesbar → wir wissen es schlicht nicht
    }

    private static List<Process> Running()
    {
        var list = new List<Process>();
        // Lookup errors are swallowed here, so a name that cannot be read adds no process.
        foreach (string name in Names) { try { list.AddRange(Process.GetProcessesByName(name)); } catch { } }
        return list;
    }

    /// <summary>Schließt das laufende Spiel: erst höflich (Fenster schließen), sonst sofort
    /// beenden; läuft es nach 5 s noch, gezielt abschießen. true = Spiel zu.</summary>
    public static async Task<bool> CloseWorldOfTanksAsync(CancellationToken ct = default)
    {
        foreach (Process p in Running())
        {
            // CloseMainWindow returns false when there is no main window, so the process is killed
            // straight away.
            try { if (!p.CloseMainWindow()) p.Kill(entireProcessTree: true); }
            catch { try { p.Kill(entireProcessTree: true); } catch { } }
            p.Dispose();
        }
        // 25 waits of 200 ms give the 5 s grace period before the forced kill.
        for (int i = 0; i < 25; i++)
        {
            if (!IsWorldOfTanksRunning()) return true;
            // Cancellation ends the wait early and reports the current state instead of throwing.
            try { await Task.Delay(200, ct); } catch { return !IsWorldOfTanksRunning(); }
        }
        foreach (Process p in Running()) { try { p.Kill(entireProcessTree: true); } catch { } p.Dispose(); }
        // Cancellation during this last wait throws OperationCanceledException to the caller.
        await Task.Delay(300, ct);
        return !IsWorldOfTanksRunning();
    }
}
