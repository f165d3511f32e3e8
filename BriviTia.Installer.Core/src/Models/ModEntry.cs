using System.Text.Json.Serialization;

namespace BriviTia.Installer.Core.Models;

/// <summary>One mod (option) of the catalog.</summary>
public sealed class ModEntry
{
    public required string Id { get; init; }
    public required LocalizedString Name { get; init; }
    public LocalizedString? Description { get; init; }
    public LocalizedString? PreviewNote { get; init; }
    /// <summary>Shown when the server switches the mod off (Enabled = false).</summary>
    public LocalizedString? DisabledReason { get; init; }
    public string CategoryId { get; init; } = string.Empty;
    public IReadOnlyList<string> AlsoInCategories { get; init; } = [];
    public ModKind Kind { get; init; } = ModKind.Toggle;
    public bool Enabled { get; init; } = true;
    public bool DefaultEnabled { get; init; }
    public bool PremiumOnly { get; init; }
    public string? Author { get; init; }
    public ModPreview? Preview { get; init; }
    public IReadOnlyList<ModVariant> Variants { get; init; } = [];
    public NumberField? Number { get; init; }
    public NumberRange? Range { get; init; }
    public IReadOnlyList<ModStep> Steps { get; init; } = [];
    public int DefaultStepIndex { get; init; }
    public TextListField? TextList { get; init; }
    public IReadOnlyList<ModDependency> Dependencies { get; init; } = [];

    // Download: archive on the content server (see BriviTiaEndpoints.BuildDownloadUrl) and where it goes.
    public string? ServerPath { get; init; }
    public InstallTarget Target { get; init; } = InstallTarget.Auto;
    public string? Sha256 { get; init; }
    public string? Version { get; init; }
    public IReadOnlyList<ConfigPatch> ConfigPatches { get; init; } = [];
}

/// <summary>
/// A base package a mod needs: the archive is installed once, however many mods name it; skipped
/// when one of the mods in Unless is chosen.
/// </summary>
[JsonConverter(typeof(ModDependencyConverter))]
public sealed class ModDependency
{
    public required string Archive { get; init; }
    public string? Label { get; init; }
    public string? Description { get; init; }
    public IReadOnlyList<string> Unless { get; init; } = [];
}

/// <summary>Update manifest of the installer (BriviTiaEndpoints.UpdateManifest).</summary>
public sealed class UpdateManifest
{
    public required string Version { get; init; }
    public required UpdateDownload Download { get; init; }
}

public sealed class UpdateDownload
{
    public required string Url { get; init; }
    public string? Sha256 { get; init; }
}
