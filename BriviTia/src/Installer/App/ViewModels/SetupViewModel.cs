/*
 * Drives the installer's first step. It loads saved settings, picks the language and content
 * server, scans for game installations in the background and lets the user add a folder by hand.
 * Selecting an installation writes its path into the shared settings and loads a per-installation
 * profile, whose four toggles are saved back whenever they change. The _initializing and
 * _suppressPersist flags block those saves while values are being filled from stored data.
 * Continue raises ContinueRequested once an installation is set, the license is accepted and
 * IsVersionCompatible is true. The maintenance commands run their work through Task.Run.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.App.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>Step 1: language, installation detection and manual folder selection.</summary>
public partial class SetupViewModel : ObservableObject
{
    private readonly InstallerSettingsStore _settingsStore = new();
    /// <summary>
    /// In-memory copy read at construction and replaced after each save; DetectAsync reads
    /// LastInstallationPath from it to preselect an entry.
    /// </summary>
    private InstallerSettings _settings = new();
    /// <summary>
    /// Replaced by a fresh load each time a non-null installation is selected; SaveProfile copies
    /// the toggles into it before writing.
    /// </summary>
    private InstallProfile _profile = new();

    public ObservableCollection<LanguageOption> Languages { get; } =
    [
        new LanguageOption { Code = "de", DisplayName = "Deutsch" },
        new LanguageOption { Code = "en", DisplayName = "English" }
    ];

    /// <summary>
    /// Filled by DetectAsync and Browse; entries whose Source is "manual" survive rescans.
    /// </summary>
    public ObservableCollection<WotInstallation> FoundInstallations { get; } = [];

    public ObservableCollection<DownloadServerOption> Servers { get; } =
    [
        new DownloadServerOption
        {
            Id = "mirror-one",
            DisplayName = "Mirror One",
            BaseUrl = "https://brivitia.mirror-one.example/files/"
        },
        new DownloadServerOption
        {
            Id = "mirror-two",
            DisplayName = "Mirror Two",
            BaseUrl = "https://mirror-two.example/brivitia/"
        }
    ];

    /// <summary>
    /// The generated Installation setter notifies the derived display properties and re-queries
    /// three commands, so their buttons update as soon as a folder is chosen or cleared.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasValidInstallation))]
    [NotifyPropertyChangedFor(nameof(InstallationPath))]
    [NotifyPropertyChangedFor(nameof(WotVersionText))]
    [NotifyCanExecuteChangedFor(nameof(ContinueCommand))]
    [NotifyCanExecuteChangedFor(nameof(RestoreBackupCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveBriviTiaCommand))]
    private WotInstallation? _installation;

    public bool HasValidInstallation => Installation is not null;
    public bool HasInstallations => FoundInstallations.Count > 0;

    public string InstallationPath => Installation?.Path ?? "—";
    public string WotVersionText => Installation is null ? string.Empty : "v" + Installation.Version;

    /// <summary>
    /// Looked up once at construction, in whatever language Loc holds at that moment.
    /// </summary>
    [ObservableProperty] private string _detectionMessage = Loc.I["Setup_Detecting"];
    [ObservableProperty] private bool _detectionSucceeded;
    [ObservableProperty] private DetectionTier _detectedTier = DetectionTier.Manual;
    [ObservableProperty] private bool _manualSelectionRequired;
    [ObservableProperty][NotifyCanExecuteChangedFor(nameof(ContinueCommand))] private bool _licenseAccepted;
    /// <summary>
    /// Starts true, so until something sets it false, Continue waits only on an installation and
    /// the license checkbox.
    /// </summary>
    [ObservableProperty][NotifyCanExecuteChangedFor(nameof(ContinueCommand))] private bool _isVersionCompatible = true;
    [ObservableProperty] private LanguageOption? _selectedLanguage;
    [ObservableProperty] private DownloadServerOption? _selectedServer;
    [ObservableProperty] private bool _isScanning;

    /// <summary>Per-installation profile options.</summary>
    [ObservableProperty] private bool _cleanInstall = true;
    [ObservableProperty] private bool _backupExisting = true;
    [ObservableProperty] private bool _clearWotCache;
    [ObservableProperty] private bool _deleteGameLogs = true;

    /// <summary>
    /// Null until the first non-null installation is selected, and SaveProfile does nothing while
    /// it is null, so toggles changed earlier are not stored.
    /// </summary>
    private InstallProfileStore? _profileStore;
    /// <summary>
    /// Set while profile values are copied into the toggles, so each assignment does not write a
    /// half-updated profile back.
    /// </summary>
    private bool _suppressPersist;
    private bool _initializing;

    public event EventHandler<WotInstallation>? ContinueRequested;

    public SetupViewModel()
    {
        // HasInstallations is computed from the collection, so every add, insert or clear must
        // raise its change by hand.
        FoundInstallations.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasInstallations));
        _settings = _settingsStore.Load();

        // While this flag is set, OnSelectedLanguageChanged only switches Loc and SaveSettings
        // returns early, so loading does not write or rescan. A stored code not in the list, or
        // none, falls back to the first entry, "de".
        _initializing = true;
        SelectedLanguage = Languages.FirstOrDefault(l => l.Code == _settings.LanguageCode) ?? Languages[0];
        SelectedServer = Servers.FirstOrDefault(s => s.Id == _settings.ContentServerId) ?? Servers[0];
        Loc.I.Language = SelectedLanguage.Code;
        _initializing = false;

        // Fire-and-forget, because a constructor cannot await; passing true opens the folder
        // dialog when the scan lists nothing.
        _ = DetectAsync(promptIfNothingFound: true);
    }

    // ---- Settings persistence helpers ------------------------------------

    private void SaveSettings()
    {
        // Both flags mark values being filled from storage rather than chosen by the user.
        if (_suppressPersist || _initializing)
            return;
        // Merge into existing settings so unrelated properties set elsewhere
        // are not clobbered by the stale copy this VM holds in memory.
        var current = _settingsStore.Load();
        current.LanguageCode = SelectedLanguage?.Code;
        current.ContentServerId = SelectedServer?.Id;
        // The stored path is kept when nothing is selected, so clearing the selection does not
        // forget the last installation.
        if (Installation is not null)
            current.LastInstallationPath = Installation.Path;
        _settingsStore.Save(current);
        // Refreshes the local copy so later preselection in DetectAsync sees the newly saved path.
        _settings = current;
    }

    private void SaveProfile()
    {
        if (_suppressPersist || _profileStore is null)
            return;
        _profile.CleanInstall = CleanInstall;
        _profile.BackupExisting = BackupExisting;
        _profile.ClearWotCache = ClearWotCache;
        _profile.DeleteGameLogs = DeleteGameLogs;
        // Records the game version this profile was last saved with.
        if (Installation is not null)
            _profile.LastVersion = Installation.Version;
        _profileStore.Save(_profile);
    }

    // ---- Detection & selection -------------------------------------------

    [RelayCommand] private Task DetectAsync() => DetectAsync(promptIfNothingFound: false);

    /// <summary>
    /// Scans, merges kept manual entries, then picks a selection and a localized status line.
    /// IsScanning is reset in finally even if the scan throws.
    /// </summary>
    private async Task DetectAsync(bool promptIfNothingFound)
    {
        IsScanning = true;
        DetectionMessage = Loc.I["Setup_Detecting"];
        DetectionSucceeded = false;

        try
        {
            var scanner = new WotInstallationScanner();
            // The scan runs on a pool thread; the await resumes on the caller's context before the
            // collection is touched.
            var result = await Task.Run(scanner.Detect);

            // Keep manually chosen folders across refreshes.
            var manual = FoundInstallations.Where(i =>
                i.Source.Equals("manual", StringComparison.OrdinalIgnoreCase)).ToList();

            FoundInstallations.Clear();
            foreach (var inst in result.Installations)
                FoundInstallations.Add(inst);

            foreach (var m in manual)
            {
                // Compares paths case-insensitively without trailing separators, so "C:\WoT\" and
                // "c:\wot" count as one folder and the scanned entry wins.
                if (!FoundInstallations.Any(i => string.Equals(Path.TrimEndingDirectorySeparator(i.Path),
                        Path.TrimEndingDirectorySeparator(m.Path), StringComparison.OrdinalIgnoreCase)))
                    FoundInstallations.Add(m);
            }

            DetectedTier = result.Tier;

            // A failed scan still continues if kept manual entries exist.
            if (!result.Found && FoundInstallations.Count == 0)
            {
                Installation = null;
                ManualSelectionRequired = true;
                DetectionMessage = Loc.I["Setup_NotFound"];
                if (promptIfNothingFound)
                    Application.Current?.Dispatcher.BeginInvoke(new Action(Browse), DispatcherPriority.ApplicationIdle);
                return;
            }

            ManualSelectionRequired = false;
            // Prefer the last used installation, otherwise the first one found.
            var last = FoundInstallations.FirstOrDefault(i => string.Equals(
                Path.TrimEndingDirectorySeparator(i.Path),
                Path.TrimEndingDirectorySeparator(_settings.LastInstallationPath ?? string.Empty),
                StringComparison.OrdinalIgnoreCase));
            // Example: the last path is no longer listed, the scan found nothing and one manual
            // entry remains, so FoundInstallations[0] is selected.
            Installation = last ?? (result.Found ? result.Installations[0] : FoundInstallations[0]);
            DetectionSucceeded = true;

            // Tiers other than the two named ones are labelled as manual.
            var sourceLabel = result.Tier switch
            {
                DetectionTier.GameCenterLog => Loc.I["Setup_Source_GameCenter"],
                DetectionTier.SteamRegistry => Loc.I["Setup_Source_Steam"],
                _ => Loc.I["Setup_Source_Manual"]
            };

            // One entry shows its source; several show a count, such as "(3)".
            DetectionMessage = FoundInstallations.Count == 1
                ? $"{Loc.I["Setup_Detected"]} ({sourceLabel})"
                : $"{Loc.I["Setup_MultipleFound"]} ({FoundInstallations.Count})";
        }
        finally
        {
            IsScanning = false;
        }
    }

    [RelayCommand]
    private void Browse()
    {
        // Opens at the current selection, or else at the process's working directory.
        var dialog = new OpenFolderDialog
        {
            Title = Loc.I["Setup_ChooseFolder"],
            InitialDirectory = Installation?.Path ?? Directory.GetCurrentDirectory()
        };

        if (dialog.ShowDialog() != true)
            return;

        // The "manual" source tag is what DetectAsync looks for to keep this entry across rescans.
        var picked = WotInstallationService.Validate(dialog.FolderName, "manual");
        if (picked is null)
        {
            // Clearing the selection leaves the saved path and the profile store untouched,
            // because OnInstallationChanged returns early on null.
            Installation = null;
            DetectionSucceeded = false;
            DetectionMessage = Loc.I["Setup_NoVersionXml"];
            return;
        }

        // Reuses a listed entry for the same folder so no duplicate appears; a new one goes to the
        // top of the list.
        var existing = FoundInstallations.FirstOrDefault(i =>
            string.Equals(Path.TrimEndingDirectorySeparator(i.Path),
                Path.TrimEndingDirectorySeparator(picked.Path), StringComparison.OrdinalIgnoreCase));
        if (existing is null)
        {
            FoundInstallations.Insert(0, picked);
            existing = picked;
        }

        Installation = existing;
        DetectionSucceeded = true;
        ManualSelectionRequired = false;
        DetectedTier = DetectionTier.Manual;
        DetectionMessage = Loc.I["Setup_FolderChosen"];
    }

    /// <summary>
    /// Shared CanExecute for restore and removal; both need only a selected installation.
    /// </summary>
    private bool CanRestore() => HasValidInstallation;

    /// <summary>
    /// Restores the backup of the previous BriviTia installation.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRestore))]
    private async Task RestoreBackupAsync()
    {
        // Guards direct calls, since CanExecute is not checked when the method is invoked in code.
        if (Installation is null) return;

        var maintenance = new InstallationMaintenance(
            new BriviTiaPaths(Installation.Path, Installation.Version), null);

        // Checked before any status text is shown, so an empty backup leaves only this message.
        if (!maintenance.HasBackup())
        {
            MaintenanceMessage = Loc.I.Language == "en" ? "No backup available" : "Keine Sicherung vorhanden";
            return;
        }

        MaintenanceMessage = Loc.I.Language == "en" ? "Restoring backup…" : "Stelle Sicherung wieder her…";

        // The restore runs off the UI thread; its result picks the success or error text.
        var result = await Task.Run(maintenance.Restore);
        MaintenanceMessage = result.Success
            ? Loc.I.Language == "en" ? "Backup restored" : "Sicherung wiederhergestellt"
            : (Loc.I.Language == "en" ? "Error: " : "Fehler: ") + result.Message;
    }

    /// <summary>
    /// Removes BriviTia from the selected installation.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRestore))]
    private async Task RemoveBriviTiaAsync()
    {
        if (Installation is null) return;

        var maintenance = new InstallationMaintenance(
            new BriviTiaPaths(Installation.Path, Installation.Version), null);

        MaintenanceMessage = Loc.I.Language == "en" ? "Removing BriviTia…" : "Entferne BriviTia…";
        var result = await Task.Run(() => maintenance.RemoveBriviTia(false));
        MaintenanceMessage = result.Success
            ? Loc.I.Language == "en" ? "BriviTia Has Been Removed" : "BriviTia wurde entfernt"
            : (Loc.I.Language == "en" ? "Error: " : "Fehler: ") + result.Message;
    }

    /// <summary>
    /// Runs the enabled maintenance actions:
    /// <list type="bullet">
    /// <item>Backup of the existing installation.</item>
    /// <item>Clearing the WoT cache.</item>
    /// <item>Deleting the game logs.</item>
    /// </list>
    /// </summary>
    public async Task<IReadOnlyList<MaintenanceResult>> RunSelectedOptionsAsync()
    {
        // An empty list is returned when nothing is selected.
        var results = new List<MaintenanceResult>();
        if (Installation is null) return results;

        var maintenance = new InstallationMaintenance(
            new BriviTiaPaths(Installation.Path, Installation.Version), null);

        // The enabled actions run one after another in one background task, so the results appear
        // in the order backup, cache, logs.
        await Task.Run(() =>
        {
            if (BackupExisting)
                results.Add(maintenance.Backup());
            if (ClearWotCache)
                results.Add(maintenance.ClearWotCache());
            if (DeleteGameLogs)
                results.Add(maintenance.DeleteGameLog());
        });

        return results;
    }

    private bool CanContinue() => HasValidInstallation && LicenseAccepted && IsVersionCompatible;

    [RelayCommand(CanExecute = nameof(CanContinue))]
    private void Continue()
    {
        // Subscribers receive the installation that was selected when the command ran.
        if (Installation is not null)
            ContinueRequested?.Invoke(this, Installation);
    }

    partial void OnInstallationChanged(WotInstallation? value)
    {
        // On null, the previous profile store stays, so later toggle changes still save to the
        // last selected installation's profile.
        if (value is null)
            return;

        // Saved before the profile loads, so the new path is stored even if loading the profile
        // fails.
        SaveSettings();

        // Load the per-installation profile so the toggles reflect the last
        // choices, and keep persisting future changes.
        _profileStore = new InstallProfileStore(new BriviTiaPaths(value.Path, value.Version));
        _profile = _profileStore.Load();

        // Without this flag, each assignment below would call SaveProfile with a profile that is
        // only partly copied.
        _suppressPersist = true;
        CleanInstall = _profile.CleanInstall;
        BackupExisting = _profile.BackupExisting;
        ClearWotCache = _profile.ClearWotCache;
        DeleteGameLogs = _profile.DeleteGameLogs;
        _suppressPersist = false;
    }

    partial void OnSelectedLanguageChanged(LanguageOption? value)
    {
        if (value is null)
            return;

        // Loc is switched even during initialization, so the constructor's first scan already uses
        // the chosen language.
        Loc.I.Language = value.Code;
        if (_initializing)
            return;

        SaveSettings();
        // Re-evaluate messages in the new language.
        _ = DetectAsync();
    }

    partial void OnSelectedServerChanged(DownloadServerOption? value) => SaveSettings();

    /// <summary>
    /// Each toggle change writes the whole profile unless persistence is suppressed or no
    /// installation is selected yet.
    /// </summary>
    partial void OnCleanInstallChanged(bool value) => SaveProfile();
    partial void OnBackupExistingChanged(bool value) => SaveProfile();
    partial void OnClearWotCacheChanged(bool value) => SaveProfile();
    partial void OnDeleteGameLogsChanged(bool value) => SaveProfile();
    /// <summary>
    /// Status text for restore and removal, set only by those two commands.
    /// </summary>
    [ObservableProperty] private string _maintenanceMessage = string.Empty;
}
