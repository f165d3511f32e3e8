/*
 * Decides which installer to run: either the caller's current executable or a newer build
 * downloaded into the temp folder. It fetches a JSON manifest with version, url and optional
 * sha256 keys and compares its integer version with the local one. When the remote version is
 * newer, it streams the file to disk while reporting progress, then checks the hash if one is
 * given. A missing url or a version that is unparsable or not newer returns currentExePath, while
 * network, HTTP and hash failures throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace BriviTia
{
    public static class UpdateHelper
    {
        /// <summary>
        /// One shared client serves both the manifest request and the download on every call.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();
        private static readonly JavaScriptSerializer serializer = new JavaScriptSerializer();

        public static async Task<string> GetNewestInstallerPathAsync(
            string manifestUrl,
            string currentExePath,
            string installerVER,
            IProgress<DownloadProgress> progress = null)
        {
            // local version (string -> int)
            if (!int.TryParse((installerVER ?? "0"), out int localVersion))
                localVersion = 0;
            // A null or non-numeric installerVER counts as 0, so any parsable remote version of 1
            // or more is treated as newer.
            BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Update-Check: lokale Version = {localVersion}");
            

            // remote manifest
            string content = await http.GetStringAsync(Backend.Url(manifestUrl));
            BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Manifest empfangen ({content.Length} Zeichen)");
            // The deserialized dictionary matches keys by exact case; copying it with
            // OrdinalIgnoreCase lets keys such as "Version" or "URL" match as well.
            var top = serializer.Deserialize<Dictionary<string, object>>(content);
            var manifest = new Dictionary<string, object>(top, StringComparer.OrdinalIgnoreCase);
            // A missing key yields an empty string, and Convert.ToString turns a numeric JSON
            // value such as 13 into "13".
            string remoteVerString = manifest.ContainsKey("version") ? Convert.ToString(manifest["version"]) : "";
            string url = manifest.ContainsKey("url") ? Convert.ToString(manifest["url"]) : "";
            string sha256 = manifest.ContainsKey("sha256") ? Convert.ToString(manifest["sha256"]) : "";

            BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Manifest: version='{remoteVerString}', url='{url}'");

            if (string.IsNullOrWhiteSpace(url))
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine("[Warn] URL im Manifest fehlt – benutze lokalen Installer.");
                return currentExePath;
            }

            // An empty version string fails to parse, so a manifest without a version also falls
            // back to the local installer.
            if (!int.TryParse(remoteVerString, out int remoteVersion))
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Warn] Version '{remoteVerString}' nicht parsebar – benutze lokalen Installer.");
                return currentExePath;
            }

            // newer?
            if (remoteVersion <= localVersion)
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Kein Update nötig (remote {remoteVersion} <= lokal {localVersion}).");
                return currentExePath;
            }

            // download
            BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Update verfügbar: {localVersion} -> {remoteVersion}. Lade von {url} ...");
            // The version is padded to four digits, so version 13 gives BriviTia_0013.exe, and
            // FileMode.Create below overwrites an earlier download of that version.
            string tmp = Path.Combine(Path.GetTempPath(), $"BriviTia_{remoteVersion:0000}.exe");

            // ResponseHeadersRead returns once the headers arrive, so the body can be streamed and
            // progress reported chunk by chunk.
            using (var resp = await http.GetAsync(Backend.Url(url), HttpCompletionOption.ResponseHeadersRead))
            {
                resp.EnsureSuccessStatusCode();
                // -1 marks an unknown length when the server sends no Content-Length.
                long total = resp.Content.Headers.ContentLength ?? -1L;
                using (var stream = await resp.Content.ReadAsStreamAsync())
                using (var fs = new FileStream(tmp, FileMode.Create, FileAccess.Write, FileShare.None, 81920, true))
                {
                    byte[] buffer = new byte[81920];
                    long read = 0;
                    int r;
                    int lastReported = -1;
                    while ((r = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await fs.WriteAsync(buffer, 0, r);
                        read += r;
                        if (progress != null)
                        {
                            int percent = -1;
                            // With an unknown length the percent stays -1. It is capped at 100 if
                            // more bytes arrive than announced, and 40960 of 81920 bytes gives 50.
                            if (total > 0) percent = (int)Math.Min(100, (read * 100) / total);
                            // A report is sent only when the whole percent changes. With an
                            // unknown length only the first chunk reports, because -1 never
                            // changes afterwards.
                            if (percent != lastReported)
                            {
                                lastReported = percent;
                                progress.Report(new DownloadProgress
                                {
                                    BytesReceived = read,
                                    TotalBytes = total,
                                    Percent = percent
                                });
                            }
                        }
                    }
                }
            }

            BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Download fertig: {tmp}");

            // SHA256 optional prüfen
            if (!string.IsNullOrWhiteSpace(sha256))
            {
                // The file streams are already closed here, so the hash covers the complete file
                // on disk.
                string actual = Sha256File(tmp);
                // Case is ignored, so an uppercase hash in the manifest matches the lowercase hex
                // from Sha256File.
                if (!actual.Equals(sha256, StringComparison.OrdinalIgnoreCase))
                    throw new Exception("SHA256 stimmt nicht – Update verworfen.");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine("[Info] SHA256 ok.");
            }
            return tmp;
        }

        private static string Sha256File(string path)
        {
            using (var sha = SHA256.Create())
            using (var fs = File.OpenRead(path))
            {
                byte[] hash = sha.ComputeHash(fs);
                // BitConverter gives dash-separated pairs like "AB-CD"; removing the dashes and
                // lowercasing gives 64 hex characters.
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
