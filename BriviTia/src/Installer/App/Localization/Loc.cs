using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.Json;
using System.Windows;

namespace BriviTia.Installer.App.Localization;

/// <summary>
/// Central string lookup. XAML binds <c>{Binding [loc.key], Source={x:Static l:Loc.I}}</c>;
/// <see cref="Language"/> swaps the active dictionary and raises PropertyChanged on the
/// indexer so every bound element refreshes without an app restart. Missing keys fall
/// back first to the fallback language, then to the raw key name.
/// </summary>
public sealed class Loc : INotifyPropertyChanged
{
    public const string FallbackLanguage = "en";

    public static Loc I { get; } = new();

    private Dictionary<string, string> _current = new();
    private Dictionary<string, string> _fallback = new();
    private string _language = "de";

    public event PropertyChangedEventHandler? PropertyChanged;

    private Loc()
    {
    }

    public void Initialize(string language = "de")
    {
        _fallback = Load(FallbackLanguage);
        _language = string.Empty; // force a reload regardless of the current value
        Language = language;
    }

    public string Language
    {
        get => _language;
        set
        {
            // An empty _current counts as not loaded, so setting the same language again retries a
            // missing or unreadable file.
            if (_language == value && _current.Count > 0) return;

            _language = value;
            _current = Load(value);
            BriviTia.Installer.Core.Services.CoreLoc.Language = value;
            // Item[] is the name WPF uses for the indexer, so every indexer binding re-reads its
            // key.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Language)));
        }
    }

    public string this[string key]
    {
        get
        {
            // Blank or whitespace-only entries count as missing and fall through to the fallback
            // language, then to the key.
            if (_current.TryGetValue(key, out var value) && !string.IsNullOrWhiteSpace(value))
                return value;
            if (_fallback.TryGetValue(key, out var fallback) && !string.IsNullOrWhiteSpace(fallback))
                return fallback;
            return key;
        }
    }

    private static Dictionary<string, string> Load(string language)
    {
        try
        {
            var resource = Application.GetResourceStream(
                new System.Uri($"Localization/strings.{language}.json", System.UriKind.Relative));
            if (resource == null)
                return new Dictionary<string, string>();

            using var reader = new StreamReader(resource.Stream);
            // Deserialize returns null for a JSON literal null, so an empty map is used instead.
            return JsonSerializer.Deserialize<Dictionary<string, string>>(reader.ReadToEnd())
                   ?? new Dictionary<string, string>();
        }
        catch
        {
            // Any read or parse error leaves an empty map, so lookups fall back to English or the
            // key.
            return new Dictionary<string, string>();
        }
    }
}
