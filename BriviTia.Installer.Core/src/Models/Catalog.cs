/*
 * Data model for the installer catalog and the streamer directory, read from and written to JSON
 * with System.Text.Json. ModCatalog is the root: it holds the mods, their categories, tips,
 * promos, an optional video, config patches and rules for keeping config values and folders.
 * Collection properties start empty, so a key missing from the JSON reads as an empty list rather
 * than null. ModDependencyConverter lets a dependency be a bare archive string or a full object,
 * and writes the short string form back whenever it carries no more than the archive.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BriviTia.Installer.Core.Models;

/// <summary>
/// Reads two JSON shapes into a ModDependency: a plain string, or an object with archive, label,
/// description and an unless array.
/// </summary>
public sealed class ModDependencyConverter : JsonConverter<ModDependency>
{
    public override ModDependency Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Short form: "pack.zip" gives Archive "pack.zip", null Label and Description, and an
        // Unless left at the type's own default; a JSON null string gives an empty Archive.
        if (reader.TokenType == JsonTokenType.String)
            return new ModDependency { Archive = reader.GetString() ?? string.Empty };

        // ParseValue consumes the whole object and leaves the reader on its end token, which a
        // converter must do; disposing the document returns its pooled buffers.
        using var doc = JsonDocument.ParseValue(ref reader);
        var root = doc.RootElement;
        // A missing property gives null; a present property that is neither a string nor null
        // makes GetString throw.
        static string? Str(JsonElement e, string p) => e.TryGetProperty(p, out var v) ? v.GetString() : null;

        var unless = new List<string>();
        // An "unless" that is not an array is ignored; null or empty entries are dropped, and a
        // non-string entry throws.
        if (root.TryGetProperty("unless", out var u) && u.ValueKind == JsonValueKind.Array)
            foreach (var s in u.EnumerateArray())
            {
                var v = s.GetString();
                if (!string.IsNullOrEmpty(v)) unless.Add(v);
            }

        return new ModDependency
        {
            Archive = Str(root, "archive") ?? string.Empty,
            Label = Str(root, "label"),
            Description = Str(root, "description"),
            Unless = unless,
        };
    }

    public override void Write(Utf8JsonWriter writer, ModDependency value, JsonSerializerOptions options)
    {
        // Only Archive set, so the compact string form is written and "pack.zip" round-trips as a
        // string; this reads Unless.Count, so Unless must not be null.
        if (value.Label is null && value.Description is null && value.Unless.Count == 0)
        {
            writer.WriteStringValue(value.Archive);
            return;
        }
        writer.WriteStartObject();
        writer.WriteString("archive", value.Archive);
        // Null fields are left out instead of written as JSON null, and Read turns a missing field
        // back into null.
        if (value.Label is not null) writer.WriteString("label", value.Label);
        if (value.Description is not null) writer.WriteString("description", value.Description);
        // An empty Unless is left out; Read turns a missing array back into an empty list.
        if (value.Unless.Count > 0)
        {
            writer.WriteStartArray("unless");
            foreach (var u in value.Unless) writer.WriteStringValue(u);
            writer.WriteEndArray();
        }
        writer.WriteEndObject();
    }
}

/// <summary>
/// A `replace-in` patch against the game's own configuration (from the catalog's
/// globalConfigPatches).
/// </summary>
public sealed class ConfigPatch
{
    /// <summary>File path relative to the game folder.</summary>
    public required string File { get; init; }
    public string? Base { get; init; }
    public ConfigSeed? Seed { get; init; }
    public IReadOnlyList<ConfigReplacement> Replacements { get; init; } = [];
}

/// <summary>
/// Three members are required, so deserialization fails if the JSON lacks any of them; only
/// DefaultTemplate may be absent.
/// </summary>
public sealed class ConfigSeed
{
    public required string IdsFrom { get; init; }
    public required string Target { get; init; }
    public required string CopyFrom { get; init; }
    public string? DefaultTemplate { get; init; }
}

/// <summary>A promo banner of the catalog.</summary>
public sealed class PromoBanner
{
    public string? Image { get; init; }
    public string? Url { get; init; }
    public LocalizedString? Title { get; init; }
    public LocalizedString? Text { get; init; }
    public string? Language { get; init; }
    public string? Kind { get; init; }
    public string? Rating { get; init; }
    public string? Votes { get; init; }
}

/// <summary>Recommended video: `url` may be a YouTube link; if `thumbnail` is missing,
/// one is derived from the YouTube ID.</summary>
public sealed class VideoSpot
{
    public required string Url { get; init; }
    public LocalizedString? Title { get; init; }
    public LocalizedString? Text { get; init; }
    public string? Thumbnail { get; init; }

    /// <summary>Thumbnail shown (explicitly, else derived from the YouTube ID).</summary>
    public string? ResolveThumbnail()
    {
        // An explicit thumbnail wins unless it is empty or whitespace.
        if (!string.IsNullOrWhiteSpace(Thumbnail)) return Thumbnail;
        var id = YouTubeId();
        // For a video ID of abc123XYZ the result is the hqdefault.jpg image under that ID on
        // YouTube's image host; with no ID there is no thumbnail.
        return id is null ? null : $"https://img.youtube.com/vi/{id}/hqdefault.jpg";
    }

    /// <summary>YouTube ID from the URL, or null.</summary>
    public string? YouTubeId()
    {
        if (string.IsNullOrWhiteSpace(Url)) return null;
        // Captures the first run of six or more letters, digits, '_' or '-' after youtu.be/, v=,
        // /embed/ or /shorts/, so "watch?v=abc123XYZ&t=5" gives "abc123XYZ" and the capture stops
        // at '&'.
        var m = System.Text.RegularExpressions.Regex.Match(Url, @"(?:youtu\.be/|v=|/embed/|/shorts/)([A-Za-z0-9_-]{6,})");
        return m.Success ? m.Groups[1].Value : null;
    }
}

public sealed class PreserveValueFile
{
    /// <summary>File path relative to the game folder.</summary>
    public required string File { get; init; }
    public IReadOnlyList<string> SkipKeys { get; init; } = [];
    public string? Base { get; init; }
}

/// <summary>A `replace-in` replacement: From (plain string) or Pattern (regex).</summary>
public sealed class ConfigReplacement
{
    /// <summary>
    /// Either From or Pattern carries the match text; neither is required by the type itself.
    /// </summary>
    public string? From { get; init; }
    public string? Pattern { get; init; }
    public required string To { get; init; }
    public bool OnlyIfLower { get; init; }
}

public sealed class InstallTip
{
    public string? Image { get; init; }
    public LocalizedString? Title { get; init; }
    public LocalizedString? Text { get; init; }
}

public sealed class ModCatalog
{
    public required string Version { get; init; }
    public string? GameVersion { get; init; }
    /// <summary>Content languages offered to the player.</summary>
    public IReadOnlyList<string> Languages { get; init; } = ["en"];
    public IReadOnlyList<InstallTip> Tips { get; init; } = [];
    public IReadOnlyList<string> AlwaysInstall { get; init; } = [];
    public IReadOnlyList<ConfigPatch> GlobalConfigPatches { get; init; } = [];
    public IReadOnlyList<PreserveValueFile> PreserveValues { get; init; } = [];
    public IReadOnlyList<PromoBanner> Promos { get; init; } = [];
    public VideoSpot? Video { get; init; }
    public IReadOnlyDictionary<string, string> Tokens { get; init; } = new Dictionary<string, string>();
    public IReadOnlyList<PreserveConfig> PreserveConfigs { get; init; } = [];
    public IReadOnlyList<ModCategory> Categories { get; init; } = [];
    public IReadOnlyList<ModEntry> Mods { get; init; } = [];
    public IReadOnlyList<string> Changelog { get; init; } = [];
}

public sealed class PreserveConfig
{
    public required string Folder { get; init; }
    public IReadOnlyList<string> Exclude { get; init; } = [];
    public IReadOnlyList<string> Include { get; init; } = [];
}

public sealed class StreamerDirectory
{
    public int Version { get; init; } = 1;
    public IReadOnlyList<StreamerInfo> Streamers { get; init; } = [];
}

public sealed class StreamerInfo
{
    public required string Id { get; init; }
    public required string Name { get; init; }
    /// <summary>
    /// These defaults apply when a streamer entry omits the field.
    /// </summary>
    public string Selection { get; init; } = "selection.json";
    public int Revision { get; init; } = 1;

    public string? Config { get; init; }

    public LocalizedString? Changelog { get; init; }

    public string? Logo { get; init; }
    public string? Twitch { get; init; }
    public string? YouTube { get; init; }
    public string? TwitchLogin { get; init; }
    public int? Followers { get; init; }

    public LocalizedString? Tagline { get; init; }

    public LocalizedString? Description { get; init; }

    public StreamerSixthSense? SixthSense { get; init; }

    /// <summary>
    /// False for a null, empty or whitespace Config.
    /// </summary>
    public bool HasConfig => !string.IsNullOrWhiteSpace(Config);
}

public sealed class StreamerSixthSense
{
    public string? Image { get; init; }
    public string? Sound { get; init; }
    /// <summary>
    /// Without a size in the JSON, the image is 200 by 200.
    /// </summary>
    public int Width { get; init; } = 200;
    public int Height { get; init; } = 200;
    /// <summary>
    /// Depends only on Image, so an entry with a sound but no image has no content.
    /// </summary>
    public bool HasContent => !string.IsNullOrWhiteSpace(Image);
}

/// <summary>
/// Enums are read and written as their names, not as numbers.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum CategorySelectionMode { Multiple, Single }

/// <summary>
/// Stepper and Text are the older catalog spellings of Steps and TextList; either name reads to the same kind.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ModKind { Toggle, Variant, Number, Range, Steps, TextList, Stepper = Steps, Text = TextList }

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum InstallTarget
{
    MainDir,
    /// <summary>
    /// Auto shares MainDir's value, so reading "Auto" gives MainDir; both are 0, the default for an
    /// unset field.
    /// </summary>
    Auto = MainDir,
    ResMods,
    Mods,
    Updater,
}
