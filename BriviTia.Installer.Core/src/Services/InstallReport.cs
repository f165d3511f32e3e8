namespace BriviTia.Installer.Core.Services;

/// <summary>Eine angewandte Konfigurationsänderung (aus <see cref="ConfigPatcher"/>).</summary>
public sealed class ConfigChange
{
    public required string File { get; init; }
    public int Replacements { get; init; }
    public IReadOnlyList<string> Changes { get; init; } = [];
}

/// <summary>Was mit einem Paket geschah: geladen, geprüft, entpackt oder woran es scheiterte.</summary>
public sealed class InstallReportItem
{
    public required string Id { get; init; }
    public required string Name { get; init; }
    public string? Version { get; set; }
    public string? Url { get; set; }
    public string? Target { get; set; }
    public string? TargetPath { get; set; }
    public string? Sha256 { get; set; }
    public long BytesReceived { get; set; }
    public string? Error { get; set; }
    public bool Downloaded { get; set; }
    public bool Extracted { get; set; }
    public bool Skipped { get; set; }
}

/// <summary>Installationsprotokoll eines Laufs; als HTML-Datei für den Nutzer und den Support.</summary>
public sealed class InstallReport
{
    public string WotVersion { get; set; } = string.Empty;
    public string WotRoot { get; set; } = string.Empty;
    public string Language { get; set; } = "de";
    public bool Premium { get; set; }
    public string? PremiumUntil { get; set; }
    public string? AccountName { get; set; }
    public bool CleanInstall { get; set; }
    public List<(string Name, string Value)> Options { get; } = new();
    public List<InstallReportItem> Items { get; } = new();
    public List<AudioPatchResult> AudioPatches { get; } = new();
    public List<ConfigChange> ConfigChanges { get; } = new();
    public List<string> ValueMerges { get; } = new();
    public List<string> Notes { get; } = new();
    public List<string> FileTree { get; } = new();
    public int FileCount { get; set; }
    public long FileBytes { get; set; }
    public DateTime? FinishedAt { get; set; }
    /// <summary>"none" | "clean" | "found"/"issues" (siehe <see cref="GameLogScan"/>).</summary>
    public string LogStatus { get; set; } = "none";
    public List<LogFinding> LogFindings { get; } = new();
    /// <summary>Installationslog, auf das der Bericht verweist.</summary>
    public string? LogFile { get; set; }

    /// <summary>Eintrag eines Pakets, beim ersten Aufruf angelegt (Schlüssel: Mod-Id).</summary>
    public InstallReportItem ItemFor(string id, string name, string url)
    {
        var item = Items.FirstOrDefault(i => i.Id == id);
        if (item is null)
        {
            item = new InstallReportItem { Id = id, Name = name, Url = url };
            Items.Add(item);
        }
        return item;
    }

    /// <summary>Schreibt den Bericht als HTML nach <paramref name="path"/>.</summary>
    public void WriteHtml(string path, string language, BriviTiaPaths paths)
    {
        Language = language;
        LogFile = paths.LogFile;
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, InstallReportHtml.Render(this));
    }
}
