namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Optionen und Modauswahl einer Installation; dieselbe Form hat die selection.json eines Streamers.
/// </summary>
public sealed class InstallProfile
{
    public bool CleanInstall { get; set; } = true;
    public bool BackupExisting { get; set; } = true;
    public bool ClearWotCache { get; set; }
    public bool DeleteGameLogs { get; set; } = true;
    public bool ShortcutLauncher { get; set; } = true;
    public bool ShortcutSelection { get; set; } = true;
    public string? StreamerName { get; set; }
    /// <summary>WoT-Version beim letzten Speichern.</summary>
    public string? LastVersion { get; set; }
    public IReadOnlyList<string> SelectedModIds { get; set; } = [];
}

/// <summary>profile.json im persönlichen Bereich der Installation (<see cref="BriviTiaPaths.DataRoot"/>).</summary>
public sealed class InstallProfileStore(BriviTiaPaths paths)
{
    private string FilePath => Path.Combine(paths.DataRoot, "profile.json");

    public InstallProfile Load() => InstallerSettingsStore.LoadJson<InstallProfile>(FilePath) ?? new InstallProfile();

    public void Save(InstallProfile profile) => InstallerSettingsStore.SaveJson(FilePath, profile);
}
