/*
 * Carries three strings for a remote installer (version, url, sha256), each stored and returned
 * unchanged by its property, with no validation.
 */
using System.Diagnostics;

namespace BriviTia
{
public class RemoteInstallerInfo
{
    /// <summary>
    /// Hiding the backing fields from the debugger leaves only the lowercase properties shown when
    /// inspecting an instance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _version;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _url;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _sha256;

    public RemoteInstallerInfo()
    {
    }

    public string version
    {
        get => _version;
        set => _version = value;
    }

    public string url
    {
        get => _url;
        set => _url = value;
    }

    public string sha256
    {
        get => _sha256;
        set => _sha256 = value;
    }
}
}
