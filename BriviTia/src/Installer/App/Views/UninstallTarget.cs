using CommunityToolkit.Mvvm.ComponentModel;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Views;

/// <summary>Eine Zeile der Deinstallations-Liste: Installation, Anzeigetext und Auswahl (Standard: ausgewählt).</summary>
public sealed partial class UninstallTarget : ObservableObject
{
    public required WotInstallation Install { get; init; }
    public required string Display { get; init; }

    [ObservableProperty]
    private bool _selected = true;
}
