using System.IO;
using System.Net.Http;
using NAudio.Wave;
using BriviTia.Installer.Core.Services;

namespace BriviTia.Installer.App.Services;

/// <summary>Spielt einen Track aus dem Katalog einmalig vor (MP3/WAV per NAudio).
/// Läuft die Hintergrundmusik, wird sie währenddessen stumm geschaltet und danach wieder
/// fortgesetzt — so ist nur die Vorschau zu hören.</summary>
public static class AudioPreview
{
    /// <summary>
    /// Downloaded previews stay in Cache for the life of the process, keyed by URL without regard
    /// to case.
    /// </summary>
    private static readonly HttpClient Http = BriviTiaHttp.Create(TimeSpan.FromSeconds(15));
    private static readonly Dictionary<string, byte[]> Cache = new(StringComparer.OrdinalIgnoreCase);

    private static WaveOutEvent? _output;
    private static WaveStream? _reader;
    private static MemoryStream? _source;
    /// <summary>
    /// This is true only while this class holds the music paused. It keeps ResumeMusic from
    /// resuming music the user paused.
    /// </summary>
    private static bool _musicDucked;

    public static bool IsPlaying { get; private set; }
    public static string? LastError { get; private set; }

    /// <summary>Floor für die Vorschau-Lautstärke — sonst wäre die Vorschau flüsterleise.</summary>
    private const float MinPreviewVolume = 0.25f;

    public static async Task PlayAsync(string url, CancellationToken ct = default)
    {
        // Stop also resumes music this class paused before, so the music state is checked afresh
        // below.
        Stop();

        var music = MusicPlayer.Instance;
        // Music that is already paused is not marked, so it stays paused after the preview.
        if (music.IsPlaying && !music.IsPaused)
        {
            try { music.Pause(); _musicDucked = true; } catch { /* Pausieren fehlgeschlagen — Musik läuft weiter */ }
        }

        try
        {
            if (!Cache.TryGetValue(url, out var bytes))
            {
                bytes = await Http.GetByteArrayAsync(url, ct);
                Cache[url] = bytes;
            }
            // If cancelled after the download, the bytes stay cached and only the pause is undone.
            if (ct.IsCancellationRequested)
            {
                ResumeMusic();
                return;
            }
            StartPlayback(bytes, url);
        }
        catch (Exception ex)
        {
            LastError = ex.Message;
            IsPlaying = false;
            ResumeMusic();
        }
    }

    /// <summary>NAudio-Aufrufe in eigener, nicht inlinebarer Methode, damit NAudio erst hier
    /// geladen wird und Fehler davon im Aufrufer abgefangen werden.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void StartPlayback(byte[] bytes, string url)
    {
        _source = new MemoryStream(bytes);
        _reader = CreateReader(_source, Path.GetExtension(url));
        // Example: music volume 17 gives 17/128 ≈ 0.13, raised to 0.25. Volume 64 gives 0.5, and
        // 128 gives 1.0.
        _output = new WaveOutEvent { Volume = CurrentVolume() };
        // This handler fires both at natural end and after Stop. Only the current output's end
        // resumes the music: a stopped earlier output's late event must not end a newer preview's
        // pause. ResumeMusic clears _musicDucked, so the music is resumed only once.
        _output.PlaybackStopped += (s, _) => { if (s != _output) return; IsPlaying = false; ResumeMusic(); };
        _output.Init(_reader);
        _output.Play();
        LastError = null;
        IsPlaying = true;
    }

    /// <summary>Setzt die für die Vorschau angehaltene Hintergrundmusik fort (Duck-Ende) —
    /// nur wenn sie von hier pausiert wurde.</summary>
    private static void ResumeMusic()
    {
        if (!_musicDucked)
            return;
        _musicDucked = false;
        try { MusicPlayer.Instance.Resume(); } catch { /* kein Musik-Mixer */ }
    }

    private static WaveStream CreateReader(MemoryStream stream, string extension)
    {
        switch (extension.ToLowerInvariant())
        {
            case ".mp3":
                return new Mp3FileReader(stream);
            case ".wav":
                return new WaveFileReader(stream);
            default:
                // andere Formate (z.B. .ogg) über MediaFoundation — nur wenn der PC einen Decoder hat
                var path = Path.Combine(Path.GetTempPath(), "brivitia_preview" + extension);
                // Every preview with this extension overwrites the same temp file, because
                // MediaFoundationReader reads from a path.
                File.WriteAllBytes(path, stream.ToArray());
                return new MediaFoundationReader(path);
        }
    }

    /// <summary>Lautstärke der Vorschau aus der Musik-Lautstärke: mindestens
    /// <see cref="MinPreviewVolume"/>, damit sie auch bei kleiner Musik-Lautstärke hörbar ist.</summary>
    private static float CurrentVolume() =>
        Math.Clamp(Math.Max(MusicPlayer.Instance.Volume / 128f, MinPreviewVolume), 0f, 1f);

    /// <summary>Lautstärke einer laufenden Vorschau an die aktuelle Lautstärke anpassen (kein Neustart).</summary>
    public static void ApplyVolume()
    {
        try { ApplyVolumeCore(); }
        catch { /* Audio darf nie crashen */ }
    }

    /// <summary>
    /// Same reason as StartPlayback: an NAudio load failure is thrown here and swallowed by
    /// ApplyVolume.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void ApplyVolumeCore() { if (_output != null) _output.Volume = CurrentVolume(); }

    public static void Stop()
    {
        try { StopCore(); }
        catch { /* kein Preview aktiv oder Dispose-Race — Preview-Stop ist keine Pflichtaktion */ }
        // These steps run even if StopCore threw, so the music never stays paused after a failed
        // stop.
        IsPlaying = false;
        ResumeMusic();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void StopCore()
    {
        // The output is stopped before the reader and stream it pulls from are disposed. Each
        // field is set to null, so a second Stop does nothing.
        try { _output?.Stop(); _output?.Dispose(); _output = null; _reader?.Dispose(); _reader = null; _source?.Dispose(); _source = null; }
        catch { /* Stop ist best-effort */ }
    }
}
