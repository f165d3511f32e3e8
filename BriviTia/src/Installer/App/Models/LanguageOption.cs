using System.Windows;
using System.Windows.Media;

namespace BriviTia.Installer.App.Models;

/// <summary>Eine auswählbare UI-Sprache (Code ↔ Anzeigename inklusive Flaggen-Symbol, das in den Ressourcen liegt).</summary>
public sealed class LanguageOption
{
    public required string Code { get; init; }
    public required string DisplayName { get; init; }

    /// <summary>Flaggen-Bild aus den App-Ressourcen (Schlüssel <c>Flag_&lt;code&gt;</c>).</summary>
    public ImageSource? Flag => Application.Current?.TryFindResource($"Flag_{Code}") as ImageSource;

    /// <summary>
    /// A ComboBox without an item template shows this text, the display name instead of the code.
    /// </summary>
    public override string ToString() => DisplayName;
}
