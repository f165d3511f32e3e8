/*
 * Holds the display state of one mod category row in the installer UI. It combines init-only data
 * with mutable flags bound by the view. The toolkit generates observable properties from the
 * attributed fields. Changing IsExpanded or Visit also raises notifications for the computed glyph
 * and marker properties, so bindings refresh.
 */
using System.Collections.Generic;
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.App.ViewModels;

public partial class ModCategoryViewModel : ObservableObject
{
    /// <summary>
    /// ExpanderGlyph reads this, so it is re-notified here; HasChildren has a plain setter and
    /// raises no notification, so set it before the view binds.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ExpanderGlyph))]
    private bool _isExpanded;

    [ObservableProperty]
    private bool _isVisited;

    [ObservableProperty]
    private bool _isVisible = true;

    /// <summary>
    /// Each marker property reads Visit, so all three are re-notified when it changes.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(MarkerVisible)), NotifyPropertyChangedFor(nameof(MarkerBrush)), NotifyPropertyChangedFor(nameof(MarkerTooltip))]
    private VisitState _visit;

    public string Note { get; init; } = string.Empty;
    /// <summary>
    /// Starts empty and has no setter; callers fill it by adding to the list.
    /// </summary>
    public List<string> SelfAndDescendantIds { get; } =
    [];

    public string NoteReady { get; init; } = string.Empty;

    public required string Id { get; init; }
    public required string Label { get; init; }
    public string? Gate { get; init; }
    public string? Icon { get; init; }
    public string? ParentId { get; init; }
    public bool IsPremium { get; init; }
    public bool IsCustom { get; init; }
    public bool IsSpecial => IsPremium || IsCustom;
    /// <summary>
    /// A blank or whitespace-only ParentId counts as a top-level row.
    /// </summary>
    public bool IsChild => !string.IsNullOrWhiteSpace(ParentId);
    public bool HasChildren { get; set; }
    public System.Windows.Thickness Indent => IsChild ? new(18, 0, 0, 0) : new(0);
    public double LabelSize => IsChild ? 11.0 : 11.5;
    /// <summary>
    /// A null or unrecognized Icon falls back to the default glyph, and several keys share one
    /// glyph.
    /// </summary>
    public string IconGlyph => Icon switch
    {
        "xvm" => "\uE9D9",
        "crosshair" => "\uE1D2",
        "hud" => "\uE7C4",
        "eye" => "\uE7B3",
        "stats" => "\uE9D2",
        "garage" => "\uE821",
        "icons" => "\uE91B",
        "sound" => "\uE767",
        "performance" => "\uE9D9",
        "tweaker" => "\uE713",
        "pmod" => "\uEA86",
        "premium" => "\uE734",
        "tool" => "\uE90F",
        "adjustments" => "\uE713",
        "target" => "\uE1D2",
        "building-warehouse" => "\uE821",
        "volume" => "\uE767",
        _ => "\uE700"
    };
    public CategorySelectionMode SelectionMode { get; init; }
    public bool MarkerVisible => Visit != VisitState.NotVisited;
    /// <summary>
    /// A new brush is created on every read; Done picks one color and any other state the other.
    /// </summary>
    public Brush MarkerBrush => new SolidColorBrush(Visit == VisitState.Done
        ? Color.FromRgb(0x6F, 0xA9, 0x82)
        : Color.FromRgb(0xE0, 0xB0, 0x50));
    public string MarkerTooltip => Visit == VisitState.Done ? Loc.I["Cat_Visited"] : Loc.I["Cat_SomeOpen"];
    /// <summary>
    /// Empty for rows without children, so leaf rows show no expander.
    /// </summary>
    public string ExpanderGlyph => !HasChildren ? string.Empty : IsExpanded ? "\uE70D" : "\uE76C";
}
