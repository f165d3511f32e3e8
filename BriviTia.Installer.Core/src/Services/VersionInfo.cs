namespace BriviTia.Installer.Core.Services;

/// <summary>Versionsangaben für Protokoll und Bericht.</summary>
public static class VersionInfo
{
    /// <summary>Version des Installers.</summary>
    public static string Display => InstallerSelfUpdate.CurrentVersion;

    /// <summary>Version des Modpacks (Katalog), die gerade installiert wird; vom Aufrufer gesetzt.</summary>
    public static string ModPack { get; set; } = "?";
}
