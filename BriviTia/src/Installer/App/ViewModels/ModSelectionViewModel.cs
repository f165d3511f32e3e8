/*
 * Runs the mod-selection step of the installer. LoadAsync fetches the catalogue JSON and restores
 * this installation's last choice from its profile. It then builds one item view model per mod and
 * a two-level category list, and evaluates the gates. Gates are the premium session and mods that
 * must be chosen first. They are re-evaluated by RefreshGates after every switch or variant
 * change. Continue saves the chosen ids to the profile and hands the chosen items on through
 * ContinueRequested. The streamer preset's id and seen revision are kept in a JSON file beside the
 * profile, and its name is kept in the profile itself.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BriviTia.Installer.App.Services;
using BriviTia.Installer.Core;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

/// <summary>Step 2: the catalogue's categories and mods, the user's choice and the streamer preset.</summary>
public partial class ModSelectionViewModel : ObservableObject
{
    /// <summary>
    /// Web defaults read camelCase property names and match them case-insensitively.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    private ModCatalog? _catalog;
    private readonly List<ModItemViewModel> _allMods = [];
    private InstallProfileStore? _profileStore;
    private InstallProfile _profile = new();
    private string? _presetFile;
    private StreamerPresetState _preset = new();
    /// <summary>
    /// RefreshGates switches items off, which raises Item_PropertyChanged and would call
    /// RefreshGates again. This flag makes the nested call return at once. It also stops
    /// single-choice enforcement from running during a refresh.
    /// </summary>
    private bool _refreshing;

    public ObservableCollection<ModCategoryViewModel> Categories { get; } = [];

    /// <summary>Mods of the active category (and its sub-categories).</summary>
    public ObservableCollection<ModItemViewModel> VisibleMods { get; } = [];

    /// <summary>The custom-mods folder tree, filled while a custom category is active.</summary>
    public ObservableCollection<CustomModNodeViewModel> CustomTree { get; } = [];

    /// <summary>
    /// ActiveNote and HasActiveNote are computed from ActiveCategory, so a change of category has
    /// to raise them too.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ActiveNote)), NotifyPropertyChangedFor(nameof(HasActiveNote))]
    private ModCategoryViewModel? _activeCategory;

    /// <summary>
    /// CanContinue reads IsLoading, so the Continue button is re-queried whenever loading starts or
    /// ends.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(ContinueCommand))]
    private bool _isLoading;

    [ObservableProperty] private string _loadError = string.Empty;
    [ObservableProperty] private bool _isPremiumActive;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(HasAppliedPreset))]
    private string? _appliedPresetName;

    public bool HasAppliedPreset => !string.IsNullOrWhiteSpace(AppliedPresetName);

    /// <summary>The active category's note: NoteReady once its gate is open, otherwise Note.</summary>
    public string ActiveNote => ActiveCategory is null ? string.Empty
        : IsGateOpen(ActiveCategory) && !string.IsNullOrWhiteSpace(ActiveCategory.NoteReady) ? ActiveCategory.NoteReady : ActiveCategory.Note;

    public bool HasActiveNote => !string.IsNullOrWhiteSpace(ActiveNote);

    public event EventHandler<IReadOnlyList<ModItemViewModel>>? ContinueRequested;

    // ---- catalogue data handed on to the download ----
    public IReadOnlyList<string> AlwaysInstall => _catalog?.AlwaysInstall ?? [];
    public IReadOnlyList<PreserveConfig> PreserveConfigs => _catalog?.PreserveConfigs ?? [];
    public IReadOnlyList<ConfigPatch> GlobalConfigPatches => _catalog?.GlobalConfigPatches ?? [];
    public IReadOnlyList<PreserveValueFile> PreserveValues => _catalog?.PreserveValues ?? [];
    /// <summary>
    /// Before a catalogue is loaded, every call returns a new empty dictionary.
    /// </summary>
    public IReadOnlyDictionary<string, string> Tokens => _catalog?.Tokens ?? new Dictionary<string, string>();
    public IReadOnlyList<PromoBanner> Promos => _catalog?.Promos ?? [];
    public IReadOnlyList<InstallTip> Tips => _catalog?.Tips ?? [];
    public string CatalogVersion => _catalog?.Version ?? string.Empty;
    public VideoSpot? Video => _catalog?.Video;

    /// <summary>Enabled streamer preset: its id (null when none) and the revision the user has seen.</summary>
    public (string? Id, int Revision) StreamerPreset => (_preset.Id, _preset.Revision);

    /// <summary>Ids of the mods the install would take now.</summary>
    public IReadOnlyCollection<string> EnabledModIds => _allMods.Where(m => m.IncludeInInstall).Select(m => m.Id).ToList();

    /// <summary>
    /// Filled in LoadAsync. Until then it is empty, and lookups miss.
    /// </summary>
    public IReadOnlyDictionary<string, ModEntry> ModsById { get; private set; } = new Dictionary<string, ModEntry>();

    /// <summary>Reads the catalogue from its address.</summary>
    public static async Task<ModCatalog> FetchCatalogAsync(string catalogUrl, CancellationToken ct = default)
    {
        // The client is created and disposed per fetch, with a 30-second timeout.
        using var http = BriviTiaHttp.Create(TimeSpan.FromSeconds(30));
        var json = await http.GetStringAsync(catalogUrl, ct);
        // A JSON body of null deserializes to null and becomes an InvalidDataException, which
        // LoadAsync reports as a load error.
        return JsonSerializer.Deserialize<ModCatalog>(json, JsonOptions)
               ?? throw new InvalidDataException("mods.json");
    }

    public async Task LoadAsync(string catalogUrl, string language, WotInstallation installation)
    {
        IsLoading = true;
        LoadError = string.Empty;
        try
        {
            // If the fetch throws, _catalog and the built lists keep their earlier state. On a
            // first load the catalogue stays null, so Continue stays disabled.
            _catalog = await FetchCatalogAsync(catalogUrl);
            // Preview pictures cached for an older catalogue are dropped.
            PreviewImageLoader.EnsureVersion(_catalog.Version);
            // A premium-only mod stays closed unless the stored session is verified and running.
            IsPremiumActive = await Task.Run(() =>
                PremiumSessionStore.IsActive(BriviTiaEndpoints.InstallerLogin, BriviTiaEndpoints.PremiumSharedSecret));

            var paths = new BriviTiaPaths(installation.Path, installation.Version);
            _profileStore = new InstallProfileStore(paths);
            _profile = _profileStore.Load();
            _presetFile = Path.Combine(paths.DataRoot, "streamer-preset.json");
            _preset = LoadPreset(_presetFile);
            // The preset's name lives in the installation's profile (StreamerName), its id and seen revision here.
            AppliedPresetName = _preset.Id is null ? null : _profile.StreamerName;

            // Duplicate ids are collapsed case-insensitively, and the first entry wins. For
            // example, "Foo" followed by "foo" gives one key, "Foo", mapped to the first entry.
            ModsById = _catalog.Mods.GroupBy(m => m.Id, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            // The order matters. Mods must exist before gates are checked, categories must exist
            // before RefreshGates looks them up, and ActivateCategory opens the first visible
            // category, which is always a root.
            BuildMods(language);
            BuildCategories(language);
            RefreshGates();
            ActivateCategory(Categories.FirstOrDefault(c => c.IsVisible));
            // An empty property name raises change for every property, so all catalogue-derived
            // getters are read again.
            OnPropertyChanged(string.Empty);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException or InvalidDataException)
        {
            LoadError = ex.Message;
        }
        finally
        {
            IsLoading = false;
        }
    }

    private void BuildMods(string language)
    {
        _allMods.Clear();
        // An empty saved list leaves each mod's catalogue default untouched.
        var saved = _profile.SelectedModIds.ToHashSet(StringComparer.OrdinalIgnoreCase);
        foreach (var entry in _catalog!.Mods)
        {
            var item = new ModItemViewModel(entry, language) { ActivateRequirements = ActivateRequirementsOf };
            // The last choice of this installation replaces the defaults (the update run relies on it).
            if (saved.Count > 0 && item.IsCheckable)
                item.IsEnabled = saved.Contains(item.Id);
            if (!IsPremiumActive)
            {
                // ToList takes a snapshot so the loop can remove premium-only variants from the
                // same collection it reads.
                foreach (var v in item.Variants.Where(v => v.Source.PremiumOnly).ToList())
                    item.Variants.Remove(v);
                // If the chosen variant was removed, the first remaining variant is taken, or null
                // when none remain.
                if (item.SelectedVariant is not null && !item.Variants.Contains(item.SelectedVariant))
                    item.SelectedVariant = item.Variants.FirstOrDefault();
            }
            item.PropertyChanged += Item_PropertyChanged;
            _allMods.Add(item);
        }
    }

    private void BuildCategories(string language)
    {
        Categories.Clear();
        // OrderBy is stable, so categories with equal Order keep their catalogue order.
        var all = _catalog!.Categories.OrderBy(c => c.Order).ToList();
        var ids = all.Select(c => c.Id).ToHashSet(StringComparer.OrdinalIgnoreCase);
        // Parents first, each followed by its children (one level, as the list indents).
        foreach (var root in all.Where(c => string.IsNullOrWhiteSpace(c.ParentId) || !ids.Contains(c.ParentId)))
        {
            var children = all.Where(c => string.Equals(c.ParentId, root.Id, StringComparison.OrdinalIgnoreCase)).ToList();
            var parent = ToViewModel(root, language, isChild: false);
            parent.HasChildren = children.Count > 0;
            Categories.Add(parent);
            foreach (var child in children)
            {
                var vm = ToViewModel(child, language, isChild: true);
                // Sub-categories stay hidden until ActivateCategory expands their parent.
                vm.IsVisible = false;
                // Adding the child's id to the parent lets ModsOf(parent) list the children's mods
                // as well.
                parent.SelfAndDescendantIds.Add(child.Id);
                Categories.Add(vm);
            }
        }
    }

    private static ModCategoryViewModel ToViewModel(ModCategory c, string language, bool isChild)
    {
        var vm = new ModCategoryViewModel
        {
            Id = c.Id,
            Label = c.Label.Resolve(language),
            Gate = c.Gate,
            Icon = c.Icon,
            ParentId = isChild ? c.ParentId : null,
            IsPremium = string.Equals(c.Gate, "premium", StringComparison.OrdinalIgnoreCase),
            IsCustom = string.Equals(c.Gate, "custom", StringComparison.OrdinalIgnoreCase),
            SelectionMode = c.SelectionMode,
            Note = c.Note?.Resolve(language) ?? string.Empty,
            NoteReady = c.NoteReady?.Resolve(language) ?? string.Empty,
        };
        vm.SelfAndDescendantIds.Add(c.Id);
        return vm;
    }

    /// <summary>
    /// A mod is shown for a category if BelongsTo holds for any id in the category's own id set.
    /// </summary>
    private IEnumerable<ModItemViewModel> ModsOf(ModCategoryViewModel category) =>
        _allMods.Where(m => category.SelfAndDescendantIds.Any(m.BelongsTo));

    /// <summary>A category's gate: "premium" needs the session, "custom" is always open, any other value names mod ids (comma separated) that must be chosen first.</summary>
    private bool IsGateOpen(ModCategoryViewModel category) => GateMissing(category).Count == 0
        && (!category.IsPremium || IsPremiumActive);

    private List<ModItemViewModel> GateMissing(ModCategoryViewModel category)
    {
        if (string.IsNullOrWhiteSpace(category.Gate) || category.IsPremium || category.IsCustom)
            return [];
        // For example, a gate of "a, b,,c" splits to a, b and c. Gate ids with no matching mod in
        // the catalogue never count as missing.
        var gateIds = category.Gate.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        return _allMods.Where(m => gateIds.Contains(m.Id, StringComparer.OrdinalIgnoreCase) && !m.IncludeInInstall).ToList();
    }

    /// <summary>Re-evaluates premium and gate blocks after any change of a choice.</summary>
    private void RefreshGates()
    {
        if (_refreshing) return;
        _refreshing = true;
        try
        {
            foreach (var item in _allMods)
            {
                // Items whose category is not in Categories get no id gate. They can still be
                // closed by PremiumOnly.
                var category = Categories.FirstOrDefault(c => c.Id.Equals(item.CategoryId, StringComparison.OrdinalIgnoreCase));
                var missing = category is null ? [] : GateMissing(category);
                // An item is premium-closed when either the item or its category is premium and no
                // session is active.
                var premiumClosed = (item.PremiumOnly || category?.IsPremium == true) && !IsPremiumActive;
                var met = !premiumClosed && missing.Count == 0;
                if (!met)
                {
                    // A premium block passes no required ids and the label "Premium". An id block
                    // passes the missing ids and their names, for example "X, Y".
                    item.SetGate(premiumClosed ? [] : missing.Select(m => m.Id).ToList(),
                        premiumClosed ? "Premium" : string.Join(", ", missing.Select(m => m.Name)));
                    // Switching the item off re-enters Item_PropertyChanged, which returns at once
                    // in RefreshGates because _refreshing is set.
                    item.IsEnabled = false;
                }
                item.RequirementMet = met;
            }
            // Visit markers: a parent is done once all its sub-categories were opened.
            foreach (var parent in Categories.Where(c => c.HasChildren && c.IsVisited))
                parent.Visit = Categories.Where(c => c.IsChild && parent.SelfAndDescendantIds.Contains(c.Id)).All(c => c.IsVisited)
                    ? VisitState.Done : VisitState.SomeOpen;
            // The note can switch to NoteReady when a gate opens, so it is re-raised after every
            // refresh.
            OnPropertyChanged(nameof(ActiveNote));
            OnPropertyChanged(nameof(HasActiveNote));
        }
        finally { _refreshing = false; }
    }

    private void Item_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of switch or variant affects gates. All other property changes are
        // ignored.
        if (sender is not ModItemViewModel item || e.PropertyName is not (nameof(ModItemViewModel.IsEnabled) or nameof(ModItemViewModel.SelectedVariant)))
            return;
        // Single-choice categories keep one switch on.
        if (e.PropertyName == nameof(ModItemViewModel.IsEnabled) && item.IsEnabled && !_refreshing
            && Categories.FirstOrDefault(c => c.Id.Equals(item.CategoryId, StringComparison.OrdinalIgnoreCase)) is { SelectionMode: CategorySelectionMode.Single } single)
        {
            foreach (var other in ModsOf(single).Where(m => m != item && m.IsEnabled))
                other.IsEnabled = false;
        }
        RefreshGates();
    }

    private void ActivateRequirementsOf(ModItemViewModel item)
    {
        // Only checkable required mods are switched on. Ids not found in the catalogue are
        // skipped, and gates are refreshed once at the end.
        foreach (var id in item.MissingRequiredIds)
        {
            var required = _allMods.FirstOrDefault(m => m.Id.Equals(id, StringComparison.OrdinalIgnoreCase));
            if (required is { IsCheckable: true }) required.IsEnabled = true;
        }
        RefreshGates();
    }

    [RelayCommand]
    private void ActivateCategory(ModCategoryViewModel? category)
    {
        // Null arrives when the catalogue has no categories.
        if (category is null) return;
        // A parent folds its sub-categories in and out.
        if (category.HasChildren)
        {
            // Each activation of a parent toggles it open or closed, and it also becomes the
            // active category.
            category.IsExpanded = !category.IsExpanded;
            foreach (var child in Categories.Where(c => string.Equals(c.ParentId, category.Id, StringComparison.OrdinalIgnoreCase)))
                child.IsVisible = category.IsExpanded;
        }
        ActiveCategory = category;
        category.IsVisited = true;
        // A leaf is Done on its first visit. A parent stays SomeOpen until RefreshGates finds all
        // its children visited.
        if (category.Visit == VisitState.NotVisited)
            category.Visit = category.HasChildren ? VisitState.SomeOpen : VisitState.Done;

        VisibleMods.Clear();
        foreach (var item in ModsOf(category))
            VisibleMods.Add(item);

        CustomTree.Clear();
        if (category.IsCustom)
        {
            // The folder is created before its tree is read, so the tree can be built on a first
            // run.
            CustomModsService.EnsureCreated();
            CustomTree.Add(CustomModNodeViewModel.FromDirectory(CustomModsService.Root));
        }
        RefreshGates();
    }

    private bool CanContinue() => !IsLoading && _catalog is not null;

    [RelayCommand(CanExecute = nameof(CanContinue))]
    private void Continue()
    {
        // The same selection as EnabledModIds is used here, so the saved ids match the items
        // handed on.
        var chosen = _allMods.Where(m => m.IncludeInInstall).ToList();
        // The choice is remembered per installation: the launcher's update run starts from it.
        if (_profileStore is not null)
        {
            _profile.SelectedModIds = chosen.Select(m => m.Id).ToList();
            // The preset name is written with the choice, and a detached preset writes null.
            _profile.StreamerName = AppliedPresetName;
            _profileStore.Save(_profile);
        }
        ContinueRequested?.Invoke(this, chosen);
    }

    // ---- streamer preset ----

    /// <summary>Takes over a streamer's selection and remembers its revision.</summary>
    public void ApplyStreamerSelection(StreamerInfo streamer, InstallProfile selection)
    {
        // Checkable mods missing from the streamer's selection are switched off. The following
        // refresh may switch off mods whose gate is still closed.
        var ids = selection.SelectedModIds.ToHashSet(StringComparer.OrdinalIgnoreCase);
        foreach (var item in _allMods.Where(m => m.IsCheckable))
            item.IsEnabled = ids.Contains(item.Id);
        RefreshGates();
        AppliedPresetName = streamer.Name;
        _preset = new StreamerPresetState { Id = streamer.Id, Revision = streamer.Revision };
        SavePreset();
    }

    /// <summary>The user kept their own choice: this revision does not prompt again.</summary>
    public void AcknowledgeStreamerRevision(int revision)
    {
        // The preset id is kept, and only the revision marks the new one as seen.
        _preset.Revision = revision;
        SavePreset();
    }

    /// <summary>The mods stay chosen, the preset link is dropped.</summary>
    public void DetachStreamerPreset()
    {
        AppliedPresetName = null;
        _preset = new StreamerPresetState();
        SavePreset();
    }

    private sealed class StreamerPresetState
    {
        public string? Id { get; set; }
        public int Revision { get; set; }
    }

    /// <summary>
    /// A null result gives a state with no id and revision 0.
    /// </summary>
    private static StreamerPresetState LoadPreset(string file) =>
        InstallerSettingsStore.LoadJson<StreamerPresetState>(file) ?? new();

    private void SavePreset()
    {
        // Before LoadAsync there is no target file, so nothing is stored.
        if (_presetFile is null) return;
        try
        {
            // The name goes to the installation profile, and the id and revision go to the preset
            // file. Both are written on every save.
            _profile.StreamerName = AppliedPresetName;
            _profileStore?.Save(_profile);
            InstallerSettingsStore.SaveJson(_presetFile, _preset);
        }
        catch { /* the preset is remembered best effort */ }
    }
}
