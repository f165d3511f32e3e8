using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Extracts the downloaded mod archives — .zip through System.IO.Compression, everything else (e.g. .7z)
/// through SharpCompress.
/// </summary>
public sealed partial class ArchiveExtractor
{
    /// <summary>Extracts the archive into <paramref name="destinationRoot"/>,
    /// skipping directory entries. Entry paths are validated to stay inside the destination.</summary>
    public void Extract(string archivePath, string destinationRoot)
    {
        // The root is made absolute first, so the prefix check in SafeTarget compares two full
        // paths.
        var root = Path.GetFullPath(destinationRoot);
        // The trailing separator keeps a sibling such as "C:\ModsX" from passing a prefix check
        // against "C:\Mods".
        if (!root.EndsWith(Path.DirectorySeparatorChar)) root += Path.DirectorySeparatorChar;
        Directory.CreateDirectory(root);

        // Only the file extension picks the reader; a zip under another extension goes to
        // SharpCompress.
        if (IsZip(archivePath)) ExtractZip(archivePath, root);
        else ExtractWithSharpCompress(archivePath, root);
    }

    private static void ExtractZip(string archivePath, string root)
    {
        using var zip = ZipFile.OpenRead(archivePath);
        foreach (var entry in zip.Entries)
        {
            // Zip directory entries have an empty Name; their folders are created from file paths
            // instead.
            if (string.IsNullOrEmpty(entry.Name)) continue; // directory entry
            // Every entry is checked before anything is written, so an escaping entry throws and
            // stops the extraction at that point, leaving earlier files in place.
            var target = SafeTarget(root, entry.FullName);
            var dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            // Existing files are overwritten, so re-running an install replaces files from an
            // earlier run.
            entry.ExtractToFile(target, overwrite: true);
            ClearReadOnly(target);
        }
    }

    private static void ExtractWithSharpCompress(string archivePath, string root)
    {
        using var stream = File.OpenRead(archivePath);
        using var archive = ArchiveFactory.OpenArchive(stream);
        using var reader = archive.ExtractAllEntries();
        while (reader.MoveToNextEntry())
        {
            // Entries without a key have no target path and are skipped along with directories.
            if (reader.Entry.IsDirectory || string.IsNullOrWhiteSpace(reader.Entry.Key)) continue;
            var target = SafeTarget(root, reader.Entry.Key!);
            var dir = Path.GetDirectoryName(target);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            reader.WriteEntryToFile(target, new ExtractionOptions { Overwrite = true, PreserveFileTime = true });
            ClearReadOnly(target);
        }
    }

    /// <summary>Removes the read-only attribute from an extracted file so later renames and overwrites succeed.</summary>
    private static void ClearReadOnly(string file)
    {
        var info = new FileInfo(file);
        if (info.Exists && info.Attributes.HasFlag(FileAttributes.ReadOnly))
            info.Attributes &= ~FileAttributes.ReadOnly;
    }

    /// <summary>Resolves an archive entry name to its absolute path UNDER <paramref name="root"/>, throwing if the
    /// entry tries to escape (zip-slip).</summary>
    private static string SafeTarget(string root, string entryName)
    {
        // GetFullPath resolves ".." segments, so "../x" lands outside root and fails the prefix
        // check.
        var full = Path.GetFullPath(Path.Combine(root, entryName));
        // The comparison ignores case, which matches case-insensitive Windows paths.
        if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            throw new InvalidOperationException($"Archiveintrag '{entryName}' zeigt aus dem Zielverzeichnis heraus.");
        return full;
    }
}
