/*
 * Shows a small window promoting a video next to the main window and keeps it docked there. The
 * constructor subscribes to the anchor's move, resize, close and state events and removes those
 * subscriptions when this window closes. Anlegen places it beside the anchor within the work area,
 * and BildLadenAsync puts a thumbnail into the video button's Tag once loaded. SollErscheinen
 * compares the video's key with the stored dismissed key, and AbwahlMerken stores that key when
 * the dismiss box is ticked before closing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using BriviTia.Installer.App.Services;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>
/// Ueberblendung zum YouTube-Video. Laeuft als eigenes Fenster neben dem Hauptfenster.
/// </summary>
public partial class VideoSpotWindow : Window
{
    /// <summary>
    /// Gap in device-independent pixels between this window and the anchor.
    /// </summary>
    private const int Abstand = 8;

    private readonly VideoSpot _video;
    private readonly Window _anker;

    public VideoSpotWindow(VideoSpot video, Window anker, string language)
    {
        InitializeComponent();
        _video = video;
        _anker = anker;
        // Setting Owner keeps this window in front of the anchor.
        Owner = anker;

        // Falls back to localized defaults when the title or text is missing or Resolve returns
        // null.
        Headline.Text = video.Title?.Resolve(language) ?? Localization.Loc.I["Video_DefaultHeadline"];
        Subline.Text = video.Text?.Resolve(language) ?? Localization.Loc.I["Video_DefaultText"];

        EventHandler anlegen = (_, _) => Anlegen();
        SizeChangedEventHandler groesse = (_, _) => Anlegen();
        EventHandler schliessen = (_, _) =>
        {
            // Exceptions from Close are swallowed so the anchor's Closed event is not disrupted.
            try { Close(); } catch { }
        };
        // Folgt dem Hauptfenster beim Minimieren - sonst schwebt das Video allein am Desktop.
        EventHandler folgen = (_, _) =>
            Visibility = anker.WindowState == WindowState.Minimized ? Visibility.Hidden : Visibility.Visible;
        anker.LocationChanged += anlegen;
        anker.SizeChanged += groesse;
        anker.Closed += schliessen;
        anker.StateChanged += folgen;
        // Once the spot is closed, the main window no longer moves, closes or hides it.
        Closed += (_, _) =>
        {
            anker.LocationChanged -= anlegen;
            anker.SizeChanged -= groesse;
            anker.Closed -= schliessen;
            anker.StateChanged -= folgen;
        };

        // Positioning waits for Loaded so ActualHeight is known; the thumbnail load runs without
        // being awaited.
        Loaded += (_, _) =>
        {
            Anlegen();
            _ = BildLadenAsync();
        };
    }

    /// <summary>Erscheint die Ueberblendung, oder hat man sie fuer dieses Video schon geschlossen?</summary>
    public static bool SollErscheinen(VideoSpot video)
    {
        // No URL means nothing to show.
        if (video is null || string.IsNullOrWhiteSpace(video.Url))
            return false;
        try
        {
            var settings = new InstallerSettingsStore().Load();
            // Shows unless the stored dismissed key equals this video's key, ignoring case, so a
            // different video gets a different key and shows again.
            return !string.Equals(settings.DismissedVideo, Schlüssel(video), StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            // If settings cannot be loaded, the spot is shown.
            return true;
        }
    }

    /// <summary>
    /// The YouTube id when one can be extracted, otherwise the trimmed URL.
    /// </summary>
    private static string Schlüssel(VideoSpot video) => video.YouTubeId() ?? video.Url.Trim();

    private void Anlegen()
    {
        // Skipped while the anchor is minimized; the folgen handler hides the window then.
        if (_anker.WindowState == WindowState.Minimized)
            return;
        var flaeche = SystemParameters.WorkArea;

        // Bevorzugt rechts vom Hauptfenster, sonst links - ohne die Mitte zu bedecken.
        double links = _anker.Left + _anker.ActualWidth + Abstand;
        // Example: anchor Left 100, width 900, Width 300, gap 8 gives 1008; with a work area
        // ending at 1280, 1308 overflows, so it moves to 100 - 300 - 8 = -208 and is then clamped
        // to the work area's left edge.
        if (links + Width > flaeche.Right)
            links = _anker.Left - Width - Abstand;

        Left = Math.Max(flaeche.Left, links);
        // Top lines up with the anchor but is pulled up so the bottom stays inside the work area,
        // and never above its top.
        Top = Math.Max(flaeche.Top, Math.Min(_anker.Top, flaeche.Bottom - ActualHeight));
    }

    private async Task BildLadenAsync()
    {
        string? url = _video.ResolveThumbnail();
        if (string.IsNullOrWhiteSpace(url))
            return;

        var preview = await PreviewImageLoader.LoadAsync(url, CancellationToken.None);
        // A null result leaves the button without a thumbnail.
        if (preview is not null)
            VideoButton.Tag = preview.Bitmap;
    }

    private void Watch_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Only absolute http or https URLs are opened; anything else is skipped silently, but
            // the dismissal is still recorded and the window closes.
            if (Uri.TryCreate(_video.Url?.Trim(), UriKind.Absolute, out var uri)
                && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp))
            {
                // UseShellExecute hands the URL to the system's default handler.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(uri.AbsoluteUri)
                { UseShellExecute = true });
            }
        }
        catch
        {
        }
        AbwahlMerken();
        Close();
    }

    private void Close_Click(object sender, RoutedEventArgs e)
    {
        AbwahlMerken();
        Close();
    }

    private void AbwahlMerken()
    {
        // Nothing is stored unless the dismiss box is ticked; load or save failures are ignored.
        if (DismissBox.IsChecked != true)
            return;
        try
        {
            var store = new InstallerSettingsStore();
            var settings = store.Load();
            // Only one dismissed video is kept, so this key replaces any earlier one.
            settings.DismissedVideo = Schlüssel(_video);
            store.Save(settings);
        }
        catch
        {
        }
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        // Dragging this title bar moves the main window, and the spot follows it through
        // LocationChanged.
        if (e.ChangedButton == MouseButton.Left)
            _anker.DragMove();
    }
}
