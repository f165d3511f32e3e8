/*
 * Finds the total size of the packages through HEAD requests and downloads a single package
 * through a chain of addresses. Each download tries the developer address first, then the main
 * address, then the mirrors, and it returns the address that worked. A successful mirror is also
 * written to LastMirrorUsed, so callers can read it after the download. A separate formatter turns
 * an AslainMenuResult into one report sentence and adds a note when the game check was uncertain.
 */
using System.IO;
using System.Net;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Lädt die Pakete, entpackt sie und räumt Versionsordner auf.
/// </summary>
public sealed partial class ModDownloadService
{
    /// <summary>
    /// Gesamtgröße aller zu ladenden Pakete per HEAD-Anfrage, mit knapper
    /// Einzelfrist; was nicht festzustellen ist, zählt als 0.
    /// </summary>
    public async System.Threading.Tasks.Task<long> GetTotalSizeAsync(
        System.Collections.Generic.IReadOnlyList<DownloadItem> items,
        System.Threading.CancellationToken ct = default)
    {
        // Wie beim Download: erst die Entwickleradresse, dann die Hauptadresse.
        var sizes = await System.Threading.Tasks.Task.WhenAll(
            items.Select(async item =>
        {
            // A timeout or network error on one package gives 0 for that package, so the total
            // still comes back. Only cancellation by the caller escapes, because the filter lets
            // that exception pass.
            try
            {
                // The token is linked to ct, so cancellation by the caller still stops the
                // request.
                using var timeout = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(ct);
                // One 8-second budget covers both addresses of a package. It is not a fresh 8
                // seconds per address.
                timeout.CancelAfter(TimeSpan.FromSeconds(8));
                // Mirrors are not asked here. Empty or whitespace addresses are skipped.
                foreach (var address in new[] { item.DevUrl, item.Url })
                {
                    if (string.IsNullOrWhiteSpace(address))
                        continue;
                    using var request = new System.Net.Http.HttpRequestMessage(
                        System.Net.Http.HttpMethod.Head, address);
                    // Only the headers are needed, so the body is never read.
                    using var response = await _http.SendAsync(request,
                        System.Net.Http.HttpCompletionOption.ResponseHeadersRead, timeout.Token);
                    // A non-success status moves on to the next address.
                    if (!response.IsSuccessStatusCode)
                        continue;
                    // A missing Content-Length counts as 0 and does not try the next address. For
                    // example, if the developer address answers 200 without a length, the item
                    // counts 0 even if the main address knows the size.
                    return response.Content.Headers.ContentLength ?? 0;
                }
                return 0L;
            }
            catch when (!ct.IsCancellationRequested)
            {
                return 0L;
            }
        }));
        // Per-item sizes of 10 MB, 0 and 5 MB sum to 15 MB.
        return sizes.Sum();
    }

    /// <summary>
    /// Lädt ein Paket: zuerst von der Entwickleradresse, sonst von der
    /// Hauptadresse und danach von den Spiegeln. Liefert die benutzte Adresse.
    /// </summary>
    private async System.Threading.Tasks.Task<string> DownloadAsync(DownloadItem item, string targetPath,
        System.IProgress<FileProgress>? progress, System.Threading.CancellationToken ct)
    {
        // Any failure here except cancellation by the caller is swallowed, and the main chain
        // runs.
        if (!string.IsNullOrWhiteSpace(item.DevUrl))
        {
            try
            {
                await DownloadFromAsync(item.DevUrl, item, targetPath, progress, ct);
                return item.DevUrl;
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                throw;
            }
            catch
            {
                // weiter mit Hauptadresse und Spiegeln
            }
        }

        // The main address is always at index 0, so any index above 0 is a mirror.
        var addresses = new System.Collections.Generic.List<string> { item.Url };
        if (item.Mirrors is { Count: > 0 })
            addresses.AddRange(item.Mirrors);

        for (var i = 0; i < addresses.Count; i++)
        {
            // The catch filters below use isLast to decide between trying the next address and
            // rethrowing.
            var isLast = i == addresses.Count - 1;
            try
            {
                await DownloadFromAsync(addresses[i], item, targetPath, progress, ct);
                // This is only set when a mirror succeeds. Success on the main address leaves the
                // previous value in place.
                if (i > 0)
                    LastMirrorUsed = addresses[i];
                return addresses[i];
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                throw;
            }
            catch (HttpRequestException error) when (error.StatusCode == System.Net.HttpStatusCode.NotFound || isLast)
            {
                // A 404 stops the search at once, even when mirrors remain. On the last address,
                // every HTTP error propagates.
                throw;
            }
            catch when (!isLast)
            {
                // Other errors on non-last addresses move on to the next one. On the last address
                // no filter matches, so the error propagates.
                continue;
            }
        }

        throw new InvalidOperationException(CoreLoc.L("Keine Downloadadresse übrig.", "No download address left."));
    }

    /// <summary>Ergebnis des Eintragens der ProCore-Standardwerte ins Aslain ModMenu; im Bericht für den Nutzer.</summary>
    public AslainMenuResult? AslainMenu { get; private set; }

    /// <summary>
    /// Any status not listed falls to the generic error text. The suffix about the game check is
    /// appended whatever the status is.
    /// </summary>
    private static string AslainMenuNote(AslainMenuResult r) => r.Status switch
    {
        AslainMenuStatus.Written
            => CoreLoc.L($"Aslain ModMenu: {r.Added.Count} ProCore-Standardwerte eingetragen ({string.Join(", ", r.Added)}).",
                         $"Aslain ModMenu: {r.Added.Count} ProCore defaults added ({string.Join(", ", r.Added)})."),
        AslainMenuStatus.Unchanged
            => CoreLoc.L("Aslain ModMenu: ProCore-Einstellungen bereits vollständig, nichts geändert.",
                         "Aslain ModMenu: ProCore settings already complete, nothing changed."),
        AslainMenuStatus.NoFile
            => CoreLoc.L("Aslain ModMenu: aslainmenu.dat noch nicht vorhanden — wird beim ersten Spielstart angelegt.",
                         "Aslain ModMenu: aslainmenu.dat not present yet — created on first game start."),
        AslainMenuStatus.GameRunning
            => CoreLoc.L("Aslain ModMenu: World of Tanks lief — Standardwerte NICHT eingetragen.",
                         "Aslain ModMenu: World of Tanks was running — defaults NOT written."),
        AslainMenuStatus.Invalid
            => CoreLoc.L("Aslain ModMenu: Datei hat einen unerwarteten Aufbau (" + r.Message + ") — nicht angefasst.",
                         "Aslain ModMenu: unexpected file structure (" + r.Message + ") — left untouched."),
        _ => CoreLoc.L("Aslain ModMenu: Fehler beim Eintragen (" + r.Message + ") — Datei unverändert.",
                        "Aslain ModMenu: error while writing (" + r.Message + ") — file unchanged.")
    } + (r.GameCheckUncertain
        ? CoreLoc.L(" Ob WoT lief, ließ sich nicht sicher prüfen.", " Could not reliably check whether WoT was running.")
        : "");

    public string? LastMirrorUsed { get; private set; }
}
