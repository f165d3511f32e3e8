using CommunityToolkit.Mvvm.ComponentModel;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>
/// Einzelner Server-Status-Eintrag mit Live-Latenz-Anzeige.
/// </summary>
public partial class ServerStatusViewModel : ObservableObject
{
    /// <summary>Anzeigename des Servers.</summary>
    public required string DisplayName { get; init; }

    /// <summary>Rollenangabe (z.B. "Frontend", "Content Server").</summary>
    public required string Role { get; init; }

    /// <summary>Voll-URL für Latenz-Check.</summary>
    public required string Url { get; init; }

    /// <summary>Aktueller Check-Status.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    [NotifyPropertyChangedFor(nameof(IsOnline))]
    [NotifyPropertyChangedFor(nameof(IsChecking))]
    private ServerState _state = ServerState.Unknown;

    /// <summary>Zuletzt gemessene Latenz in Millisekunden.</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(StatusText))]
    private long _latencyMs;

    /// <summary>True wenn Server antwortet (für Light-Bar-Farbe).</summary>
    public bool IsOnline => State == ServerState.Online;

    /// <summary>True wenn Server gerade gecheckt wird (für Sanduhr-Spinner).</summary>
    public bool IsChecking => State == ServerState.Checking;

    /// <summary>Lesbare Status-Zeile für die UI.</summary>
    public string StatusText => State switch
    {
        ServerState.Checking => Localization.Loc.I["Server_Checking"],
        ServerState.Online   => $"{LatencyMs} ms",
        ServerState.Offline  => Localization.Loc.I["Server_Offline"],
        _                    => "—"
    };
}
