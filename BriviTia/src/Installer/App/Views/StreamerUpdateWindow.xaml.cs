/*
 * Shows a dialog that compares a streamer's published mod selection with the user's own and lets
 * the user pick one. The constructor fills the localized headline, the revision line, an optional
 * changelog and the added/removed lists, then starts loading the logo without waiting for it.
 * Apply and Keep both set DialogResult to true, so only ApplyUpdate tells the two choices apart.
 */
using System.Windows;
using System.Windows.Input;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.App.Services;
using BriviTia.Installer.Core;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>
/// Pop-up shown when a streamer's selection has a newer revision:
/// what the streamer added or dropped, plus the streamer's changelog. Offers Apply
/// (take the new build) or Close (keep your own selection).
/// </summary>
public partial class StreamerUpdateWindow : Window
{
    public bool ApplyUpdate { get; private set; }

    public StreamerUpdateWindow(
        StreamerInfo streamer, InstallProfile streamerSelection,
        IReadOnlyCollection<string> ownSelection, IReadOnlyDictionary<string, ModEntry> mods,
        int knownRevision, string language)
    {
        InitializeComponent();

        Headline.Text = string.Format(Loc.I["StreamerUpd_Headline"], streamer.Name);
        // A knownRevision above zero means an earlier revision is known, so the line shows both
        // revisions; zero or below uses the wording that shows only the streamer's revision.
        RevisionLine.Text = knownRevision > 0
            ? string.Format(Loc.I["StreamerUpd_Revision"], knownRevision, streamer.Revision)
            : string.Format(Loc.I["StreamerUpd_RevisionNew"], streamer.Revision);

        // Changelog — only shown when the streamer actually provides one.
        var changelog = streamer.Changelog?.Resolve(language);
        if (!string.IsNullOrWhiteSpace(changelog))
        {
            ChangelogText.Text = changelog;
            ChangelogBlock.Visibility = Visibility.Visible;
        }

        // What changed between your pick and what the streamer ships.
        ShowDiff(streamerSelection, ownSelection, mods, language);

        // The logo load is not awaited, so the window opens at once and the picture appears later.
        if (!string.IsNullOrWhiteSpace(streamer.Logo))
            _ = LoadLogoAsync(streamer);
    }

    private void ShowDiff(InstallProfile streamerSelection, IReadOnlyCollection<string> ownSelection,
        IReadOnlyDictionary<string, ModEntry> mods, string language)
    {
        // Case-insensitive sets treat "ModA" and "moda" as one id and collapse duplicates before
        // the comparison.
        var streamerIds = streamerSelection.SelectedModIds.ToHashSet(StringComparer.OrdinalIgnoreCase);
        var ownIds = ownSelection.ToHashSet(StringComparer.OrdinalIgnoreCase);

        // Ids missing from the catalog are shown as the raw id instead of a localized name.
        string Name(string id) => mods.TryGetValue(id, out var m) ? m.Name.Resolve(language) : id;

        // Example: streamer {a, b} and own {b, c} give added [a] and removed [c], each sorted by
        // display name.
        var added = streamerIds.Except(ownIds).Select(Name).OrderBy(n => n).ToList();
        var removed = ownIds.Except(streamerIds).Select(Name).OrderBy(n => n).ToList();

        if (added.Count > 0)
        {
            AddedHead.Text = string.Format(Loc.I["StreamerUpd_Added"], added.Count);
            AddedList.Text = string.Join(", ", added);
            AddedBlock.Visibility = Visibility.Visible;
        }
        if (removed.Count > 0)
        {
            RemovedHead.Text = string.Format(Loc.I["StreamerUpd_Removed"], removed.Count);
            RemovedList.Text = string.Join(", ", removed);
            RemovedBlock.Visibility = Visibility.Visible;
        }
        // The no-difference text appears only when both sets hold the same ids.
        if (added.Count == 0 && removed.Count == 0)
            NoDiffText.Visibility = Visibility.Visible;
    }

    private async Task LoadLogoAsync(StreamerInfo streamer)
    {
        var url = BriviTiaEndpoints.BuildStreamerUrl(streamer.Id, streamer.Logo);
        var preview = await PreviewImageLoader.LoadAsync(url);
        // A null preview leaves the logo empty.
        if (preview is not null) Logo.Source = preview.Bitmap;
    }

    private void Apply_Click(object sender, RoutedEventArgs e)
    {
        ApplyUpdate = true;
        DialogResult = true;
        Close();
    }

    private void Keep_Click(object sender, RoutedEventArgs e)
    {
        ApplyUpdate = false;
        DialogResult = true;
        Close();
    }

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        // DragMove is called only for the left button, because WPF's DragMove needs that button
        // held down.
        if (e.ChangedButton == MouseButton.Left) DragMove();
    }
}
