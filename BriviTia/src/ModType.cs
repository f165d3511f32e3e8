namespace BriviTia
{
    /// <summary>One mod archive to download and unpack.</summary>
    public class ModType
    {
        public string Name;
        /// <summary>Path below Form1.Server + wotVER on the download server.</summary>
        public string ServerPath;
        /// <summary>File name in BriviTia\cache.</summary>
        public string ClientPath;
        /// <summary>Where it is unpacked: 0 res_mods\&lt;version&gt;, 1 the game folder, 2 BriviTia\updater.</summary>
        public int mainDir;
    }

    /// <summary>Progress of a running download (Percent is -1 while the total size is unknown).</summary>
    public class DownloadProgress
    {
        public long BytesReceived { get; set; }
        public long TotalBytes { get; set; }
        public int Percent { get; set; }
    }
}
