/*
 * Downloads a queue of mod archives one at a time and unpacks each one into a folder chosen by the
 * item's mainDir, reporting overall and per-file progress through static events. Control runs from
 * StartDownload to ContinueDownload, which dequeues the next item into currentItem and starts an
 * asynchronous WebClient download. That download's completion handler starts the BackgroundWorker
 * to extract the archive, and the worker's completion calls ContinueDownload again, so only one
 * item is in flight at a time. A failed download is logged and its extraction skipped, and an
 * empty queue raises DownloadCompleted. All state is static and shared by every handler through
 * currentItem, the queue and the two counters.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BriviTia.My;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriviTia
{
    public class ModDownloader
    {
        /// <summary>
        /// The percent is the share of items started so far, and the title names the item being
        /// started; ContinueDownload raises it.
        /// </summary>
        public delegate void ProgressChangedEventHandler(int percent, string title);

        /// <summary>
        /// Carries the WebClient's per-file percent, the current item's name and a speed rounded to
        /// two decimals.
        /// </summary>
        public delegate void FileDownloadProgressChangedEventHandler(int percent, string modName, double speedMbps);

        /// <summary>
        /// ContinueDownload raises this once it finds the queue empty, which also happens at once
        /// when StartDownload receives an empty queue.
        /// </summary>
        public delegate void DownloadCompletedEventHandler();

        public static event FileDownloadProgressChangedEventHandler FileDownloadProgressChanged;

        public static event ProgressChangedEventHandler ProgressChanged;

        public static event DownloadCompletedEventHandler DownloadCompleted;

        // Datei-Download-Verwaltung
        public static Queue<ModType> queue = new Queue<ModType>();
        /// <summary>
        /// ContinueDownload sets this and every handler reads it; it names the item being
        /// downloaded or extracted until the next dequeue.
        /// </summary>
        public static ModType currentItem;
        /// <summary>
        /// This counts the items dequeued so far, so it is 1 while the first item is running.
        /// </summary>
        private static int currentIndex;
        private static int totalItems;

        /// <summary>
        /// The property setters wire up the event handlers, so assigning through them here is what
        /// connects wc and worker to this class's handlers.
        /// </summary>
        static ModDownloader()
        {
            wc = new WebClient();
            worker = new BackgroundWorker() { WorkerReportsProgress = false, WorkerSupportsCancellation = false };
        }

        // ===== EVENTS =====
            
        private static WebClient wc
        {
            get
            {
                return _wc;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Handlers are detached from the previous instance before they are attached to the
                // new one, so only one set stays wired and no event fires a handler twice.
                WebClient webClient = _wc;
                if (webClient != null)
                {
                    webClient.DownloadProgressChanged -= wc_DownloadProgressChanged;
                    webClient.DownloadFileCompleted -= wc_DownloadFileCompleted;
                }
                _wc = value;
                webClient = _wc;
                if (webClient != null)
                {
                    webClient.DownloadProgressChanged += wc_DownloadProgressChanged;
                    webClient.DownloadFileCompleted += wc_DownloadFileCompleted;
                }
            }
        }

        private static BackgroundWorker worker
        {
            get
            {
                return _worker;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                BackgroundWorker backgroundWorker = _worker;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork -= worker_DoWork;
                    backgroundWorker.RunWorkerCompleted -= worker_RunWorkerCompleted;
                }
                _worker = value;
                backgroundWorker = _worker;
                if (backgroundWorker != null)
                {
                    backgroundWorker.DoWork += worker_DoWork;
                    backgroundWorker.RunWorkerCompleted += worker_RunWorkerCompleted;
                }
            }
        }

        // Start
        public static async void StartDownload(Queue<ModType> modQueue)
        {
            // The caller's own Queue object is used, so dequeuing here empties that same instance.
            queue = modQueue;
            currentIndex = 0;
            // With 0 items the value becomes 1, but ContinueDownload then finds the queue empty
            // and completes at once.
            totalItems = Math.Max(queue.Count, 1); // Falls 0, trotzdem 1 gegen Div-by-0


            // Versuch Internet
            try
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Testing server connection...");
                BriviTia.My.MyProject.Forms.Form4.lblprogressFile.Value2 = "Testing server connection...";
                // This step only logs, shows a status text and waits three seconds; any exception
                // from these form calls is swallowed, so downloading still starts.
                await System.Threading.Tasks.Task.Delay(3000);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }



            ContinueDownload();
        }

        // Datei herunterladen
        private static void ContinueDownload()
        {
            // An empty queue is the only end condition; the success, failure and extraction paths
            // all return here.
            if (queue.Count == 0)
            {
                DownloadCompleted?.Invoke();
                return;
            }

            // currentItem wird als Member(ModType) geführt
            currentItem = queue.Dequeue();
            currentIndex++;

            // Gesamt-Fortschritt berechnen
            int progressPercent = (int)Math.Round((double)currentIndex / (double)totalItems * 100.0);
            ProgressChanged?.Invoke(progressPercent, "Lade Mod: " + currentItem.Name);

            try
            {
                // The server address is Server, then wotVER, a slash and the item's ServerPath,
                // passed through Backend.Url.
                var serverUri = new Uri(Backend.Url(Form1.Server + Form1.wotVER + "/" + currentItem.ServerPath));
                // worker_DoWork rebuilds this same cache path from currentItem, so the two
                // expressions must stay identical.
                var downloadPath = Path.Combine(Form1.pathString, "BriviTia", "cache", currentItem.ClientPath);
                // The start time is reset for each file, so the speed covers only the current
                // transfer.
                downloadStartTime = DateTime.Now;
                wc.DownloadFileAsync(serverUri, downloadPath);
                // This line is written as soon as the transfer is started, before it has finished.
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Info] Downloaded Linkage: {currentItem.ServerPath}");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Error] Download error detected.");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Description] {ex.Message}");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine(" ");
                // Only exceptions thrown while starting a download land here; the item is skipped
                // and the next one starts directly, nesting one call per skipped item.
                ContinueDownload();
                ProjectData.ClearProjectError();
            }
        }

        private static WebClient _wc;
        // Neuer Member zum Speichern des letzten Downloads
        private static DateTime downloadStartTime;

        private static void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Berechne die Download-Geschwindigkeit in Megabyte pro Sekunde
            double elapsedSeconds = (DateTime.Now - downloadStartTime).TotalSeconds;
            // The speed is averaged over the file since it started: 5,242,880 bytes after 2
            // seconds gives 5 / 2 = 2.5.
            double speedMbps = 0;
            if (elapsedSeconds > 0)
                speedMbps = (e.BytesReceived / 1024.0 / 1024.0) / elapsedSeconds;

            // Gab es zusätzliche Event für andere Forms
            FileDownloadProgressChanged?.Invoke(e.ProgressPercentage, currentItem.Name, Math.Round(speedMbps, 2));
        }

        private static BackgroundWorker _worker;

        private static void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Only a download that succeeded and was not cancelled is extracted; otherwise the
            // item is logged and the next one starts without the cache file being opened.
            if (e.Error == null && !e.Cancelled)
                worker.RunWorkerAsync();
            else
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Error] Download error detected. Mod: {currentItem.Name}");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Error] Linkage: {currentItem.ServerPath}");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Error] Description: {e.Error.Message}");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Warn] Errorcode 404 you can ignore. It just means mod is disabled.");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine(" ");
                ContinueDownload();
            }
        }

        // Nach Download einer Datei wird diese entpackt
        private static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string downloadPath = Path.Combine(Form1.pathString, "BriviTia", "cache", currentItem.ClientPath);
                string extractionPath;
                // A mainDir of 0 targets res_mods/<wotVER> under the game path, 2 targets
                // BriviTia/updater, and 1 or any other value targets the game root.
                switch (currentItem.mainDir)
                {
                    case 0:
                        {
                            extractionPath = Path.Combine(Form1.pathString, "res_mods", Form1.wotVER);
                            break;
                        }

                    case 1:
                        {
                            extractionPath = Form1.pathString;
                            break;
                        }
                    case 2:
                        {
                            extractionPath = Path.Combine(Form1.pathString, "BriviTia", "updater");
                            break;
                        }
                    default:
                        {
                            extractionPath = Form1.pathString;
                            break;
                        }
                }
                // An empty target resolves against the current directory; the trailing separator
                // makes the prefix test below accept only paths inside the folder, so a folder
                // named "res_mods2" does not match a base of "res_mods".
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(extractionPath) ? "." : extractionPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;
                using (ZipArchive archive = ZipFile.OpenRead(downloadPath))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        // A name such as "../x" resolves above basePath, fails the prefix test and
                        // throws; entries already extracted stay, and the rest of that archive is
                        // skipped.
                        string entryPath = Path.GetFullPath(Path.Combine(basePath, entry.FullName));
                        if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            throw new IOException($"Archive entry '{entry.FullName}' lies outside the target folder.");
                        string directoryPath = Path.GetDirectoryName(entryPath);
                        if (!Directory.Exists(directoryPath))
                            Directory.CreateDirectory(directoryPath);
                        // Entries with an empty Name are folder entries, so only their directory
                        // is created; file entries overwrite existing files.
                        if (!string.IsNullOrEmpty(entry.Name))
                            entry.ExtractToFile(entryPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Extraction errors are logged and swallowed, so RunWorkerCompleted still fires
                // and the queue moves on.
                ProjectData.SetProjectError(ex);
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Error] Extraction error detected.");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine($"[Description] {ex.Message}");
                BriviTia.My.MyProject.Forms.frmLOG.AddLine(" ");
                ProjectData.ClearProjectError();
            }
        }

        private static void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This closes the cycle: it is the only way a successful download leads to the next
            // item.
            ContinueDownload();
        }
    }
}
