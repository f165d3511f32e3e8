/*
 * Dialog shown when the game version and the modpack version disagree, in one of two modes:
 * TooOld, which offers starting the launcher and rechecking, and any other mode, shown as the
 * behind case. ApplyMode rewrites every label and button from _mode. Recheck_Click rereads the
 * installed version, recomputes the mode with GameVersionCompatibility.Check, and either closes
 * with DialogResult true or applies the new mode. Cancel closes with DialogResult false; setting
 * DialogResult works only when the caller opened the window with ShowDialog.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

public partial class VersionMismatchWindow : Window
{
    private readonly string _wotRoot;
    private readonly string _modpackVersion;
    /// <summary>
    /// Replaced by Recheck_Click after a fresh read; when null the label shows just "v".
    /// </summary>
    private string? _gameVersion;
    /// <summary>
    /// Any value other than TooOld takes the behind branch in ApplyMode.
    /// </summary>
    private GameVersionCompatibility.Result _mode;

    public VersionMismatchWindow(string? gameVersion, string? modpackVersion, string wotRoot, GameVersionCompatibility.Result mode)
    {
        InitializeComponent();
        _gameVersion = gameVersion;
        _modpackVersion = modpackVersion;
        _wotRoot = wotRoot;
        _mode = mode;
        ApplyMode();
    }

    /// <summary>Passt Texte und sichtbare Buttons an den aktuellen Modus an (zu alt / veraltet).</summary>
    private void ApplyMode()
    {
        GameLabel.Text = Localization.Loc.I["VerCheck_GameLabel"];
        PackLabel.Text = Localization.Loc.I["VerCheck_PackLabel"];
        GameVerText.Text = "v" + _gameVersion;
        PackVerText.Text = "v" + _modpackVersion;

        // Both modes show Cancel and Recheck and only WgcButton differs, so reapplying after a
        // mode change resets the buttons correctly.
        CancelButton.Visibility = Visibility.Visible;
        RecheckButton.Visibility = Visibility.Visible;

        if (_mode == GameVersionCompatibility.Result.TooOld)
        {
            HeadingText.Text = Localization.Loc.I["VerCheck_OutdatedHead"];
            BodyText.Text = Localization.Loc.I["VerCheck_OutdatedBody"];
            WgcButton.Visibility = Visibility.Visible;
            WgcButton.Content = Localization.Loc.I["VerCheck_StartWgc"];
            RecheckButton.Content = Localization.Loc.I["VerCheck_RecheckInstall"];
            CancelButton.Content = Localization.Loc.I["VerCheck_Cancel"];
        }
        else // Behind
        {
            HeadingText.Text = Localization.Loc.I["VerCheck_BehindHead"];
            BodyText.Text = Localization.Loc.I["VerCheck_BehindBody"];
            WgcButton.Visibility = Visibility.Collapsed;
            RecheckButton.Content = Localization.Loc.I["VerCheck_Recheck"];
            CancelButton.Content = Localization.Loc.I["VerCheck_Close"];
        }
    }

    private void Wgc_Click(object sender, RoutedEventArgs e)
    {
        // Only reports whether the launch started; the version is not checked again until Recheck
        // is pressed.
        bool started = WotLauncher.Launch(_wotRoot);
        StatusText.Text = started
            ? Localization.Loc.I["VerCheck_WgcStarted"]
            : Localization.Loc.I["VerCheck_WgcFailed"];
        StatusText.Visibility = Visibility.Visible;
    }

    /// <summary>Liest die Version frisch aus der XML und entscheidet neu (Recheck-Button).</summary>
    private void Recheck_Click(object sender, RoutedEventArgs e)
    {
        string? freshest = WotInstallationService.ReadVersionFromXml(_wotRoot);
        // A blank read keeps the previous version, so the check below runs on the old value.
        if (!string.IsNullOrWhiteSpace(freshest))
        {
            _gameVersion = freshest;
            GameVerText.Text = "v" + _gameVersion;
        }

        var mode = GameVersionCompatibility.Check(_gameVersion, _modpackVersion);
        // Match and Minor both count as compatible. Example: if the game updated meanwhile and
        // Check now returns Match, the dialog closes with true.
        if (mode == GameVersionCompatibility.Result.Match || mode == GameVersionCompatibility.Result.Minor)
        {
            DialogResult = true;
            Close();
            return;
        }

        // Otherwise the mode may have switched between TooOld and behind, and the status line says
        // the mismatch remains.
        _mode = mode;
        ApplyMode();
        StatusText.Text = _mode == GameVersionCompatibility.Result.TooOld
            ? Localization.Loc.I["VerCheck_StillOutdated"]
            : Localization.Loc.I["VerCheck_StillBehind"];
        StatusText.Visibility = Visibility.Visible;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
        Close();
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
