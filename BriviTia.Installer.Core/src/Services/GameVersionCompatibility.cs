namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Vergleicht die installierte WoT-Version mit der Spielversion, für die das Modpack
/// gebaut ist, und liefert das Ergebnis für die passende Warnung.
/// </summary>
public static class GameVersionCompatibility
{
    public enum Result
    {
        Unknown,        // Vergleich nicht möglich → keine Warnung
        Match,          // 1.42.0.22157 == 1.42.0.22157
        Minor,          // 1.42.0.0 vs 1.42.0.22157 → nur das 4. Segment weicht ab, passt
        TooOld,         // installiert < Build      → Spiel veraltet
        ModpackBehind,  // installiert > Build      → Modpack sehr wahrscheinlich veraltet
    }

    public static Result Check(string? installedGameVersion, string? modpackGameVersion)
    {
        int[]? installed = Parse(installedGameVersion);
        int[]? modpack = Parse(modpackGameVersion);
        // If either side yields no numbers, the result is Unknown and no warning is shown.
        if (installed == null || modpack == null) return Result.Unknown;

        int cmp = Compare(installed, modpack);
        if (cmp == 0) return Result.Match;
        if (Compare(installed[..Math.Min(3, installed.Length)], modpack[..Math.Min(3, modpack.Length)]) == 0) return Result.Minor;
        // A positive result means the installed game is newer than the build the pack targets.
        return cmp > 0 ? Result.ModpackBehind : Result.TooOld;
    }

    /// <summary>"1.42.0.22157" bzw. "1.26.1.0" → [1,42,0,22157]. Hotfix-Suffixe
    /// ("1.42.0.22157h1") werden abgeschnitten; ganz ohne Zahlen ergibt null.</summary>
    private static int[]? Parse(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw)) return null;
        // Empty segments vanish, so "1..42" parses as [1,42].
        string[] teile = raw.Trim().Split('.', StringSplitOptions.RemoveEmptyEntries);
        var zahlen = new List<int>(teile.Length);
        foreach (string teil in teile)
        {
            int i = 0;
            while (i < teil.Length && char.IsDigit(teil[i])) i++;
            // Only leading digits count, so "22157h1" gives 22157. A segment that starts with a
            // letter, or is too large for int, is dropped and later segments shift left.
            if (i > 0 && int.TryParse(teil.AsSpan(0, i), out int n)) zahlen.Add(n);
        }
        return zahlen.Count == 0 ? null : zahlen.ToArray();
    }

    /// <summary>-1 wenn a älter, 0 gleich, 1 wenn a neuer (fehlende Segmente = 0).</summary>
    private static int Compare(int[] a, int[] b)
    {
        int len = Math.Max(a.Length, b.Length);
        for (int i = 0; i < len; i++)
        {
            int x = i < a.Length ? a[i] : 0, y = i < b.Length ? b[i] : 0;
            if (x != y) return x < y ? -1 : 1;
        }
        return 0;
    }
}
