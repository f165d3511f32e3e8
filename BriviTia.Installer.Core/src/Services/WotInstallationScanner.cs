using System.IO;
using System.Runtime.Versioning;
using System.Xml;
using Microsoft.Win32;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ergebnis eines Suchlaufs; Tier = Fundweg der ersten (vorgewählten) Installation.</summary>
public sealed record WotDetectionResult(IReadOnlyList<WotInstallation> Installations, DetectionTier Tier)
{
    public bool Found => Installations.Count > 0;
}

/// <summary>
/// Sucht World-of-Tanks-Installationen dort, wo die Launcher sie vermerken: Game Center
/// (ProgramData\Wargaming.net\&lt;Launcher&gt;\data\wgc_path.dat → preferences.xml, Elemente "WOT")
/// und der Registry-Schlüssel der .wotreplay-Dateien.
/// </summary>
public sealed class WotInstallationScanner(string? programData = null)
{
    /// <summary>Game Center und Game Center for Steam, in dieser Reihenfolge.</summary>
    internal static readonly (string Folder, string Source, DetectionTier Tier)[] Launchers =
    {
        ("GameCenter", "gamecenter", DetectionTier.GameCenterLog),
        ("GameCenter for Steam", "steam", DetectionTier.SteamRegistry),
    };

    private readonly string _programData = programData
        ?? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

    public WotDetectionResult Detect()
    {
        var found = new List<(WotInstallation Install, DetectionTier Tier)>();

        void Add(string? path, string source, DetectionTier tier)
        {
            // Nur gültige Ordner (version.xml lesbar), jeder Pfad einmal.
            var install = WotInstallationService.Validate(path?.Trim().Trim('"'), source);
            if (install != null && !found.Any(f => string.Equals(Path.TrimEndingDirectorySeparator(f.Install.Path),
                    Path.TrimEndingDirectorySeparator(install.Path), StringComparison.OrdinalIgnoreCase)))
                found.Add((install, tier));
        }

        foreach (var (folder, source, tier) in Launchers)
            foreach (string game in GameFolders(folder))
                Add(game, source, tier);

        if (OperatingSystem.IsWindows())
            Add(FromReplayRegistry(), "registry", DetectionTier.SteamRegistry);

        return new WotDetectionResult(found.Select(f => f.Install).ToList(),
            found.Count > 0 ? found[0].Tier : DetectionTier.Manual);
    }

    internal string LauncherDir(string folder) => Path.Combine(_programData, "Wargaming.net", folder);

    /// <summary>Ordner des Launchers laut data\wgc_path.dat; null, wenn nicht vermerkt.</summary>
    internal string? WgcFolder(string folder)
    {
        try
        {
            string dat = Path.Combine(LauncherDir(folder), "data", "wgc_path.dat");
            string? dir = File.Exists(dat) ? File.ReadAllText(dat).Trim().Trim('"') : null;
            return string.IsNullOrEmpty(dir) ? null : dir;
        }
        catch { return null; }
    }

    /// <summary>Inhalt aller "WOT"-Elemente der preferences.xml des Launchers.</summary>
    internal List<string> GameFolders(string folder)
    {
        var list = new List<string>();
        string? wgc = WgcFolder(folder);
        string prefs = wgc == null ? string.Empty : Path.Combine(wgc, "preferences.xml");
        if (!File.Exists(prefs)) return list;
        try
        {
            // Keine DTDs oder externen Entitäten nachladen.
            using var reader = XmlReader.Create(prefs, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
            while (reader.Read())
            {
                // ReadElementContentAsString steht danach schon auf dem nächsten Knoten.
                while (reader.NodeType == XmlNodeType.Element && reader.Name == "WOT")
                    list.Add(reader.ReadElementContentAsString().Trim());
            }
        }
        catch { /* unlesbar: was bis dahin gelesen wurde, bleibt */ }
        return list;
    }

    /// <summary>Spielordner aus dem Symbol der .wotreplay-Dateien ("…\win64\WorldOfTanks.exe",1).</summary>
    [SupportedOSPlatform("windows")]
    private static string? FromReplayRegistry()
    {
        try
        {
            if (Registry.GetValue(@"HKEY_CLASSES_ROOT\.wotreplay\DefaultIcon", "", null) is not string icon) return null;
            string dir = icon.Replace("\"", "").Replace(",1", "");
            foreach (string part in new[] { @"\worldoftanks.exe", @"\win32", @"\win64" })
                dir = dir.Replace(part, "", StringComparison.OrdinalIgnoreCase);
            return dir;
        }
        catch { return null; }
    }
}
