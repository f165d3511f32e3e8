namespace BriviTia.Installer.Core.Services;

using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

/// <summary>
/// Entpackt .7z- und .zip-Archive. .zip über System.IO.Compression, alles andere über SharpCompress.
/// Jeder Eintrag wird gegen Zip-Slip geprüft, bevor er die Zielwurzel überschreiten würde.
/// </summary>
public sealed class ArchiveExtractor {
    public void Extract(string archivePath, string destinationRoot) {
        var root = Path.GetFullPath(destinationRoot);
        // The trailing separator stops SafeTarget's prefix check from accepting a sibling folder.
        // For root "C:\out\", the path "C:\out2\a" does not match.
        if (!root.EndsWith(Path.DirectorySeparatorChar)) root += Path.DirectorySeparatorChar;
        Directory.CreateDirectory(root);

        // The format is chosen by file extension only. Anything not named .zip goes to
        // SharpCompress.
        if (IsZip(archivePath)) ExtractZip(archivePath, root);
        else ExtractWithSharpCompress(archivePath, root);
    }

    private static void ExtractZip(string archivePath, string root) {
        using var zip = ZipFile.OpenRead(archivePath);
        foreach (var entry in zip.Entries) {
            // Folders are created from each file's path, so empty folders in the archive are not
            // reproduced.
            if (string.IsNullOrEmpty(entry.Name)) continue; // Verzeichnis-Marker
            var target = SafeTarget(root, entry.FullName);
            var dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            entry.ExtractToFile(target, overwrite: true);
            // A read-only attribute taken from the archive is cleared so a later extraction can
            // overwrite the file.
            ClearReadOnly(target);
        }
    }

    private static void ExtractWithSharpCompress(string archivePath, string root) {
        using var stream = File.OpenRead(archivePath);
        using var archive = ArchiveFactory.OpenArchive(stream);
        using var reader = archive.ExtractAllEntries();
        while (reader.MoveToNextEntry()) {
            if (reader.Entry.IsDirectory || string.IsNullOrWhiteSpace(reader.Entry.Key)) continue;
            var target = SafeTarget(root, reader.Entry.Key!);
            var dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            reader.WriteEntryToFile(target, new ExtractionOptions { Overwrite = true, PreserveFileTime = true });
            ClearReadOnly(target);
        }
    }

    private static void ClearReadOnly(string file) {
        var info = new FileInfo(file);
        if (info.Exists && info.Attributes.HasFlag(FileAttributes.ReadOnly))
            info.Attributes &= ~FileAttributes.ReadOnly;
    }

    // Zip-Slip: Zielpfad muss innerhalb der Zielwurzel bleiben
    private static string SafeTarget(string root, string entryName) {
        // GetFullPath resolves "..", and a rooted entry name makes Combine ignore root. Both cases
        // then fail the prefix check.
        var full = Path.GetFullPath(Path.Combine(root, entryName));
        if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException($"Archiveintrag '{entryName}' zeigt aus dem Zielverzeichnis heraus.");
        return full;
    }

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
