/*
 * Collects the backend URLs the installer uses. Most are fixed at compile time by appending path
 * segments to one base URL. The mod catalog URL is instead chosen each time it is read, picking
 * the dev or live variant according to DevModeState.IsOn.
 */
namespace BriviTia.Installer.Core;

using BriviTia.Installer.Core.Services;

/// <summary>Endpunkte des BriviTia-Backends.</summary>
public static partial class BriviTiaEndpoints {
    public const string Backend = "https://mods.example/brivitia/";
    public const string InstallerLogin = "https://mods.example/donate/installer_login.php";
    public const string Donate = "https://mods.example/donate/";
    public const string PremiumSharedSecret = "YOUR_PREMIUM_SHARED_SECRET";
    public const string ModCatalogLive = Backend + "catalog/mods.json";
    public const string ModCatalogDev = Backend + "catalog/mods_dev.json";

    /// <summary>
    /// This is evaluated on every access, so a change of DevModeState.IsOn takes effect on the next
    /// read.
    /// </summary>
    public static string ModCatalog => DevModeState.IsOn ? ModCatalogDev : ModCatalogLive;
    public const string DevBase = "https://mods.example/dev/";
    /// <summary>
    /// Backslashes become forward slashes and leading slashes are stripped, so there is no doubled
    /// slash after DevBase; for example, a backslash path like \mods\a.json yields DevBase plus
    /// mods/a.json.
    /// </summary>
    public static string BuildDevUrl(string serverPath) =>
        DevBase + serverPath.Replace('\\', '/').TrimStart('/');

    public const string UpdateManifest = Backend + "update/BriviTia.json";
    public const string InstallerExe = Backend + "launcher/BriviTia.exe";
    public const string PreviewBase = Backend + "preview/";

    public const string StreamerBase = Backend + "streamer/";
    public const string StreamerIndex = StreamerBase + "streamers.json";

    public const string MusicBase = Backend + "dependency/";
    /// <summary>
    /// This is static readonly because an array cannot be const.
    /// </summary>
    public static readonly string[] MusicTracks = {
        MusicBase + "track1.s3m",
        MusicBase + "track2.xm",
        MusicBase + "track3.xm",
        MusicBase + "track4.xm",
        MusicBase + "track5.xm",
    };
}
