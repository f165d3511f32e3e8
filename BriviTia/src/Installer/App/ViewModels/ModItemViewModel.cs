using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.App.ViewModels;

public partial class ModItemViewModel : ObservableObject
{
    private readonly string _language;
    private readonly string _serverDisabledReason;

    public string RequirementHint { get; set; } = string.Empty;

    /// <summary>The required dependency / template ids to tick (to resolve the block). Empty when it can't be resolved this way.</summary>
    public IReadOnlyList<string> MissingRequiredIds { get; private set; } = Array.Empty<string>();

    public ObservableCollection<ModVariantItem> Variants { get; } = new ObservableCollection<ModVariantItem>();

    public ModItemViewModel(ModEntry entry, string language)
    {
        Entry = entry;
        _language = language;
        Name = entry.Name.Resolve(language);
        Description = entry.Description?.Resolve(language) ?? string.Empty;
        PreviewNote = entry.PreviewNote?.Resolve(language) ?? string.Empty;

        foreach (var variant in entry.Variants)
        {
            Variants.Add(new ModVariantItem
            {
                Source = variant,
                Label = variant.Label.Resolve(language),
            });
        }

        // Variant: first option; toggle: its default.
        _selectedVariant = Variants.FirstOrDefault();
        // The constructor assigns backing fields rather than properties, so none of the On…Changed
        // hooks run and _engaged stays false. Going through the properties would mark every
        // Number, Range and Steps mod as engaged and so included in the install. Defaults are also
        // not clamped or rounded here.
        _isEnabled = entry.Enabled && entry.DefaultEnabled;

        _numberValue = entry.Number?.Default ?? 0;
        _rangeMin = entry.Range?.Min.Default ?? 0;
        _rangeMax = entry.Range?.Max.Default ?? 0;
        // An empty step list gives index 0. Otherwise an out-of-range server default is pulled
        // into 0 to Count-1.
        _stepIndex = entry.Steps.Count == 0 ? 0 : Math.Clamp(entry.DefaultStepIndex, 0, entry.Steps.Count - 1);
        _textValue = entry.TextList?.Default ?? string.Empty;
        // This reason, like Name and Description, is resolved once at construction. A later
        // language switch does not update it, whereas the dependency texts below read
        // Loc.I.Language on every access.
        _serverDisabledReason = entry.DisabledReason?.Resolve(language) ?? Loc.I["Mods_DisabledDefault"];
    }

    public ModEntry Entry { get; }

    public string Name { get; }
    public string Description { get; }
    public string PreviewNote { get; }
    public bool HasPreviewNote => !string.IsNullOrWhiteSpace(PreviewNote);

    public string Id => Entry.Id;
    public string CategoryId => Entry.CategoryId;

    /// <summary>
    /// Category ids compare case-insensitively. One item can appear under several categories
    /// through AlsoInCategories.
    /// </summary>
    public bool BelongsTo(string categoryId) =>
        string.Equals(CategoryId, categoryId, StringComparison.OrdinalIgnoreCase)
        || Entry.AlsoInCategories.Any(c => string.Equals(c, categoryId, StringComparison.OrdinalIgnoreCase));

    // --- availability (raw server/requirement state) ---

    public bool PremiumOnly => Entry.PremiumOnly;

    [ObservableProperty]
    private bool _requirementMet = true;

    /// <summary>
    /// Every property built on IsAvailable or RequirementMet has to be raised here. A new kind flag
    /// or availability-based property must be added to this list.
    /// </summary>
    partial void OnRequirementMetChanged(bool value)
    {
        OnPropertyChanged(nameof(CanResolveRequirement));
        OnPropertyChanged(nameof(IsServerBlocked));
        OnPropertyChanged(nameof(IsAvailable));
        OnPropertyChanged(nameof(IsBlocked));
        OnPropertyChanged(nameof(IsToggle));
        OnPropertyChanged(nameof(IsVariant));
        OnPropertyChanged(nameof(IsNumber));
        OnPropertyChanged(nameof(IsRange));
        OnPropertyChanged(nameof(IsStepper));
        OnPropertyChanged(nameof(IsText));
        OnPropertyChanged(nameof(IsCheckable));
        OnPropertyChanged(nameof(DisabledReason));
    }

