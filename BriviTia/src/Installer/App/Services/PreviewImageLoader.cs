using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Media.Imaging;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Services;

/// <summary>Lädt Vorschaubilder für den Server-Dialog mit Dreistufencache (Arbeitsspeicher →
/// %AppData%\BriviTia\.cache_previews → Netzwerk); ETag und Last-Modified werden mit abgelegt.</summary>
public static class PreviewImageLoader
{
    private static readonly HttpClient Http = BriviTiaHttp.Create(TimeSpan.FromSeconds(10));
    /// <summary>
    /// Memory lookups ignore case, but the file name hashes the URL's exact text.
    /// </summary>
    private static readonly Dictionary<string, PreviewImage> Memory = new(StringComparer.OrdinalIgnoreCase);

    private static string CacheDir => Path.Combine(BriviTiaPaths.AppDataRoot, ".cache_previews");

    public static async Task<PreviewImage?> LoadAsync(string url, CancellationToken ct = default)
    {
        if (Memory.TryGetValue(url, out var cached))
            return cached;

        // Example: "…/a.png" gives 64 uppercase hex characters plus ".png".
        var file = CacheFileFor(url);                       // .cache_previews/sha256(url).<ext>
        var meta = file + ".meta";

        // 1) Dateicache
        PreviewImage? image = null;
        // A cached file that fails to decode gives null, so the image is fetched again.
        if (File.Exists(file))
            image = Decode(url, await File.ReadAllBytesAsync(file, ct));

        // 2) Netzwerk: neueste Fassung holen, bei 200 Bild und Dateicache aktualisieren.
        if (image is null || !Memory.ContainsKey(url) || await TryGetRemoteLengthAsync(url, ct) is null)
        {
            try
            {
                using var req = new HttpRequestMessage(HttpMethod.Get, url);
                using var resp = await Http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, ct);
                // Any other status keeps the image from the file cache and leaves the cache file
                // as it is.
                if (resp.StatusCode == HttpStatusCode.OK)   // kein Stub bei 304
                {
                    var bytes = await resp.Content.ReadAsByteArrayAsync(ct);
                    // Downloaded bytes that do not decode keep the image from the file cache.
                    image = Decode(url, bytes) ?? image;
                    await SaveToCacheAsync(file, meta, bytes, resp, ct);
                }
            }
            catch
            {
                // Offline oder Fehler — dann bleibt das Bild aus dem Dateicache (oder null)
            }
        }

