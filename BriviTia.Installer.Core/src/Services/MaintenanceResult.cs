namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Ergebnis eines Diagnose-/Reparaturschritts.
/// </summary>
public sealed record MaintenanceResult(string Step, bool Success, string? Message = null);
