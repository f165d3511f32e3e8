namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Minimale DE/EN-String-Auswahl für den Core.
/// </summary>
public static class CoreLoc
{
    /// <summary>Aktive Sprache ("de" / "en").</summary>
    public static string Language { get; set; } = "de";

    /// <summary>Liefert je nach Sprache den deutschen oder englischen Text.</summary>
    public static string L(string de, string en) => Language == "en" ? en : de;
}
