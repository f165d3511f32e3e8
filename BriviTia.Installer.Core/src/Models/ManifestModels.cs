/*
 * Defines the installer manifest models that System.Text.Json reads into. LocalizedString keeps
 * per-language text under case-insensitive language codes. Its converter accepts either a bare
 * JSON string or an object mapping language codes to text. The remaining classes are init-only
 * holders for variants, categories, steps and numeric config fields, with defaults for anything
 * the manifest leaves out.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BriviTia.Installer.Core.Models;

[JsonConverter(typeof(LocalizedStringConverter))]
public sealed class LocalizedString
{
    public const string FallbackLanguage = "en";

    private readonly Dictionary<string, string> _values;

    public LocalizedString(IDictionary<string, string> values)
    {
        // Copies the input into a case-insensitive dictionary, so "EN" and "en" find the same
        // entry; input keys that differ only by case collide under this comparer.
        _values = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Tries the requested code, then "en", then any non-blank value, and finally an empty string.
    /// For example, with {en:"Install", de:""}, Resolve("de") skips the blank German entry and
    /// returns "Install".
    /// </summary>
    public string Resolve(string languageCode)
    {
        if (!string.IsNullOrWhiteSpace(languageCode) &&
            _values.TryGetValue(languageCode, out var value) &&
            !string.IsNullOrWhiteSpace(value))
        {
            return value;
        }

        if (_values.TryGetValue(FallbackLanguage, out var fallback) &&
            !string.IsNullOrWhiteSpace(fallback))
        {
            return fallback;
        }

        // Which non-blank value counts as "first" follows the dictionary's enumeration order, not
        // any language priority.
        return _values.Values.FirstOrDefault(v => !string.IsNullOrWhiteSpace(v)) ?? string.Empty;
    }

    public IReadOnlyDictionary<string, string> Values => _values;

    /// <summary>
    /// Always shows the fallback-language text, whatever language the caller is using.
    /// </summary>
    public override string ToString() => Resolve(FallbackLanguage);
}

public sealed class LocalizedStringConverter : JsonConverter<LocalizedString>
{
    public override LocalizedString Read(
        ref Utf8JsonReader reader,
        Type typeToConvert,
        JsonSerializerOptions options)
    {
        // A plain JSON string is stored under the fallback code, so "Install" becomes
        // {en:"Install"} and resolves the same for every language.
        if (reader.TokenType == JsonTokenType.String)
        {
            var single = reader.GetString() ?? string.Empty;
            return new LocalizedString(new Dictionary<string, string> { [LocalizedString.FallbackLanguage] = single });
        }

        // Any other token is read as a language-to-text object; a JSON null yields an empty
        // LocalizedString, which resolves to "".
        var values = JsonSerializer.Deserialize<Dictionary<string, string>>(ref reader, options) ?? new();
        return new LocalizedString(values);
    }

    public override void Write(
        Utf8JsonWriter writer,
        LocalizedString value,
        JsonSerializerOptions options)
    {
        // Always writes the object form, so a value read from a bare string is written back as
        // {"en":"..."}.
        JsonSerializer.Serialize(writer, value.Values, options);
    }
}

public sealed class ModVariant
{
    public required string Id { get; init; }
    public required LocalizedString Label { get; init; }
    public string? ServerPath { get; init; }
    public ModPreview? Preview { get; init; }
    public bool PremiumOnly { get; init; }
    public IReadOnlyList<ConfigPatch> ConfigPatches { get; init; } = Array.Empty<ConfigPatch>();
}

public sealed class ModPreview
{
    public string? Image { get; init; }
    public string? Audio { get; init; }
}

public sealed class ModCategory
{
    public required string Id { get; init; }
    public required LocalizedString Label { get; init; }
    public string? ParentId { get; init; }
    public CategorySelectionMode SelectionMode { get; init; }
    public string? Icon { get; init; }
    public int Order { get; init; }
    public LocalizedString? Note { get; init; }
    public string? Gate { get; init; }
    public LocalizedString? NoteReady { get; init; }
}

public sealed class TextListField
{
    public string Default { get; init; } = string.Empty;
    /// <summary>
    /// Defaults to a limit of 20 entries when the manifest omits it.
    /// </summary>
    public int MaxCount { get; init; } = 20;
}

public sealed class ModStep
{
    public required string Label { get; init; }
    public string? Preview { get; init; }
    public IReadOnlyList<ConfigPatch> ConfigPatches { get; init; } = Array.Empty<ConfigPatch>();
    public string? Detail { get; init; }
}

public sealed class NumberRange
{
    public required NumberField Min { get; init; }
    public required NumberField Max { get; init; }
}

public sealed class NumberField
{
    public required string File { get; init; }
    public required string Key { get; init; }
    public double Default { get; init; }
    public double Min { get; init; }
    /// <summary>
    /// These defaults apply when the manifest omits bounds: the range is 0 to 65535 with a step of
    /// 1 and zero decimals.
    /// </summary>
    public double Max { get; init; } = 65535;
    public double Step { get; init; } = 1;
    public int Decimals { get; init; }
    public int? ArrayIndex { get; init; }
    public bool AlwaysApply { get; init; }
    public IReadOnlyList<ConfigReplacement> Extra { get; init; } = Array.Empty<ConfigReplacement>();
    public string? KeyPattern { get; init; }
    public string? Base { get; init; }
    public ConfigSeed? Seed { get; init; }
}
