// Stand-in for SharpMik (tracker module player; no registry serves it): the members MusicPlayer calls,
// playing ProTracker MOD modules (M.K./xCHN/xxCH) through NAudio. Effects: 9, A, B, C, D, F.
using System.IO;
using NAudio.Wave;

namespace SharpMik.Drivers
{
    /// <summary>Output driver: NAudio's WaveOut.</summary>
    public class NaudioDriver
    {
        internal WaveOut Output { get; } = new();
    }
}

namespace SharpMik.Player
{
    using SharpMik.Drivers;

    public static class ModDriver
    {
        public static uint MixFrequency { get; set; } = 44100;
        /// <summary>libmikmod DMODE flags; 0x0002 stereo and 0x0200 interpolation are honoured.</summary>
        public static ushort Mode { get; set; } = 0x0203;
        public static byte MusicVolume { get; set; } = 128;
    }

    public sealed class Module
    {
        internal readonly sbyte[][] Data = new sbyte[32][];
        internal readonly int[] Volume = new int[32], LoopStart = new int[32], LoopLength = new int[32];
        internal byte[] Orders = Array.Empty<byte>();
        internal byte[] Patterns = Array.Empty<byte>();
        internal int Channels, SongLength;

        /// <summary>Reads a MOD file; null when the data is not one.</summary>
        internal static Module? Load(byte[] b)
        {
            if (b.Length < 1084) return null;
            string tag = System.Text.Encoding.ASCII.GetString(b, 1080, 4);
            int ch = tag is "M.K." or "M!K!" or "FLT4" or "4CHN" ? 4
                : tag.EndsWith("CHN") && char.IsDigit(tag[0]) ? tag[0] - '0'
                : tag.EndsWith("CH") && int.TryParse(tag[..2], out var n) ? n : 0;
            if (ch < 1 || ch > 32) return null;
            var m = new Module { Channels = ch, SongLength = Math.Clamp((int)b[950], 1, 128) };
            m.Orders = b[952..1080];
            int patterns = m.Orders.Max() + 1, patBytes = patterns * 64 * ch * 4;
            if (b.Length < 1084 + patBytes) return null;
            m.Patterns = b[1084..(1084 + patBytes)];
            int pos = 1084 + patBytes;
            for (int s = 1; s <= 31; s++)
            {
                int h = 20 + (s - 1) * 30;
                int len = Math.Min(((b[h + 22] << 8) | b[h + 23]) * 2, Math.Max(0, b.Length - pos));
                m.Volume[s] = Math.Min((int)b[h + 25], 64);
                m.LoopStart[s] = ((b[h + 26] << 8) | b[h + 27]) * 2;
                m.LoopLength[s] = ((b[h + 28] << 8) | b[h + 29]) * 2;
                if (m.LoopLength[s] <= 2 || m.LoopStart[s] + m.LoopLength[s] > len) m.LoopLength[s] = 0;
                m.Data[s] = new sbyte[len];
                Buffer.BlockCopy(b, pos, m.Data[s], 0, len);
                pos += len;
            }
            return m;
        }
    }

    public sealed class MikMod
    {
        private NaudioDriver? _driver;
        private Mixer? _mixer;
        private bool _paused;

        public string ErrorMessage { get; private set; } = string.Empty;

        public void Init<T>(string command) where T : NaudioDriver, new() => _driver ??= new T();

        public Module? Play(Stream stream)
        {
            if (_driver is null) { ErrorMessage = "not initialised"; return null; }
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            var module = Module.Load(copy.ToArray());
            if (module is null) { ErrorMessage = "unsupported module format"; return null; }
            Stop();
            _mixer = new Mixer(module);
            _driver.Output.Init(_mixer);
            _driver.Output.Play();
            _paused = false;
            return module;
        }

        public bool IsPlaying() => _mixer is not null && _driver?.Output.PlaybackState != PlaybackState.Stopped;
        public bool IsPaused() => _paused;

        public void TogglePause()
        {
            if (_driver is null || _mixer is null) return;
            if (_paused) _driver.Output.Play(); else _driver.Output.Pause();
            _paused = !_paused;
        }

        public void Stop()
        {
            _driver?.Output.Stop();
            _mixer = null;
            _paused = false;
        }

        public void Exit()
        {
            Stop();
            _driver?.Output.Dispose();
            _driver = null;
        }

        /// <summary>Sequencer and software mixer; PAL Amiga clock, LRRL panning.</summary>
        private sealed class Mixer : ISampleProvider
        {
            private sealed class Voice { public int Sample, Period, Volume, VolSlide; public double Pos; }

