using System.Windows;
using System.Windows.Input;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>
/// The --launcher shortcut: updates the mods of the last installation and starts the game after
/// it. Without a known installation the setup takes over.
/// </summary>
public partial class LauncherWindow : Window
{
    private readonly InstallerSettings _settings = new InstallerSettingsStore().Load();
    private readonly WotInstallation? _installation;

    public LauncherWindow()
    {
        InitializeComponent();
        _installation = string.IsNullOrWhiteSpace(_settings.LastInstallationPath)
            ? null
            : WotInstallationService.Validate(_settings.LastInstallationPath, "launcher");

        var en = Loc.I.Language == "en";
        InstallText.Text = _installation is null ? string.Empty : $"World of Tanks v{_installation.Version}";
        StatusText.Text = _installation?.Path ?? string.Empty;

        Loaded += (_, _) =>
        {
            if (_installation is null)
            {
                // No target yet: the way leads through the setup dialog.
                Replace(new SetupWindow());
                return;
            }
            // Automatic updates run without a click.
            if (_settings.AutoUpdate)
            {
                StatusText.Text = en ? "Updating mods…" : "Mods werden aktualisiert…";
                RunUpdate();
            }
        };
    }

    /// <summary>Base address of the content server the user chose (unknown ids: the first server).</summary>
    public static string ResolveServerBaseUrl(string? contentServerId) => ContentServers.Resolve(contentServerId).BaseUrl;

    private void RunUpdate()
    {
        if (_installation is null)
            return;
        if (!Elevation.CanWriteInstallation(_installation.Path) && !Elevation.IsElevated() && Elevation.RelaunchElevated())
        {
            Application.Current.Shutdown();
            return;
        }

        var paths = new BriviTiaPaths(_installation.Path, _installation.Version);
        var profile = new InstallProfileStore(paths).Load();
        // The mod selection loads the remembered choice and continues on its own into the download.
        Replace(new ModSelectionWindow(BriviTiaEndpoints.ModCatalog, _settings.LanguageCode ?? "de",
            ResolveServerBaseUrl(_settings.ContentServerId), _installation, profile.CleanInstall,
            updateMode: true, autoStart: true, launchWotAfter: true));
    }

    private void Replace(Window next)
    {
        Application.Current.MainWindow = next;
        next.Show();
        Close();
    }

    private void Update_Click(object sender, RoutedEventArgs e) => RunUpdate();

    private void Play_Click(object sender, RoutedEventArgs e)
    {
        if (_installation is not null && WotLauncher.Launch(_installation.Path))
            Close();
        else
            StatusText.Text = Loc.I["VerCheck_WgcFailed"];
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Close();
}
