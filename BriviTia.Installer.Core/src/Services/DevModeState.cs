using System.Net.Http;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Dev-Modus des Installers. Default AUS. Verfügbar nur, wenn der
/// Remote-Katalog `mods_dev.json` erreichbar ist.
/// </summary>
public static class DevModeState
{
    /// <summary>
    /// Null until the first read or Set. After that, IsOn never reads the settings store again.
    /// </summary>
    private static bool? _cached;

    /// <summary>Dev-Modus aktiv (persistiert in den Installer-Einstellungen).</summary>
    public static bool IsOn
    {
        get
        {
            if (_cached is { } c) return c;
            // An unreadable settings store counts as off, and that result is cached too.
            try { _cached = new InstallerSettingsStore(null).Load().DevMode; }
            catch { _cached = false; }
            return _cached.Value;
        }
    }

    /// <summary>Schaltet den Dev-Modus und persistiert ihn sofort.</summary>
    public static void Set(bool on)
    {
        var store = new InstallerSettingsStore(null);
        var s = store.Load();
        s.DevMode = on;
        store.Save(s);
        // The cache changes only after Save returns. If Save throws, the old cached value stays.
        _cached = on;
    }

    /// <summary>
    /// Kurzer HEAD auf die Dev-Katalog-URL: erreichbar → true.
    /// Fehler oder Timeout → false.
    /// </summary>
    public static async Task<bool> IsAvailableAsync(CancellationToken ct = default)
    {
        try
        {
            using var http = BriviTiaHttp.Create(TimeSpan.FromSeconds(8));
            using var req = new HttpRequestMessage(HttpMethod.Head, "https://catalog.example/brivitia/catalog/mods_dev.json");
            // Only the headers are awaited. A success status means available; the 8-second timeout
            // or any exception means not available.
            using var res = await http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, ct);
            return res.IsSuccessStatusCode;
        }
        catch
        {
            return false;
        }
    }
}
