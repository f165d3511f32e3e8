namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Ein Content-Server für die Mod-Downloads (+ Server-Status-Anzeige).
///
/// Ids sind bewusst kurz und stabil.
/// </summary>
public sealed record ContentServer(string Id, string DisplayName, string BaseUrl)
{
    /// <summary>Host ohne Protokoll, fuer die Anzeige unter dem Namen.</summary>
    public string Host
    {
        get
        {
            // A base URL that does not parse as absolute is shown as it is instead of throwing.
            if (!Uri.TryCreate(BaseUrl, UriKind.Absolute, out var uri))
                return BaseUrl;
            return uri.Host;
        }
    }
}

/// <summary>
/// Bekannte Content-Server. Reihenfolge = Prioritaet. Neue Server werden
/// hier angehaengt.
/// </summary>
public static class ContentServers
{
    /// <summary>
    /// Index 0 is the default for Resolve and for the failover when a URL is unknown. The order
    /// also breaks latency ties among alternatives.
    /// Settable so a run can point at other servers (e.g. tests on 127.0.0.1).
    /// </summary>
    public static IReadOnlyList<ContentServer> All { get; set; } = new[]
    {
        new ContentServer("mirror-one", "Mirror One", "https://cdn-one.example/files/"),
        new ContentServer("mirror-two", "Mirror Two", "https://cdn-two.example/brivitia/"),
    };

    /// <summary>Server per Id; unbekannte Ids -> Standard (Prioritaet 1).</summary>
    public static ContentServer Resolve(string? id)
        => All.FirstOrDefault(s => string.Equals(s.Id, id, StringComparison.OrdinalIgnoreCase))
           ?? All[0];

    /// <summary>Server anhand der aktiven Basis-URL finden (null = unbekannt).</summary>
    public static ContentServer? ByBaseUrl(string? baseUrl)
    {
        if (string.IsNullOrWhiteSpace(baseUrl))
            return null;

        var wanted = Normalize(baseUrl);
        return All.FirstOrDefault(s => Normalize(s.BaseUrl) == wanted);
    }

    /// <summary>Alle Server außer dem angegebenen, in Prioritäts-Reihenfolge.</summary>
    public static IReadOnlyList<ContentServer> Alternatives(string baseUrl)
    {
        // A null base URL is treated as empty, so every server counts as an alternative.
        var wanted = Normalize(baseUrl ?? string.Empty);
        return All.Where(s => Normalize(s.BaseUrl) != wanted).ToList();
    }

    private static string Normalize(string url) => url.TrimEnd('/').ToLowerInvariant();
}
