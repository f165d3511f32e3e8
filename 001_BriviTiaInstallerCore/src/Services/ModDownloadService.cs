using System.IO;
using System.Net;
using BriviTia.Installer.Core.Models;
using SFile = System.IO.File;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Lädt die Pakete, entpackt sie und räumt Versionsordner auf.
/// </summary>
public sealed class ModDownloadService(
    System.Net.Http.HttpClient http,
    ArchiveExtractor extractor)
{
    private const int BufferSize = 81920;

    private readonly System.Net.Http.HttpClient _http = http;

    private readonly ArchiveExtractor _extractor = extractor;

    private readonly System.Collections.Generic.List<string> _valueMerges = new();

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
            try
            {
                using var timeout = System.Threading.CancellationTokenSource.CreateLinkedTokenSource(ct);
                timeout.CancelAfter(TimeSpan.FromSeconds(8));
                foreach (var address in new[] { item.DevUrl, item.Url })
                {
                    if (string.IsNullOrWhiteSpace(address))
                        continue;
                    using var request = new System.Net.Http.HttpRequestMessage(
                        System.Net.Http.HttpMethod.Head, address);
                    using var response = await _http.SendAsync(request,
                        System.Net.Http.HttpCompletionOption.ResponseHeadersRead, timeout.Token);
                    if (!response.IsSuccessStatusCode)
                        continue;
                    return response.Content.Headers.ContentLength ?? 0;
                }
                return 0L;
            }
            catch when (!ct.IsCancellationRequested)
            {
                return 0L;
            }
        }));
        return sizes.Sum();
    }

    /// <summary>
    /// Lädt alle Pakete, entpackt sie nach Zustimmung und schreibt Protokoll
    /// und Bericht.
    /// </summary>
    public async System.Threading.Tasks.Task<System.Collections.Generic.IReadOnlyList<DownloadFailure>> RunAsync(
        System.Collections.Generic.IReadOnlyList<DownloadItem> items,
        BriviTiaPaths paths,
        System.IProgress<QueueProgress>? queueProgress = null,
        System.IProgress<FileProgress>? fileProgress = null,
        System.Func<System.Threading.Tasks.Task<bool>>? beforeInstall = null,
        System.Collections.Generic.IReadOnlyList<BriviTia.Installer.Core.Models.ConfigPatch>? configPatches = null,
        System.Collections.Generic.IReadOnlyList<BriviTia.Installer.Core.Models.PreserveValueFile>? preserveValues = null,
        string language = "de",
        System.Threading.CancellationToken ct = default)
    {
        var failures = new System.Collections.Generic.List<DownloadFailure>();
        var total = items.Count;
        var report = new InstallReport();
        var valueKeeper = new ConfigValueKeeper(paths);
        if (preserveValues is { Count: > 0 })
            valueKeeper.Capture(preserveValues);

        Log(paths, $"BriviTia-Installer {VersionInfo.Display}  —  Update auf {VersionInfo.ModPack}  —  {DateTime.Now:dd.MM.yyyy HH:mm}");
        Log(paths, $"WoT: {paths.WotRoot}   Version: {paths.WotVersion}");

        try
        {
            // 1) Herunterladen — der Reihe nach, jedes Paket mit Prüfsumme.
            var ready = new System.Collections.Generic.List<(DownloadItem Item, string ZipPath)>();
            var completed = 0;
            foreach (var item in items)
            {
                queueProgress?.Report(new QueueProgress(completed, total, item.DisplayName, false));
                try
                {
                    var target = paths.Resolve(item.Target);
                    Directory.CreateDirectory(target);
                    var zipPath = Path.Combine(paths.DataRoot, ".download_" + Guid.NewGuid().ToString("N") + ".zip");
                    var address = await DownloadAsync(item, zipPath, fileProgress, ct);
                    var hash = await ComputeSha256Async(zipPath, ct);
                    ready.Add((item, zipPath));
                    var record = report.ItemFor(item.ModId, item.DisplayName, address);
                    record.Version = item.Version;
                    record.Url = address;
                    record.Target = item.Target.ToString();
                    record.TargetPath = target;
                    record.Sha256 = hash;
                    record.BytesReceived = new FileInfo(zipPath).Length;
                    Log(paths, $"geladen\t{item.ModId}\t{record.BytesReceived}\t{hash}");
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    failures.Add(new DownloadFailure(item.ModId, item.DisplayName, ex.Message, item.Url,
                        ex is HttpRequestException { StatusCode: System.Net.HttpStatusCode.NotFound }));
                    report.ItemFor(item.ModId, item.DisplayName, item.Url).Error = ex.Message;
                    Log(paths, $"FEHLER\t{item.ModId}\t{ex.Message}");
                }
                completed++;
            }
            queueProgress?.Report(new QueueProgress(completed, total, string.Empty, false));

            var proceed = beforeInstall is null || await beforeInstall();
            if (proceed)
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    // 2) Entpacken in der Reihenfolge der Liste.
                    var entry = 0;
                    var normalizer = new VersionFolderNormalizer(paths);
                    var snapshot = normalizer.SnapshotExisting();
                    foreach (var (item, zipPath) in ready)
                    {
                        ct.ThrowIfCancellationRequested();
                        queueProgress?.Report(new QueueProgress(entry, ready.Count, item.DisplayName, true));
                        var target = paths.Resolve(item.Target);
                        Log(paths, $"entpacke\t{item.ModId}\t{item.Target} -> {target}");
                        try
                        {
                            _extractor.Extract(zipPath, target);
                            var record = report.ItemFor(item.ModId, item.DisplayName, item.Url);
                            record.Target = item.Target.ToString();
                            record.TargetPath = target;
                            record.Extracted = true;
                            Log(paths, $"  OK\t{item.ModId}");
                        }
                        catch (Exception ex)
                        {
                            failures.Add(new DownloadFailure(item.ModId, item.DisplayName, ex.Message, item.Url));
                            report.ItemFor(item.ModId, item.DisplayName, item.Url).Error = ex.Message;
                            Log(paths, $"  ENTPACK-FEHLER\t{item.ModId}\t{ex.Message}");
                        }
                        entry++;
                    }
                    queueProgress?.Report(new QueueProgress(entry, ready.Count, string.Empty, true));
                    foreach (var change in normalizer.Normalize(snapshot))
                        Log(paths, $"  {change.From} -> {change.Container}\\{change.To}\\");

                    // 2b) Eigene Dateien der Nutzer auf die frische Installation spielen.
                    new InstallationMaintenance(paths).RestoreRescuedData();
                    if (preserveValues is { Count: > 0 })
                        foreach (var note in valueKeeper.Restore(preserveValues))
                        {
                            Log(paths, $"  werte übernommen\t{note}");
                            _valueMerges.Add(note);
                        }

                    // 2c) Soundmods in die Audiokonfiguration einbinden; bei Erfolg
                    // bleibt die Meldung einen Moment stehen.
                    queueProgress?.Report(new QueueProgress(ready.Count, ready.Count, string.Empty, true,
                        CoreLoc.L("Audiokonfiguration wird zusammengestellt…", "Building audio configuration…")));
                    try
                    {
                        var audioResults = new AudioModsMerger(paths).Merge();
                        report.AudioPatches.AddRange(audioResults);
                        var added = audioResults.Count(a => a.Error is null);
                        if (added > 0)
                        {
                            queueProgress?.Report(new QueueProgress(ready.Count, ready.Count, string.Empty, true,
                                CoreLoc.L($"Audiokonfiguration: {added} Soundmod(s) eingebunden",
                                          $"Audio configuration: {added} sound mod(s) added")));
                            ct.WaitHandle.WaitOne(TimeSpan.FromMilliseconds(800));
                        }
                        foreach (var r in audioResults)
                            Log(paths, r.Error is null
                                ? $"  audio_mods\t{r.Wotmod}\t{r.Entry}\t+{r.Added} ~{r.Replaced} ={r.Kept}"
                                : $"  AUDIO-FEHLER\t{r.Wotmod}\t{r.Entry}\t{r.Error}");
                    }
                    catch (Exception ex)
                    {
                        Log(paths, $"  AUDIO-FEHLER\t{ex.Message}");
                    }

                    // 3) Konfigurationsänderungen aus der Modliste anwenden.
                    if (configPatches is { Count: > 0 })
                        foreach (var result in new ConfigPatcher(paths).Apply(configPatches))
                        {
                            report.ConfigChanges.Add(new ConfigChange
                            {
                                File = result.File,
                                Replacements = result.Replacements,
                                Changes = result.Changes
                            });
                            Log(paths, $"  config\t{result.File}\t{result.Replacements}x");
                        }

                    // 4) ProCore-Standardwerte im Aslain ModMenu eintragen, sofern
                    // ProCore geladen wurde.
                    if (ready.Any(r => r.Item.ModId.Contains("procore", StringComparison.OrdinalIgnoreCase)))
                    {
                        queueProgress?.Report(new QueueProgress(
                            ready.Count, ready.Count, string.Empty, true,
                            CoreLoc.L("Standardwerte für das ModMenu werden eingetragen…", "Writing ModMenu defaults…")));
                        var menu = AslainMenuDefaults.Apply();
                        AslainMenu = menu;
                        report.Notes.Add(AslainMenuNote(menu));
                        Log(paths, $"  aslainmenu\t{menu.Status}\t{string.Join(",", menu.Added)}"
                            + (menu.GameCheckUncertain ? "\tSPIELPRUEFUNG UNSICHER" : "")
                            + (menu.Message == null ? "" : "\t" + menu.Message));
                    }
                });
            }
            else
            {
                failures.Add(new DownloadFailure("install", "Installation abgebrochen",
                    "WoT wurde vor dem Entpacken geschlossen."));
            }
        }
        finally
        {
            WriteFileTree(paths, report);
            report.WriteHtml(paths.ReportFile, language, paths);
            // Heruntergeladene Pakete liegen im DataRoot und werden nach dem
            // Lauf entfernt.
            CacheCleaner.Clean(paths.Cache);
            try
            {
                if (Directory.Exists(paths.DataRoot))
                    foreach (var file in Directory.EnumerateFiles(paths.DataRoot, ".download_*"))
                        SFile.Delete(file);
            }
            catch { /* unkritisch */ }
        }

        return failures;
    }

    /// <summary>
    /// Lädt ein Paket: zuerst von der Entwickleradresse, sonst von der
    /// Hauptadresse und danach von den Spiegeln. Liefert die benutzte Adresse.
    /// </summary>
    private async System.Threading.Tasks.Task<string> DownloadAsync(DownloadItem item, string targetPath,
        System.IProgress<FileProgress>? progress, System.Threading.CancellationToken ct)
    {
        if (!string.IsNullOrWhiteSpace(item.DevUrl))
        {
            try
            {
                await DownloadFromAsync(item.DevUrl, item, targetPath, progress, ct);
                return item.DevUrl;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch
            {
                // weiter mit Hauptadresse und Spiegeln
            }
        }

        var addresses = new System.Collections.Generic.List<string> { item.Url };
        if (item.Mirrors is { Count: > 0 })
            addresses.AddRange(item.Mirrors);

        for (var i = 0; i < addresses.Count; i++)
        {
            var isLast = i == addresses.Count - 1;
            try
            {
                await DownloadFromAsync(addresses[i], item, targetPath, progress, ct);
                if (i > 0)
                    LastMirrorUsed = addresses[i];
                return addresses[i];
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (HttpRequestException error) when (error.StatusCode == System.Net.HttpStatusCode.NotFound || isLast)
            {
                throw;
            }
            catch when (!isLast)
            {
                continue;
            }
        }

        throw new InvalidOperationException(CoreLoc.L("Keine Downloadadresse übrig.", "No download address left."));
    }

    /// <summary>Ergebnis des Eintragens der ProCore-Standardwerte ins Aslain ModMenu; im Bericht für den Nutzer.</summary>
    public AslainMenuResult? AslainMenu { get; private set; }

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

    private async System.Threading.Tasks.Task DownloadFromAsync(string url, DownloadItem item,
        string targetPath, System.IProgress<FileProgress>? progress, System.Threading.CancellationToken ct)
    {
        using var response = await _http.GetAsync(url,
            System.Net.Http.HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();
        var total = response.Content.Headers.ContentLength ?? -1;
        var started = DateTime.UtcNow;

        var buffer = new byte[BufferSize];
        long received = 0;
        var lastPercent = -1;

        await using var netStream = await response.Content.ReadAsStreamAsync(ct);
        await using var fileStream = new System.IO.FileStream(targetPath,
            System.IO.FileMode.Create, System.IO.FileAccess.Write,
            System.IO.FileShare.None, BufferSize, useAsync: true);

        while (true)
        {
            var read = await netStream.ReadAsync(buffer, ct);
            if (read <= 0)
                break;
            await fileStream.WriteAsync(buffer.AsMemory(0, read), ct);
            received += read;

            if (progress is null)
                continue;
            var percent = total > 0 ? (int)(received * 100 / total) : -1;
            if (percent == lastPercent)
                continue;
            lastPercent = percent;
            var elapsed = (DateTime.UtcNow - started).TotalSeconds;
            var mbPerSecond = elapsed > 0 ? received / 1024.0 / 1024.0 / elapsed : 0;
            progress.Report(new FileProgress(item.DisplayName, received, total, Math.Round(mbPerSecond, 2)));
        }
    }

    // ---- Dateibaum-Bericht ------------------------------------------------

    private static void WriteFileTree(BriviTiaPaths paths, InstallReport? report = null)
    {
        try
        {
            var lines = new System.Collections.Generic.List<string>();
            long bytes = 0; int files = 0;
            foreach (var root in new[]
            {
                System.IO.Path.Combine(paths.WotRoot, "mods"),
                System.IO.Path.Combine(paths.WotRoot, "res_mods")
            })
            {
                var label = System.IO.Path.GetFileName(root.TrimEnd(System.IO.Path.DirectorySeparatorChar));
                if (!System.IO.Directory.Exists(root))
                {
                    lines.Add(label + "\\   (nicht vorhanden)");
                    continue;
                }
                lines.Add(label + "\\");
                files += BaumZeilen(root, root, lines, ref bytes, 4000 - files);
            }
            var summary = $"dateibaum\t{files} Dateien\t{bytes / 1024 / 1024} MB";
            System.IO.Directory.CreateDirectory(paths.DataRoot);
            System.IO.File.AppendAllText(paths.LogFile,
                $"{System.DateTime.Now:HH:mm:ss}\t{summary}{Environment.NewLine}" +
                string.Join(Environment.NewLine, lines.Select(z => "\t" + z)) + Environment.NewLine);
            if (report is not null)
            {
                report.FileTree.AddRange(lines);
                report.FileCount = files;
                report.FileBytes = bytes;
            }
        }
        catch { }
    }

    private static int BaumZeilen(string wurzel, string ordner, System.Collections.Generic.List<string> zeilen, ref long gesamt, int rest)
    {
        if (rest <= 0) return 0;
        int anzahl = 0;
        try
        {
            foreach (var datei in System.IO.Directory.EnumerateFiles(ordner).OrderBy(f => f))
            {
                if (anzahl >= rest) { zeilen.Add("  … weitere Dateien"); return anzahl; }
                var info = new System.IO.FileInfo(datei);
                gesamt += info.Length;
                var tiefe = System.IO.Path.GetRelativePath(wurzel, datei).Count(c => c == System.IO.Path.DirectorySeparatorChar);
                zeilen.Add(new string(' ', (tiefe + 1) * 2) + info.Name + "  (" + (info.Length / 1024) + " kB)");
                anzahl++;
            }
            foreach (var ordner2 in System.IO.Directory.EnumerateDirectories(ordner).OrderBy(d => d))
            {
                if (anzahl >= rest) { zeilen.Add("  … weitere Ordner"); return anzahl; }
                var tiefe = System.IO.Path.GetRelativePath(wurzel, ordner2).Count(c => c == System.IO.Path.DirectorySeparatorChar);
                zeilen.Add(new string(' ', (tiefe + 1) * 2) + System.IO.Path.GetFileName(ordner2) + "\\");
                anzahl += BaumZeilen(wurzel, ordner2, zeilen, ref gesamt, rest - anzahl);
            }
        }
        catch { zeilen.Add("  (Ordner nicht lesbar)"); }
        return anzahl;
    }

    internal static string ex(bool b) => b ? CoreLoc.L("ja", "yes") : CoreLoc.L("nein", "no");

    private static void Log(BriviTiaPaths paths, string line)
    {
        try
        {
            Directory.CreateDirectory(paths.DataRoot);
            SFile.AppendAllText(paths.LogFile,
                $"{DateTime.Now:HH:mm:ss}\t{line}{Environment.NewLine}");
        }
        catch
        {
            // Protokollierung fällt im Zweifelsfall aus.
        }
    }

    private static async Task<string> ComputeSha256Async(string path, System.Threading.CancellationToken ct)
    {
        await using var file = SFile.OpenRead(path);
        var hash = await System.Security.Cryptography.SHA256.HashDataAsync(file, ct);
        return Convert.ToHexString(hash).ToLowerInvariant();
    }
}
