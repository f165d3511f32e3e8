using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Local store of the user's own mods under the app data folder. It mirrors the game's mods and
/// res_mods trees and is copied into the game by Apply.
/// </summary>
public static class CustomModsService
{
    // Version folders use a stable `version/` placeholder.
    public const string VersionPlaceholder = "version";
    public const string ConfigsFolder = "configs";

    /// <summary>
    /// All other paths here, including the Delete guard, are resolved relative to this root.
    /// </summary>
    public static string Root => System.IO.Path.Combine(BriviTiaPaths.AppDataRoot, ".custom");

    public static string ModsDir => System.IO.Path.Combine(Root, "mods", VersionPlaceholder);

    public static string ResModsDir => System.IO.Path.Combine(Root, "res_mods", VersionPlaceholder);

    public static string ModsConfigsDir => System.IO.Path.Combine(Root, "mods", ConfigsFolder);

    public static string ResModsConfigsDir => System.IO.Path.Combine(Root, "res_mods", ConfigsFolder);

    public static string ResModsModsDir => System.IO.Path.Combine(Root, "res_mods", "mods");

    /// <summary>
    /// Creates the four fixed folders. res_mods/mods is not created here; CopyTree skips it when it
    /// is absent.
    /// </summary>
    public static void EnsureCreated()
    {
        System.IO.Directory.CreateDirectory(ModsDir);
        System.IO.Directory.CreateDirectory(ModsConfigsDir);
        System.IO.Directory.CreateDirectory(ResModsDir);
        System.IO.Directory.CreateDirectory(ResModsConfigsDir);
    }

    public static int CountFiles()
    {
        try
        {
            EnsureCreated();
            // EnsureCreated runs first, so the first call counts an empty tree instead of failing.
            // Any error reads as zero files.
            return System.IO.Directory.EnumerateFiles(Root, "*", System.IO.SearchOption.AllDirectories).Count();
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Stable fingerprint of the entire «Custom Mods» directory tree: all
    /// file paths plus their size and last-modified time. Used purely to
    /// detect that the contents changed between two points in time — it does
    /// NOT mean a mod is installed.
    /// </summary>
    public static string Snapshot()
    {
        try
        {
            if (!System.IO.Directory.Exists(Root))
            {
                // A missing root, a read error and an empty root all give an empty string, so they
                // compare as unchanged against each other.
                return string.Empty;
            }

            // Sorting makes the result independent of enumeration order, so equal trees give equal
            // strings.
            var entries = System.IO.Directory
                .EnumerateFileSystemEntries(Root, "*", System.IO.SearchOption.AllDirectories)
                .OrderBy(e => e, StringComparer.OrdinalIgnoreCase)
                .Select(e =>
                {
                    var file = new System.IO.FileInfo(e);
                    // Directories get a "dir" marker, so adding or removing an empty folder also
                    // changes the snapshot.
                    return file.Exists
                        ? $"{e}|{file.Length}|{file.LastWriteTimeUtc.Ticks}"
                        : $"{e}|dir";
                });

            return string.Join("\n", entries);
        }
        catch
        {
            return string.Empty;
        }
    }

    public static int Apply(BriviTiaPaths paths)
    {
        // Returns the total number of files copied across all five trees. The version folders go
        // to the game paths from BriviTiaPaths; the other three go to fixed folders under the game
        // root.
        return 0
            + CopyTree(ModsDir, paths.Mods)
            + CopyTree(ResModsDir, paths.ResMods)
            + CopyTree(ModsConfigsDir, System.IO.Path.Combine(paths.WotRoot, "mods", ConfigsFolder))
            + CopyTree(ResModsConfigsDir, System.IO.Path.Combine(paths.WotRoot, "res_mods", ConfigsFolder))
            + CopyTree(ResModsModsDir, System.IO.Path.Combine(paths.WotRoot, "res_mods", "mods"));
    }

    internal static int CopyTree(string source, string target)
    {
        if (!System.IO.Directory.Exists(source))
        {
            return 0;
        }

        var copied = 0;
        // Existing target files are overwritten. Files in the target with no source counterpart
        // are left in place.
        foreach (var file in System.IO.Directory.EnumerateFiles(source, "*", System.IO.SearchOption.AllDirectories))
        {
            try
            {
                // Example: source "...\mods\version" and file "...\mods\version\a\b.wotmod" give
                // "a\b.wotmod", copied to "target\a\b.wotmod".
                var relative = System.IO.Path.GetRelativePath(source, file);
                var targetPath = System.IO.Path.Combine(target, relative);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(targetPath)!);
                System.IO.File.Copy(file, targetPath, overwrite: true);
                copied++;
            }
            catch
            {
                // Ein einzelner Fehler (gesperrte Datei) soll die Kopie nicht abbrechen.
            }
        }

        // Only files copied successfully are counted, so callers can compare this with their own
        // file count.
        return copied;
    }

    /// <summary>
    /// Entfernt eine einzelne Datei oder einen Ordner (samt Inhalt).
    /// Nur Pfade innerhalb des «Custom Mods»-Verzeichnisses erlaubt — schützt
    /// Mods/ResMods/Configs des Spiels vor versehentlichem Löschen.
    /// </summary>
    public static bool Delete(string fullPath)
    {
        if (string.IsNullOrWhiteSpace(fullPath))
        {
            return false;
        }

        // Both paths are made absolute first, so ".." segments cannot step outside the root before
        // the prefix check.
        var target = System.IO.Path.GetFullPath(fullPath);
        var root = System.IO.Path.GetFullPath(Root);
        // The trailing separator rejects sibling folders such as ".custom2" and the root itself.
        if (!target.StartsWith(root + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        // Die Struktur selbst darf nicht entfernt werden, nur der Inhalt.
        if (IsProtected(target))
        {
            return false;
        }

        try
        {
            if (System.IO.Directory.Exists(target))
            {
                System.IO.Directory.Delete(target, recursive: true);
                return true;
            }

            if (System.IO.File.Exists(target))
            {
                System.IO.File.Delete(target);
                return true;
            }

            // A path that is neither an existing file nor an existing folder returns false.
            return false;
        }
        catch
        {
            return false;
        }
    }

    public static bool IsProtected(string fullPath)
    {
        // Trailing separators and case are ignored, so "mods\version\" matches ModsDir.
        bool Same(string a, string b) => string.Equals(
            System.IO.Path.GetFullPath(a).TrimEnd(System.IO.Path.DirectorySeparatorChar),
            System.IO.Path.GetFullPath(b).TrimEnd(System.IO.Path.DirectorySeparatorChar),
            StringComparison.OrdinalIgnoreCase);

        // Die Struktur-Ordner von Custom Mods sind geschützt; nur ihr Inhalt
        // kann gelöscht werden.
        var full = System.IO.Path.GetFullPath(fullPath).TrimEnd(System.IO.Path.DirectorySeparatorChar);
        // res_mods/mods is not in this list, so it can be deleted as a whole.
        return Same(full, ModsDir)
            || Same(full, ResModsDir)
            || Same(full, ModsConfigsDir)
            || Same(full, ResModsConfigsDir)
            || Same(full, System.IO.Path.Combine(Root, "mods"))
            || Same(full, System.IO.Path.Combine(Root, "res_mods"))
            || Same(full, Root);
    }
}
