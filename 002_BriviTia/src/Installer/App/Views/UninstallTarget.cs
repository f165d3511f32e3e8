using System.ComponentModel;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>Eine Zeile der Deinstallations-Liste: Installation, Anzeigetext und Auswahl (Standard: ausgewählt).</summary>
public sealed class UninstallTarget : INotifyPropertyChanged
{
    private bool _selected = true;

    public required WotInstallation Install { get; init; }
    public required string Display { get; init; }

    public bool Selected
    {
        get => _selected;
        set
        {
            if (_selected == value) return;
            _selected = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
