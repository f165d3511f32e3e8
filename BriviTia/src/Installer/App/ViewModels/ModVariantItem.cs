/*
 * Pairs a ModVariant with its display label, and ToString returns the label so a selection box can
 * show it.
 */
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>Anzeigeobjekt für die Vorlagen-Auswahlbox.</summary>
public sealed class ModVariantItem
{
    public required ModVariant Source { get; init; }
    public required string Label { get; init; }

    public override string ToString() => Label;
}
