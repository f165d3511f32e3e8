using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ergebnis der Update-Prüfung.</summary>
public sealed record UpdateCheckResult(
    bool UpdateAvailable,
    string? DownloadedPath,
    string? RemoteVersion,
    string? Reason = null);

/// <summary>Katalog-Inhalt (catalog.json): installerUrl/installerVersion/installerSha256.</summary>
public sealed class CatalogInstallerInfo
{
    public string? InstallerVersion { get; init; }
    public string? InstallerUrl { get; init; }
    public string? InstallerSha256 { get; init; }
}

/// <summary>
/// Selbst-Update des Installers gegen catalog.json bzw. ein Update-Manifest.
/// Lädt die Exe in das Temp-Verzeichnis; Vergleich gegen die übergebene aktuelle Version.
/// </summary>
public sealed class UpdateService
{
    private const int BufferSize = 81920;

    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        NumberHandling = JsonNumberHandling.AllowReadingFromString
    };

    private readonly HttpClient _http;

    public UpdateService(HttpClient http)
    {
        _http = http;
    }

    /// <summary>
    /// Katalog-gesteuerter Updater-Pfad: Installer-Version + URL + Prüfsumme liegen in
    /// catalog.json. Nur "neuer" → Download nach Temp (Auto-Install ist der Aufrufer);
    /// Katalog nicht erreichbar/nicht lesbar oder Installer-Version unbekannt
    /// → kein Update. Fehlt die URL im Katalog, wird fallbackExeUrl verwendet.
    /// </summary>
    public async Task<UpdateCheckResult> CheckCatalogAndDownloadAsync(
        string catalogUrl, string fallbackExeUrl, string currentVersion,
        IProgress<double>? progress = null, CancellationToken ct = default)
    {
        CatalogInstallerInfo info;
        try
        {
            await using var stream = await _http.GetStreamAsync(catalogUrl, ct);
            info = await JsonSerializer.DeserializeAsync<CatalogInstallerInfo>(stream, JsonOptions, ct)
                   ?? new CatalogInstallerInfo();
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            return new UpdateCheckResult(false, null, null, "Katalog nicht lesbar: " + ex.Message);
        }

        if (string.IsNullOrWhiteSpace(info.InstallerVersion)
            || !Version.TryParse(info.InstallerVersion, out var remote))
        {
            return new UpdateCheckResult(false, null, info.InstallerVersion,
                "installerVersion fehlt oder ungültig");
        }
        if (!Version.TryParse(currentVersion, out var current) || remote <= current)
        {
            return new UpdateCheckResult(false, null, info.InstallerVersion, "aktuell");
        }

        var url = string.IsNullOrWhiteSpace(info.InstallerUrl) ? fallbackExeUrl : info.InstallerUrl;
        var tempPath = Path.Combine(Path.GetTempPath(),
            "BriviTia_" + info.InstallerVersion.Replace('.', '_') + ".exe");
        try
        {
            await DownloadAsync(url, tempPath, progress, ct);
        }
        catch (Exception ex) when (!ct.IsCancellationRequested)
        {
            TryDelete(tempPath);
            return new UpdateCheckResult(false, null, info.InstallerVersion,
                "Download fehlgeschlagen (" + url + "): " + ex.Message);
        }

        if (!string.IsNullOrWhiteSpace(info.InstallerSha256))
        {
            var actual = await ComputeSha256Async(tempPath, ct);
            if (!actual.Equals(info.InstallerSha256, StringComparison.OrdinalIgnoreCase))
            {
                TryDelete(tempPath);
                return new UpdateCheckResult(false, null, info.InstallerVersion,
                    "Prüfsumme passt nicht");
            }
        }

        // Sicherheitsnetz: ist die Version der geladenen Exe unlesbar oder
        // nicht neuer als die aktuelle → nicht installieren (sonst Update-Schleife).
        if (!DownloadedIsNewer(tempPath, currentVersion))
        {
            var downloadedVersion = TryReadExeVersion(tempPath)?.ToString() ?? "unlesbar";
            TryDelete(tempPath);
            return new UpdateCheckResult(false, null, info.InstallerVersion,
                "geladene Exe ist nicht neuer (Version " + downloadedVersion +
                ", Datei fehlt evtl. im Virenscanner oder alte Exe auf dem Server)");
        }

        return new UpdateCheckResult(true, tempPath, info.InstallerVersion);
    }

    /// <summary>True, wenn die Version der Exe neuer als currentVersion ist.</summary>
    private static bool DownloadedIsNewer(string exePath, string currentVersion)
    {
        var downloaded = TryReadExeVersion(exePath);
        if (downloaded == null)
        {
            return false;
        }
        if (!Version.TryParse(currentVersion, out var current))
        {
            return false;
        }
        return Normalize(downloaded) > Normalize(current);
    }

    private static Version Normalize(Version v)
    {
        return new Version(v.Major, v.Minor, v.Build < 0 ? 0 : v.Build);
    }

    /// <summary>FileVersion (sonst ProductVersion) der Exe, sonst null.</summary>
    private static Version? TryReadExeVersion(string path)
    {
        try
        {
            var info = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
            return Version.TryParse(info.FileVersion ?? info.ProductVersion, out var v) ? v : null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Lädt das Installer-EXE (BriviTia_x.y.z.exe) aus catalog.json nach Temp — wie
    /// CheckCatalogAndDownloadAsync, aber ohne Versionsvergleich (explizite
    /// Erstinstallation / manueller Update-Button).
    /// </summary>
    public async Task<UpdateCheckResult> DownloadInstallerAsync(
        string catalogUrl, string fallbackExeUrl,
        IProgress<double>? progress = null, CancellationToken ct = default)
    {
        var info = new CatalogInstallerInfo();
        try
        {
            await using var stream = await _http.GetStreamAsync(catalogUrl, ct);
            info = await JsonSerializer.DeserializeAsync<CatalogInstallerInfo>(stream, JsonOptions, ct)
                   ?? new CatalogInstallerInfo();
        }
        catch (Exception) when (!ct.IsCancellationRequested)
        {
            // Fallback: fallbackExeUrl und fester Dateiname.
        }

        var url = string.IsNullOrWhiteSpace(info.InstallerUrl) ? fallbackExeUrl : info.InstallerUrl;
        var fileName = string.IsNullOrWhiteSpace(info.InstallerVersion)
            ? "BriviTia_setup.exe"
            : "BriviTia_" + info.InstallerVersion.Replace('.', '_') + ".exe";
        var tempPath = Path.Combine(Path.GetTempPath(), fileName);

        try
        {
            await DownloadAsync(url, tempPath, progress, ct);
        }
        catch (Exception) when (!ct.IsCancellationRequested)
        {
            TryDelete(tempPath);
            return new UpdateCheckResult(false, null, info.InstallerVersion);
        }

        if (!string.IsNullOrWhiteSpace(info.InstallerSha256))
        {
            var actual = await ComputeSha256Async(tempPath, ct);
            if (!actual.Equals(info.InstallerSha256, StringComparison.OrdinalIgnoreCase))
            {
                TryDelete(tempPath);
                return new UpdateCheckResult(false, null, info.InstallerVersion);
            }
        }

        return new UpdateCheckResult(true, tempPath, info.InstallerVersion);
    }

    private static void TryDelete(string path)
    {
        try
        {
            if (File.Exists(path)) File.Delete(path);
        }
        catch
        {
            // best effort
        }
    }

    /// <summary>
    /// Manifest holen, Versionsvergleich gegen currentVersion, Download nach Temp
    /// (%TEMP%) und SHA-256-Prüfung. Bei Prüfsummen-Abweichung wird die Datei
    /// gelöscht und eine Exception geworfen.
    /// </summary>
    public async Task<UpdateCheckResult> CheckAndDownloadAsync(
        string manifestUrl, string currentVersion,
        IProgress<double>? progress = null, CancellationToken ct = default)
    {
        UpdateManifest manifest;
        try
        {
            await using var stream = await _http.GetStreamAsync(manifestUrl, ct);
            manifest = await JsonSerializer.DeserializeAsync<UpdateManifest>(stream, JsonOptions, ct)
                       ?? throw new InvalidOperationException("Manifest leer.");
        }
        catch (Exception) when (!ct.IsCancellationRequested)
        {
            return new UpdateCheckResult(false, null, null);
        }

        if (!Version.TryParse(manifest.Version, out var remote) ||
            !Version.TryParse(currentVersion, out var current) ||
            remote <= current)
        {
            return new UpdateCheckResult(false, null, manifest.Version);
        }

        var tempPath = Path.Combine(Path.GetTempPath(), "BriviTia_" + manifest.Version.Replace('.', '_') + ".exe");
        await DownloadAsync(manifest.Download.Url, tempPath, progress, ct);

        if (!string.IsNullOrWhiteSpace(manifest.Download.Sha256))
        {
            var actual = await ComputeSha256Async(tempPath, ct);
            if (!actual.Equals(manifest.Download.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(tempPath);
                throw new InvalidOperationException("Prüfsumme des Updates stimmt nicht — Download verworfen.");
            }
        }

        return new UpdateCheckResult(true, tempPath, manifest.Version);
    }

    private async Task DownloadAsync(
        string url, string targetPath, IProgress<double>? progress, CancellationToken ct)
    {
        using var response = await _http.GetAsync(
            url, HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();

        var total = response.Content.Headers.ContentLength ?? -1;
        await using var netStream = await response.Content.ReadAsStreamAsync(ct);
        await using var fileStream = new FileStream(
            targetPath, FileMode.Create, FileAccess.Write, FileShare.None, BufferSize, useAsync: true);

        var buffer = new byte[BufferSize];
        long received = 0;
        double lastPercent = -1;

        int read;
        while ((read = await netStream.ReadAsync(buffer, ct)) > 0)
        {
            await fileStream.WriteAsync(buffer.AsMemory(0, read), ct);
            received += read;

            if (progress != null && total > 0)
            {
                var percent = Math.Round(received * 100.0 / total, 1);
                if (Math.Abs(percent - lastPercent) >= 0.1)
                {
                    lastPercent = percent;
                    progress.Report(percent);
                }
            }
        }
    }

    private static async Task<string> ComputeSha256Async(string path, CancellationToken ct)
    {
        await using var stream = File.OpenRead(path);
        var hash = await SHA256.HashDataAsync(stream, ct);
        return Convert.ToHexString(hash).ToLowerInvariant();
    }
}
