/*
 * Installs a list of mod packages in two phases. First, each package is downloaded into a cache
 * and its checksum is verified, with no change to the game folder. Then, after an optional
 * confirmation callback, the archives are extracted in list order and follow-up steps run against
 * the game folder. Each step appends a timestamped, tab-separated line to the log file and fills
 * an InstallReport. The report, plus a listing of the mods and res_mods folders, is written in the
 * finally block, and the cache is cleared on every path. Per-item download and extraction errors
 * are collected into the returned list rather than thrown, so one bad package does not stop the
 * others.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using BriviTia.Installer.Core.Models;

namespace BriviTia.Installer.Core.Services;

/// <summary>
/// Instance state: _valueMerges is cleared at the start of each RunAsync, so a report holds only
/// its own run's merged values.
/// </summary>
public sealed partial class ModDownloadService
{
    /// <summary>
    /// Used by DownloadFromAsync with ResponseHeadersRead, so large archives are streamed to disk
    /// in chunks instead of being buffered in memory first.
    /// </summary>
    private readonly HttpClient _http;
    private readonly ArchiveExtractor _extractor;
    /// <summary>
    /// Filled from the worker thread during phase 2 and copied into report.ValueMerges only after
    /// that phase has finished.
    /// </summary>
    private readonly List<string> _valueMerges = new();

    /// <summary>
    /// 81920 bytes serves as both the network read buffer size and the FileStream buffer size.
    /// </summary>
    private const int BufferSize = 81920;

    public ModDownloadService(HttpClient http, ArchiveExtractor extractor)
    {
        _http = http;
        _extractor = extractor;
    }

    /// <summary>
    /// Returns the collected failures. Items skipped because of a 404 are in this list too, with
    /// the skip flag set. Cancellation is rethrown instead of being returned.
    /// </summary>
    public async Task<IReadOnlyList<DownloadFailure>> RunAsync(
        IReadOnlyList<DownloadItem> items,
        BriviTiaPaths paths,
        IProgress<QueueProgress>? queueProgress = null,
        IProgress<FileProgress>? fileProgress = null,
        Func<Task<bool>>? beforeInstall = null,
        IReadOnlyList<ConfigPatch>? configPatches = null,
        IReadOnlyList<PreserveValueFile>? preserveValues = null,
        string language = "de",
        CancellationToken ct = default)
    {
        paths.EnsureCreated();
        _valueMerges.Clear();
        // Values are captured before anything is downloaded or extracted, so they reflect the
        // state before this run's archives overwrite files; Restore writes them back later in
        // phase 2.
        var valueKeeper = new ConfigValueKeeper(paths);
        if (preserveValues != null && preserveValues.Count > 0)
            valueKeeper.Capture(preserveValues);
        Log(paths, $"BriviTia-Installer {VersionInfo.Display}  —  Update auf {VersionInfo.ModPack}  —  {DateTime.Now:dd.MM.yyyy HH:mm}");
        Log(paths, $"--- Installation gestartet, Spielversion {paths.WotVersion}, {items.Count} Mods, Ziel {paths.WotRoot}");
        var failures = new List<DownloadFailure>();

        // Protokoll vorbereiten (wird am Ende geschrieben).
        var report = new InstallReport
        {
            WotVersion = paths.WotVersion,
            WotRoot = paths.WotRoot,
            Language = language,
        };
        // Report metadata is best effort: if the session, profile or settings stores throw, the
        // empty catch leaves the remaining fields at their defaults. Options added before the
        // failing line stay in the report, and the install goes on.
        try
        {
            var session = PremiumSessionStore.Load();
            // A missing session yields false, and so does a session that exists but is not
            // currently active.
            report.Premium = session is { IsCurrentlyActive: true };
            report.PremiumUntil = session?.PremiumUntil?.ToString("dd.MM.yyyy");
            report.AccountName = session?.Name;

            // Gesetzte Optionen dieser Installation.
            var profile = new InstallProfileStore(paths).Load();
            report.CleanInstall = profile.CleanInstall;
            report.Options.Add((CoreLoc.L("Saubere Installation", "Clean install"), YesNo(profile.CleanInstall)));
            report.Options.Add((CoreLoc.L("Sicherung anlegen", "Create backup"), YesNo(profile.BackupExisting)));
            report.Options.Add((CoreLoc.L("WoT-Cache leeren", "Clear WoT cache"), YesNo(profile.ClearWotCache)));
            report.Options.Add((CoreLoc.L("game.log löschen", "Delete game.log"), YesNo(profile.DeleteGameLogs)));
            report.Options.Add((CoreLoc.L("Verknüpfung Updates", "Shortcut updates"), YesNo(profile.ShortcutLauncher)));
            report.Options.Add((CoreLoc.L("Verknüpfung Modauswahl", "Shortcut mod selection"), YesNo(profile.ShortcutSelection)));
            if (!string.IsNullOrWhiteSpace(profile.StreamerName))
                report.Options.Add((CoreLoc.L("Streamer Profile", "Streamer preset"), profile.StreamerName!));
            var installerState = new InstallerSettingsStore().Load();
            report.Options.Add((CoreLoc.L("Automatische Updates", "Automatic updates"), YesNo(installerState.AutoUpdate)));
        }
        catch { }

        // Phase 1 — Download. Es wird noch NICHTS am Spiel verändert,
        // damit ein Abbruch den Ausgangszustand unberührt lässt.
        var ready = new List<(DownloadItem Item, string ArchivePath)>();
        // Incremented for every processed item, whether it succeeded or failed, so the final queue
        // report reaches items.Count.
        var downloadIndex = 0;
        try
        {
            // 1) Herunterladen — der Reihe nach, jedes Paket mit Prüfsumme.
            foreach (var item in items)
            {
                // A cancel between items leaves the try block; the finally still writes the report
                // and clears the cache.
                ct.ThrowIfCancellationRequested();
                queueProgress?.Report(new QueueProgress(downloadIndex, items.Count, item.DisplayName, false));
                var archivePath = Path.Combine(paths.Cache, item.CacheFileName);

                Log(paths, $"lade\t{item.ModId}\t{item.Url}");
                try
                {
                    // The target is resolved before any network access, so a target that cannot be
                    // resolved and throws fails this item without downloading it.
                    var target = paths.Resolve(item.Target);
                    var address = await DownloadAsync(item, archivePath, fileProgress, ct);
                    var hash = await ComputeSha256Async(archivePath, ct);

                    // A blank expected hash skips the check, but the computed hash is still
                    // recorded. The comparison ignores case because ComputeSha256Async returns
                    // lowercase hex.
                    if (!string.IsNullOrWhiteSpace(item.Sha256))
                    {
                        if (!hash.Equals(item.Sha256, StringComparison.OrdinalIgnoreCase))
                            throw new InvalidOperationException(CoreLoc.L("Prüfsumme stimmt nicht überein.", "Checksum does not match."));
                    }

                    // Only items that passed download and verification are added here; failed
                    // items never reach extraction.
                    ready.Add((item, archivePath));
                    var record = report.ItemFor(item.ModId, item.DisplayName, address);
                    record.Downloaded = true;
                    record.Version = item.Version;
                    record.Url = address;
                    record.Target = item.Target.ToString();
                    record.TargetPath = target;
                    record.Sha256 = hash;
                    // If the file length cannot be read, BytesReceived keeps its default value and
                    // the item still counts as downloaded.
                    try { record.BytesReceived = new FileInfo(archivePath).Length; } catch { }
                    Log(paths, $"geladen\t{item.ModId}\t{record.BytesReceived}\t{hash}");
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    // Rethrown so that cancellation ends the run instead of being recorded as a
                    // per-item failure.
                    // A timeout (no cancellation) counts as a failed download.
                    throw;
                }
                catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
                {
                    // Die Datei fehlt auf dem Server — i.d.R. ein noch nicht
                    // hochgeladenes Streamer-Profil. Das ist kein Fehler des
                    // Nutzers: Erinnerung merken, alles andere läuft weiter.
                    var notFound = item.ModId.StartsWith("streamer:", StringComparison.OrdinalIgnoreCase)
                        ? CoreLoc.L("Keine eigenen Einstellungen hinterlegt — übersprungen", "No custom settings provided — skipped")
                        : CoreLoc.L("Serverseitig nicht verfügbar (404)", "Not available on the server (404)");
                    // For example, a ModId of "streamer:abc" gives skip true and a HINWEIS log
                    // line, while any other ModId gives skip false and FEHLER 404.
                    var skip = item.ModId.StartsWith("streamer:", StringComparison.OrdinalIgnoreCase);
                    failures.Add(new DownloadFailure(item.ModId, item.DisplayName, notFound, item.Url, skip));
                    var notFoundItem = report.ItemFor(item.ModId, item.DisplayName, item.Url);
                    notFoundItem.Error = notFound;
                    notFoundItem.Skipped = skip;
                    Log(paths, (item.ModId.StartsWith("streamer:", StringComparison.OrdinalIgnoreCase) ? "  HINWEIS 404\t" : "  FEHLER 404\t") + item.ModId + "\t" + item.Url);
                }
                catch (Exception ex)
                {
                    // Any other error lands here and the loop moves on to the next item. This
                    // includes an OperationCanceledException thrown while ct is not cancelled,
                    // such as a timeout.
                    failures.Add(new DownloadFailure(item.ModId, item.DisplayName, ex.Message, item.Url, false));
                    report.ItemFor(item.ModId, item.DisplayName, item.Url).Error = ex.Message;
                    Log(paths, $"  FEHLER\t{item.ModId}\t{ex.Message}");
                }

                downloadIndex++;
            }
            // An empty name with the index at the total signals that the download phase has
            // finished.
            queueProgress?.Report(new QueueProgress(downloadIndex, items.Count, string.Empty, false));

            // Phase 2 — Installation. Alles bereits heruntergeladen und
            // geprüft; jetzt wird das Spielverzeichnis verändert.
            // Erst nach Zustimmung (beforeInstall, z. B. WoT geschlossen).
            var proceed = beforeInstall is null || await beforeInstall();
            if (proceed)
            {
                // Extraction runs on a thread-pool thread. Passing ct only prevents the start if
                // it is already cancelled; after that, cancellation is checked per archive.
                // Exceptions thrown inside the lambda surface at this await and go to the finally.
                await Task.Run(() =>
                {
                    int extractIndex = 0;
                    var normalizer = new VersionFolderNormalizer(paths);
                    // The snapshot is taken before any archive is extracted and handed to
                    // Normalize afterwards, so the normalizer receives the folder state from
                    // before this run.
                    var snapshot = normalizer.SnapshotExisting();
                    // 2) Entpacken in der Reihenfolge der Liste.
                    foreach (var (item, archivePath) in ready)
                    {
                        ct.ThrowIfCancellationRequested();
                        // The final flag marks extraction, and here the index counts against
                        // ready.Count rather than items.Count.
                        queueProgress?.Report(new QueueProgress(extractIndex, ready.Count, item.DisplayName, true));

                        var target = paths.Resolve(item.Target);
                        Log(paths, $"entpacke\t{item.ModId}\t{item.Target} -> {target}");

                        try
                        {
                            // A failed archive is recorded and the loop continues with the next
                            // one. LauncherSetup.Pending is set only when at least one extraction
                            // succeeds.
                            _extractor.Extract(archivePath, target);
                            var extractedItem = report.ItemFor(item.ModId, item.DisplayName, item.Url);
                            extractedItem.Target = item.Target.ToString();
                            extractedItem.TargetPath = target;
                            extractedItem.Extracted = true;
                            LauncherSetup.Pending = true;
                            Log(paths, $"  OK\t{item.ModId}");
                        }
                        catch (Exception ex)
                        {
                            failures.Add(new DownloadFailure(item.ModId, item.DisplayName, ex.Message, item.Url, false));
                            report.ItemFor(item.ModId, item.DisplayName, item.Url).Error = ex.Message;
                            Log(paths, $"  ENTPACK-FEHLER\t{item.ModId}\t{ex.Message}");
                        }

                        extractIndex++;
                    }

                    queueProgress?.Report(new QueueProgress(extractIndex, ready.Count, string.Empty, true));

                    // Versionsordner dem erwarteten Schema angleichen, damit WoT
                    // die Mods lädt.
                    foreach (var change in normalizer.Normalize(snapshot))
                        Log(paths, $"  {change.From} -> {change.Container}\\{change.To}\\");

                    // 2b) Eigene Dateien der Nutzer auf die frische Installation spielen.
                    new InstallationMaintenance(paths).RestoreRescuedData();

                    // Gemerkte Einstellungswerte werden ins Spielverzeichnis
                    // übernommen, bevor die Config gepatcht wird — so greifen sie mit.
                    if (preserveValues != null && preserveValues.Count > 0)
                    {
                        // Runs after RestoreRescuedData. Each returned entry is both logged and
                        // kept in _valueMerges for the report.
                        foreach (var kept in valueKeeper.Restore(preserveValues))
                        {
                            Log(paths, "  werte übernommen\t" + kept);
                            _valueMerges.Add(kept);
                        }
                    }

                    // 2c) Soundmods in die Audiokonfiguration einbinden; bei Erfolg
                    // bleibt die Meldung einen Moment stehen.
                    queueProgress?.Report(new QueueProgress(ready.Count, ready.Count, string.Empty, true,
                        CoreLoc.L("Audiokonfiguration wird zusammengestellt…", "Building audio configuration…")));
                    // Audio merging never adds to the returned failures. A thrown exception is
                    // only logged, and per-entry errors appear in the report and the log.
                    try
                    {
                        var audioResults = new AudioModsMerger(paths).Merge();
                        report.AudioPatches.AddRange(audioResults);
                        // Only entries without an error count. For example, three results with one
                        // error give added = 2.
                        var added = audioResults.Count(a => a.Error is null);
                        if (added > 0)
                        {
                            queueProgress?.Report(new QueueProgress(ready.Count, ready.Count, string.Empty, true,
                                CoreLoc.L($"Audiokonfiguration: {added} Soundmod(s) eingebunden",
                                          $"Audio configuration: {added} sound mod(s) added")));
                            // Waiting on the cancellation handle holds the message for 800 ms but
                            // returns early if cancelled. It does not throw, so the next check of
                            // ct is what ends the run.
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
                    // Nach dem Entpacken die Konfigurationsdateien patchen.
                    if (configPatches != null && configPatches.Count > 0)
                    {
                        // Runs after extraction and after restored values, so each patch applies
                        // on top of both.
                        var patcher = new ConfigPatcher(paths);
                        foreach (var result in patcher.Apply(configPatches))
                        {
                            report.ConfigChanges.Add(new ConfigChange { File = result.File, Replacements = result.Replacements, Changes = result.Changes });
                            Log(paths, $"  config\t{result.File}\t{result.Replacements}x");
                        }
                    }

                    // 4) ProCore-Standardwerte im Aslain ModMenu eintragen, sofern
                    // ProCore geladen wurde.
                    if (ready.Any(r => r.Item.ModId.Contains("procore", StringComparison.OrdinalIgnoreCase)))
                    {
                        queueProgress?.Report(new QueueProgress(
                            ready.Count, ready.Count, string.Empty, true,
                            CoreLoc.L("Standardwerte für das ModMenu werden eingetragen…", "Writing ModMenu defaults…")));
                        var menu = AslainMenuDefaults.Apply();
                        // The result is kept on the instance as well as summarised into the report
                        // notes.
                        AslainMenu = menu;
                        report.Notes.Add(AslainMenuNote(menu));
                        Log(paths, $"  aslainmenu\t{menu.Status}\t{string.Join(",", menu.Added)}"
                            + (menu.GameCheckUncertain ? "\tSPIELPRUEFUNG UNSICHER" : "")
                            + (menu.Message == null ? "" : "\t" + menu.Message));
                    }
                }, ct);
            }
            else
            {
                // A refusal (e.g. WoT could not be closed) is a failure: nothing was installed.
                failures.Add(new DownloadFailure("install", "Installation abgebrochen",
                    CoreLoc.L("WoT wurde vor dem Entpacken nicht geschlossen.", "WoT was not closed before extraction.")));
                Log(paths, "abgebrochen vor dem Entpacken");
            }

            // Reports the download counters with the extraction flag false again once both phases
            // have finished.
            queueProgress?.Report(new QueueProgress(downloadIndex, items.Count, string.Empty, false));

            report.FinishedAt = DateTime.Now;

            // WoT-Abstürze auswerten: liegt bereits ein Ergebnis des Scanners
            // vor, wird es übernommen; fehlt ein game.log, wird das als
            // „nicht vorhanden“ vermerkt.
            try
            {
                // A scanner result already on disk takes precedence and is deleted after reading,
                // so a later run does not reuse it. If reading or deserializing throws, the catch
                // swallows it and the file stays.
                var findingsFile = Path.Combine(paths.DataRoot, "gamelog-findings.json");
                if (File.Exists(findingsFile))
                {
                    var scan = System.Text.Json.JsonSerializer.Deserialize<GameLogScan>(File.ReadAllText(findingsFile));
                    if (scan != null)
                    {
                        report.LogStatus = scan.Status;
                        report.LogFindings.AddRange(scan.Findings);
                    }
                    File.Delete(findingsFile);
                }
                else if (!GameLogAnalyzer.HasLog(paths.WotRoot))
                {
                    // The status is one of three values here: "none" when there is no game.log,
                    // and otherwise "clean" or "found" depending on whether the analyzer returned
                    // findings.
                    report.LogStatus = "none";
                }
                else
                {
                    var findings = GameLogAnalyzer.Analyze(paths.WotRoot);
                    report.LogFindings.AddRange(findings);
                    report.LogStatus = findings.Count == 0 ? "clean" : "found";
                }
            }
            catch { }
            // Runs only when the try block completes. After cancellation or an exception from
            // phase 2, the written report has no merged values.
            report.ValueMerges.AddRange(_valueMerges);
        }
        finally
        {
            // Dateistruktur des Spielverzeichnisses ins Log übernehmen.
            WriteFileTree(paths, report);

            // The finally also runs on cancellation and on exceptions, so a partial report is
            // written. A failure while writing it is only logged.
            try
            {
                report.WriteHtml(paths.ReportFile, language, paths);
                Log(paths, "protokoll\t" + paths.ReportFile);
            }
            catch (Exception ex)
            {
                Log(paths, "  PROTOKOLL-FEHLER\t" + ex.Message);
            }
            // Heruntergeladene Pakete liegen im DataRoot und werden nach dem
            // Lauf entfernt.
            CacheCleaner.Clean(paths.Cache);
            try
            {
                // Only leftover files directly in DataRoot whose names start with ".download_" are
                // removed. Errors here are ignored.
                if (Directory.Exists(paths.DataRoot))
                    foreach (var file in Directory.EnumerateFiles(paths.DataRoot, ".download_*"))
                        File.Delete(file);
            }
            catch { /* unkritisch */ }
        }

        return failures;
    }

    /// <summary>
    /// Writes the response body to targetPath, overwriting any existing file (FileMode.Create). A
    /// non-success status throws HttpRequestException carrying the status code before the file is
    /// opened.
    /// </summary>
    private async Task DownloadFromAsync(
        string url,
        DownloadItem item,
        string targetPath,
        IProgress<FileProgress>? progress,
        CancellationToken ct)
    {
        using var response = await _http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();

        // Without a Content-Length header, total is -1 and percent stays -1. Progress is then
        // reported only after the first chunk, because the value never changes again.
        var total = response.Content.Headers.ContentLength ?? -1;
        var started = DateTime.UtcNow;
        var buffer = new byte[BufferSize];
        long received = 0;
        int lastPercent = -1;

        await using var netStream = await response.Content.ReadAsStreamAsync(ct);
        await using var fileStream = new FileStream(
            targetPath, FileMode.Create, FileAccess.Write, FileShare.None, BufferSize, true);

        int read;
        while ((read = await netStream.ReadAsync(buffer, ct)) > 0)
        {
            await fileStream.WriteAsync(buffer.AsMemory(0, read), ct);
            received += read;

            if (progress != null)
            {
                // Reporting happens only when the whole percent value changes. For example, with
                // total 50,000,000 and received 500,000 the percent is 1, so a known size gives at
                // most about 101 reports.
                var percent = total > 0 ? (int)(received * 100 / total) : -1;
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    var seconds = (DateTime.UtcNow - started).TotalSeconds;
                    // This is the average rate since the start, not the current rate. For example,
                    // 10 MiB received after 4 seconds gives 2.5.
                    var mbPerSec = seconds > 0 ? received / 1024.0 / 1024.0 / seconds : 0;
                    progress.Report(new FileProgress(item.DisplayName, received, total, Math.Round(mbPerSec, 2)));
                }
            }
        }
    }

    /// <summary>
    /// Hält die vollständige Dateistruktur des Spielverzeichnisses nach der
    /// Installation fest — im Log und im Installationsprotokoll.
    /// </summary>
    private static void WriteFileTree(BriviTiaPaths paths, InstallReport? report = null)
    {
        // MaxEntries is one budget shared by both roots, because the remaining count is passed
        // down. If mods uses 3,900 file entries, res_mods gets 100. The method swallows every
        // exception, so a failure leaves the log and the report without a tree.
        try
        {
            var lines = new List<string>();
            long total = 0;
            int count = 0;

            const int MaxEntries = 4000;

            foreach (var root in new[] { Path.Combine(paths.WotRoot, "mods"), Path.Combine(paths.WotRoot, "res_mods") })
            {
                // Path.Combine adds no trailing separator, so the titles come out as "mods" and
                // "res_mods".
                var title = Path.GetFileName(root.TrimEnd(Path.DirectorySeparatorChar));
                if (!Directory.Exists(root)) { lines.Add(title + "\\   (nicht vorhanden)"); continue; }
                lines.Add(title + "\\");
                count += BaumZeilen(root, root, lines, ref total, MaxEntries - count);
            }

            // Integer division truncates, so 1.9 MB of files is shown as 1 MB.
            var summary = $"dateibaum\t{count} Dateien\t{total / 1024 / 1024} MB";
            Directory.CreateDirectory(paths.DataRoot);
            File.AppendAllText(paths.LogFile,
                $"{DateTime.Now:HH:mm:ss}\t{summary}{Environment.NewLine}" +
                string.Join(Environment.NewLine, lines.Select(z => "\t" + z)) + Environment.NewLine);
            // The report fields are set only after the log write succeeded.
            if (report != null) { report.FileTree.AddRange(lines); report.FileCount = count; report.FileBytes = total; }
        }
        catch { }
    }

    /// Gibt anzahl Datei-Eintraege zurueck, die der Baum beitraegt.
    private static int BaumZeilen(string wurzel, string ordner, List<string> zeilen, ref long gesamt, int rest)
    {
        // Returns only the number of file lines. Folder lines and marker lines do not use up the
        // budget in rest. Within a folder, files come before subfolders, and both are sorted by
        // full path with the default string comparer.
        if (rest <= 0) return 0;
        int erzeugt = 0;
        try
        {
            foreach (var datei in Directory.EnumerateFiles(ordner).OrderBy(f => f))
            {
                // When the budget is used up, a marker line is added and the loop stops. The
                // caller then sees its own count at the limit and adds its own marker line.
                if (erzeugt >= rest) { zeilen.Add("  … weitere Dateien"); return erzeugt; }
                var info = new FileInfo(datei);
                gesamt += info.Length;
                // Depth is the number of separators in the relative path. For example,
                // "1.0\a.wotmod" has 1 separator and gets a 4-space indent, while folder "1.0" has
                // 0 and gets 2 spaces. So a folder's files are indented one level deeper than the
                // folder line.
                var tiefe = Path.GetRelativePath(wurzel, datei).Count(c => c == Path.DirectorySeparatorChar);
                zeilen.Add($"{new string(' ', (tiefe + 1) * 2)}{info.Name}  ({info.Length / 1024} kB)");
                erzeugt++;
            }

            foreach (var unterordner in Directory.EnumerateDirectories(ordner).OrderBy(d => d))
            {
                if (erzeugt >= rest) { zeilen.Add("  … weitere Ordner"); return erzeugt; }
                var tiefe = Path.GetRelativePath(wurzel, unterordner).Count(c => c == Path.DirectorySeparatorChar);
                zeilen.Add(new string(' ', (tiefe + 1) * 2) + Path.GetFileName(unterordner) + "\\");
                erzeugt += BaumZeilen(wurzel, unterordner, zeilen, ref gesamt, rest - erzeugt);
            }
        }
        catch { zeilen.Add("  (Ordner nicht lesbar)"); }
        return erzeugt;
    }

    private static void Log(BriviTiaPaths paths, string line)
    {
        // Logging failures are swallowed so that writing the log never interrupts the install. The
        // directory is re-created on each call in case it is missing.
        try
        {
            Directory.CreateDirectory(paths.DataRoot);
            File.AppendAllText(paths.LogFile, $"{DateTime.Now:HH:mm:ss}\t{line}{Environment.NewLine}");
        }
        catch { }
    }

    private static async Task<string> ComputeSha256Async(string path, CancellationToken ct)
    {
        // The whole file is read and hashed, which gives 64 lowercase hex characters to compare
        // against DownloadItem.Sha256.
        await using var stream = File.OpenRead(path);
        var hash = await SHA256.HashDataAsync(stream, ct);
        return Convert.ToHexString(hash).ToLowerInvariant();
    }

    /// <summary>
    /// Produces the localized yes/no text shown in the report's option rows.
    /// </summary>
    internal static string YesNo(bool b) => b ? CoreLoc.L("ja", "yes") : CoreLoc.L("nein", "no");
}
