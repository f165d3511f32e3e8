/*
 * Builds a list of game installations that still hold a BriviTia data folder, lets the user choose
 * which ones to uninstall from, and runs the removal. The constructor collects targets from the
 * scanner and from remembered per-install state folders, binds them to the list, and hooks each
 * target's PropertyChanged to UpdateSettingsOption, so the remove-settings box is usable only
 * while every target is selected. UpdateNote restyles the note box whenever that box changes.
 * Confirm_Click sets _running, which blocks cancel and dragging, runs the removal on a background
 * task, then removes the program copy and either exits or leaves the leftover path on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

public partial class UninstallWindow : Window
{
    /// <summary>
    /// One entry per known installation; Confirm_Click uninstalls only those whose Selected flag is
    /// true.
    /// </summary>
    private readonly List<UninstallTarget> _targets = new();
    /// <summary>
    /// Set when removal starts and never cleared again; Confirm_Click, Cancel_Click and
    /// TitleBar_Drag all check it.
    /// </summary>
    private bool _running;

    public UninstallWindow()
    {
        InitializeComponent();

        // The localized format string receives the installation path as argument 0.
        foreach (var install in KnownInstallations())
            _targets.Add(new UninstallTarget
            {
                Install = install,
                Display = string.Format(Localization.Loc.I["Uninst_ModsIn"], install.Path)
            });

        InstallList.ItemsSource = _targets;
        EntryLine.Text = "•  " + Localization.Loc.I["Uninst_RemoveEntry"];

        // Einstellungen löschen geht nur, wenn alle WoT-Installationen ausgewählt sind.
        foreach (var target in _targets)
            target.PropertyChanged += (_, _) => UpdateSettingsOption();
        // Run once up front so the box is in the right state before any target changes and before
        // UpdateNote reads IsChecked.
        UpdateSettingsOption();
        UpdateNote();
    }

    private void UpdateSettingsOption()
    {
        // An empty list counts as all selected, so with no installations the settings option stays
        // available. Example: three targets with one unticked gives false, which disables and
        // unticks the box.
        var allSelected = _targets.Count == 0 || _targets.All(t => t.Selected);
        RemoveSettingsBox.IsEnabled = allSelected;
        // Forces the box off so settings cannot be removed while some installation keeps its mods.
        if (!allSelected)
            RemoveSettingsBox.IsChecked = false;
        SettingsLockHint.Visibility = allSelected ? Visibility.Collapsed : Visibility.Visible;
    }

    private void UpdateNote()
    {
        // A null IsChecked counts as the keep-settings case.
        var destructive = RemoveSettingsBox.IsChecked == true;

        NoteText.Text = destructive
            ? Localization.Loc.I["Uninst_WarnSettings"]
            : Localization.Loc.I["Uninst_KeepInfo"];
        NoteIcon.Text = destructive ? "\uE7BA" : "\uE946";
        NoteIcon.Foreground = new SolidColorBrush(destructive
            ? Color.FromRgb(0xE8, 0xA3, 0x3D)
            : Color.FromRgb(0x7F, 0xA8, 0xD0));
        NoteBox.Background = new SolidColorBrush(destructive
            ? Color.FromRgb(0x2E, 0x20, 0x15)
            : Color.FromRgb(0x20, 0x26, 0x2E));
        // The keep-settings border comes from the EdgeDark resource; FindResource throws if no
        // such resource is found.
        NoteBox.BorderBrush = destructive
            ? new SolidColorBrush(Color.FromRgb(0xC9, 0x86, 0x2B))
            : (Brush)FindResource("EdgeDark");
    }

    private void RemoveSettings_Changed(object sender, RoutedEventArgs e) => UpdateNote();

    /// <summary>
    /// Alle bekannten Installationen - sowohl die im Launcher gemerkten als auch die per
    /// Suchlauf gefundenen. Nur solche, in denen wirklich ein BriviTia-Eintrag steht; sonst
    /// wäre die Liste voller Ziele ins Leere.
    /// </summary>
    private static IReadOnlyList<WotInstallation> KnownInstallations()
    {
        // Keyed by path ignoring case, so the same folder reached by the scan and by a state
        // folder with different casing yields one entry.
        var byPath = new Dictionary<string, WotInstallation>(StringComparer.OrdinalIgnoreCase);

        var detected = new WotInstallationScanner().Detect();
        foreach (var install in detected.Installations)
        {
            var paths = new BriviTiaPaths(install.Path, install.Version);
            // Scanned installations count only if their BriviTia data folder exists.
            if (System.IO.Directory.Exists(paths.DataRoot))
                byPath[install.Path] = install;
        }

        // Auch Installationen berücksichtigen, die der Suchlauf nicht mehr ausfindig macht.
        try
        {
            var installsRoot = System.IO.Path.Combine(BriviTiaPaths.AppDataRoot, "installs");
            if (System.IO.Directory.Exists(installsRoot))
            {
                // Each subfolder of installs is expected to hold a location.txt naming a game
                // folder; subfolders without one are skipped.
                foreach (var stateDir in System.IO.Directory.GetDirectories(installsRoot))
                {
                    var marker = System.IO.Path.Combine(stateDir, "location.txt");
                    if (!System.IO.File.Exists(marker)) continue;
                    var wot = System.IO.File.ReadAllText(marker).Trim();
                    // Empty markers and paths the scan already found are skipped, so the scanned
                    // entry wins.
                    if (wot.Length == 0 || byPath.ContainsKey(wot)) continue;
                    var version = WotInstallationService.ReadVersionFromXml(wot);
                    // A remembered path without a readable version is dropped; kept ones carry the
                    // source label "profile".
                    if (version is not null)
                        byPath[wot] = new WotInstallation(wot, version, "profile");
                }
            }
        }
        catch { /* dann eben ohne die gemerkten Einträge */ }

        return byPath.Values.ToList();
    }

    // -- Deinstallation -------------------------------------------------------

    private async void Confirm_Click(object sender, RoutedEventArgs e)
    {
        // The handler is async void, so a second click could start while the first run is
        // awaiting; this guard turns it away.
        if (_running)
            return;
        _running = true;
        ConfirmButton.IsEnabled = false;
        CancelButton.IsEnabled = false;
        CloseButton.IsEnabled = false;
        ProgressPanel.Visibility = Visibility.Visible;

        // Selection and checkbox are read on the UI thread before the task starts, so the worker
        // gets a fixed list.
        var installs = _targets.Where(t => t.Selected).Select(t => t.Install).ToList();
        var removeSettings = RemoveSettingsBox.IsChecked == true;

        RemoveSettingsBox.IsEnabled = false;
        // Progress callbacks arrive on the worker thread, so each text update is marshalled
        // through Dispatcher.Invoke while this handler waits on the task.
        await Task.Run(() => UninstallService.RemoveEverything(installs, removeSettings,
            current => Dispatcher.Invoke(() => ProgressText.Text = current)));

        // Die Programmkopie am Schluss.
        var left = UninstallService.RemoveProgramCopy();

        Bar.IsIndeterminate = false;
        Bar.Value = 100;

        // An empty or whitespace result from RemoveProgramCopy means nothing was left behind.
        if (string.IsNullOrWhiteSpace(left))
        {
            ProgressText.Text = Localization.Loc.I["Uninst_Done"];
            // Keeps the done message on screen for 1.4 seconds before exiting.
            await Task.Delay(1400);
            Application.Current.Shutdown();
        }
        else
        {
            // Der Installer-Ordner liess sich nicht ganz entfernen - Hinweis stehenlassen,
            // statt einfach zu schliessen, damit man den verbliebenen Pfad lesen kann.
            ProgressText.Text = Localization.Loc.I["Uninst_Done"];
            NoteText.Text = string.Format(Localization.Loc.I["Uninst_Leftover"], left);
            ConfirmButton.Content = Localization.Loc.I["Uninst_Close"];
            ConfirmButton.IsEnabled = true;
            // Swaps the handler so the next click only exits instead of starting another run;
            // _running stays true, so Cancel and dragging remain blocked.
            ConfirmButton.Click -= Confirm_Click;
            ConfirmButton.Click += (_, _) => Application.Current.Shutdown();
        }
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        if (_running)
            return;
        Application.Current.Shutdown();
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left && !_running)
            DragMove();
    }
}
