using System.IO;
using System.Text.Json;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>
/// Power mode: builds an own Sixth Sense package (picture, sound, size) in the custom mods, from
/// where CustomModsService.Apply installs it into mods/configs with every installation.
/// </summary>
public partial class SixthSenseBuilderWindow : Window
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web) { WriteIndented = true };

    /// <summary>The package folder inside the custom mods (installed to mods/configs/brivitia/sixthsense).</summary>
    private static string Folder => Path.Combine(CustomModsService.ModsConfigsDir, "brivitia", "sixthsense");
    private static string ConfigFile => Path.Combine(Folder, "sixthsense.json");

    private string? _image;
    private string? _sound;

    public SixthSenseBuilderWindow()
    {
        InitializeComponent();
        // An earlier package is loaded for editing.
        StreamerSixthSense current = new();
        try
        {
            if (File.Exists(ConfigFile))
                current = JsonSerializer.Deserialize<StreamerSixthSense>(File.ReadAllText(ConfigFile), JsonOptions) ?? current;
        }
        catch (JsonException) { }
        _image = current.Image is null ? null : Path.Combine(Folder, current.Image);
        _sound = current.Sound is null ? null : Path.Combine(Folder, current.Sound);
        WidthBox.Text = current.Width.ToString();
        HeightBox.Text = current.Height.ToString();
        ShowChoice();
    }

    private void ShowChoice()
    {
        ImageText.Text = _image is null ? "—" : Path.GetFileName(_image);
        SoundText.Text = _sound is null ? "—" : Path.GetFileName(_sound);
        PreviewImage.Source = null;
        if (_image is not null && File.Exists(_image))
        {
            try
            {
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.UriSource = new Uri(_image);
                bitmap.EndInit();
                PreviewImage.Source = bitmap;
            }
            catch (Exception ex) { ErrorText.Text = ex.Message; }
        }
        Size_Changed(this, null!);
    }

    private void Size_Changed(object sender, RoutedEventArgs e)
    {
        if (PreviewImage is null) return;
        if (int.TryParse(WidthBox.Text, out var w) && w > 0) PreviewImage.Width = w;
        if (int.TryParse(HeightBox.Text, out var h) && h > 0) PreviewImage.Height = h;
    }

    private void PickImage_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new OpenFileDialog { Filter = "PNG|*.png|DDS|*.dds" };
        if (dialog.ShowDialog(this) == true) { _image = dialog.FileName; ShowChoice(); }
    }

    private void PickSound_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new OpenFileDialog { Filter = "Audio|*.wav;*.mp3;*.ogg" };
        if (dialog.ShowDialog(this) == true) { _sound = dialog.FileName; ShowChoice(); }
    }

    private void Save_Click(object sender, RoutedEventArgs e)
    {
        if (_image is null || !File.Exists(_image))
        {
            ErrorText.Text = Localization.Loc.I.Language == "en" ? "Choose a picture first." : "Bitte zuerst ein Bild wählen.";
            return;
        }
        if (!int.TryParse(WidthBox.Text, out var width) || width <= 0 || !int.TryParse(HeightBox.Text, out var height) || height <= 0)
        {
            ErrorText.Text = Localization.Loc.I.Language == "en" ? "Width and height must be whole numbers above 0." : "Breite und Höhe müssen ganze Zahlen über 0 sein.";
            return;
        }

        try
        {
            CustomModsService.EnsureCreated();
            Directory.CreateDirectory(Folder);
            var package = new StreamerSixthSense
            {
                Image = CopyIn(_image, "sixthsense"),
                Sound = _sound is not null && File.Exists(_sound) ? CopyIn(_sound, "sixthsense_sound") : null,
                Width = width,
                Height = height,
            };
            File.WriteAllText(ConfigFile, JsonSerializer.Serialize(package, JsonOptions));
            DialogResult = true;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            ErrorText.Text = ex.Message;
        }
    }

    /// <summary>Copies a chosen file into the package under a fixed name and returns that name.</summary>
    private static string CopyIn(string source, string name)
    {
        var fileName = name + Path.GetExtension(source).ToLowerInvariant();
        var target = Path.Combine(Folder, fileName);
        if (!string.Equals(Path.GetFullPath(source), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
            File.Copy(source, target, overwrite: true);
        return fileName;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;

    private void TitleBar_Drag(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
            DragMove();
    }
}
