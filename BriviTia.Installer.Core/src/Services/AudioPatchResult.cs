/*
 * Holds the outcome of one patch: two names, three counters, and an optional error text, all
 * settable after construction.
 */
namespace BriviTia.Installer.Core.Services;

using System.IO.Compression;

public sealed class AudioPatchResult {
    public string Wotmod { get; set; } = "";
    public string Entry { get; set; } = "";
    public int Added { get; set; }
    public int Replaced { get; set; }
    public int Kept { get; set; }
    public string? Error { get; set; }
}
