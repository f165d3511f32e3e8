/*
 * Runs the self-update check once the window loads: it asks the catalog whether a newer build
 * exists, downloads it while showing progress, and then tries to apply it and restart. If there is
 * no update, or anything fails, the window just closes.
 */
using System;
using System.Net.Http;
using System.Windows;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

public partial class SelfUpdateWindow : Window
{
    /// <summary>
    /// Kept so the restarted process receives the same command-line arguments.
    /// </summary>
    private readonly string[] _args;
    public bool ShouldContinue { get; private set; } = true;

    private const string CatalogUrl = "https://downloads.example/brivitia/catalog/mods.json";
    private const string LauncherUrl = "https://downloads.example/brivitia/launcher/BriviTia.exe";

    public SelfUpdateWindow(string[] args)
    {
        _args = args;
        InitializeComponent();
        TitleText.Text = Loc.I["SelfUpdate_Title"];
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            using var http = BriviTiaHttp.Create(TimeSpan.FromSeconds(30));
            var update = new UpdateService(http);
            // Progress<T> runs this callback on the UI context it captured here, so touching
            // controls is allowed; a value of 42.7 shows as "43 %" with a non-breaking space.
            var progress = new Progress<double>(p =>
            {
                Progress.IsIndeterminate = false;
                Progress.Value = p;
                MessageText.Text = $"{p:0}\u00A0%";
            });
            UpdateCheckResult result = await update.CheckCatalogAndDownloadAsync(
                CatalogUrl,
                LauncherUrl,
                InstallerSelfUpdate.CurrentVersion,
                progress);

            // An update that is reported but has no downloaded file is treated the same as no
            // update.
            if (!result.UpdateAvailable || result.DownloadedPath is null)
            {
                Close();
                return;
            }

            TitleText.Text = string.Format(Loc.I["SelfUpdate_Updating"], result.RemoteVersion);
            MessageText.Text = Loc.I["SelfUpdate_Restart"];
            Progress.IsIndeterminate = true;

            if (!InstallerSelfUpdate.ApplyAndRelaunch(result.DownloadedPath, _args))
                Close();
        }
        catch
        {
            // Any exception, including a network failure, ends the check quietly and leaves
            // ShouldContinue set to true.
            ShouldContinue = true;
            Close();
        }
    }
}
