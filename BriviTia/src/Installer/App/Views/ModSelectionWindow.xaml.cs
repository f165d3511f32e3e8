using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.App.Services;
using BriviTia.Installer.App.ViewModels;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

public partial class ModSelectionWindow : Window
{
    private readonly ModSelectionViewModel _viewModel = new();
    private readonly WotInstallation _installation;
    private readonly bool _cleanInstall;
    private readonly bool _launchWotAfter;

    /// <summary>Streamer the installation was generated for (carried into the download, which fetches its config pack).</summary>
    private StreamerInfo? _streamer;

    public string DownloadBaseUrl { get; }

    public ModSelectionWindow(string catalogUrl, string language, string downloadBaseUrl,
        WotInstallation installation, bool cleanInstall, StreamerInfo? streamer = null,
        InstallProfile? streamerSelection = null, bool updateMode = false, bool autoStart = false,
        bool launchWotAfter = false)
    {
        InitializeComponent();
        DataContext = _viewModel;
        DownloadBaseUrl = downloadBaseUrl;
        _installation = installation;
        _cleanInstall = cleanInstall;
        _launchWotAfter = launchWotAfter;

        if (updateMode)
        {
            UpdateBanner.Visibility = Visibility.Visible;
        }

        _viewModel.ContinueRequested += (_, selected) => OpenDownload(selected);
        Loaded += async (_, _) =>
        {
            // Awaited first, so the streamer steps and any auto-continue run only after the
            // catalogue load has finished.
            await _viewModel.LoadAsync(catalogUrl, language, installation);

            // A streamer passed in by the caller skips the revision check entirely. Without a
            // selection it is only carried along and the mod choice is left as loaded.
            if (streamer is not null)
            {
                // A manual brivitia-streamer.json
                _streamer = streamer;
                if (streamerSelection is not null)
                {
                    _viewModel.ApplyStreamerSelection(streamer, streamerSelection);
                }
            }
            else
            {
                await CheckStreamerUpdateAsync(language);
            }

            // Laufender-Modus gibt den Schwung vom Einstieg weiter ("Weiter ohne das Video").
            ShowVideoSpot(language, autoStart);

            // "warum einen Weiter-Klick einfuegen?"
            if (autoStart && _viewModel.ContinueCommand.CanExecute(null))
            {
                _viewModel.ContinueCommand.Execute(null);
            }
        };
    }

