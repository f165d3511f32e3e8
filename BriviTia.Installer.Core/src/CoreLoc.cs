namespace BriviTia.Installer.Core;

/// <summary>Pick German or English for a log line / error message.</summary>
public static class CoreLoc
{
    /// <summary>Active UI language code — "de" (default) or "en".</summary>
    public static string Language { get; set; } = "de";

    /// <summary>Returns the English string when Language=="en", else the German one.</summary>
    public static string L(string de, string en) => Language == "en" ? en : de;
}
