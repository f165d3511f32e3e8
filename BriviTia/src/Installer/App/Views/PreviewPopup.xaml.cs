using System.Windows;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.App.Services;
using BriviTia.Installer.App.ViewModels;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>
/// Floating preview window — loaded additive as its own Window
/// (NoActivate/Topmost/Transparent), the mods window stays untouched and
/// unchanged.
/// </summary>
public partial class PreviewPopup : Window
{
    private CancellationTokenSource? _loading;

    public PreviewPopup()
    {
        InitializeComponent();
    }

    /// <summary>Positions the popup next to the mods window and shows preview + description of the current item.</summary>
    public async void ShowFor(ModItemViewModel item, Window owner)
    {
        TitleText.Text = item.Name;
        DescriptionText.Text = item.Description;

        // Hint for what the installation changes beyond the mod itself (HD distances, colour range).
        if (item.HasPreviewNote)
        {
            HintText.Text = item.PreviewNote;
            HintBox.Visibility = Visibility.Visible;
        }
        else
        {
            HintBox.Visibility = Visibility.Collapsed;
        }

        AuthorText.Text = string.IsNullOrWhiteSpace(item.Entry.Author)
            ? string.Empty
            : Loc.I["Preview_By"] + " " + item.Entry.Author;
        AuthorText.Visibility = string.IsNullOrWhiteSpace(item.Entry.Author)
            ? Visibility.Collapsed
            : Visibility.Visible;

        // Dependencies — installation notes belong to the mod, not to the tips card.
        if (item.HasDependencies)
        {
            DependencyTitle.Text = item.DependencyTitle;
            DependencyDetailText.Text = item.DependencyDetail;
            DependencyBox.Visibility = Visibility.Visible;
        }
        else
        {
            DependencyBox.Visibility = Visibility.Collapsed;
        }

        // Cancels the previous row's image load so a slow earlier picture cannot overwrite the
        // current row.
        _loading?.Cancel();
        _loading = new CancellationTokenSource();
        var token = _loading.Token;

        // The previous picture or animation is cleared first, so it never sits under the new
        // title.
        ClearImage();
        Placeholder.Visibility = Visibility.Visible;
        var previewUrl = item.PreviewImageUrl;
        Placeholder.Text = previewUrl is null
            ? Loc.I["Preview_None"]
            : Loc.I["Preview_Loading"];

        if (!IsVisible)
        {
            // The owner is attached only on the first show.
            Owner = owner;
            Show();
        }

        // Repositioned on every call, so the popup follows the mods window. For example, Left 100
        // and width 1100 put the popup at Left 1208.
        Left = owner.Left + owner.ActualWidth + 8;
        Top = owner.Top;

        if (previewUrl is null)
        {
            return;
        }

        // GIFs animate in WPF — BitmapImage only decodes the first frame.
        var preview = await PreviewImageLoader.LoadAsync(previewUrl, token);
        // Checked after the await: another ShowFor may have started in the meantime.
        if (token.IsCancellationRequested)
        {
            return;
        }

        // A null result is shown as a failed load and the placeholder stays.
        if (preview is null)
        {
            Placeholder.Text = Loc.I["Preview_Failed"];
            return;
        }

        if (preview.IsAnimated)
        {
            AnimatedGif.Play(PreviewImage, preview.Data);
        }
        else
        {
            PreviewImage.Source = preview.Bitmap;
        }

        PreviewImage.Visibility = Visibility.Visible;
        Placeholder.Visibility = Visibility.Collapsed;
    }

    private void ClearImage()
    {
        AnimatedGif.Stop(PreviewImage);
        PreviewImage.Visibility = Visibility.Collapsed;
    }
}