    /// <summary>Compares the enabled preset against the streamer catalog at startup.</summary>
    private async Task CheckStreamerUpdateAsync(string language)
    {
        var (id, knownRevision) = _viewModel.StreamerPreset;
        // No enabled preset means no catalogue request at all.
        if (string.IsNullOrWhiteSpace(id))
        {
            return;
        }

        var service = new StreamerService(BriviTiaHttp.Create());
        var streamers = await service.LoadAsync();
        // Ids are matched case-insensitively.
        var streamer = streamers.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase));
        // Only a strictly newer revision prompts. An unknown id, or an equal or older revision,
        // stays silent.
        if (streamer is null || streamer.Revision <= knownRevision)
        {
            return;
        }

        // Without a selection, neither the dialog nor the streamer is taken over.
        var selection = await service.LoadSelectionAsync(streamer);
        if (selection is null)
        {
            return;
        }

        // Set before the dialog opens, so the streamer is carried into the download whether the
        // update is applied or dismissed.
        _streamer = streamer;

        // New version of the chosen preset: show the user the diff.
        var dialog = new StreamerUpdateWindow(streamer, selection, _viewModel.EnabledModIds,
            _viewModel.ModsById, knownRevision, language)
        {
            Owner = this
        };
        // Modal, so the Loaded handler resumes only after the user has chosen.
        dialog.ShowDialog();

        if (dialog.ApplyUpdate)
        {
            // Refresh remembers this version — the user only sees the diff once.
            _viewModel.ApplyStreamerSelection(streamer, selection);
        }
        else
        {
            // Dismiss stays sticky: this revision will not nag again.
            _viewModel.AcknowledgeStreamerRevision(streamer.Revision);
        }
    }

    private void PresetChip_Click(object sender, RoutedEventArgs e)
    {
        var name = _viewModel.AppliedPresetName;
        if (string.IsNullOrWhiteSpace(name))
        {
            return;
        }

        var dialog = new PresetDetachWindow(name) { Owner = this };
        // ShowDialog returns null or false when the dialog is cancelled or closed. Only true
        // detaches.
        if (dialog.ShowDialog() != true)
        {
            return;
        }

        // Detach: the mods stay enabled, but the download no longer carries the streamer.
        _viewModel.DetachStreamerPreset();
        // The download receives no streamer from now on.
        _streamer = null;
    }

    /// <summary>Video lives right here in the mod list — on the first run as a welcome, afterwards as a reminder (Spot).</summary>
    private void ShowVideoSpot(string language, bool autoStart)
    {
        // Auto-start never shows the video. Otherwise VideoSpotWindow.SollErscheinen decides.
        if (autoStart || !VideoSpotWindow.SollErscheinen(_viewModel.Video))
        {
            return;
        }

        // Any exception from creating or showing the video window is swallowed.
        try
        {
            new VideoSpotWindow(_viewModel.Video, this, language).Show();
        }
        catch
        {
            // A reminder never blocks installation.
        }
    }

    private void OpenDownload(IReadOnlyList<ModItemViewModel> selected)
    {
        // Stopped before switching windows so a playing sample does not outlive this screen.
        AudioPreview.Stop();
        var download = new DownloadWindow(selected, _installation, DownloadBaseUrl, _cleanInstall,
            _viewModel.AlwaysInstall, _viewModel.PreserveConfigs, _viewModel.GlobalConfigPatches,
            _viewModel.PreserveValues, _viewModel.Tokens, _viewModel.Promos, _viewModel.CatalogVersion,
            _launchWotAfter, false, false, false, null, _viewModel.Tips, Loc.I.Language, _streamer);
        // Show before Close: under WPF's default shutdown mode, closing the last open window ends
        // the app.
        download.Show();
        Close();
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
        {
            // DragMove requires the left button to be down, so other buttons are ignored.
            DragMove();
        }
    }

    private void Minimize_Click(object sender, RoutedEventArgs e)
    {
        WindowState = WindowState.Minimized;
    }

    // Zahl (legacy OptionsZoomListEditor): Pfeile + Zuruecksetzen + Tipptext.

    private void NumberUp_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            item.NumberValue += item.NumberStep;
        }
    }

    private void NumberDown_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            item.NumberValue -= item.NumberStep;
        }
    }

    private void NumberReset_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            item.NumberValue = item.NumberDefault;
        }
    }

    private void NumberMax_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            item.NumberValue = item.NumberMax;
        }
    }

    /// <summary>Zoom list (HD distances, colour range): digits plus separators only — same rule as the legacy installer's entry filter.</summary>
    private void ZoomList_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        e.Handled = !IsZoomListInputAllowed(e.Text);
    }

    private void ZoomList_Pasting(object sender, DataObjectPastingEventArgs e)
    {
        if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            e.CancelCommand();
            return;
        }

        var pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string ?? string.Empty;
        if (!IsZoomListInputAllowed(pasted))
        {
            e.CancelCommand();
        }
    }

    private static bool IsZoomListInputAllowed(string incoming)
    {
        if (string.IsNullOrEmpty(incoming))
        {
            return false;
        }

        foreach (var ch in incoming)
        {
            if (!char.IsDigit(ch) && ch != ',' && ch != ' ')
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>Validiert Zahl-Eingaben (Licht-Schritt, ganze Zahlen).</summary>
    private void NumberBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        if (sender is TextBox box)
        {
            e.Handled = !IsNumericInputAllowed(box, e.Text);
        }
    }

    /// <summary>Paste goes through the same rules as typed input — no smuggling letters past PreviewTextInput.</summary>
    private void NumberBox_Pasting(object sender, DataObjectPastingEventArgs e)
    {
        if (sender is not TextBox box)
        {
            e.CancelCommand();
            return;
        }

        if (!e.DataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            e.CancelCommand();
            return;
        }

        var pasted = e.DataObject.GetData(DataFormats.UnicodeText) as string ?? string.Empty;
        if (!IsNumericInputAllowed(box, pasted))
        {
            e.CancelCommand();
        }
    }

    /// <summary>Shared rule: digits only — plus the culture's decimal separator when the number box declares decimals. Still at most one separator.</summary>
    private static bool IsNumericInputAllowed(TextBox box, string incoming)
    {
        // Empty input is refused. A paste that carries no string arrives here empty and is
        // therefore cancelled.
        if (string.IsNullOrEmpty(incoming))
        {
            return false;
        }

        // Decimals are allowed only when the row's item declares NumberDecimals above zero. Any
        // other DataContext gets digits only.
        var decimals = box.DataContext is ModItemViewModel { NumberDecimals: > 0 };
        var separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        foreach (var ch in incoming)
        {
            var isDigit = char.IsDigit(ch);
            // A culture whose decimal separator is longer than one character never matches here,
            // so such boxes take digits only.
            var isSeparator = decimals && separator.Length == 1 && ch == separator[0];
            if (!isDigit && !isSeparator)
            {
                return false;
            }
        }

        // Everything already there plus what is coming in must not end up with more than one separator.
        if (decimals && separator.Length == 1)
        {
            // Builds the text as it would read after the edit, with the selection replaced by the
            // incoming text. For example, "1.5" with the caret at the end plus an incoming "."
            // gives "1.5.", which is rejected. If the "." is selected, the result is "1.5" and the
            // input is allowed.
            var textAfterEdit = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, incoming);
            // Split yields one part more than there are separators, so 2 parts means one separator
            // and 3 parts means two.
            if (textAfterEdit.Split(separator[0]).Length - 1 > 1)
            {
                return false;
            }
        }

        return true;
    }

    // Range options (OptionsDoubleZoomListEditor): Tag "max" moves the upper bound, otherwise the lower one.

    private void RangeUp_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item } element)
        {
            // Only the exact, case-sensitive tag "max" moves the upper bound. A missing or other
            // tag moves the lower bound.
            if (element.Tag is string tag && tag == "max")
            {
                item.RangeMax += item.RangeMaxStep;
                return;
            }
        }

        if (sender is FrameworkElement { DataContext: ModItemViewModel rowItem })
        {
            rowItem.RangeMin += rowItem.RangeMinStep;
        }
    }

    private void RangeDown_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item } element)
        {
            if (element.Tag is string tag && tag == "max")
            {
                item.RangeMax -= item.RangeMaxStep;
                return;
            }
        }

        if (sender is FrameworkElement { DataContext: ModItemViewModel rowItem })
        {
            rowItem.RangeMin -= rowItem.RangeMinStep;
        }
    }

    private void RangeReset_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            // Reset restores both bounds together.
            item.RangeMin = item.RangeMinDefault;
            item.RangeMax = item.RangeMaxDefault;
        }
    }

    // "Wie anwenden?" — flips through the option's steps (legacy 3D-sound preview tab).

    /// <summary>Previous step of the current option (preset value or zoom list).</summary>
    private void StepPrev_Click(object sender, RoutedEventArgs e)
    {
        Step(sender, -1);
    }

    private void StepNext_Click(object sender, RoutedEventArgs e)
    {
        Step(sender, 1);
    }

    private void Step(object sender, int delta)
    {
        if (sender is not FrameworkElement { DataContext: ModItemViewModel item })
        {
            return;
        }

        // Moves one step per click. Negative deltas come from the previous button.
        item.StepIndex += delta;

        // The popup is already open — let it flip live instead of snapping back.
        if (_preview is { IsVisible: true })
        {
            _preview.ShowFor(item, this);
        }
    }

    /// <summary>Switching the installation variant (HD distances) also refreshes the picture in the mouse-over popup.</summary>
    private void Variant_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: ModItemViewModel item })
        {
            if (_preview is { IsVisible: true })
            {
                _preview.ShowFor(item, this);
            }
        }
    }

    /// <summary>BriviTia Discord — footer brand.</summary>
    private void Discord_Click(object sender, MouseButtonEventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://discord.gg/example-invite")
            {
                UseShellExecute = true
            });
        }
        catch
        {
            // Bei Fehlschlag einfach ignorieren
        }
    }

    private void CategoryItem_Click(object sender, MouseButtonEventArgs e)
    {
        if (sender is ListBoxItem { DataContext: ModCategoryViewModel category })
        {
            _viewModel.ActivateCategoryCommand.Execute(category);
            // A newly chosen category always starts at the top of the list.
            ModListScroll.ScrollToTop();
        }
    }

    private void Back_Click(object sender, RoutedEventArgs e)
    {
        AudioPreview.Stop();
        var setup = new SetupWindow();
        // The setup window becomes the application's main window before this one closes.
        Application.Current.MainWindow = setup;
        setup.Show();
        Close();
    }

    private void Close_Click(object sender, RoutedEventArgs e)
    {
        AudioPreview.Stop();
        Close();
    }

    private PreviewPopup? _preview;

    /// <summary>Detached preview window: can break out of the mods window (additive — the main window stays untouched).</summary>
    private void ModRow_MouseEnter(object sender, MouseEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: ModItemViewModel item })
        {
            return;
        }

        // A single popup is created on the first hover and reused for every row.
        _preview ??= new PreviewPopup();
        _preview.ShowFor(item, this);
    }

    private void ModRow_MouseLeave(object sender, MouseEventArgs e)
    {
        // Hidden rather than closed, because a closed WPF window cannot be shown again.
        _preview?.Hide();
    }

    /// <summary>Clicking the text of a switch option toggles it (legacy OptionsCheckBoxListEditor: whole-row surface).</summary>
    private void ModRow_Click(object sender, MouseButtonEventArgs e)
    {
        // Clicks on a CheckBox, ComboBox or Button inside the row are left to that control.
        // Toggling the row as well would flip a checkbox straight back.
        if (e.OriginalSource is DependencyObject source && IsInteractive(source))
        {
            return;
        }

        // Only switch options toggle from the row surface.
        if (sender is not FrameworkElement { DataContext: ModItemViewModel item } || !item.IsToggle)
        {
            return;
        }

        item.IsEnabled = !item.IsEnabled;
    }

    private async void PlayAudio_Click(object sender, RoutedEventArgs e)
    {
        // Rows without an audio URL do nothing.
        if (sender is not Button { DataContext: ModItemViewModel item } || item.PreviewAudioUrl is null)
        {
            return;
        }

        await AudioPreview.PlayAsync(item.PreviewAudioUrl);
    }

    /// <summary>Walks up the visual tree from <paramref name="source"/> and returns true if any element along the way is a control we do not want to trigger the row toggle.</summary>
    private static bool IsInteractive(DependencyObject source)
    {
        // Walks from the clicked element up to the root, where GetParent returns null.
        for (var node = source; node is not null; node = VisualTreeHelper.GetParent(node))
        {
            if (node is CheckBox or ComboBox or Button)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>Sixth Sense Builder — power mode, builds its own package.</summary>
    private void OpenSsBuilder_Click(object sender, RoutedEventArgs e)
    {
        new SixthSenseBuilderWindow { Owner = this }.ShowDialog();
    }
}
