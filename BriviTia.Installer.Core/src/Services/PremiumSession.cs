using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Serialization;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ergebnis einer Premium-Anmeldung, wie es der Login-Server signiert ausgibt.</summary>
public sealed class PremiumSession
{
    public long AccountId { get; set; }
    public string? Name { get; set; }
    /// <summary>Ende des Premium-Zeitraums (UTC).</summary>
    public DateTime? PremiumUntil { get; set; }
    /// <summary>HMAC-SHA256 (hex) des Login-Servers über Server, Konto, Name und Ende.</summary>
    public string? Signature { get; set; }

    [JsonIgnore]
    public bool IsCurrentlyActive => PremiumUntil is { } until && until.ToUniversalTime() > DateTime.UtcNow;
}

/// <summary>
/// Prüft gespeicherte Premium-Sitzungen gegen die Signatur des Login-Servers. Ohne Login-Adresse,
/// ohne Signatur oder ohne echten Schlüssel gilt keine Sitzung.
/// </summary>
public sealed class WargamingAuthService(string? loginUrl, string? sharedSecret)
{
    /// <summary>Kürzere Schlüssel (z. B. ein Platzhalter) taugen für HMAC-SHA256 nicht (RFC 2104: mindestens 32 Byte).</summary>
    private const int MinSecretBytes = 32;

    public bool VerifyStored(PremiumSession session)
    {
        if (string.IsNullOrEmpty(sharedSecret) || Encoding.UTF8.GetByteCount(sharedSecret) < MinSecretBytes)
            return false;
        if (!Uri.TryCreate(loginUrl, UriKind.Absolute, out var login))
            return false;
        if (string.IsNullOrWhiteSpace(session.Signature) || string.IsNullOrWhiteSpace(session.Name) || session.PremiumUntil is null)
            return false;

        byte[] given;
        try { given = Convert.FromHexString(session.Signature); }
        catch (FormatException) { return false; }

        var payload = $"{login.Host}|{session.AccountId}|{session.Name}|{session.PremiumUntil.Value.ToUniversalTime():O}";
        var expected = HMACSHA256.HashData(Encoding.UTF8.GetBytes(sharedSecret), Encoding.UTF8.GetBytes(payload));
        return CryptographicOperations.FixedTimeEquals(expected, given);
    }
}
