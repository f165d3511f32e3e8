namespace BriviTia.Installer.Core.Services;

using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

/// <summary>
/// Entpackt .7z- und .zip-Archive. .zip über System.IO.Compression, alles andere über SharpCompress.
/// Jeder Eintrag wird gegen Zip-Slip geprüft, bevor er die Zielwurzel überschreiten würde.
/// </summary>
public sealed partial class ArchiveExtractor {
    private static bool IsZip(string path) =>
        Path.GetExtension(path).Equals(".zip", StringComparison.OrdinalIgnoreCase);

    /// <summary>Eintragslisten eines Archivs, ohne Entpacken.</summary>
    public static IEnumerable<string> ListEntries(string archivePath) {
        if (IsZip(archivePath)) {
            using var zip = ZipFile.OpenRead(archivePath);
            // ToList runs before the archive is disposed. A lazy query would read a closed
            // archive.
            return zip.Entries.Select(e => e.FullName).ToList();
        }
        using var stream = File.OpenRead(archivePath);
        using var archive = ArchiveFactory.OpenArchive(stream);
        return archive.Entries.Where(e => !e.IsDirectory && e.Key is not null).Select(e => e.Key!).ToList();
    }
}
