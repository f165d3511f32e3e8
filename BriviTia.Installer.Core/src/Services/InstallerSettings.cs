/*
 * Holds the installer's user settings as plain settable properties: AutoUpdate and MusicEnabled
 * start true, DevMode starts false, and every nullable value stays null until it is set.
 */
using System.Text.Json;

namespace BriviTia.Installer.Core.Services;

public sealed class InstallerSettings
{
    /// <summary>Sprach-Kürzel ("DE"/"EN"); null = noch nicht gewählt.</summary>
    public string? LanguageCode { get; set; }
    public string? ContentServerId { get; set; }
    public string? LastInstallationPath { get; set; }
    public bool AutoUpdate { get; set; } = true;
    public string? DismissedVideo { get; set; }              // übersprungenes Video
    public string? WgcPath { get; set; }                      // Wargaming-Client-Pfad
    public bool DevMode { get; set; }                         // Entwickler-Modus an
    public bool MusicEnabled { get; set; } = true;            // Musik an
    /// <summary>
    /// Nullable, so a volume that was never set stays distinguishable from an explicit 0.
    /// </summary>
    public double? MusicVolume { get; set; }                  // Lautstärke
}
