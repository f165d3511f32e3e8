using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Inhalte des Legacy-Custom-Ordners <c>BriviTia/_CUSTOM_</c> im Spielordner.
/// v2 nutzt diesen Ordner nicht mehr; er wird nur noch für die Migration
/// erkannt.
/// </summary>
public sealed record LegacyCustomFolder(
    string Path,
    int FileCount,
    long TotalBytes)
{
    /// <summary>Es liegt mindestens eine Datei im Legacy-Ordner.</summary>
    public bool HasContent => FileCount > 0;
}

/// <summary>
/// Migration des Legacy-Custom-Ordners nach v2. Der Ordnerinhalt kann in
/// den v2-Custom-Bereich übernommen und der alte Ordner danach entfernt werden.
/// </summary>
public static class CustomModsMigration
{
    /// <summary>Der Legacy-Ordnername.</summary>
    public const string LegacyFolderName = "_CUSTOM_";

    /// <summary>
    /// Vollständiger Pfad des Legacy-Ordners (muss nicht existieren).
    /// </summary>
    public static string LegacyPath(string wotRoot)
        => System.IO.Path.Combine(wotRoot, "BriviTia", LegacyFolderName);

    /// <summary>
    /// Ermittelt den Legacy-Ordner und seinen Inhalt. Ist er nicht
    /// vorhanden, wird null zurückgegeben.
    /// </summary>
    public static LegacyCustomFolder? Find(string? wotRoot)
    {
        // A blank game root yields null instead of a path that Path.Combine would build relative
        // to the working directory.
        if (string.IsNullOrWhiteSpace(wotRoot))
        {
            return null;
        }

        var path = LegacyPath(wotRoot);
        if (!System.IO.Directory.Exists(path))
        {
            return null;
        }

        try
        {
            // The file list is built once, so the count and the byte sum cover the same set of
            // files.
            var files = System.IO.Directory
                .EnumerateFiles(path, "*", System.IO.SearchOption.AllDirectories)
                .ToList();

            long bytes = 0;
            foreach (var file in files)
            {
                // A file whose size cannot be read still counts in FileCount but adds nothing to
                // TotalBytes.
                try { bytes += new System.IO.FileInfo(file).Length; }
                catch { /* Datei in Verwendung → ignorieren */ }
            }

            return new LegacyCustomFolder(path, files.Count, bytes);
        }
        catch
        {
            // Any enumeration failure is reported the same way as a missing folder.
            return null;
        }
    }

    /// <summary>
    /// Entfernt den Legacy-Ordner samt Inhalt (nach bestätigter Migration).
    /// </summary>
    public static bool RemoveLegacy(string legacyPath)
    {
        try
        {
            if (!System.IO.Directory.Exists(legacyPath))
            {
                // A folder that is already gone counts as removed, so repeating the call returns
                // true.
                return true;
            }

            System.IO.Directory.Delete(legacyPath, recursive: true);

            // Leeren Eltern-Ordner ebenfalls entfernen.
            var parent = System.IO.Path.GetDirectoryName(legacyPath);
            // The parent folder is removed only when it is empty. A non-recursive Delete would
            // throw on any remaining content.
            if (parent is not null
                && System.IO.Directory.Exists(parent)
                && !System.IO.Directory.EnumerateFileSystemEntries(parent).Any())
            {
                System.IO.Directory.Delete(parent);
            }

            return true;
        }
        catch
        {
            // Errors return false instead of throwing. The folder may then be partly deleted.
            return false;
        }
    }

    /// <summary>
    /// Kopiert den Legacy-Ordner-Inhalt in die v2-Custom-Ablage, damit die
    /// Mods nicht bei RemoveLegacy verloren gehen.
    /// <see cref="MigrationResult.Complete"/> bestätigt die Vollständigkeit.
    /// </summary>
    public static MigrationResult Migrate(string legacyPath, bool removeLegacy)
    {
        // The v2 structure exists afterwards even when the legacy folder is empty or unreadable.
        CustomModsService.EnsureCreated();
        int total;
        try
        {
            // Total is counted before copying so it can be compared with the number of files
            // actually copied.
            total = System.IO.Directory.EnumerateFiles(legacyPath, "*", System.IO.SearchOption.AllDirectories).Count();
        }
        catch
        {
            return new MigrationResult(Copied: 0, Total: 0, LegacyRemoved: false);
        }

        var copied = CustomModsService.CopyTree(legacyPath, CustomModsService.Root);
        // The legacy folder is deleted only when it held at least one file and every counted file
        // was copied. After a partial copy it stays.
        var removed = removeLegacy && total > 0 && copied == total && RemoveLegacy(legacyPath);
        return new MigrationResult(copied, total, removed);
    }

    /// <summary>Ergebnis der Custom-Ordner-Migration.</summary>
    public sealed record MigrationResult(int Copied, int Total, bool LegacyRemoved)
    {
        /// <summary>Alle Legacy-Dateien wurden übernommen.</summary>
        public bool Complete => Total > 0 && Copied == Total;
    }
}
