using System.Text;
using System.Text.RegularExpressions;

namespace BriviTia.Installer.Core.Services;

/// <summary>Ein Fundpunkt aus dem Client-Log — mit Kontext, weil eine Traceback-Zeile
/// allein im Support nutzlos ist ("AttributeError: ..." — welche Mod?).</summary>
public sealed class LogFinding
{
    public required string Keyword { get; init; }
    public required int Line { get; init; }   // 1-basiert
    /// <summary>2 Zeilen davor bis 4 danach, zeilenweise "Nr: Zeile".</summary>
    public required string Excerpt { get; init; }
}

/// <summary>Ergebnis einer Log-Analyse. Status "none" = nichts zu analysieren.</summary>
public sealed class GameLogScan
{
    public string Status { get; set; } = "none"; // "none" | "clean" | "issues"
    public List<LogFinding> Findings { get; set; } = new();
}

/// <summary>
/// Durchsucht die Spiel-Logs (game.log und python.log im Spielordner) nach bekannten
/// Fehlermustern — deterministisch, ohne irgendeine Modell-API.
/// </summary>
public static class GameLogAnalyzer
{
    private const int Davor = 2;
    private const int Danach = 4;
    /// <summary>
    /// This cap applies per file; Analyze only stops before the next file once the running total
    /// has reached it.
    /// </summary>
    private const int MaxFunde = 40;

    public static bool HasLog(string wotRoot) =>
        new[] { "game.log", "python.log" }.Any(n => File.Exists(Path.Combine(wotRoot, n)));

    public static IReadOnlyList<LogFinding> Analyze(string wotRoot)
    {
        var funde = new List<LogFinding>();
        foreach (string name in new[] { "game.log", "python.log" })
        {
            string pfad = Path.Combine(wotRoot, name);
            if (!File.Exists(pfad)) continue;
            // An unreadable log adds nothing, and findings from the other log are still returned.
            try { funde.AddRange(Durchsuchen(pfad)); }
            catch { /* Log nicht lesbar — überspringen */ }
            if (funde.Count >= MaxFunde) break;
        }
        return funde;
    }

    /// <summary>
    /// Order matters: the first matching pattern names the finding, so a traceback header is
    /// reported as Traceback even if later patterns also match.
    /// </summary>
    private static readonly (string Keyword, Regex Re)[] Muster =
    {
        ("Traceback",       new Regex(@"Traceback \(most recent call last\)", RegexOptions.IgnoreCase)),
        ("AttributeError",  new Regex(@"\bAttributeError\b", RegexOptions.None)),
        ("KeyError",        new Regex(@"\bKeyError\b", RegexOptions.None)),
        ("Error",           new Regex(@"\b(ERROR|CRITICAL)\b", RegexOptions.IgnoreCase)),
        ("Exception",       new Regex(@"\b\w*(Error|Exception)\b\s*:", RegexOptions.None)),
        // Fehlende Modelle/Ressourcen
        ("Missing",         new Regex(@"\b(missing|not found|no such file|cannot find|failed to load)\b", RegexOptions.IgnoreCase)),
    };

    private static IEnumerable<LogFinding> Durchsuchen(string pfad)
    {
        // Das Log kann gerade beschrieben werden — also geteilt öffnen: FileShare.ReadWrite.
        List<string> zeilen;
        // FileShare.Delete also lets the game rotate or remove the log while it is being read.
        using (var fs = new FileStream(pfad, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        using (var sr = new StreamReader(fs, Encoding.UTF8, detectEncodingFromByteOrderMarks: true))
        {
            zeilen = new List<string>();
            string? z; while ((z = sr.ReadLine()) != null) zeilen.Add(z);
        }

        var gefunden = new List<LogFinding>();
        int abgedecktBis = -1; // nicht dieselbe Kette zweimal melden
        for (int i = 0; i < zeilen.Count && gefunden.Count < MaxFunde; i++)
        {
            var treffer = Muster.FirstOrDefault(m => m.Re.IsMatch(zeilen[i]));
            // A hit inside the previous excerpt is dropped. A hit at index 5 covers up to index 9,
            // so hits at 6 to 9 are skipped.
            if (treffer.Keyword == null || i <= abgedecktBis) continue;

            int von = Math.Max(0, i - Davor), bis = Math.Min(zeilen.Count - 1, i + Danach);
            var sb = new StringBuilder();
            for (int n = von; n <= bis; n++) sb.Append(n + 1).Append(": ").AppendLine(Kürzen(zeilen[n]));
            gefunden.Add(new LogFinding { Keyword = treffer.Keyword, Line = i + 1, Excerpt = sb.ToString().TrimEnd() });
            abgedecktBis = bis;
        }
        return gefunden;
    }

    /// <summary>
    /// Lines over 400 characters are cut, so one huge line cannot bloat an excerpt.
    /// </summary>
    private static string Kürzen(string s) => s.Length <= 400 ? s : s[..400] + " …";
}