    /// <summary>True when the server offers this and its requirement is met.</summary>
    public bool IsAvailable => Entry.Enabled && RequirementMet;

    public bool IsBlocked => !IsAvailable;

    /// <summary>Why it is unavailable: enabled but requirement unmet -> names the required mod; else the generic reason.</summary>
    public string DisabledReason => !Entry.Enabled || RequirementMet ? _serverDisabledReason : RequirementHint;

    private string _activateLabel = string.Empty;
    public string ActivateLabel
    {
        get => _activateLabel;
        private set { _activateLabel = value; OnPropertyChanged(nameof(ActivateLabel)); }
    }

    /// <summary>Blocked but we know which mod(s) to activate - render as an actionable link, not a greyed label.</summary>
    public bool CanResolveRequirement => Entry.Enabled && !RequirementMet && MissingRequiredIds.Count > 0;

    /// <summary>Server-blocked (locked) rather than requirement-blocked.</summary>
    public bool IsServerBlocked => IsBlocked && !CanResolveRequirement;

    /// <summary>Invoked by the activate-requirement command to engage the prerequisite(s).</summary>
    public Action<ModItemViewModel>? ActivateRequirements { get; set; }

    [RelayCommand]
    private void ActivateRequirement() => ActivateRequirements?.Invoke(this);

    /// <summary>
    /// Nothing here raises DisabledReason for a new hint; only OnRequirementMetChanged does. So
    /// call SetGate before changing RequirementMet, or the hint shown is stale.
    /// </summary>
    public void SetGate(IReadOnlyList<string> missingIds, string names)
    {
        MissingRequiredIds = missingIds;
        RequirementHint = string.Format(Loc.I["Mods_RequiresFirst"], names);
        ActivateLabel = names;
        OnPropertyChanged(nameof(CanResolveRequirement));
        OnPropertyChanged(nameof(IsServerBlocked));
    }

    // --- kind gating: only the control matching the entry's kind (and server availability) is shown ---

    public bool IsToggle => Entry.Kind == ModKind.Toggle && IsAvailable;
    public bool IsVariant => Entry.Kind == ModKind.Variant && IsAvailable;
    /// <summary>
    /// A TextList entry without a TextList config is never shown, whatever its availability.
    /// </summary>
    public bool IsText => Entry.Kind == ModKind.TextList && Entry.TextList != null && IsAvailable;

    /// <summary>Anything the user can opt into here.</summary>
    public bool IsCheckable => IsToggle || IsText;

    /// <summary>True when there is text to show next to the checkbox (i.e. when blocked).</summary>
    public bool HasBlockedReason => !string.IsNullOrWhiteSpace(BlockedReason);

