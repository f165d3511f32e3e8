using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Ergebnis des Failover-Entscheids: welcher Server jetzt genutzt wird.
/// </summary>
public sealed record ServerChoice(
    ContentServer Server,
    bool Switched,
    ContentServer Wanted,
    long LatencyMs)
{
    /// <summary>Kein einziger Server per Ping erreichbar – ablehnen, weiterpingen.</summary>
    public bool NothingReachable { get; init; }
}

/// <summary>
/// Wählt den Content-Server und schaltet bei Ausfall auf einen Ausweich-Server um.
/// </summary>
public static class ContentServerFailover
{
    /// <summary>
    /// Prüft den Wunsch-Server; ist er nicht online, wird der am schnellsten
    /// erreichbare Ausweich-Server gewählt. Ist gar nichts online, bleibt der
    /// Wunsch-Server gewählt (NothingReachable = true).
    /// </summary>
    public static async Task<ServerChoice> PickAsync(
        string preferredBaseUrl,
        string? probePath = null,
        CancellationToken ct = default)
    {
        // An unknown or blank preferred URL falls back to the first listed server, so a choice
        // always names a server.
        var wanted = ContentServers.ByBaseUrl(preferredBaseUrl)
            ?? ContentServers.All[0];

        var service = new ServerStatusService(null);

        // The preferred server is probed alone first. Alternatives are measured only when it is
        // not online.
        var primary = await service.CheckAsync(Probe(wanted, probePath), ct);
        if (primary.State == ServerState.Online)
            return new ServerChoice(wanted, false, wanted, primary.LatencyMs);

        // Wunsch-Server nicht erreichbar -> Ausweich-Server messen.
        var alternatives = ContentServers.Alternatives(wanted.BaseUrl);
        // With one known server there is nothing to switch to. The preferred server stays chosen
        // and is flagged as unreachable.
        if (alternatives.Count == 0)
            return new ServerChoice(wanted, false, wanted, 0) { NothingReachable = true };

        // All alternatives are probed at the same time, so the wait is about the slowest probe,
        // not the sum of all probes.
        var checks = await Task.WhenAll(alternatives.Select(async s =>
        {
            var r = await service.CheckAsync(Probe(s, probePath), ct);
            return (Server: s, r.State, r.LatencyMs);
        }));

        // The fastest online alternative wins. OrderBy is stable, so equal latencies keep priority
        // order.
        var best = checks
            .Where(c => c.State == ServerState.Online)
            .OrderBy(c => c.LatencyMs)
            .FirstOrDefault();

        // FirstOrDefault on a tuple yields the default tuple, whose Server is null when no
        // alternative is online.
        if (best.Server is null)
            return new ServerChoice(wanted, false, wanted, 0) { NothingReachable = true };

        return new ServerChoice(best.Server, true, wanted, best.LatencyMs);
    }

    private static string Probe(ContentServer server, string? probePath)
    {
        var basis = server.BaseUrl.TrimEnd('/');
        return string.IsNullOrWhiteSpace(probePath)
            ? basis + "/"
            : basis + "/" + probePath.TrimStart('/');
    }

    /// <summary>
    /// Baut für eine Download-URL die gleichwertigen URLs auf allen anderen
    /// Servern (gleicher Pfad relativ zur Basis).
    /// </summary>
    public static IReadOnlyList<string> MirrorUrls(string url, string aktiveBasis)
    {
        var basis = aktiveBasis.TrimEnd('/');
        if (!url.StartsWith(basis, StringComparison.OrdinalIgnoreCase))
            return Array.Empty<string>();

        var rest = url[basis.Length..].TrimStart('/');
        return ContentServers.Alternatives(aktiveBasis)
            .Select(s => s.BaseUrl.TrimEnd('/') + "/" + rest)
            .ToList();
    }
}
