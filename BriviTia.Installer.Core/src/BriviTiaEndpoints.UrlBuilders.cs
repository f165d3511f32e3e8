namespace BriviTia.Installer.Core;

/// <summary>The backend endpoints the BriviTia launcher talks to.</summary>
public static partial class BriviTiaEndpoints
{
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
}
