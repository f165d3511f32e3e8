using System.IO;
using System.Security.Cryptography;
using System.Text.Json;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Speichert die Premium-Sitzung verschlüsselt für den aktuellen
/// Windows-Benutzer und prüft, ob sie noch gültig ist.
/// </summary>
public static class PremiumSessionStore
{
    /// <summary>
    /// Prüft, ob eine gespeicherte Premium-Sitzung noch gültig ist.
    /// Schlägt die Prüfung fehl, gilt das als "nicht gültig".
    /// </summary>
    public static bool IsActive(string? loginUrl, string? sharedSecret)
    {
        try
        {
            var session = Load();
            if (session == null) return false;
            var auth = new WargamingAuthService(loginUrl, sharedSecret);
            // A session that fails server verification counts as inactive even if its stored end
            // date has not yet passed.
            if (!auth.VerifyStored(session)) return false;
            return session.IsCurrentlyActive;
        }
        catch { return false; }
    }

    // Liegt unter %LOCALAPPDATA% (nicht im Programmordner) - Windows
    // verweigert das Schreiben im Programmordner sonst.
    private static string FilePath =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                     "BriviTia", "premium.dat");

    public static void Save(PremiumSession session)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath)!);
            var json = JsonSerializer.SerializeToUtf8Bytes(session);
            // Encrypted with DPAPI for the current user, so another Windows user or machine cannot
            // decrypt the file; Load then returns null.
            var encrypted = ProtectedData.Protect(json, null, DataProtectionScope.CurrentUser);
            // Save is silent on failure: the caller cannot tell whether the session was stored.
            File.WriteAllBytes(FilePath, encrypted);
        }
        catch { }
    }

    public static PremiumSession? Load()
    {
        try
        {
            if (!File.Exists(FilePath)) return null;
            var encrypted = File.ReadAllBytes(FilePath);
            // Corrupt, foreign or unreadable data all give null, the same as no session at all.
            var json = ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser);
            return JsonSerializer.Deserialize<PremiumSession>(json);
        }
        catch { return null; }
    }

    public static void Clear()
    {
        // Errors are ignored, so the file may still exist after Clear.
        try { if (File.Exists(FilePath)) File.Delete(FilePath); }
        catch { }
    }
}
