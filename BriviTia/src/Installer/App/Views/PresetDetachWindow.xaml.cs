using System.Windows;
using BriviTia.Installer.App.Localization;

namespace BriviTia.Installer.App.Views;

/// <summary>Rückfrage vor dem Lösen der Streamer-Vorlage; DialogResult true heißt lösen.</summary>
public partial class PresetDetachWindow : Window
{
    public PresetDetachWindow(string name)
    {
        InitializeComponent();
        var en = Loc.I.Language == "en";
        Title = name;
        MessageText.Text = en
            ? $"Detach your selection from the preset \"{name}\"? Your mods stay enabled, but the preset is no longer carried along or updated."
            : $"Auswahl von der Vorlage „{name}“ lösen? Deine Mods bleiben aktiv, die Vorlage wird aber nicht mehr mitgeführt und aktualisiert.";
        KeepButton.Content = en ? "Keep" : "Behalten";
        DetachButton.Content = en ? "Detach" : "Lösen";
    }

    private void Detach_Click(object sender, RoutedEventArgs e) => DialogResult = true;

    private void Keep_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
