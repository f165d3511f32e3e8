namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Einheitliche HTTP-Kennung des Installers für alle Anfragen.
/// </summary>
public static class BriviTiaHttp
{
    public static string UserAgent { get; } = BuildUserAgent();

    private static string BuildUserAgent()
    {
        var version = typeof(BriviTiaHttp).Assembly.GetName().Version?.ToString(3) ?? "1.0";
        return "BriviTia-Installer/" + version + " (+https://brivitia.example)";
    }

    public static System.Net.Http.HttpClient Create(System.TimeSpan? timeout = null)
    {
        var http = new System.Net.Http.HttpClient();
        if (timeout.HasValue)
            http.Timeout = timeout.Value;
        Apply(http);
        return http;
    }

    public static void Apply(System.Net.Http.HttpClient http)
    {
        try
        {
            if (!http.DefaultRequestHeaders.Contains("User-Agent"))
                http.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", UserAgent);
            if (http.DefaultRequestHeaders.Referrer is null)
                http.DefaultRequestHeaders.Referrer = new System.Uri("https://brivitia.example/");
            if (!http.DefaultRequestHeaders.Contains("Accept"))
                http.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "*/*");
        }
        catch { /* unkritisch */ }
    }
}