            private readonly Module _m;
            private readonly Voice[] _v;
            private readonly int _rate = (int)Math.Max(8000, ModDriver.MixFrequency);
            private readonly bool _stereo = (ModDriver.Mode & 0x0002) != 0, _interp = (ModDriver.Mode & 0x0200) != 0;
            private int _speed = 6, _tempo = 125, _tick, _row, _order, _frameLeft;
            private int _jumpOrder = -1, _breakRow = -1;

            public Mixer(Module m)
            {
                _m = m;
                _v = Enumerable.Range(0, m.Channels).Select(_ => new Voice()).ToArray();
                WaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(_rate, _stereo ? 2 : 1);
            }

            public WaveFormat WaveFormat { get; }

            public int Read(Span<float> buffer)
            {
                int ch = _stereo ? 2 : 1;
                float gain = ModDriver.MusicVolume / 128f / Math.Max(2, _m.Channels / (_stereo ? 2 : 1)) / (64f * 128f);
                for (int i = 0; i + ch <= buffer.Length; i += ch)
                {
                    if (_frameLeft-- <= 0) { Tick(); _frameLeft = _rate * 5 / (2 * _tempo) - 1; }
                    float l = 0, r = 0;
                    for (int c = 0; c < _v.Length; c++)
                    {
                        float s = Next(_v[c]);
                        if ((c & 3) is 0 or 3) { l += s; r += s * 0.3f; } else { r += s; l += s * 0.3f; }
                    }
                    if (_stereo) { buffer[i] = l * gain; buffer[i + 1] = r * gain; }
                    else buffer[i] = (l + r) * gain * 0.5f;
                }
                return buffer.Length - buffer.Length % ch;
            }

            private float Next(Voice v)
            {
                var data = _m.Data[v.Sample];
                if (v.Sample == 0 || v.Period == 0 || data is null || v.Pos >= data.Length) return 0;
                int p = (int)v.Pos;
                float s = data[p];
                if (_interp && p + 1 < data.Length) s += (float)(v.Pos - p) * (data[p + 1] - s);
                v.Pos += 7093789.2 / (v.Period * 2.0) / _rate;
                int loopLen = _m.LoopLength[v.Sample];
                if (loopLen > 0 && v.Pos >= _m.LoopStart[v.Sample] + loopLen) v.Pos -= loopLen;
                return s * v.Volume;
            }

            private void Tick()
            {
                if (_tick == 0) Row();
                else foreach (var v in _v) v.Volume = Math.Clamp(v.Volume + v.VolSlide, 0, 64);
                if (++_tick < _speed) return;
                _tick = 0;
                if (_jumpOrder >= 0 || _breakRow >= 0)
                {
                    _order = _jumpOrder >= 0 ? _jumpOrder : _order + 1;
                    _row = Math.Max(0, _breakRow);
                    _jumpOrder = _breakRow = -1;
                }
                else if (++_row >= 64) { _row = 0; _order++; }
                // Looping song: past the last order it starts again.
                if (_order >= _m.SongLength) _order = 0;
            }

            private void Row()
            {
                int baseIndex = (_m.Orders[_order] * 64 + _row) * _m.Channels * 4;
                for (int c = 0; c < _v.Length; c++)
                {
                    var v = _v[c];
                    int k = baseIndex + c * 4;
                    byte b0 = _m.Patterns[k], b1 = _m.Patterns[k + 1], b2 = _m.Patterns[k + 2], x = _m.Patterns[k + 3];
                    int sample = (b0 & 0xF0) | (b2 >> 4), period = ((b0 & 0x0F) << 8) | b1;
                    v.VolSlide = 0;
                    if (sample is > 0 and < 32) { v.Sample = sample; v.Volume = _m.Volume[sample]; }
                    if (period > 0) { v.Period = period; v.Pos = 0; }
                    switch (b2 & 0x0F)
                    {
                        case 0x9: if (period > 0) v.Pos = x * 256; break;
                        case 0xA: v.VolSlide = (x >> 4) > 0 ? x >> 4 : -(x & 0x0F); break;
                        case 0xB: _jumpOrder = x; break;
                        case 0xC: v.Volume = Math.Min((int)x, 64); break;
                        case 0xD: _breakRow = Math.Min((x >> 4) * 10 + (x & 0x0F), 63); break;
                        case 0xF: if (x is > 0 and < 32) _speed = x; else if (x >= 32) _tempo = x; break;
                    }
                }
            }
        }
    }
}
