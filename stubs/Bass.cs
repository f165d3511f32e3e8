// Stand-in for Un4seen.Bass (Bass.Net, the BASS audio library wrapper): keeps device state, channel
// handles, play state and volume for the called members; checks the files it is given; plays no sound.
using System;
using System.Collections.Generic;
using System.IO;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSInit { BASS_DEVICE_CPSPEAKERS = 0x400 }

    [Flags]
    public enum BASSFlag { BASS_DEFAULT = 0, BASS_AC3_DOWNMIX_2 = 0x200 }

    public enum BASSAttribute { BASS_ATTRIB_VOL = 2 }

    public static class Bass
    {
        public sealed class Channel { public string File; public bool Music; public bool Playing; public float Volume = 1f; }

        private static readonly object sync = new object();
        private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
        private static int nextHandle = 0x10000;

        private static bool initialized;

        /// <summary>The channel behind a handle (null when unknown or freed).</summary>
        public static Channel GetChannel(int handle)
        {
            lock (sync) { Channel c; return channels.TryGetValue(handle, out c) ? c : null; }
        }

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win) => BASS_Init(device, freq, flags, win, Guid.Empty);

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win, Guid clsid)
        {
            lock (sync)
            {
                if (initialized || device < -1 || freq <= 0) return false;
                initialized = true;
                return true;
            }
        }

        public static bool BASS_Stop()
        {
            lock (sync)
            {
                if (!initialized) return false;
                foreach (Channel c in channels.Values) c.Playing = false;
                return true;
            }
        }

        public static bool BASS_Free()
        {
            lock (sync)
            {
                if (!initialized) return false;
                channels.Clear();
                initialized = false;
                return true;
            }
        }

        public static int BASS_MusicLoad(string file, long offset, int length, BASSFlag flags) => BASS_MusicLoad(file, offset, length, flags, 0);

        public static int BASS_MusicLoad(string file, long offset, int length, BASSFlag flags, int freq) => Load(file, true);

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags) => Load(file, false);

        private static int Load(string file, bool music)
        {
            lock (sync)
            {
                if (!initialized || string.IsNullOrEmpty(file) || !File.Exists(file) || new FileInfo(file).Length == 0) return 0;
                int h = nextHandle++;
                channels[h] = new Channel { File = file, Music = music };
                return h;
            }
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            Channel c = GetChannel(handle);
            if (c == null) return false;
            c.Playing = true;
            return true;
        }

        public static bool BASS_ChannelStop(int handle)
        {
            Channel c = GetChannel(handle);
            if (c == null) return false;
            c.Playing = false;
            return true;
        }

        public static bool BASS_StreamFree(int handle)
        {
            lock (sync) { return channels.Remove(handle); }
        }

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            Channel c = GetChannel(handle);
            if (c == null) return false;
            if (attrib == BASSAttribute.BASS_ATTRIB_VOL) c.Volume = Math.Max(0f, value);
            return true;
        }
    }
}
