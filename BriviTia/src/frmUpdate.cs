/*
 * A borderless themed window shows the download progress of an installer update. Callers can start
 * a dot animation on the status label while waiting. The first UpdateProgress call stops that
 * animation and from then on shows the percent and megabyte totals, in German when IsGerman is
 * set. UpdateProgress moves itself onto the UI thread, so a download worker can call it directly.
 * Closing the form stops the animation timer and disposes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    [DesignerGenerated]
    public class frmUpdate : Form
    {
        private IContainer components;

        [field: AccessedThroughProperty("NsTheme1")]
        internal virtual NSTheme NsTheme1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        [field: AccessedThroughProperty("NsProgressBar1")]
        internal virtual NSProgressBar NsProgressBar1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        [field: AccessedThroughProperty("PictureBox1")]
        internal virtual PictureBox PictureBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        [field: AccessedThroughProperty("lblstatus")]
        internal virtual NSLabel lblstatus { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsGerman { get; set; }

        private Timer dotsTimer;
        private int dotCount;
        private string baseStatusText;
        private bool animating;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The null check lets disposal succeed when no container was ever created.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdate));
            this.NsTheme1 = new NSTheme();
            this.lblstatus = new NSLabel();
            this.PictureBox1 = new PictureBox();
            this.NsProgressBar1 = new NSProgressBar();
            this.NsTheme1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            base.SuspendLayout();

            this.NsTheme1.AccentOffset = 42;
            this.NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
            this.NsTheme1.BorderStyle = FormBorderStyle.None;
            this.NsTheme1.Colors = new Bloom[0];
            this.NsTheme1.Controls.Add(this.lblstatus);
            this.NsTheme1.Controls.Add(this.PictureBox1);
            this.NsTheme1.Controls.Add(this.NsProgressBar1);
            this.NsTheme1.Customization = "";
            this.NsTheme1.Dock = DockStyle.Fill;
            this.NsTheme1.Font = new Font("Verdana", 8f);
            this.NsTheme1.Image = null;
            this.NsTheme1.Location = new System.Drawing.Point(0, 0);
            this.NsTheme1.Movable = true;
            this.NsTheme1.Name = "NsTheme1";
            this.NsTheme1.NoRounding = false;
            this.NsTheme1.Sizable = true;
            this.NsTheme1.Size = new System.Drawing.Size(555, 269);
            this.NsTheme1.SmartBounds = true;
            this.NsTheme1.StartPosition = FormStartPosition.CenterScreen;
            this.NsTheme1.TabIndex = 0;
            this.NsTheme1.Text = "BriviTia Installer Update";
            this.NsTheme1.TransparencyKey = Color.Empty;
            this.NsTheme1.Transparent = false;

            this.lblstatus.Font = new Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblstatus.Location = new System.Drawing.Point(5, 203);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(546, 29);
            this.lblstatus.TabIndex = 10;
            this.lblstatus.Text = "NsLabel1";
            this.lblstatus.Value1 = "";
            this.lblstatus.Value2 = "###";

            this.PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(4, 32);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(547, 175);
            this.PictureBox1.TabIndex = 9;
            this.PictureBox1.TabStop = false;

            this.NsProgressBar1.Location = new System.Drawing.Point(5, 237);
            this.NsProgressBar1.Maximum = 100;
            this.NsProgressBar1.Minimum = 0;
            this.NsProgressBar1.Name = "NsProgressBar1";
            this.NsProgressBar1.Size = new System.Drawing.Size(547, 29);
            this.NsProgressBar1.TabIndex = 0;
            this.NsProgressBar1.Text = "NsProgressBar1";
            this.NsProgressBar1.Value = 0;

            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(555, 269);
            base.Controls.Add(this.NsTheme1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmUpdate";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BriviTia Installer Update";
            this.NsTheme1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            base.ResumeLayout(false);
        }

        public frmUpdate()
        {
            this.FormClosed += new FormClosedEventHandler(this.frmUpdate_FormClosed);
            this.IsGerman = false;
            this.dotCount = 0;
            this.baseStatusText = "";
            this.animating = false;
            this.InitializeComponent();

            // This timer is created outside the components container, so Dispose(bool) does not
            // release it; the FormClosed handler does.
            this.dotsTimer = new Timer();
            this.dotsTimer.Interval = 400;
            this.dotsTimer.Tick += new EventHandler(this.OnDotsTick);
        }

        /// <summary>
        /// The text is shown at once without dots, and dotCount is reset so the first tick appends
        /// exactly one dot.
        /// </summary>
        public void StartStatusAnimation(string text)
        {
            this.baseStatusText = text;
            this.dotCount = 0;
            this.animating = true;
            this.lblstatus.Value2 = text;
            this.dotsTimer.Start();
        }

        public void StopStatusAnimation()
        {
            this.animating = false;
            this.dotsTimer.Stop();
        }

        private void OnDotsTick(object sender, EventArgs e)
        {
            // The count cycles 0, 1, 2, 3, 0 every 400 ms, so the label goes from no dots to three
            // dots and back to none.
            this.dotCount = (this.dotCount + 1) % 4;
            this.lblstatus.Value2 = (this.baseStatusText + new string('.', this.dotCount));
            this.lblstatus.Refresh();
        }

        public void UpdateProgress(DownloadProgress p)
        {
            if (this.NsProgressBar1.InvokeRequired)
            {
                // The call is queued asynchronously on the control's thread and repeated there, so
                // the worker thread does not wait for the redraw.
                this.NsProgressBar1.BeginInvoke(new Action(delegate()
                {
                    this.UpdateProgress(p);
                }));
                return;
            }

            // The animation must stop first, or its next tick would overwrite the progress text
            // with the old status.
            if (this.animating) this.StopStatusAnimation();

            if (p.Percent >= 0)
            {
                this.NsProgressBar1.Value = p.Percent;
                if (this.IsGerman)
                    this.lblstatus.Value2 = String.Format("Lade Update ... {0}%  ({1} / {2})", p.Percent, FormatMB(p.BytesReceived), FormatMB(p.TotalBytes));
                else
                    this.lblstatus.Value2 = String.Format("Downloading update ... {0}%  ({1} / {2})", p.Percent, FormatMB(p.BytesReceived), FormatMB(p.TotalBytes));
            }
            else
            {
                // A negative Percent means the total is unknown, so only the received bytes are
                // shown and the bar keeps its value.
                if (this.IsGerman)
                    this.lblstatus.Value2 = String.Format("{0} geladen ...", FormatMB(p.BytesReceived));
                else
                    this.lblstatus.Value2 = String.Format("{0} downloaded ...", FormatMB(p.BytesReceived));
            }
            this.lblstatus.Refresh();
        }

        private void frmUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopStatusAnimation();
            this.dotsTimer.Dispose();
        }

        private static string FormatMB(long bytes)
        {
            // Negative byte counts are shown as "?"; for example, an unknown TotalBytes shows as
            // "?".
            if (bytes < 0) return "?";
            // For example, 1,572,864 bytes gives 1.5, shown as "1.5 MB" with the current culture's
            // decimal separator.
            double mb = bytes / (1024.0 * 1024.0);
            return mb.ToString("0.0") + " MB";
        }
    }
}
