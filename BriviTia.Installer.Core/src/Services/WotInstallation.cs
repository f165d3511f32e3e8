namespace BriviTia.Installer.Core.Services;

/// <summary>Eine gefundene World-of-Tanks-Installation; Source sagt, woher (z. B. "manual").</summary>
public sealed record WotInstallation(string Path, string Version, string Source);
