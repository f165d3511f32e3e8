namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Gemeinsame HTTP-Grundlage des Installers.
/// Der Installer meldet sich mit eigenem User-Agent (Programm und
/// Version) sowie der Website als Referrer an.
/// </summary>
public static class BriviTiaHttp
{
    public static string UserAgent { get; } = BuildUserAgent();

    private static string BuildUserAgent()
    {
        // Only major.minor.build go into the header; without an assembly version "1.0" is used.
        var version = typeof(BriviTiaHttp).Assembly.GetName().Version?.ToString(3) ?? "1.0";
        return "BriviTia-Installer/" + version + " (+https://brivitia.example)";
    }

    public static System.Net.Http.HttpClient Create(TimeSpan? timeout = null)
    {
        var http = new System.Net.Http.HttpClient();
        // Without a timeout the HttpClient default stays in effect.
        if (timeout is { } t)
            http.Timeout = t;
        Apply(http);
        return http;
    }

    /// <summary>
    /// Setzt User-Agent, Referrer und Accept automatisch — auch bei
    /// fremden HttpClient-Instanzen, bei denen der Aufrufer keine Header
    /// vorgesehen hat. Überschreibt eine bereits gesetzte Angabe nicht.
    /// </summary>
    public static void Apply(System.Net.Http.HttpClient http)
    {
        try
        {
            // Each header is set only when it is absent, so values the caller has already set are
            // kept.
            if (!http.DefaultRequestHeaders.Contains("User-Agent"))
                http.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
            if (http.DefaultRequestHeaders.Referrer == null)
                http.DefaultRequestHeaders.Referrer = new System.Uri("https://brivitia.example/");
            if (!http.DefaultRequestHeaders.Contains("Accept"))
                http.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "*/*");
        }
        catch { }
    }
}
