/*
 * Shows the progress of downloading and then installing a list of mods. StartAsync fills the rows,
 * asks ModDownloadService for the total size, then runs the queue with two Progress callbacks.
 * Per-file byte counts drive the size, speed, time left and byte-based percentage, while per-mod
 * queue reports move the row states and the count-based percentage. Afterwards, failures are
 * mapped onto rows by name, the other rows are marked done, and Finished is raised. Cancel trips
 * the token that is passed to both service calls.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BriviTia.Installer.App.Localization;
using BriviTia.Installer.Core.Models;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.ViewModels;

public partial class DownloadItemViewModel : ObservableObject
{
    public required string Name { get; init; }
    public required string Category { get; init; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Glyph))]
    private ItemState _state;

    [ObservableProperty]
    private string _detail = string.Empty;

    [ObservableProperty]
    private string _url = string.Empty;

    /// <summary>
    /// Changes to State also raise a change for Glyph, so the icon follows the state.
    /// </summary>
    public string Glyph => State switch
    {
        ItemState.Running => "\uE895",  // Sync
        ItemState.Done => "\uE73E",     // Häkchen
        ItemState.Failed => "\uEA39",   // Alarm
        ItemState.Skipped => "\uE946",  // Info
        _ => "\uE916"                   // Kästchen
    };
}

/// <summary>Fortschritts-Anzeige: erst Download (Größe/Tempo), dann Installation.</summary>
public partial class DownloadViewModel : ObservableObject
{
    private readonly Stopwatch _clock = new();
    private CancellationTokenSource? _cancel;

    private long _completedBytes;   // Bytes aller fertig geladenen Mods
    private long _currentBytes;     // Bytes der laufenden Datei
    /// <summary>
    /// These hold the byte total and clock time at the last speed sample; speed is measured over
    /// the gap since then.
    /// </summary>
    private long _lastSampleBytes;
    private TimeSpan _lastSampleTime;
    private double _megabytesPerSecond;

    public long TotalBytes { get; private set; }

    public ObservableCollection<DownloadItemViewModel> Items { get; } = [];
    public event EventHandler? Finished;

    [ObservableProperty] private string _currentName = string.Empty;
    [ObservableProperty] private double _overallPercent;
    [ObservableProperty] private double _filePercent;
    [ObservableProperty] private string _sizeText = string.Empty;
    [ObservableProperty] private string _speedText = string.Empty;
    [ObservableProperty] private string _etaText = string.Empty;
    [ObservableProperty] private string _statusText = string.Empty;
    [ObservableProperty] private bool _isRunning;
    [ObservableProperty] private bool _isFinished;
    [ObservableProperty] private bool _hasFailures;

    public async Task StartAsync(IReadOnlyList<DownloadItem> items, IReadOnlyList<DownloadItemViewModel> rows,
        BriviTiaPaths paths, Func<Task<bool>>? beforeInstall = null,
        IReadOnlyList<ConfigPatch>? configPatches = null,
        IReadOnlyList<PreserveValueFile>? preserveValues = null)
    {
        // The queue handler matches rows to items by position, so rows must be in the same order
        // as items.
        Items.Clear();
        foreach (var row in rows) Items.Add(row);

        IsRunning = true;
        IsFinished = false;
        _completedBytes = _currentBytes = _lastSampleBytes = 0;
        _cancel = new CancellationTokenSource();

        var service = new ModDownloadService(BriviTiaHttp.Create(), new ArchiveExtractor());

        CurrentName = Loc.I.Language == "en" ? "Determining download size…" : "Ermittle Downloadgröße…";
        TotalBytes = await service.GetTotalSizeAsync(items, _cancel.Token);
        // The clock starts only after the size lookup, so that wait does not lower the measured
        // speed.
        _clock.Restart();
        _lastSampleTime = TimeSpan.Zero;

        // Fortschritt pro Datei → Balken + Größe/Tempo
        var singleProgress = new Progress<FileProgress>(p =>
        {
            // Progress<T> runs this handler through the synchronization context captured when it
            // was created. A negative percent is shown as 0.
            _currentBytes = p.BytesReceived;
            FilePercent = p.Percent < 0 ? 0 : p.Percent;
            UpdateTotals();
        });

        // Mod-weiser Fortschritt → Liste + Zeitschätzung
        var queueProgress = new Progress<QueueProgress>(q =>
        {
            // During installation no byte data arrives, so the percentage follows the mod count,
            // and a total of 0 counts as 100%.
            if (q.Installing)
            {
                CurrentName = string.IsNullOrEmpty(q.CurrentMod)
                    ? Loc.I.Language == "en" ? "Finishing installation…" : "Installation wird abgeschlossen…"
                    : Loc.I.Language == "en" ? "Installing: " + q.CurrentMod : "Installiere: " + q.CurrentMod;
                StatusText = $"{q.Completed} / {q.Total}";
                SpeedText = string.Empty;
                FilePercent = 100;
                OverallPercent = q.Total == 0 ? 100 : q.Completed * 100.0 / q.Total;
                return;
            }

            CurrentName = q.CurrentMod;
            StatusText = $"{q.Completed} / {q.Total}";

            // Example: with Completed = 2, rows 0 and 1 turn Done if they were Running, and row 2
            // turns Running.
            for (int i = 0; i < Items.Count; i++)
            {
                if (i < q.Completed && Items[i].State == ItemState.Running) Items[i].State = ItemState.Done;
                else if (i == q.Completed) Items[i].State = ItemState.Running;
            }

            // Datei eines Mods fertig → Bytes kumulieren
            if (q.Completed > 0 && q.Completed <= items.Count)
            {
                // The finished file's bytes move into the completed total, so the next file's
                // progress adds on top of them.
                _completedBytes += _currentBytes;
                _currentBytes = 0;
            }

            // OverallPercent is written here by mod count and in UpdateTotals by bytes, and
            // whichever report arrives last wins.
            OverallPercent = items.Count == 0 ? 0 : q.Completed * 100.0 / items.Count;
        });

        var failures = await service.RunAsync(items, paths, queueProgress, singleProgress, beforeInstall,
            configPatches, preserveValues, Loc.I.Language, _cancel.Token);

        // Misserfolge den Zeilen zuordnen (Grund + Link anzeigen)
        foreach (var failure in failures)
        {
            // Takes the first row whose name equals the failure's display name; a failure with no
            // matching row appears on no row. Informational failures count as skipped, not failed.
            var row = Items.FirstOrDefault(i => i.Name == failure.DisplayName);
            if (row != null)
            {
                row.State = failure.Informational ? ItemState.Skipped : ItemState.Failed;
                row.Detail = failure.Reason;
                row.Url = failure.Url;
            }
        }

        // Alles durch → alle verbleibenden Zeilen als erledigt markieren
        foreach (var row in Items.Where(i => i.State is not (ItemState.Failed or ItemState.Skipped)))
            row.State = ItemState.Done;

        _clock.Stop();
        // Only non-informational failures set HasFailures and count in the final message.
        int realFailures = failures.Count(f => !f.Informational);
        HasFailures = realFailures > 0;
        OverallPercent = 100;
        FilePercent = 100;
        IsRunning = false;
        IsFinished = true;
        SpeedText = string.Empty;
        EtaText = string.Empty;
        CurrentName = HasFailures
            ? Loc.I.Language == "en" ? $"{realFailures} mods could not be downloaded" : $"{realFailures} Mods konnten nicht geladen werden"
            : Loc.I.Language == "en" ? "Installation complete" : "Installation abgeschlossen";
        Finished?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    private void Cancel()
    {
        // Signals the token given to the size lookup and the download run. Before any start,
        // _cancel is null and nothing is signaled.
        _cancel?.Cancel();
        IsRunning = false;
        CurrentName = "Abgebrochen";
    }

    private void UpdateTotals()
    {
        long received = _completedBytes + _currentBytes;
        // Without a known total, only the received amount is shown, for example "12.3 MB".
        SizeText = TotalBytes > 0 ? $"{Mb(received):0.0} / {Mb(TotalBytes):0.0} MB" : $"{Mb(received):0.0} MB";

        // Tempo alle ~400 ms neu messen
        var now = _clock.Elapsed;
        var elapsed = now - _lastSampleTime;
        // Example: 4 MB more after 400 ms gives 10 MB/s. Below 0.01 MB/s, the speed text is
        // cleared.
        if (elapsed.TotalMilliseconds >= 400)
        {
            long delta = received - _lastSampleBytes;
            _megabytesPerSecond = Mb(delta) / elapsed.TotalSeconds;
            _lastSampleBytes = received;
            _lastSampleTime = now;

            SpeedText = _megabytesPerSecond > 0.01 ? $"{_megabytesPerSecond:0.0} MB/s" : string.Empty;

            if (TotalBytes > 0 && _megabytesPerSecond > 0.01)
            {
                // This value is in seconds: 300 MB left at 10 MB/s → 30 → "noch 00:30"; minutes
                // count on past an hour ("noch 90:00"). Under one second, no ETA is shown.
                double remainingSeconds = Mb(TotalBytes - received) / _megabytesPerSecond;
                var left = TimeSpan.FromSeconds(remainingSeconds);
                EtaText = remainingSeconds > 1
                    ? $"noch {(int)left.TotalMinutes:00}:{left:ss}"
                    : string.Empty;
            }
        }

        // The byte percentage is capped at 100 in case received bytes exceed the reported total.
        if (TotalBytes > 0)
            OverallPercent = Math.Min(100, received * 100.0 / TotalBytes);
    }

    /// <summary>
    /// MB here means 1,048,576 bytes, the same unit FormatSize uses.
    /// </summary>
    private static double Mb(long bytes) => bytes / 1024.0 / 1024.0;
}