    [ObservableProperty]
    private bool _isSuperseded;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasBlockedReason))]
    private string? _blockedReason;

    [ObservableProperty]
    private bool _isEnabled;

    /// <summary>True once the user picked a variant or changed a value (so those count as "in use", but a mere toggle does not).</summary>
    private bool _engaged;

    /// <summary>Whether the user took an explicit action (picked a variant / changed a value) versus merely toggling.</summary>
    public bool Engaged => _engaged;

    /// <summary>Field mods manage their own state via the variant selector / input and have no include checkbox - hide the toggle for those.</summary>
    public bool IsFieldMod => Entry.Kind is ModKind.Variant or ModKind.Number or ModKind.Range or ModKind.Steps;

    /// <summary>
    /// A Variant mod is included whenever it is available and not superseded, even if the user
    /// never picked an option. Number, Range and Steps mods need a user edit first. Toggle and
    /// TextList mods follow IsEnabled alone.
    /// </summary>
    public bool IncludeInInstall => Entry.Kind switch
    {
        ModKind.Variant => IsAvailable && !IsSuperseded,                 // selection alone says "this one"
        ModKind.Number or ModKind.Range or ModKind.Steps => IsAvailable && _engaged,   // field mods: only act once the user touched one
        _ => IsEnabled,
    };

    [ObservableProperty]
    private ModVariantItem? _selectedVariant;

    partial void OnSelectedVariantChanged(ModVariantItem? value)
    {
        _engaged = true;
        // Both image and audio follow the selection. The steps handler raises only the image,
        // since audio does not depend on the step.
        OnPropertyChanged(nameof(PreviewImageUrl));
        OnPropertyChanged(nameof(HasPreviewImage));
        OnPropertyChanged(nameof(PreviewAudioUrl));
        OnPropertyChanged(nameof(HasPreviewAudio));
    }

    // --- number ---

    [ObservableProperty]
    private double _numberValue;

    partial void OnNumberValueChanged(double value)
    {
        // This is set before the null check and before clamping, so any write counts as a user
        // edit, even one that gets corrected.
        _engaged = true;
        if (Entry.Number == null)
        {
            return;
        }

        // For example, with Min 0, Max 100 and 1 decimal, 123.456 becomes 100 and 15.56 becomes
        // 15.6. Math.Clamp throws if Min exceeds Max, and Math.Round accepts only 0 to 15
        // decimals.
        var clamped = Math.Round(Math.Clamp(value, Entry.Number.Min, Entry.Number.Max), NumberDecimals);
        // The assignment re-enters this handler with a value that is already clamped, so it
        // settles after one extra pass. The tolerance stops float noise from forcing a
        // reassignment.
        if (Math.Abs(clamped - value) > 1e-9)
        {
            NumberValue = clamped;
        }

        OnPropertyChanged(nameof(NumberText));
    }

    /// <summary>The number in the user's local format (German: 15,5 / English: 15.5).</summary>
    public string NumberText
    {
        get => NumberValue.ToString("F" + NumberDecimals, CultureInfo.CurrentCulture);
        set
        {
            // NumberStyles.Float allows no group separators. Under an English culture "15,5" fails
            // to parse, while under German it gives 15.5. On failure the value is kept.
            if (double.TryParse((value ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out var parsed))
            {
                NumberValue = parsed;
            }
            // Raised even when parsing failed, so the box re-reads and shows the last valid number
            // instead of the rejected text.
            OnPropertyChanged(nameof(NumberText));
        }
    }

    public bool IsNumber => Entry.Kind == ModKind.Number && Entry.Number != null && IsAvailable;
    public double NumberMin => Entry.Number?.Min ?? 0;
    /// <summary>
    /// Without a Number config the upper limit falls back to 65535.
    /// </summary>
    public double NumberMax => Entry.Number?.Max ?? ushort.MaxValue;
    public int NumberDecimals => Entry.Number?.Decimals ?? 0;
    public double NumberStep => Entry.Number?.Step ?? 1;

    /// <summary>The server default.</summary>
    public double NumberDefault => Entry.Number?.Default ?? 0;

    // --- range ---

    [ObservableProperty]
    private double _rangeMin;

    [ObservableProperty]
    private double _rangeMax;

    partial void OnRangeMinChanged(double value)
    {
        _engaged = true;
        var c = Entry.Range;
        if (c == null) { return; }
        // Each bound is clamped only to its own limits and decimals. This handler does not compare
        // RangeMin with RangeMax.
        double v = Math.Round(Math.Clamp(value, c.Min.Min, c.Min.Max), c.Min.Decimals);
        if (Math.Abs(v - value) > 1e-9) { RangeMin = v; }
        OnPropertyChanged(nameof(RangeMinText));
    }

    partial void OnRangeMaxChanged(double value)
    {
        _engaged = true;
        var c = Entry.Range;
        if (c == null) { return; }
        double v = Math.Round(Math.Clamp(value, c.Max.Min, c.Max.Max), c.Max.Decimals);
        if (Math.Abs(v - value) > 1e-9) { RangeMax = v; }
        OnPropertyChanged(nameof(RangeMaxText));
    }

    public string RangeMinText => RangeMin.ToString("F" + (Entry.Range?.Min.Decimals ?? 0), CultureInfo.CurrentCulture);
    public string RangeMaxText => RangeMax.ToString("F" + (Entry.Range?.Max.Decimals ?? 0), CultureInfo.CurrentCulture);
    public double RangeMinStep => Entry.Range?.Min.Step ?? 1;
    public double RangeMaxStep => Entry.Range?.Max.Step ?? 1;
    public double RangeMinDefault => Entry.Range?.Min.Default ?? 0;
    public double RangeMaxDefault => Entry.Range?.Max.Default ?? 0;

    public bool IsRange => Entry.Kind == ModKind.Range && Entry.Range != null && IsAvailable;

    // --- steps ---

    [ObservableProperty]
    private int _stepIndex;

    partial void OnStepIndexChanged(int value)
    {
        _engaged = true;
        // With no steps the index is left as written, but the item still counts as engaged.
        if (Entry.Steps.Count == 0) { return; }
        int clamped = Math.Clamp(value, 0, Entry.Steps.Count - 1);
        // The reassignment re-enters this handler with the clamped index, and that call raises the
        // notifications. Returning here avoids raising them twice.
        if (clamped != value) { StepIndex = clamped; return; }
        OnPropertyChanged(nameof(StepLabel));
        OnPropertyChanged(nameof(StepDetail));
        OnPropertyChanged(nameof(HasStepDetail));
        OnPropertyChanged(nameof(CanStepPrev));
        OnPropertyChanged(nameof(CanStepNext));
        OnPropertyChanged(nameof(PreviewImageUrl));
        OnPropertyChanged(nameof(HasPreviewImage));
    }

    private ModStep? CurrentStep => Entry.Steps.Count == 0 ? null : Entry.Steps[Math.Clamp(StepIndex, 0, Entry.Steps.Count - 1)];
    public string StepLabel => CurrentStep?.Label ?? string.Empty;
    public string StepDetail => CurrentStep?.Detail ?? string.Empty;
    public bool HasStepDetail => !string.IsNullOrWhiteSpace(StepDetail);
    public bool CanStepPrev => StepIndex > 0;
    /// <summary>
    /// With no steps this compares against -1, so it is false.
    /// </summary>
    public bool CanStepNext => StepIndex < Entry.Steps.Count - 1;
    public bool IsStepper => Entry.Kind == ModKind.Steps && Entry.Steps.Count > 0 && IsAvailable;

    // --- text list ---

    /// <summary>Keeps the free text field clean: comma separated ids, digits only, capped at MaxCount - nothing else.</summary>
    [ObservableProperty]
    private string _textValue = string.Empty;

    partial void OnTextValueChanged(string value)
    {
        if (Entry.TextList == null)
        {
            return;
        }

        // For example, with the default cap of 20, "12;abc 7,,34" becomes "12, 7, 34". The output
        // splits back into the same tokens, so the reassignment converges after one pass.
        // char.IsDigit also accepts non-ASCII Unicode digits.
        var normalized = NormalizeForDisplay(value);
        if (!string.Equals(normalized, value, StringComparison.Ordinal))
        {
            TextValue = normalized;
        }
    }

    private string NormalizeForDisplay(string? s)
    {
        var limit = Entry.TextList?.MaxCount ?? 20;

        // comma (or semicolon / whitespace) separated digit tokens, capped.
        return string.Join(", ", (s ?? string.Empty)
            .Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
            .Where(t => t.Length > 0 && t.All(char.IsDigit))
            .Take(limit));
    }

    /// <summary>The text-option value to export. The field is its own value (initialised to its default); if emptied it falls back to the default.</summary>
    public string NormalizedTextList()
    {
        var own = NormalizeForDisplay(TextValue);
        if (string.IsNullOrWhiteSpace(own))
        {
            // The default goes through the same filter and cap. If the default is also empty, the
            // result is empty.
            own = NormalizeForDisplay(Entry.TextList?.Default); // emptied -> revert to default
        }
        return own;
    }

    // --- dependency info ---

    public bool HasDependencies => Entry.Dependencies.Count > 0;

    public string DependencyLabel => !HasDependencies
        ? string.Empty
        : string.Join(", ", Entry.Dependencies.Select(DisplayName));

    /// <summary>
    /// Only the exact value "en" gives English text; every other language gets the German wording.
    /// </summary>
    public string DependencyText =>
        !HasDependencies
            ? string.Empty
            : Loc.I.Language == "en"
                ? $"Also installs the base package \"{DependencyLabel}\"."
                : $"Installiert zusätzlich das Basispaket \"{DependencyLabel}\".";

    /// <summary>Popup line: "Additional package: …" / "Additional packages: …".</summary>
    public string DependencyTitle
    {
        get
        {
            if (Entry.Dependencies.Count > 1)
            {
                return Loc.I.Language == "en" ? $"Additional packages: {DependencyLabel}" : $"Zusätzliche Pakete: {DependencyLabel}";
            }
            return Loc.I.Language == "en" ? $"Additional package: {DependencyLabel}" : $"Zusätzliches Paket: {DependencyLabel}";
        }
    }

    /// <summary>Popup text: the dependencies' descriptions, or - if none has one - a short plain-language generic.</summary>
    public string DependencyDetail
    {
        get
        {
            if (!HasDependencies)
            {
                return string.Empty;
            }
            var notes = Entry.Dependencies.Where(d => !string.IsNullOrWhiteSpace(d.Description)).Select(d => d.Description!).ToList();
            if (notes.Count > 0)
            {
                return string.Join("\n\n", notes);
            }
            return Loc.I.Language == "en"
                ? $"This option also installs the base package “{DependencyLabel}”. It provides the required foundation (configuration and files) and is loaded only once, even if you select several options that use the same package."
                : $"Für diese Option wird zusätzlich das Basispaket „{DependencyLabel}“ installiert. Es liefert die dafür nötige Grundlage (Konfiguration und Dateien) und wird nur einmal geladen, auch wenn du mehrere Optionen mit demselben Paket auswählst.";
        }
    }

    /// <summary>
    /// For example, an unlabeled dependency with archive "base/core.zip" shows as "core".
    /// </summary>
    private static string DisplayName(ModDependency dep) =>
        !string.IsNullOrWhiteSpace(dep.Label)
            ? dep.Label!
            : Path.GetFileNameWithoutExtension(dep.Archive);

    // --- preview ---

    public bool HasPreview => Entry.Preview != null || Entry.Description != null || Entry.Variants.Any(v => v.Preview != null);

    /// <summary>For a variant: prefer the selected option's own preview, else the entry's. For a toggle: the entry's.</summary>
    public string? PreviewImageUrl
    {
        get
        {
            string? file;

            switch (Entry.Kind)
            {
                case ModKind.Variant:
                    file = SelectedVariant?.Source.Preview?.Image ?? Entry.Preview?.Image;
                    break;
                // A step has no audio and no fallback to Entry.Preview. A step without its own
                // picture shows none.
                case ModKind.Steps:
                    // each step can carry its own picture
                    file = CurrentStep?.Preview;
                    break;
                default:
                    file = Entry.Preview?.Image;
                    break;
            }

            return Combine(file);
        }
    }

    /// <summary>Audio for a variant follows the *selected* option, so switching refreshes it.</summary>
    public string? PreviewAudioUrl
    {
        get
        {
            string? file = Entry.Kind == ModKind.Variant
                ? SelectedVariant?.Source.Preview?.Audio ?? Entry.Preview?.Audio
                : Entry.Preview?.Audio;

            return Combine(file);
        }
    }

    public bool HasPreviewImage => PreviewImageUrl != null;
    public bool HasPreviewAudio => PreviewAudioUrl != null;

    /// <summary>
    /// Any value starting with "http", which covers https too, is used as is. A bare file name is
    /// appended to the fixed preview base address. Blank input gives null, which drives
    /// HasPreviewImage and HasPreviewAudio.
    /// </summary>
    private static string? Combine(string? file) =>
        string.IsNullOrWhiteSpace(file) ? null :
        file.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? file :
        "https://cdn.example/brivitia/preview/" + file;

    // --- selection helpers ---

    public bool Matches(string term) =>
        string.IsNullOrWhiteSpace(term)
        || Name.Contains(term, StringComparison.OrdinalIgnoreCase)
        || Description.Contains(term, StringComparison.OrdinalIgnoreCase);
}
