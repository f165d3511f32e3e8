/*
 * Gives the tests throw-away folders under one per-process root, a fake game folder that passes
 * installation validation, and ZIP and 7z archives built in memory. TestServer serves fixed bodies
 * over loopback HTTP. Tests register routes with Serve while a background loop answers requests,
 * so the route table is locked on both sides. A module initializer moves the per-user config and
 * data folders under the root before any test code runs. It also deletes the root at process exit.
 */
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using BriviTia.Installer.Core.Services;
using SharpCompress.Common;
using SharpCompress.Writers.SevenZip;

// Several services share per-user folders (settings, custom mods, aslainmenu.dat): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriviTia.Installer.Core.Tests;

/// <summary>Temp folders, a fake game folder and archives built in memory.</summary>
internal static class TestEnv
{
    /// <summary>
    /// The process id in the name keeps two test runs on one machine from sharing or deleting each
    /// other's files.
    /// </summary>
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "brivitia-core-tests-" + Environment.ProcessId);

    /// <summary>%APPDATA% / %LOCALAPPDATA% are the XDG folders on Linux: keep them inside Root.</summary>
    [ModuleInitializer]
    internal static void Init()
    {
        // On Linux .NET resolves ApplicationData from XDG_CONFIG_HOME and LocalApplicationData
        // from XDG_DATA_HOME, so these two lines send every per-user write under Root.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        // Cleanup is best effort: any failure while deleting at exit is swallowed.
        AppDomain.CurrentDomain.ProcessExit += (_, _) => { try { Directory.Delete(Root, true); } catch { } };
    }

    /// <summary>
    /// Creates and returns a fresh folder named by the first 8 hex digits of a new GUID, for
    /// example Root/3f2a9c1b.
    /// </summary>
    public static string NewDir() => Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N")[..8])).FullName;

    /// <summary>
    /// The game's per-user folder under ApplicationData, which Init has moved under Root on Linux.
    /// </summary>
    public static string AppDataWot =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wargaming.net", "WorldOfTanks");

    /// <summary>A game folder with a version.xml, as the installer validates it.</summary>
    public static BriviTiaPaths NewGame(string version = "1.26.1.0")
    {
        var dir = NewDir();
        // With the default argument the file holds "<version> v.1.26.1.0 #1234</version>", the
        // form the validator reads.
        File.WriteAllText(Path.Combine(dir, "version.xml"), $"<version.xml><version> v.{version} #1234</version></version.xml>");
        // The null-forgiving operator assumes the validator accepts this folder; the returned path
        // and version feed BriviTiaPaths.
        var install = WotInstallationService.Validate(dir)!;
        return new BriviTiaPaths(install.Path, install.Version);
    }

    public static string Write(string path, string text)
    {
        // Parent folders are created first so any nested path can be written in one call; the path
        // is returned so calls can be inlined.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
        return path;
    }

    public static byte[] Zip(params (string Name, string Text)[] entries)
    {
        var ms = new MemoryStream();
        // leaveOpen keeps the MemoryStream usable after the archive is disposed. Disposal writes
        // the ZIP central directory, so ToArray has to come after the using block.
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
            foreach (var (name, text) in entries)
                using (var s = zip.CreateEntry(name).Open()) s.Write(Encoding.UTF8.GetBytes(text));
        return ms.ToArray();
    }

    public static byte[] SevenZip(params (string Name, string Text)[] entries)
    {
        var ms = new MemoryStream();
        // Same pattern as Zip: the 7z writer finishes the archive on dispose, and LeaveStreamOpen
        // keeps ms readable afterwards.
        using (var writer = new SevenZipWriter(ms, new SevenZipWriterOptions(CompressionType.LZMA2) { LeaveStreamOpen = true }))
            foreach (var (name, text) in entries)
                writer.Write(name, new MemoryStream(Encoding.UTF8.GetBytes(text)), DateTime.Now);
        return ms.ToArray();
    }
}

/// <summary>HttpListener on 127.0.0.1 serving fixed bodies; unknown paths answer 404.</summary>
internal sealed class TestServer : IDisposable
{
    private readonly HttpListener _listener = new();
    /// <summary>
    /// Maps an absolute request path such as "/update/9.1.0.json" to a status and body. It is read
    /// by the listener loop on a pool thread, so every access takes a lock.
    /// </summary>
    private readonly Dictionary<string, (int Status, byte[] Body)> _routes = new();

    public string Base { get; }

    public TestServer()
    {
        Base = $"http://127.0.0.1:{FreePort()}/";
        _listener.Prefixes.Add(Base);
        _listener.Start();
        // The request loop runs on the thread pool unobserved; it ends when Dispose closes the
        // listener.
        _ = Task.Run(LoopAsync);
    }

    /// <summary>A URL on 127.0.0.1 where nothing listens.</summary>
    public static string ClosedUrl() => $"http://127.0.0.1:{FreePort()}/";

    public string Serve(string path, byte[] body, int status = 200)
    {
        // The leading slash makes the key match Url.AbsolutePath. Serving the same path twice
        // replaces the earlier route.
        lock (_routes) _routes["/" + path] = (status, body);
        return Base + path;
    }

    public string Serve(string path, string text) => Serve(path, Encoding.UTF8.GetBytes(text));

    private static int FreePort()
    {
        // Port 0 lets the OS choose a free port; the probe reads it back and stops at once so
        // HttpListener can take it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private async Task LoopAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = await _listener.GetContextAsync(); }
            catch { return; }
            (int Status, byte[] Body) route;
            lock (_routes)
                if (!_routes.TryGetValue(ctx.Request.Url!.AbsolutePath, out route)) route = (404, []);
            ctx.Response.StatusCode = route.Status;
            // Content-Length is set even for HEAD, so a HEAD request reports the body size without
            // sending the body.
            ctx.Response.ContentLength64 = route.Body.Length;
            if (ctx.Request.HttpMethod != "HEAD")
                ctx.Response.OutputStream.Write(route.Body);
            ctx.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
