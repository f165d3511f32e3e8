using System.Text.RegularExpressions;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ein zusammengeführter Versionsordner: Container\From → Container\To.</summary>
public sealed record VersionFolderChange(string From, string Container, string To);

/// <summary>
/// WoT lädt nur mods\&lt;Version&gt; und res_mods\&lt;Version&gt; der installierten Version. Pakete bringen
/// oft den Platzhalter "version" oder eine andere Versionsnummer mit; solche Ordner werden in den
/// richtigen Versionsordner verschoben. Ordner, die schon vor dem Entpacken da waren (Snapshot),
/// bleiben unberührt.
/// </summary>
public sealed class VersionFolderNormalizer(BriviTiaPaths paths)
{
    private static readonly Regex VersionName = new(@"^(version|\d+(\.\d+)+)$", RegexOptions.IgnoreCase);

    /// <summary>Versionsordner, die jetzt (vor dem Entpacken) schon bestehen.</summary>
    public IReadOnlySet<string> SnapshotExisting() => Foreign().ToHashSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>Verschiebt neue fremde Versionsordner; ohne Snapshot alle.</summary>
    public IReadOnlyList<VersionFolderChange> Normalize(IReadOnlySet<string>? snapshot = null)
    {
        var changes = new List<VersionFolderChange>();
        foreach (var dir in Foreign())
        {
            if (snapshot?.Contains(dir) == true) continue;
            var container = Path.GetFileName(Path.GetDirectoryName(dir)!);
            var target = container.Equals("mods", StringComparison.OrdinalIgnoreCase) ? paths.Mods : paths.ResMods;
            foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories).ToList())
            {
                var dest = Path.Combine(target, Path.GetRelativePath(dir, file));
                Directory.CreateDirectory(Path.GetDirectoryName(dest)!);
                File.Move(file, dest, overwrite: true);
            }
            Directory.Delete(dir, recursive: true);
            changes.Add(new VersionFolderChange(Path.GetFileName(dir), container, paths.WotVersion));
        }
        return changes;
    }

    private List<string> Foreign() => new[] { "mods", "res_mods" }
        .Select(c => Path.Combine(paths.WotRoot, c))
        .Where(Directory.Exists)
        .SelectMany(Directory.EnumerateDirectories)
        .Where(d => VersionName.IsMatch(Path.GetFileName(d))
                    && !Path.GetFileName(d).Equals(paths.WotVersion, StringComparison.OrdinalIgnoreCase))
        .ToList();
}
