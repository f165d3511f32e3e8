namespace BriviTia.Installer.App.Models;

/// <summary>Auswählbarer Download-Server (Spiegel) mit Basis-URL.</summary>
public sealed class DownloadServerOption
{
    public required string Id { get; init; }
    public required string DisplayName { get; init; }
    /// <summary>Basis-URL für relative Pfade.</summary>
    public required string BaseUrl { get; init; }

    /// <summary>
    /// Without an item template, lists show the display name here.
    /// </summary>
    public override string ToString() => DisplayName;
}
