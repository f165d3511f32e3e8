using System.Net;
using System.Text;

namespace BriviTia.Installer.Core.Services;

/// <summary>Setzt einen <see cref="InstallReport"/> als eigenständige HTML-Seite (ohne externe Dateien).</summary>
public static class InstallReportHtml
{
    public static string Render(InstallReport r)
    {
        bool en = r.Language == "en";
        string T(string de, string english) => en ? english : de;
        static string H(string? s) => WebUtility.HtmlEncode(s ?? string.Empty);
        var sb = new StringBuilder();

        void Table(string title, IEnumerable<string[]> rows, params string[] head)
        {
            var list = rows.ToList();
            if (list.Count == 0) return;
            sb.Append("<h2>").Append(H(title)).Append("</h2>\n<table>");
            if (head.Length > 0) sb.Append("<tr>").Append(string.Concat(head.Select(h => "<th>" + H(h) + "</th>"))).Append("</tr>");
            foreach (var row in list)
                sb.Append("<tr>").Append(string.Concat(row.Select(c => "<td>" + H(c) + "</td>"))).Append("</tr>\n");
            sb.Append("</table>\n");
        }

        sb.Append("<!DOCTYPE html>\n<html lang=\"").Append(en ? "en" : "de").Append("\"><head><meta charset=\"utf-8\"><title>")
          .Append(T("BriviTia Installationsprotokoll", "BriviTia installation report")).Append("</title><style>")
          .Append("body{font-family:Segoe UI,sans-serif;margin:2em}table{border-collapse:collapse}td,th{border:1px solid #ccc;padding:4px 8px;text-align:left}")
          .Append(".err{color:#b00}pre{background:#f4f4f4;padding:8px}</style></head><body>\n<h1>")
          .Append(T("BriviTia Installationsprotokoll", "BriviTia installation report")).Append("</h1>\n");

        string YesNo(bool b) => b ? T("ja", "yes") : T("nein", "no");
        Table(T("Übersicht", "Summary"), new[]
        {
            new[] { T("Installer", "Installer"), VersionInfo.Display },
            new[] { T("WoT-Ordner", "WoT folder"), r.WotRoot },
            new[] { T("WoT-Version", "WoT version"), r.WotVersion },
            new[] { "Premium", YesNo(r.Premium) + (r.PremiumUntil is null ? "" : T(" bis ", " until ") + r.PremiumUntil) },
            new[] { T("Konto", "Account"), r.AccountName ?? "—" },
            new[] { T("Abgeschlossen", "Finished"), r.FinishedAt?.ToString("dd.MM.yyyy HH:mm:ss") ?? "—" },
            new[] { T("Dateien", "Files"), $"{r.FileCount} ({r.FileBytes / 1024 / 1024} MB)" },
        });
        Table(T("Optionen", "Options"), r.Options.Select(o => new[] { o.Name, o.Value }));
        Table(T("Pakete", "Packages"), r.Items.Select(i => new[]
            {
                i.Name, i.Version ?? "", i.Error is not null ? (i.Skipped ? T("übersprungen: ", "skipped: ") : T("FEHLER: ", "ERROR: ")) + i.Error
                    : i.Extracted ? T("installiert", "installed") : i.Downloaded ? T("geladen", "downloaded") : "—",
                i.TargetPath ?? i.Target ?? "", i.BytesReceived > 0 ? $"{i.BytesReceived / 1024} kB" : "", i.Url ?? "", i.Sha256 ?? "",
            }),
            "Mod", "Version", "Status", T("Ziel", "Target"), T("Größe", "Size"), "URL", "SHA-256");
        Table(T("Audiokonfiguration", "Audio configuration"), r.AudioPatches.Select(a => new[]
            { a.Wotmod, a.Entry, a.Error ?? $"+{a.Added} ~{a.Replaced} ={a.Kept}" }));
        Table(T("Konfigurationsänderungen", "Configuration changes"), r.ConfigChanges.Select(c => new[]
            { c.File, c.Replacements.ToString(), string.Join("; ", c.Changes) }));
        Table(T("Übernommene Einstellungen", "Kept settings"), r.ValueMerges.Select(v => new[] { v }));
        Table(T("Hinweise", "Notes"), r.Notes.Select(n => new[] { n }));

        sb.Append("<h2>game.log</h2>\n<p>").Append(H(r.LogStatus switch
        {
            "none" => T("Kein Spiel-Log vorhanden.", "No game log present."),
            "clean" => T("Keine Auffälligkeiten.", "No issues found."),
            _ => T($"{r.LogFindings.Count} Auffälligkeit(en):", $"{r.LogFindings.Count} finding(s):"),
        })).Append("</p>\n");
        foreach (var f in r.LogFindings)
            sb.Append("<p class=\"err\">").Append(H($"{f.Keyword} ({T("Zeile", "line")} {f.Line})")).Append("</p><pre>").Append(H(f.Excerpt)).Append("</pre>\n");

        if (r.FileTree.Count > 0)
            sb.Append("<h2>").Append(T("Dateibaum", "File tree")).Append("</h2>\n<pre>").Append(H(string.Join("\n", r.FileTree))).Append("</pre>\n");
        if (r.LogFile is not null)
            sb.Append("<p>").Append(H(T("Ausführliches Log: ", "Detailed log: ") + r.LogFile)).Append("</p>\n");
        return sb.Append("</body></html>\n").ToString();
    }
}
