namespace BriviTia.Installer.Core;

/// <summary>The backend endpoints the BriviTia launcher talks to.</summary>
public static class BriviTiaEndpoints
{
    /// <summary>Base URL of the BriviTia backend.</summary>
    public const string Backend = "https://brivitia.example/brivitia/";

    /// <summary>The installer login handshake endpoint on the donation site.</summary>
    public const string InstallerLogin = "https://brivitia.example/donate/installer_login.php";

    /// <summary>The BriviTia donation page.</summary>
    public const string Donate = "https://brivitia.example/donate/";

    /// <summary>The shared secret used to sign the installer login handshake.</summary>
    public const string PremiumSharedSecret = "REPLACE_WITH_PREMIUM_SHARED_SECRET";

    /// <summary>The JSON mod catalog.</summary>
    public const string ModCatalog = Backend + "catalog/mods.json";

    /// <summary>The launcher's self-update manifest.</summary>
    public const string UpdateManifest = Backend + "update/BriviTia.json";

    /// <summary>The published installer executable.</summary>
    public const string InstallerExe = Backend + "launcher/BriviTia.exe";

    /// <summary>Mod preview screenshots.</summary>
    public const string PreviewBase = Backend + "preview/";

    /// <summary>Streamer config packs, served at streamer/&lt;id&gt;/&lt;file&gt;; see <see cref="BuildStreamerUrl"/>.</summary>
    public const string StreamerBase = Backend + "streamer/";

    /// <summary>The index of every published streamer pack.</summary>
    public const string StreamerIndex = StreamerBase + "streamers.json";

    /// <summary>Music-pack download base URL.</summary>
    public const string MusicBase = Backend + "dependency/";

    /// <summary>Builds a streamer pack file URL: an absolute entry passes through; otherwise the streamer id and
    /// the relative entry path are appended to <see cref="StreamerBase"/>.</summary>
    public static string BuildStreamerUrl(string streamerId, string file)
    {
        // Any entry starting with "http" is treated as absolute and returned unchanged, so an
        // https link passes through too.
        if (file.StartsWith("http", StringComparison.OrdinalIgnoreCase)) return file;
        // Slashes are trimmed at the joins, so id "abc/" and file "/cfg.xml" give StreamerBase +
        // "abc/cfg.xml" with one separator each.
        return StreamerBase + streamerId.Trim('/') + "/" + file.TrimStart('/');
    }

    /// <summary>Builds a 7-Zip mod archive URL: <c>{host}/7z/{path}</c>, or <c>{host}/7z/{wotVersion}/{path}</c>
    /// when a game version is given. Backslashes in the path become slashes; surplus slashes are trimmed.
    /// </summary>
    public static string BuildDownloadUrl(string contentServer, string wotVersion, string serverPath)
    {
        // A trailing slash on the host is dropped so the join below never yields "//7z".
        var host = contentServer.TrimEnd('/');
        // Whitespace goes before slashes, so " /1.2/ " becomes "1.2"; a version that trims to
        // empty selects the versionless form.
        var v = wotVersion.Trim().Trim('/');
        // Windows-style catalog paths such as "\mods\a.7z" become "mods/a.7z" before joining.
        var p = serverPath.Replace('\\', '/').TrimStart('/');
        return string.IsNullOrEmpty(v) ? host + "/7z/" + p : $"{host}/7z/{v}/{p}";
    }

    /// <summary>The five music pack tracks (.s3m/.xm) under the dependency/ folder.</summary>
    public static readonly string[] MusicTracks =
    [
        Backend + "dependency/track1.s3m",
        Backend + "dependency/track2.xm",
        Backend + "dependency/track3.xm",
        Backend + "dependency/track4.xm",
        Backend + "dependency/track5.xm",
    ];
}
