using System.Windows.Media.Imaging;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.App.Views;

// One entry of a streamer picker list.
public sealed class StreamerListItem
{
    public StreamerInfo? Source { get; init; }              // null for the "none" entry
    public required string Name { get; init; }
    public required string Tagline { get; init; }
    /// <summary>
    /// This is settable so the logo can be assigned after the entry is created.
    /// </summary>
    public BitmapImage? Logo { get; set; }
    public bool IsNone { get; init; }
}
