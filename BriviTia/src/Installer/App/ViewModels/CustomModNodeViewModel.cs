/*
 * Builds a read-only preview tree of folder and file nodes from the file system. FromDirectory
 * walks a folder recursively, listing subfolders before files, each sorted case-insensitively, and
 * labels folders with a recursive file count and files with a size. Before a rebuild,
 * CollectExpanded gathers the normalized paths of open folders from the old tree, and passing that
 * set back to FromDirectory reopens the same folders.
 */
using System.Collections.ObjectModel;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>Ein Knoten der Vorschau-Baumansicht – Ordner oder Datei (read-only).</summary>
public partial class CustomModNodeViewModel : ObservableObject
{
    public required string Name { get; init; }
    public required string FullPath { get; init; }
    public required bool IsDirectory { get; init; }

    /// <summary>Ordner, die nicht gelöscht werden dürfen.</summary>
    public bool IsProtected { get; init; }

    /// <summary>Einklappen/Ausklappen der Ordner per Klick auf das Dreieck.</summary>
    [ObservableProperty] private bool _isExpanded = true;

    /// <summary>Zweite Zeile unter dem Namen (Ordner: Anzahl der Dateien, Datei: Größe).</summary>
    public string Detail { get; init; } = string.Empty;

    /// <summary>Darf gelöscht werden?</summary>
    public bool CanDelete => !IsProtected;
    public string Glyph => IsDirectory ? "\uE8B7" : "\uE7C3";   // Ordner / Datei-Icon
    public ObservableCollection<CustomModNodeViewModel> Children { get; } = [];

    /// <summary>Baut den Baum rekursiv auf (Ordner zuerst, dann Dateien), für die Vorschau.</summary>
    public static CustomModNodeViewModel FromDirectory(string path, bool expanded = true,
        ISet<string>? expandedPaths = null)
    {
        // Trimming the trailing separator stops GetFileName from returning an empty name for a
        // path like "C:\Mods\". When an expandedPaths set is given, only folders whose normalized
        // path it contains start open; otherwise the flag decides.
        var node = new CustomModNodeViewModel
        {
            Name = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)),
            FullPath = path,
            IsDirectory = true,
            IsProtected = CustomModsService.IsProtected(path),
            Detail = DescribeDirectory(path),
            IsExpanded = expandedPaths != null ? expandedPaths.Contains(Norm(path)) : expanded
        };
        // An enumeration error ends the listing for this folder, but children added before the
        // error stay and the node is still returned.
        try
        {
            foreach (var dir in Directory.EnumerateDirectories(path).OrderBy(d => d, StringComparer.CurrentCultureIgnoreCase))
                node.Children.Add(FromDirectory(dir, false, expandedPaths));
            foreach (var file in Directory.EnumerateFiles(path).OrderBy(f => f, StringComparer.CurrentCultureIgnoreCase))
            {
                var fi = new FileInfo(file);
                node.Children.Add(new CustomModNodeViewModel
                {
                    Name = fi.Name, FullPath = fi.FullName, IsDirectory = false, IsProtected = false,
                    Detail = FormatSize(fi.Length)
                });
            }
        }
        catch { /* Ordner nicht lesbar */ }
        return node;
    }

    /// <summary>Erfasst die aktuell ausgeklappten Ordner (vor Neuaufbau der Vorschau).</summary>
    public void CollectExpanded(ISet<string> target)
    {
        if (IsDirectory && IsExpanded) target.Add(Norm(FullPath));
        foreach (var c in Children) c.CollectExpanded(target);
    }

    /// <summary>
    /// Produces a lowercased full path without a trailing separator, so "C:\Mods\" and "c:\mods"
    /// give the same key in the expanded set.
    /// </summary>
    private static string Norm(string path) =>
        Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar).ToLowerInvariant();

    private static string DescribeDirectory(string path)
    {
        try
        {
            // Counts files in all nested subfolders. If any part cannot be read, the detail stays
            // empty.
            int count = Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Count();
            return string.Format(Loc.I["Custom_FileCount"], count);
        }
        catch { return string.Empty; }
    }

    /// <summary>
    /// Uses 1024-based units with at most one decimal: 500 gives "500 B", 1536 gives "1.5 KB" and
    /// 2,621,440 gives "2.5 MB".
    /// </summary>
    private static string FormatSize(long bytes) => bytes switch
    {
        >= 1_048_576 => $"{bytes / 1_048_576.0:0.#} MB",
        >= 1024 => $"{bytes / 1024.0:0.#} KB",
        _ => $"{bytes} B"
    };
}
