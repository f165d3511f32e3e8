using System.IO;
using System.Net.Http;
using NAudio.CoreAudioApi;
using SharpMik.Player;

namespace BriviTia.Installer.App.Services;

/// <summary>Spielt Modul-Musik (Tracker-Module) per SharpMik ab.
/// Die Track-URLs kommen aus dem Katalog; geladene Module werden gecached.</summary>
public sealed class MusicPlayer : IDisposable
{
    /// <summary>
    /// This client is separate from the preview clients and has its own 30 s timeout.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };

    private readonly MikMod _mikMod = new();
    private bool _initialized;
    private readonly List<string> _tracks = [];
    private readonly Dictionary<string, byte[]> _cache = new(StringComparer.OrdinalIgnoreCase);
    private readonly Random _random = new();
    /// <summary>
    /// -1 means no track has been played yet, so NextIndex can pick any index.
    /// </summary>
    private int _current = -1;
    /// <summary>
    /// This reads the system volume once, when Instance is created.
    /// </summary>
    private int _volume = DefaultVolume();

    public bool IsPlaying { get; private set; }
    // Fehler der Audio-Engine gelten als „nicht pausiert".
    public bool IsPaused
    {
        // AudioPreview pauses only when IsPlaying && !IsPaused, so an uninitialised or failing
        // engine counts as playing.
        get { if (!_initialized) return false; try { return IsPausedCore(); } catch { return false; } }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private bool IsPausedCore() => _mikMod.IsPaused();
    public string? LastError { get; private set; }
    // Lautstärke 0..128 (libmikmod-Skala); Startwert aus DefaultVolume().
    public int Volume {
        get => _volume;
        // Example: 200 becomes 128 and -5 becomes 0. Before the first PlayAsync the value is only
        // stored and is applied after the module loads.
        set { _volume = Math.Clamp(value, 0, 128); ApplyVolume(); }
    }

    /// <summary>Global genutzte Instanz.</summary>
    public static MusicPlayer Instance { get; } = new();

    private void ApplyVolume()
    {
        if (!_initialized)
            return;
        // The byte cast cannot overflow because the setter clamps to 0..128.
        try { ModDriver.MusicVolume = (byte)_volume; }
        catch { /* Engine nicht bereit */ }
    }

    /// <summary>Direkt nach Init und Modul-Load setzt libmikmod die eigene Lautstärke zurück —
    /// daher wird sie in den ersten 600 ms alle 100 ms erneut gesetzt.</summary>
    private async Task ReapplyVolumeSoonAsync()
    {
        // This runs in the background, unawaited from PlayAsync: six passes 100 ms apart.
        for (var i = 0; i < 6; i++) { await Task.Delay(100); ApplyVolume(); }
    }

    /// <summary>Standard-Lautstärke: 17, abhängig von der Systemlautstärke gesenkt (je lauter das System,
    /// desto leiser der Startwert, mindestens 4); bei stummem System 0.</summary>
    public static int DefaultVolume()
    {
        // Any failure reading the audio endpoint, such as having no output device, falls back to
        // 17.
        try { return SystemScaledVolume(17); } catch { return 17; }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static int SystemScaledVolume(int baseVolume)
    {
        using var enumerator = new MMDeviceEnumerator();
        using var device = enumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
        // Example: 0 % gives 17 * (0.45 + 0.55) = 17, the loudest start value.
        var scalar = device.AudioEndpointVolume.MasterVolumeLevelScalar;                        // 0..1 — der PC-Lautstärkeregler
        if (device.AudioEndpointVolume.Mute)
            return 0;                                                                           // bei Stumm: gar kein Sound
        return (int)Math.Clamp(baseVolume * (0.45 + 0.55 * (1 - scalar)), 4, baseVolume);       // 40 % → 13, 100 % → 7
    }

    /// <summary>Hinterlegt die Soundtrack-URLs.</summary>
    public void SetTracks(IEnumerable<string> urls)
    {
        _tracks.Clear();
        _tracks.AddRange(urls);
    }

    /// <summary>Startet einen zufälligen Track aus den hinterlegten URLs (für die Musik-Automatik).</summary>
    public async Task PlayRandomAsync(CancellationToken ct = default)
    {
        if (_tracks.Count == 0)
            return;
        // With one track and _current == 0, NextIndex would loop forever, so index 0 is taken
        // directly.
        var index = _tracks.Count == 1 ? 0 : NextIndex();
        await PlayAsync(_tracks[index], ct);
        // This is set even when playback failed or was cancelled, so the next random pick still
        // avoids this track.
        _current = index;
    }

    /// <summary>Lädt ein Modul von der URL (gecached) und spielt es ab; ein laufendes Modul wird vorher angehalten.</summary>
    public async Task PlayAsync(string url, CancellationToken ct = default)
    {
        try
        {
            // Engine einmalig starten: 44,1 kHz, Mode 527.
            if (!_initialized)
            {
                ModDriver.MixFrequency = 44100;
                ModDriver.Mode = 527;
                _mikMod.Init<SharpMik.Drivers.NaudioDriver>(string.Empty);
                // This is set only after Init returns, so an Init that throws is tried again on
                // the next call.
                _initialized = true;
            }
            // The download happens before Stop, so the current module keeps playing while the new
            // one loads.
            if (!_cache.TryGetValue(url, out var bytes))
            {
                bytes = await Http.GetByteArrayAsync(url, ct);
                _cache[url] = bytes;
            }
            if (ct.IsCancellationRequested)
                return;
            // A module that cannot be read still stops the old one, and IsPlaying then stays
            // false.
            Stop();   // aktuelles Modul anhalten
            using var stream = new MemoryStream(bytes);
            if (_mikMod.Play(stream) is null)
            {
                LastError = (Localization.Loc.I.Language == "en"
                    ? "Could not read module: "
                    : "Modul konnte nicht gelesen werden: ") + _mikMod.ErrorMessage;
                return;
            }
            ApplyVolume();              // libmikmod setzt die Modul-Lautstärke beim Laden zurück — wieder anwenden
            LastError = null;
            IsPlaying = true;
            ReapplyVolumeSoonAsync();  // Lautstärke kurz danach noch mehrmals setzen
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Abgebrochen — kein Fehler
        }
        catch (Exception ex)
        {
            // An HttpClient timeout also throws a cancellation while ct is not cancelled, so it
            // ends up here as an error.
            LastError = ex.Message;
            IsPlaying = false;
        }
    }

    private int NextIndex()
    {
        int index;
        // This ends only with two or more tracks, which PlayRandomAsync ensures.
        do { index = _random.Next(_tracks.Count); } while (index == _current);
        return index;
    }

    /// <summary>Führt einen Audio-Aufruf aus; Fehler landen in <see cref="LastError"/> statt als Exception —
    /// Audio darf nie schlimmer sein als stumm.</summary>
    private void SafeAudio(Action work)
    {
        try { work(); }
        catch (Exception ex) { LastError = ex.Message; }
    }

    /// <summary>Pause umschalten (pausiert den Modul-Track in libmikmod, bei keinem Player no-op).</summary>
    public void TogglePause() { if (!_initialized || !IsPlaying) return; SafeAudio(TogglePauseCore); }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void TogglePauseCore() => _mikMod.TogglePause();

    /// <summary>Pausiert ohne Toggle-Risiko — nur wenn nicht bereits pausiert.</summary>
    public void Pause() { if (!_initialized || !IsPlaying) return; SafeAudio(PauseCore); }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void PauseCore() { if (!_mikMod.IsPaused()) _mikMod.TogglePause(); }

    /// <summary>Setzt nur fort, wenn tatsächlich pausiert ist (Duck-Ende ohne doppelten Toggle).</summary>
    public void Resume() { if (!_initialized || !IsPlaying) return; SafeAudio(ResumeCore); }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ResumeCore() { if (_mikMod.IsPaused()) _mikMod.TogglePause(); }

    /// <summary>
    /// IsPlaying is cleared even if the engine call fails.
    /// </summary>
    public void Stop()
    {
        SafeAudio(StopCore);
        IsPlaying = false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void StopCore() { if (_mikMod.IsPlaying()) _mikMod.Stop(); }

    /// <summary>Hält die Wiedergabe an und beendet die Engine.</summary>
    public void Dispose()
    {
        // Stop runs even on an uninitialised engine. After Exit, _initialized is reset so the next
        // PlayAsync starts the engine again.
        Stop();
        if (!_initialized)
            return;
        SafeAudio(ExitCore);
        _initialized = false;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ExitCore() => _mikMod.Exit();
}
