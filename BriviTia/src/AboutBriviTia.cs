using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriviTia
{
    /// <summary>
    /// Small dialog with the program's name and version, opened from Form6's logo.
    /// </summary>
    public class AboutBriviTia : Form
    {
        internal NSTheme NsTheme1;
        internal NSLabel lblName;
        internal NSLabel lblVersion;
        internal NSButton cmdOK;

        public AboutBriviTia()
        {
            InitializeComponent();
            lblName.Value2 = Form1.brivitiaVER ?? "";
            lblVersion.Value2 = Form1.installerVER_STR;
        }

        private void InitializeComponent()
        {
            NsTheme1 = new NSTheme();
            lblName = new NSLabel();
            lblVersion = new NSLabel();
            cmdOK = new NSButton();
            NsTheme1.SuspendLayout();
            SuspendLayout();
            NsTheme1.AccentOffset = 42;
            NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
            NsTheme1.BorderStyle = FormBorderStyle.None;
            NsTheme1.Colors = new Bloom[0];
            NsTheme1.Controls.Add(lblName);
            NsTheme1.Controls.Add(lblVersion);
            NsTheme1.Controls.Add(cmdOK);
            NsTheme1.Customization = "";
            NsTheme1.Dock = DockStyle.Fill;
            NsTheme1.Font = new Font("Verdana", 8f);
            NsTheme1.Image = null;
            NsTheme1.Movable = true;
            NsTheme1.Name = "NsTheme1";
            NsTheme1.NoRounding = false;
            NsTheme1.Sizable = false;
            NsTheme1.Size = new Size(300, 130);
            NsTheme1.SmartBounds = true;
            NsTheme1.StartPosition = FormStartPosition.CenterParent;
            NsTheme1.Text = "Über BriviTia";
            NsTheme1.TransparencyKey = Color.Empty;
            NsTheme1.Transparent = false;
            lblName.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblName.Location = new Point(12, 36);
            lblName.Name = "lblName";
            lblName.Size = new Size(276, 23);
            lblName.Value1 = "BriviTia ";
            lblVersion.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVersion.Location = new Point(12, 62);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(276, 23);
            lblVersion.Value1 = "Installer Version ";
            cmdOK.Location = new Point(12, 96);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(276, 23);
            cmdOK.Text = "OK";
            cmdOK.Value1 = null;
            cmdOK.Click += (sender, e) => Close();
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(300, 130);
            Controls.Add(NsTheme1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "AboutBriviTia";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Über BriviTia";
            NsTheme1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