        // A null result is not stored, so the next call tries again.
        if (image is not null)
            Memory[url] = image;
        return image;
    }

    /// <summary>Content-Length per HEAD-Anfrage; null bei Fehler oder fehlender Angabe.</summary>
    private static async Task<long?> TryGetRemoteLengthAsync(string url, CancellationToken ct)
    {
        try
        {
            using var req = new HttpRequestMessage(HttpMethod.Head, url);
            using var resp = await Http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, ct);
            if (resp.IsSuccessStatusCode)
                return resp.Content.Headers.ContentLength;
        }
        catch
        {
        }
        return null;
    }

    /// <summary>Leert Speicher- und Dateicache.</summary>
    public static void ClearCache()
    {
        Memory.Clear();
        // Die Versionsmarke liegt außerhalb des Cache-Ordners und bleibt stehen.
        try { if (Directory.Exists(CacheDir)) Directory.Delete(CacheDir, true); } catch { }
    }

    /// <summary>Datei mit der Katalogversion, zu der der Dateicache gehört.</summary>
    private static string VersionMarker => Path.Combine(BriviTiaPaths.AppDataRoot, ".cache_previews.ver");

    /// <summary>Leert den Cache, wenn sich die Katalogversion geändert hat, und merkt sich die neue Version.</summary>
    public static void EnsureVersion(string catalogVersion)
    {
        // An empty version leaves both the cache and the marker untouched.
        if (string.IsNullOrWhiteSpace(catalogVersion))
            return;
        try
        {
            // A missing marker gives null, which never equals a version, so the first run always
            // clears.
            var current = File.Exists(VersionMarker) ? File.ReadAllText(VersionMarker).Trim() : null;
            if (string.Equals(current, catalogVersion, StringComparison.Ordinal))
                return;
            ClearCache();
            // ClearCache removes only the subfolder; the root may not exist yet for the marker.
            Directory.CreateDirectory(BriviTiaPaths.AppDataRoot);
            File.WriteAllText(VersionMarker, catalogVersion);
        }
        catch
        {
        }
    }

    /// <summary>Aus Bytes ein BitmapImage bauen (bei Fehler null).
    /// GIF mit mehreren Frames wird als animiert markiert, damit die Anzeige
    /// über <see cref="AnimatedGif"/> läuft (WPF spielt GIFs sonst nur als erstes Bild ab).</summary>
    private static PreviewImage? Decode(string url, byte[] bytes)
    {
        try
        {
            using var ms = new MemoryStream(bytes);
            var bi = new BitmapImage();
            bi.BeginInit();
            bi.StreamSource = ms;
            // OnLoad lets the stream be disposed; Freeze lets the image be used from other
            // threads.
            bi.CacheOption = BitmapCacheOption.OnLoad;
            bi.EndInit();
            bi.Freeze();
            // GIF bytes are decoded a second time to count their frames.
            var animated = LooksLikeGif(bytes) && HasMultipleFrames(bytes);
            return new PreviewImage(bi, animated, bytes);
        }
        catch
        {
            return null; // kein lesbares Bild
        }
    }

    /// <summary>Legt die Bilddaten sowie ETag und Last-Modified im Dateicache ab.</summary>
    private static async Task SaveToCacheAsync(string file, string meta, byte[] bytes, HttpResponseMessage resp, CancellationToken ct)
    {
        try
        {
            Directory.CreateDirectory(CacheDir);
            await File.WriteAllBytesAsync(file, bytes, ct);
            var etag = resp.Headers.ETag?.ToString() ?? string.Empty;
            var modified = resp.Content.Headers.LastModified?.ToString("R") ?? string.Empty;
            await File.WriteAllTextAsync(meta, $"etag:{etag}\nmod:{modified}", ct);
        }
        catch
        {
        }
    }

    /// <summary>Liest ETag und Last-Modified aus der .meta-Datei.</summary>
    private static (string ETag, string Modified) ReadMeta(string meta)
    {
        var etag = string.Empty;
        var modified = string.Empty;
        try
        {
            foreach (var line in File.ReadAllLines(meta))
            {
                if (line.StartsWith("etag:", StringComparison.Ordinal))
                    etag = line[5..];
                else if (line.StartsWith("mod:", StringComparison.Ordinal))
                    modified = line[4..];
            }
        }
        catch
        {
        }
        return (etag, modified);
    }

    /// <summary>Dateiname im Cache: SHA-256 der URL plus Endung (ohne oder bei zu langer Endung .img).</summary>
    private static string CacheFileFor(string url)
    {
        var hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(url)));
        var ext = Path.GetExtension(url);
        // Example: ".jpeg" (5 characters) is kept. ".backup", no extension, or a query such as
        // ".png?v=2" become ".img".
        if (ext.Length > 5 || ext.Length == 0)
            ext = ".img";
        return Path.Combine(CacheDir, hash + ext);
    }

    /// <summary>Prüft den GIF-Header (GIF87a/GIF89a).</summary>
    private static bool LooksLikeGif(byte[] b) =>
        b.Length >= 6 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F' && b[3] == '8' && (b[4] == '7' || b[4] == '9') && b[5] == 'a';
    private static bool HasMultipleFrames(byte[] bytes)
    {
        try
        {
            using var ms = new MemoryStream(bytes);
            var decoder = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            return decoder.Frames.Count > 1;
        }
        catch
        {
            // An unreadable GIF counts as a single frame and is shown as a still image.
            return false;
        }
    }
}
