using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ergebnis des Patchens einer Config-Datei.</summary>
public sealed record ConfigPatchResult(
    string File,
    int Replacements,
    IReadOnlyList<string> Changes);
