using System.Security.Cryptography;
using System.Text.Json;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Speichert das Premium-Ergebnis verschlüsselt pro Windows-Benutzer, damit
/// Updates und neue Installationen nicht jedes Mal eine Anmeldung verlangen.
/// Das gespeicherte Ergebnis wird vor der Verwendung geprüft.
/// </summary>
public static class PremiumSessionStore
{
    public static bool IsActive(string? loginUrl, string? sharedSecret)
    {
        try
        {
            var session = Load();
            if (session is null)
                return false;
            var auth = new WargamingAuthService(loginUrl, sharedSecret);
            return auth.VerifyStored(session) && session.IsCurrentlyActive;
        }
        catch
        {
            return false;
        }
    }

    private static string FilePath =>
        Path.Combine(System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.LocalApplicationData), "BriviTia", "premium.dat");

    public static void Save(PremiumSession session)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            var json = JsonSerializer.SerializeToUtf8Bytes(session);
            var cipher = ProtectedData.Protect(json, null, DataProtectionScope.CurrentUser);
            File.WriteAllBytes(FilePath, cipher);
        }
        catch { /* unkritisch in einer Hintergrundfunktion */ }
    }

    public static PremiumSession? Load()
    {
        try
        {
            if (!File.Exists(FilePath))
                return null;
            var cipher = File.ReadAllBytes(FilePath);
            var json = ProtectedData.Unprotect(cipher, null, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize<PremiumSession>(json);
        }
        catch
        {
            return null;
        }
    }

    public static void Clear()
    {
        try
        {
            if (File.Exists(FilePath))
                File.Delete(FilePath);
        }
        catch { }
    }
}
