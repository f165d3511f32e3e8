/*
 * Checks server reachability and content failover. ServerStatusService counts an HTTP answer such
 * as 404 as online, and a 503 or a closed port as offline. ContentServerFailover keeps the wanted
 * server when it answers and otherwise switches to a reachable one in ContentServers.All. It also
 * rewrites a URL onto the other servers' bases to build mirror lists.
 */
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class ServerTests
{
    [Fact]
    public async Task ServerStatus_OnlineOfflineAndServerError()
    {
        using var server = new TestServer();
        var service = new ServerStatusService(null);

        Assert.Equal(ServerState.Online, (await service.CheckAsync(server.Base)).State);   // 404 on "/" still answers
        Assert.Equal(ServerState.Offline, (await service.CheckAsync(server.Serve("busy", [], 503))).State);
        Assert.Equal(ServerState.Offline, (await service.CheckAsync(TestServer.ClosedUrl())).State);
    }

    [Fact]
    public async Task Failover_SwitchesToTheReachableServer_OrKeepsTheWantedOne()
    {
        // ContentServers.All is a shared static list, so the test saves it and restores it in
        // finally.
        var saved = ContentServers.All;
        try
        {
            using var server = new TestServer();
            var down = TestServer.ClosedUrl();
            ContentServers.All = [new("a", "A", down), new("b", "B", server.Base)];

            var switched = await ContentServerFailover.PickAsync(down, "7z/");
            var kept = await ContentServerFailover.PickAsync(server.Base);
            // A URL on the down server is rewritten onto the other servers' bases, and only server
            // b is among them.
            var mirrors = ContentServerFailover.MirrorUrls(down + "7z/x.7z", down);
            ContentServers.All = [new("a", "A", down), new("c", "C", TestServer.ClosedUrl())];
            // When no server is reachable, the wanted one is still returned and flagged
            // NothingReachable.
            var none = await ContentServerFailover.PickAsync(down);

            Assert.Equal(("b", true, "a"), (switched.Server.Id, switched.Switched, switched.Wanted.Id));
            Assert.Equal(("b", false), (kept.Server.Id, kept.Switched));
            Assert.Equal([server.Base + "7z/x.7z"], mirrors);
            Assert.Equal(("a", true), (none.Server.Id, none.NothingReachable));
        }
        finally
        {
            ContentServers.All = saved;
        }
    }
}
