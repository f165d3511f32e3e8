/*
 * Tests the updater and the premium check. UpdateService is pointed at manifests served by
 * TestServer: a newer version is downloaded and checked against its SHA-256, and the same version
 * or a missing manifest means no update. A wrong checksum throws. A premium session that was never
 * signed must fail both verification paths.
 */
using System.Security.Cryptography;
using System.Text;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.Core.Tests;

public class UpdateAndPremiumTests
{
    [Fact]
    public async Task UpdateCheck_DownloadsANewerVersion_SkipsTheSame_AndRejectsABadChecksum()
    {
        using var server = new TestServer();
        var exe = Encoding.UTF8.GetBytes("new exe");
        var exeUrl = server.Serve("launcher/BriviTia.exe", exe);
        var sha = Convert.ToHexString(SHA256.HashData(exe));
        // Serves a JSON manifest at update/{version}.json that points at the exe URL with the
        // given hash. The $$ raw string leaves single braces as literal JSON and uses {{ }} for
        // interpolation.
        string Manifest(string version, string hash) =>
            server.Serve($"update/{version}.json", $$"""{ "version": "{{version}}", "download": { "url": "{{exeUrl}}", "sha256": "{{hash}}" } }""");
        var update = new UpdateService(BriviTiaHttp.Create());

        var newer = await update.CheckAndDownloadAsync(Manifest("9.1.0", sha), "9.0.0");
        var same = await update.CheckAndDownloadAsync(Manifest("9.0.0", sha), "9.0.0");
        // This path has no route, so the server answers 404; the test expects "no update" rather
        // than an exception.
        var missing = await update.CheckAndDownloadAsync(server.Base + "update/none.json", "9.0.0");
        // The checksum here is not the exe's SHA-256, so the download must be rejected with
        // InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() => update.CheckAndDownloadAsync(Manifest("9.2.0", new string('0', 64)), "9.0.0"));

        Assert.True(newer.UpdateAvailable);
        Assert.Equal(exe, File.ReadAllBytes(newer.DownloadedPath!));
        File.Delete(newer.DownloadedPath!);
        Assert.False(same.UpdateAvailable || missing.UpdateAvailable);
        // The rejected 9.2.0 download must not be left in the temp folder under the name the
        // updater would use.
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "BriviTia_9_2_0.exe")));
    }

    [Fact]
    public void PremiumCheck_RefusesAnUnsignedSession()
    {
        // The session is built without a signature, so both the direct check and the
        // stored-session check are expected to return false.
        var session = new PremiumSession { AccountId = 1, Name = "player", PremiumUntil = DateTime.UtcNow.AddDays(30) };

        Assert.False(new WargamingAuthService(BriviTiaEndpoints.InstallerLogin, BriviTiaEndpoints.PremiumSharedSecret).VerifyStored(session));
        Assert.False(PremiumSessionStore.IsActive(BriviTiaEndpoints.InstallerLogin, BriviTiaEndpoints.PremiumSharedSecret));
    }
}
