/*
 * A borderless preview window that downloads a mod's preview picture and sound into a local
 * preview folder, shows the picture (animating GIFs) and plays the sound through BASS.
 * LoadPreviewAsync drives the flow: each name or URL is mapped to a path kept inside that folder,
 * downloaded when missing or when its size differs from the server's, then handed to
 * SetPreviewImageFromFile or PlayPreviewAudio. The picture box image, the GIF's backing stream and
 * the BASS stream handle are shared state that DisposeCurrentImage and StopPreviewAudio release
 * before anything new is loaded. A user's close only hides the form, and hiding stops the sound,
 * so one instance is reused.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Un4seen.Bass;

namespace BriviTia {
    [DesignerGenerated]
    public class Form3 : Form {
        private System.ComponentModel.IContainer components;
        private NSTheme _NsTheme1;
        private NSGroupBox _grpBoxPreviewInfo;
        private NSLabel _previewTEXT;
        private NSGroupBox _grpBoxPreviewImage;
        private PictureBox _pictureboxPreview;
        private NSLabel _previewTEXT2;
        private NSLabel _labelPreviewAuthor;
        private NSTextBox _txtpreview;

        private const string PreviewBaseUrl = "https://preview.example/brivitia/preview/";
        /// <summary>
        /// Re-entry guard for LoadPreviewAsync: a call made while another is still awaiting a
        /// download returns at once, and its image and audio are dropped, not queued.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// BASS stream handle of the sound now playing; 0 means no stream, which is also what a
        /// failed BASS_StreamCreateFile returns.
        /// </summary>
        private int streamPreview;

        /// <summary>
        /// Backing stream of the shown GIF. An image made by Image.FromStream needs its stream open
        /// for as long as the image lives, so it is held here until DisposeCurrentImage.
        /// </summary>
        private MemoryStream gifStream;
        /// <summary>
        /// Makes sure the Paint handler that advances GIF frames is added once, not once per loaded
        /// GIF.
        /// </summary>
        private bool gifPaintHooked;

        /// <summary>
        /// Shared by every instance for the HEAD and GET requests; a request that stalls past the
        /// timeout throws, and the callers turn that into -1 or false.
        /// </summary>
        private static readonly HttpClient http = new HttpClient {
            Timeout = TimeSpan.FromSeconds(30)
        };
        private static bool bassInitialized = false;

        public Form3() {
            this.FormClosing += Form3_FormClosing;
            this.FormClosed += Form3_FormClosed;
            this.VisibleChanged += Form3_VisibleChanged;
            this.isLoading = false;
            this.streamPreview = 0;
            this.gifStream = null;
            this.gifPaintHooked = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer's component container, then always lets the base form dispose in
        /// the finally block.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) components.Dispose();
            } finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer layout: a themed container filling the form holds an info group (two text
        /// labels, the author label and a read-only multiline box) above an image group with the
        /// picture box; layout is suspended while controls are added and resumed at the end.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(Form3));

            this.NsTheme1 = new NSTheme();
            this.grpBoxPreviewImage = new NSGroupBox();
            this.pictureboxPreview = new System.Windows.Forms.PictureBox();
            this.grpBoxPreviewInfo = new NSGroupBox();
            this.txtpreview = new NSTextBox();
            this.labelPreviewAuthor = new NSLabel();
            this.previewTEXT2 = new NSLabel();
            this.previewTEXT = new NSLabel();

            this.NsTheme1.SuspendLayout();
            this.grpBoxPreviewImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxPreview)).BeginInit();
            this.grpBoxPreviewInfo.SuspendLayout();
            this.SuspendLayout();

            // NsTheme1
            this.NsTheme1.AccentOffset = 42;
            this.NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
            this.NsTheme1.BorderStyle = FormBorderStyle.None;
            this.NsTheme1.Colors = new Bloom[] { };
            this.NsTheme1.Controls.Add(this.grpBoxPreviewImage);
            this.NsTheme1.Controls.Add(this.grpBoxPreviewInfo);
            this.NsTheme1.Customization = "";
            this.NsTheme1.Dock = DockStyle.Fill;
            this.NsTheme1.Font = new Font("Verdana", 8f);
            this.NsTheme1.Image = null;
            this.NsTheme1.Location = new Point(0, 0);
            this.NsTheme1.Movable = true;
            this.NsTheme1.Name = "NsTheme1";
            this.NsTheme1.NoRounding = false;
            this.NsTheme1.Sizable = false;
            this.NsTheme1.Size = new Size(452, 428);
            this.NsTheme1.SmartBounds = true;
            this.NsTheme1.StartPosition = FormStartPosition.Manual;
            this.NsTheme1.TabIndex = 0;
            this.NsTheme1.Text = "Vorschau";
            this.NsTheme1.TransparencyKey = Color.Empty;
            this.NsTheme1.Transparent = false;

            // grpBoxPreviewImage
            this.grpBoxPreviewImage.Controls.Add(this.pictureboxPreview);
            this.grpBoxPreviewImage.DrawSeperator = false;
            this.grpBoxPreviewImage.Location = new Point(12, 144);
            this.grpBoxPreviewImage.Name = "grpBoxPreviewImage";
            this.grpBoxPreviewImage.Size = new Size(430, 277);
            this.grpBoxPreviewImage.SubTitle = "Bildliche Veranschaulichung...";
            this.grpBoxPreviewImage.TabIndex = 2;
            this.grpBoxPreviewImage.Text = "NsGroupBox2";
            this.grpBoxPreviewImage.Title = "Vorschau";

            // pictureboxPreview
            this.pictureboxPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pictureboxPreview.Location = new Point(9, 38);
            this.pictureboxPreview.Name = "pictureboxPreview";
            this.pictureboxPreview.Size = new Size(410, 231);
            this.pictureboxPreview.TabIndex = 0;
            this.pictureboxPreview.TabStop = false;

            // grpBoxPreviewInfo
            this.grpBoxPreviewInfo.Controls.Add(this.txtpreview);
            this.grpBoxPreviewInfo.Controls.Add(this.labelPreviewAuthor);
            this.grpBoxPreviewInfo.Controls.Add(this.previewTEXT2);
            this.grpBoxPreviewInfo.Controls.Add(this.previewTEXT);
            this.grpBoxPreviewInfo.DrawSeperator = false;
            this.grpBoxPreviewInfo.Location = new Point(12, 40);
            this.grpBoxPreviewInfo.Name = "grpBoxPreviewInfo";
            this.grpBoxPreviewInfo.Size = new Size(430, 98);
            this.grpBoxPreviewInfo.SubTitle = "Kurze Erklärung zur Modifikation...";
            this.grpBoxPreviewInfo.TabIndex = 1;
            this.grpBoxPreviewInfo.Text = "NsGroupBox1";
            this.grpBoxPreviewInfo.Title = "Mod Informationen";

            // txtpreview
            this.txtpreview.Cursor = Cursors.IBeam;
            this.txtpreview.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.txtpreview.Location = new Point(5, 41);
            this.txtpreview.MaxLength = 32767;
            this.txtpreview.Multiline = true;
            this.txtpreview.Name = "txtpreview";
            this.txtpreview.ReadOnly = true;
            this.txtpreview.Size = new Size(422, 50);
            this.txtpreview.TabIndex = 3;
            this.txtpreview.TextAlign = HorizontalAlignment.Left;
            this.txtpreview.UseSystemPasswordChar = false;

            // labelPreviewAuthor
            this.labelPreviewAuthor.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelPreviewAuthor.Location = new Point(230, 3);
            this.labelPreviewAuthor.Name = "labelPreviewAuthor";
            this.labelPreviewAuthor.Size = new Size(192, 23);
            this.labelPreviewAuthor.TabIndex = 2;
            this.labelPreviewAuthor.Text = "NsLabel1";
            this.labelPreviewAuthor.Value1 = "Mod Author:";
            this.labelPreviewAuthor.Value2 = "";

            // previewTEXT2
            this.previewTEXT2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.previewTEXT2.Location = new Point(12, 60);
            this.previewTEXT2.Name = "previewTEXT2";
            this.previewTEXT2.Size = new Size(407, 23);
            this.previewTEXT2.TabIndex = 1;
            this.previewTEXT2.Text = "NsLabel1";
            this.previewTEXT2.Value1 = "";
            this.previewTEXT2.Value2 = "";

            // previewTEXT
            this.previewTEXT.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.previewTEXT.Location = new Point(12, 41);
            this.previewTEXT.Name = "previewTEXT";
            this.previewTEXT.Size = new Size(407, 23);
            this.previewTEXT.TabIndex = 0;
            this.previewTEXT.Value1 = "";
            this.previewTEXT.Value2 = "";

            // Form
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(452, 428);
            this.Controls.Add(this.NsTheme1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "Form3";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Preview";
            this.NsTheme1.ResumeLayout(false);
            this.grpBoxPreviewImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxPreview)).EndInit();
            this.grpBoxPreviewInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Wrappers over the designer's backing fields; each setter is synchronized on the form
        /// instance.
        /// </summary>
        internal virtual NSTheme NsTheme1 {
            get => this._NsTheme1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._NsTheme1 = value;
        }
        internal virtual NSGroupBox grpBoxPreviewInfo {
            get => this._grpBoxPreviewInfo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._grpBoxPreviewInfo = value;
        }
        internal virtual NSLabel previewTEXT {
            get => this._previewTEXT;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._previewTEXT = value;
        }
        internal virtual NSGroupBox grpBoxPreviewImage {
            get => this._grpBoxPreviewImage;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._grpBoxPreviewImage = value;
        }
        internal virtual PictureBox pictureboxPreview {
            get => this._pictureboxPreview;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._pictureboxPreview = value;
        }
        internal virtual NSLabel previewTEXT2 {
            get => this._previewTEXT2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._previewTEXT2 = value;
        }
        internal virtual NSLabel labelPreviewAuthor {
            get => this._labelPreviewAuthor;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._labelPreviewAuthor = value;
        }
        internal virtual NSTextBox txtpreview {
            get => this._txtpreview;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => this._txtpreview = value;
        }

        /// <summary>
        /// Initialisation is tried only when bass.dll is in the game's BriviTia folder. Until that
        /// succeeds, every call tries again.
        /// </summary>
        private static void EnsureBassInit() {
            if (bassInitialized) return;
            try {
                if (File.Exists(Path.Combine(Form1.pathString, "BriviTia", "bass.dll"))) {
                    // -1 selects the default output device and 44100 is the output rate in Hz; the
                    // flag is set as soon as this call returns without an exception.
                    Bass.BASS_Init(-1, 44100, Un4seen.Bass.BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero, Guid.Empty);
                    bassInitialized = true;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                bassInitialized = false;
                ProjectData.ClearProjectError();
            }
        }

        public async Task LoadPreviewAsync(string image, string audio) {
            if (isLoading) return;
            isLoading = true;

            try {
                // CreateDirectory does nothing when the folder already exists.
                string previewPath = Path.Combine(Form1.pathString, "BriviTia", "preview");
                Directory.CreateDirectory(previewPath);

                // The loading picture goes up if either file is wanted; if the image download
                // fails or no image is given, it stays up.
                if (!string.IsNullOrWhiteSpace(image) || !string.IsNullOrWhiteSpace(audio))
                    SetLoadingImage();

                if (!string.IsNullOrWhiteSpace(image)) {
                    // A value with "://" is used as a full URL, anything else is appended to the
                    // base, so "pic.gif" becomes the base plus "pic.gif". Only the file name is
                    // kept for the local copy, so ".../a/b.gif" is saved as "b.gif".
                    string url = Backend.Url(image.Contains("://") ? image : $"{PreviewBaseUrl}{image}");
                    string local = ResolveInsideFolder(previewPath, Path.GetFileName(image));
                    if (local != null) {
                        bool ok = await EnsureFileUpToDateAsync(url, local);
                        if (ok) SetPreviewImageFromFile(local);
                    }
                }

                // The audio is fetched only after the image step has finished, so its download
                // never overlaps the image's.
                if (!string.IsNullOrWhiteSpace(audio)) {
                    string url = Backend.Url(audio.Contains("://") ? audio : $"{PreviewBaseUrl}{audio}");
                    string local = ResolveInsideFolder(previewPath, Path.GetFileName(audio));
                    if (local != null) {
                        bool ok = await EnsureFileUpToDateAsync(url, local);
                        if (ok) PlayPreviewAudio(local);
                    }
                }
            } finally {
                // Cleared in finally so a thrown exception cannot leave later calls blocked.
                isLoading = false;
            }
        }

        /// <summary>
        /// Returns the full path of name inside baseDir, or null if it resolves outside. With base
        /// "C:\x\preview" and name "..", the combined path resolves to "C:\x", which does not start
        /// with "C:\x\preview\", so null is returned.
        /// </summary>
        private static string ResolveInsideFolder(string baseDir, string name) {
            string basePath = Path.GetFullPath(baseDir);
            // The trailing separator keeps a sibling such as "C:\x\preview2\a" from passing the
            // prefix test against "C:\x\preview".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(basePath, name));
            return full.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? full : null;
        }

        /// <summary>
        /// Decides by size alone: a missing file is always downloaded, an existing one only when
        /// the server reports a different positive length. Returns whether the file is on disk
        /// afterwards; a failed download returns false even if an older copy remains.
        /// </summary>
        private async Task<bool> EnsureFileUpToDateAsync(string url, string localPath) {
            try {
                bool necessary = true;

                if (File.Exists(localPath)) {
                    long remoteLen = await TryGetContentLengthAsync(url);
                    if (remoteLen > 0) {
                        long localLen = new FileInfo(localPath).Length;
                        necessary = (localLen != remoteLen);
                    } else {
                        // A length of -1 (request failed, non-success status, or no Content-Length
                        // header) or 0 keeps the existing copy.
                        necessary = false; // offline/unknown
                    }
                }

                if (necessary)
                    await DownloadToFileAtomicAsync(url, localPath);

                return File.Exists(localPath);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        /// <summary>
        /// Sends a HEAD request and returns Content-Length, or -1 on any failure or when the header
        /// is absent.
        /// </summary>
        private async Task<long> TryGetContentLengthAsync(string url) {
            try {
                using (var req = new HttpRequestMessage(HttpMethod.Head, url))
                using (var resp = await http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead)) {
                    resp.EnsureSuccessStatusCode();
                    return resp.Content.Headers.ContentLength ?? -1;
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            return -1;
        }

        /// <summary>
        /// The body is written to "&lt;finalPath&gt;.tmp" and only moved over the final name after
        /// the copy finishes, so a failed download leaves the previous file in place and lets the
        /// exception reach the caller.
        /// </summary>
        private async Task DownloadToFileAtomicAsync(string url, string finalPath) {
            string tmp = finalPath + ".tmp";
            try {
                if (File.Exists(tmp)) File.Delete(tmp);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            using (var resp = await http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead)) {
                resp.EnsureSuccessStatusCode();
                using (var src = await resp.Content.ReadAsStreamAsync())
                using (var dst = new FileStream(tmp, FileMode.Create, FileAccess.Write, FileShare.None, 81920, true)) {
                    await src.CopyToAsync(dst);
                }
            }

            // File.Move throws if the destination exists, so the old copy is deleted first.
            if (File.Exists(finalPath)) File.Delete(finalPath);
            File.Move(tmp, finalPath);
        }

        private void SetLoadingImage() {
            this.DisposeCurrentImage();
            this.pictureboxPreview.Image = My.Resources.Resources.loading;
        }

        /// <summary>
        /// Stops the GIF animation before disposing, so the animator stops raising frame events for
        /// the image, and detaches the image from the picture box before disposing it so the box
        /// never paints a disposed image. The GIF stream is released last because the image
        /// depended on it.
        /// </summary>
        private void DisposeCurrentImage() {
            try {
                if (this.pictureboxPreview.Image != null) {
                    try {
                        ImageAnimator.StopAnimate(this.pictureboxPreview.Image, new EventHandler(OnGifFrameChanged));
                    } catch (Exception ex) {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }

                    Image img = this.pictureboxPreview.Image;
                    this.pictureboxPreview.Image = null;
                    img.Dispose();
                }
            } catch (Exception ex2) {
                ProjectData.SetProjectError(ex2);
                ProjectData.ClearProjectError();
            }

            if (this.gifStream != null) {
                try { this.gifStream.Dispose(); }
                catch (Exception ex3) {
                    ProjectData.SetProjectError(ex3);
                    ProjectData.ClearProjectError();
                }
                this.gifStream = null;
            }
        }

        /// <summary>
        /// ImageAnimator raises this off the UI thread, so the repaint is marshalled with
        /// BeginInvoke; without a window handle BeginInvoke would throw, so the call is skipped.
        /// </summary>
        private void OnGifFrameChanged(object sender, EventArgs e) {
            if (this.pictureboxPreview != null && this.pictureboxPreview.IsHandleCreated) {
                this.pictureboxPreview.BeginInvoke(new Action(() => {
                    this.pictureboxPreview.Invalidate();
                }));
            }
        }

        private void HookGifPaintOnce() {
            if (this.gifPaintHooked) return;

            // Before each paint the current image is moved to its next due frame; non-animated
            // images are skipped by the CanAnimate check.
            this.pictureboxPreview.Paint += (s, pe) => {
                try {
                    Image img = this.pictureboxPreview.Image;
                    if (img != null && ImageAnimator.CanAnimate(img))
                        ImageAnimator.UpdateFrames(img);
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            };

            this.gifPaintHooked = true;
        }

        /// <summary>
        /// Both branches read the file fully into memory first, so the file on disk is not held
        /// open and a later download can replace it.
        /// </summary>
        private void SetPreviewImageFromFile(string filePath) {
            this.DisposeCurrentImage();

            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            if (string.Equals(ext, ".gif", StringComparison.OrdinalIgnoreCase)) {
                byte[] bytes = File.ReadAllBytes(filePath);
                this.gifStream = new MemoryStream(bytes);

                // GIFs stay on a live stream because frame switching reads from it; other formats
                // are copied into a new Bitmap so the stream and temporary bitmap can be disposed
                // at once.
                Image gifImage = Image.FromStream(this.gifStream);
                this.pictureboxPreview.Image = gifImage;

                if (ImageAnimator.CanAnimate(gifImage)) {
                    HookGifPaintOnce();
                    ImageAnimator.Animate(gifImage, new EventHandler(OnGifFrameChanged));
                }
            } else {
                byte[] bytes = File.ReadAllBytes(filePath);
                using (var ms = new MemoryStream(bytes))
                using (var tmp = new Bitmap(ms)) {
                    this.pictureboxPreview.Image = new Bitmap(tmp);
                }
            }
        }

        /// <summary>
        /// Returns without sound if BASS cannot be initialised. Any previous stream is stopped and
        /// freed first, so only one preview plays at a time.
        /// </summary>
        private void PlayPreviewAudio(string filePath) {
            EnsureBassInit();
            if (!bassInitialized) return;

            StopPreviewAudio();

            float gain = 1f;
            // A gain slider value of 75 gives volume 0.75; if the slider cannot be read, full
            // volume 1 is used.
            try { gain = (float)(My.MyProject.Forms.Form2.trackGain.Value / 100f); }
            catch (Exception ex4) {
                ProjectData.SetProjectError(ex4);
                ProjectData.ClearProjectError();
            }

            this.streamPreview = Bass.BASS_StreamCreateFile(filePath, 0L, 0L, BASSFlag.BASS_DEFAULT);
            // When creation fails the handle stays 0, so StopPreviewAudio later does nothing for
            // it.
            if (this.streamPreview != 0) {
                Bass.BASS_ChannelSetAttribute(this.streamPreview, BASSAttribute.BASS_ATTRIB_VOL, gain);
                Bass.BASS_ChannelPlay(this.streamPreview, false);
            }
        }

        private void StopPreviewAudio() {
            // Stop and free are wrapped together; the handle is reset to 0 whether or not they
            // throw.
            if (this.streamPreview != 0) {
                try {
                    Bass.BASS_ChannelStop(this.streamPreview);
                    Bass.BASS_StreamFree(this.streamPreview);
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                this.streamPreview = 0;
            }
        }

        private void Form3_FormClosing(object sender, FormClosingEventArgs e) {
            // A user's close is turned into hiding so the same form instance is reused. Hiding
            // raises VisibleChanged, which stops the sound. Any other close (Application.Exit,
            // shutdown, owner closing) goes through: a cancel there would block it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Runs only on a close that was not turned into a hide, and releases the sound stream and
        /// the displayed image.
        /// </summary>
        private void Form3_FormClosed(object sender, FormClosedEventArgs e) {
            this.StopPreviewAudio();
            this.DisposeCurrentImage();
        }

        private void Form3_VisibleChanged(object sender, EventArgs e) {
            // Hiding stops the sound but keeps the picture, which the next LoadPreviewAsync call
            // replaces.
            if (!this.Visible) StopPreviewAudio();
        }
    }
}
