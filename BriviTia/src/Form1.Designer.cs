using System.Drawing;

namespace BriviTia
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// The debugger steps over this; group boxes placed beyond 559x659 are never visible.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.NsTheme1 = new NSTheme();
            this.cmdLog = new NSButton();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupboxMode = new NSGroupBox();
            this.btnNOXVM = new NSRadioButton();
            this.btnXVM = new NSRadioButton();
            this.NsSeperator5 = new NSSeperator();
            this.NsGroupBox1 = new NSGroupBox();
            this.NsLabel10 = new NSLabel();
            this.NsLabel9 = new NSLabel();
            this.NsLabel8 = new NSLabel();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.grpBoxWorldOfTanks = new NSGroupBox();
            this.cmdOpenCustomFolder = new NSButton();
            this.lblServerVersion = new NSLabel();
            this.NsLabel11 = new NSLabel();
            this.comboInstalls = new NSComboBox();
            this.cmdRestore = new NSButton();
            this.NsSeperator3 = new NSSeperator();
            this.chkDeletePython = new NSCheckBox();
            this.chkBackupBriviTia = new NSCheckBox();
            this.chkwotcache = new NSCheckBox();
            this.chkcleaninstall = new NSCheckBox();
            this.labelVER = new NSLabel();
            this.NsSeperator4 = new NSSeperator();
            this.NsGroupBox5 = new NSGroupBox();
            this.NsSeperator1 = new NSSeperator();
            this.grpBoxLicense = new NSGroupBox();
            this.cmdRemove = new NSButton();
            this.NsSeperator2 = new NSSeperator();
            this.chkLicense = new NSCheckBox();
            this.cmdGoForm2 = new NSButton();
            this.labelLicense = new NSLabel();
            this.NsGroupBox3 = new NSGroupBox();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.NsLabel7 = new NSLabel();
            this.NsLabel6 = new NSLabel();
            this.NsLabel5 = new NSLabel();
            this.NsLabel4 = new NSLabel();
            this.NsLabel3 = new NSLabel();
            this.NsLabel2 = new NSLabel();
            this.NsLabel1 = new NSLabel();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpBoxLanguage = new NSGroupBox();
            this.comboLANG = new NSComboBox();
            this.grpBoxDownload = new NSGroupBox();
            this.comboDLserver = new NSComboBox();
            this.cmdForm1Exit = new NSControlButton();
            NsTheme1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox3).BeginInit();
            groupboxMode.SuspendLayout();
            NsGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
            grpBoxWorldOfTanks.SuspendLayout();
            NsGroupBox5.SuspendLayout();
            grpBoxLicense.SuspendLayout();
            NsGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            grpBoxLanguage.SuspendLayout();
            grpBoxDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // NsTheme1
            // 
            NsTheme1.AccentOffset = 42;
            NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
            NsTheme1.BorderStyle = System.Windows.Forms.FormBorderStyle.None;
            NsTheme1.Colors = new Bloom[] {
        };
            NsTheme1.Controls.Add(this.cmdLog);
            NsTheme1.Controls.Add(this.PictureBox3);
            NsTheme1.Controls.Add(this.groupboxMode);
            NsTheme1.Controls.Add(this.NsGroupBox1);
            NsTheme1.Controls.Add(this.grpBoxWorldOfTanks);
            NsTheme1.Controls.Add(this.NsGroupBox5);
            NsTheme1.Controls.Add(this.grpBoxLicense);
            NsTheme1.Controls.Add(this.NsGroupBox3);
            NsTheme1.Controls.Add(this.grpBoxLanguage);
            NsTheme1.Controls.Add(this.grpBoxDownload);
            NsTheme1.Controls.Add(this.cmdForm1Exit);
            NsTheme1.Customization = "";
            NsTheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            NsTheme1.Font = new Font("Verdana", 8.0f);
            NsTheme1.Image = null;
            NsTheme1.Location = new Point(0, 0);
            NsTheme1.Movable = true;
            NsTheme1.Name = "NsTheme1";
            NsTheme1.NoRounding = false;
            NsTheme1.Sizable = false;
            NsTheme1.Size = new Size(559, 659);
            NsTheme1.SmartBounds = true;
            NsTheme1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            NsTheme1.TabIndex = 0;
            NsTheme1.Text = "World of Tanks BriviTia (c) by NightOwl";
            NsTheme1.TransparencyKey = Color.Empty;
            NsTheme1.Transparent = false;
            // 
            // cmdLog
            // 
            this.cmdLog.Location = new Point(413, 3);
            this.cmdLog.Name = "cmdLog";
            this.cmdLog.Size = new Size(116, 20);
            this.cmdLog.TabIndex = 16;
            this.cmdLog.Text = "Logfile / Press F12";
            this.cmdLog.Value1 = null;
            // 
            // PictureBox3
            // 
            this.PictureBox3.Image = (Image)resources.GetObject("PictureBox3.Image");
            this.PictureBox3.Location = new Point(8, 30);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new Size(547, 175);
            this.PictureBox3.TabIndex = 15;
            this.PictureBox3.TabStop = false;
            // 
            // groupboxMode
            // 
            this.groupboxMode.Controls.Add(this.btnNOXVM);
            this.groupboxMode.Controls.Add(this.btnXVM);
            this.groupboxMode.Controls.Add(this.NsSeperator5);
            this.groupboxMode.DrawSeperator = false;
            this.groupboxMode.Location = new Point(14, 447);
            this.groupboxMode.Name = "groupboxMode";
            this.groupboxMode.Size = new Size(536, 100);
            this.groupboxMode.SubTitle = "Wähle die passende Methode...";
            this.groupboxMode.TabIndex = 14;
            this.groupboxMode.Title = "Installations Modus";
            // 
            // btnNOXVM
            // 
            this.btnNOXVM.Checked = false;
            this.btnNOXVM.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnNOXVM.Location = new Point(7, 75);
            this.btnNOXVM.Name = "btnNOXVM";
            this.btnNOXVM.Size = new Size(522, 23);
            this.btnNOXVM.TabIndex = 12;
            this.btnNOXVM.Text = "Ich möchte BriviTia ohne das XVM Paket installieren. Dies steigert die FPS für schwächere PCs.";
            // 
            // btnXVM
            // 
            this.btnXVM.Checked = true;
            this.btnXVM.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnXVM.Location = new Point(7, 51);
            this.btnXVM.Name = "btnXVM";
            this.btnXVM.Size = new Size(520, 23);
            this.btnXVM.TabIndex = 11;
            this.btnXVM.Text = "Ich möchte BriviTia im vollen Umfang inklusive XVM nutzen. Erfordert einen guten Computer.";
            // 
            // NsSeperator5
            // 
            this.NsSeperator5.Location = new Point(4, 37);
            this.NsSeperator5.Name = "NsSeperator5";
            this.NsSeperator5.Size = new Size(530, 8);
            this.NsSeperator5.TabIndex = 10;
            this.NsSeperator5.Text = "NsSeperator5";
            // 
            // NsGroupBox1
            // 
            this.NsGroupBox1.Controls.Add(this.NsLabel10);
            this.NsGroupBox1.Controls.Add(this.NsLabel9);
            this.NsGroupBox1.Controls.Add(this.NsLabel8);
            this.NsGroupBox1.Controls.Add(this.PictureBox2);
            this.NsGroupBox1.DrawSeperator = false;
            this.NsGroupBox1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NsGroupBox1.Location = new Point(14, 762);
            this.NsGroupBox1.Name = "NsGroupBox1";
            this.NsGroupBox1.Size = new Size(536, 130);
            this.NsGroupBox1.SubTitle = "";
            this.NsGroupBox1.TabIndex = 8;
            this.NsGroupBox1.Text = "NsGroupBox1";
            this.NsGroupBox1.Title = "Pissed off by Wargaming? ... Did you ever try Armored Warfare...?";
            // 
            // NsLabel10
            // 
            this.NsLabel10.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NsLabel10.Location = new Point(7, 89);
            this.NsLabel10.Name = "NsLabel10";
            this.NsLabel10.Size = new Size(182, 23);
            this.NsLabel10.TabIndex = 3;
            this.NsLabel10.Text = "NsLabel10";
            this.NsLabel10.Value1 = "3. Enjoy a balanced PvP game!";
            this.NsLabel10.Value2 = "";
            // 
            // NsLabel9
            // 
            this.NsLabel9.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NsLabel9.Location = new Point(7, 60);
            this.NsLabel9.Name = "NsLabel9";
            this.NsLabel9.Size = new Size(182, 23);
            this.NsLabel9.TabIndex = 2;
            this.NsLabel9.Text = "NsLabel9";
            this.NsLabel9.Value1 = "2. Learn the game by playing PvE.";
            this.NsLabel9.Value2 = "";
            // 
            // NsLabel8
            // 
            this.NsLabel8.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NsLabel8.Location = new Point(7, 31);
            this.NsLabel8.Name = "NsLabel8";
            this.NsLabel8.Size = new Size(182, 23);
            this.NsLabel8.TabIndex = 1;
            this.NsLabel8.Text = "NsLabel8";
            this.NsLabel8.Value1 = "1. Register by clicking the banner.";
            this.NsLabel8.Value2 = "";
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = (Image)resources.GetObject("PictureBox2.Image");
            this.PictureBox2.Location = new Point(207, 31);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new Size(320, 88);
            this.PictureBox2.TabIndex = 0;
            this.PictureBox2.TabStop = false;
            // 
            // grpBoxWorldOfTanks
            // 
            this.grpBoxWorldOfTanks.Controls.Add(this.cmdOpenCustomFolder);
            this.grpBoxWorldOfTanks.Controls.Add(this.lblServerVersion);
            this.grpBoxWorldOfTanks.Controls.Add(this.NsLabel11);
            this.grpBoxWorldOfTanks.Controls.Add(this.comboInstalls);
            this.grpBoxWorldOfTanks.Controls.Add(this.cmdRestore);
            this.grpBoxWorldOfTanks.Controls.Add(this.NsSeperator3);
            this.grpBoxWorldOfTanks.Controls.Add(this.chkDeletePython);
            this.grpBoxWorldOfTanks.Controls.Add(this.chkBackupBriviTia);
            this.grpBoxWorldOfTanks.Controls.Add(this.chkwotcache);
            this.grpBoxWorldOfTanks.Controls.Add(this.chkcleaninstall);
            this.grpBoxWorldOfTanks.Controls.Add(this.labelVER);
            this.grpBoxWorldOfTanks.Controls.Add(this.NsSeperator4);
            this.grpBoxWorldOfTanks.DrawSeperator = false;
            this.grpBoxWorldOfTanks.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpBoxWorldOfTanks.Location = new Point(14, 293);
            this.grpBoxWorldOfTanks.Name = "grpBoxWorldOfTanks";
            this.grpBoxWorldOfTanks.Size = new Size(536, 148);
            this.grpBoxWorldOfTanks.SubTitle = "Wähle deinen World of Tanks Ordner";
            this.grpBoxWorldOfTanks.TabIndex = 7;
            this.grpBoxWorldOfTanks.Title = "Gefundene World of Tanks Installationen";
            // 
            // cmdOpenCustomFolder
            // 
            this.cmdOpenCustomFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdOpenCustomFolder.Location = new Point(497, 49);
            this.cmdOpenCustomFolder.Name = "cmdOpenCustomFolder";
            this.cmdOpenCustomFolder.Size = new Size(32, 23);
            this.cmdOpenCustomFolder.TabIndex = 24;
            this.cmdOpenCustomFolder.Text = ". . .";
            this.cmdOpenCustomFolder.Value1 = null;
            // 
            // lblServerVersion
            // 
            this.lblServerVersion.Font = new Font("Segoe UI Semibold", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblServerVersion.ForeColor = Color.FromArgb(255, 128, 0);
            this.lblServerVersion.Location = new Point(433, 8);
            this.lblServerVersion.Name = "lblServerVersion";
            this.lblServerVersion.Size = new Size(93, 23);
            this.lblServerVersion.TabIndex = 23;
            this.lblServerVersion.Text = "lblServerVersion";
            this.lblServerVersion.Value1 = "";
            this.lblServerVersion.Value2 = "";
            // 
            // NsLabel11
            // 
            this.NsLabel11.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NsLabel11.Location = new Point(329, 8);
            this.NsLabel11.Name = "NsLabel11";
            this.NsLabel11.Size = new Size(107, 23);
            this.NsLabel11.TabIndex = 22;
            this.NsLabel11.Text = "NsLabel11";
            this.NsLabel11.Value1 = "SERVER";
            this.NsLabel11.Value2 = "VERSION:";
            // 
            // comboInstalls
            // 
            this.comboInstalls.BackColor = Color.FromArgb(50, 50, 50);
            this.comboInstalls.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboInstalls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInstalls.ForeColor = Color.FromArgb(235, 235, 235);
            this.comboInstalls.FormattingEnabled = true;
            this.comboInstalls.Location = new Point(4, 49);
            this.comboInstalls.Name = "comboInstalls";
            this.comboInstalls.Size = new Size(486, 23);
            this.comboInstalls.TabIndex = 21;
            // 
            // cmdRestore
            // 
            this.cmdRestore.Location = new Point(504, 89);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new Size(21, 21);
            this.cmdRestore.TabIndex = 19;
            this.cmdRestore.Text = "R";
            this.cmdRestore.Value1 = null;
            this.cmdRestore.Visible = false;
            // 
            // NsSeperator3
            // 
            this.NsSeperator3.Location = new Point(3, 76);
            this.NsSeperator3.Name = "NsSeperator3";
            this.NsSeperator3.Size = new Size(530, 8);
            this.NsSeperator3.TabIndex = 18;
            this.NsSeperator3.Text = "NsSeperator3";
            // 
            // chkDeletePython
            // 
            this.chkDeletePython.Checked = false;
            this.chkDeletePython.Location = new Point(253, 116);
            this.chkDeletePython.Name = "chkDeletePython";
            this.chkDeletePython.Size = new Size(251, 23);
            this.chkDeletePython.TabIndex = 17;
            this.chkDeletePython.Text = "Lösche alte python.log Dateien (Fehlerlogs)";
            this.chkDeletePython.Value1 = null;
            // 
            // chkBackupBriviTia
            // 
            this.chkBackupBriviTia.Checked = false;
            this.chkBackupBriviTia.Location = new Point(253, 88);
            this.chkBackupBriviTia.Name = "chkBackupBriviTia";
            this.chkBackupBriviTia.Size = new Size(251, 23);
            this.chkBackupBriviTia.TabIndex = 16;
            this.chkBackupBriviTia.Text = "Sicherung der aktuellen BriviTia Installation";
            this.chkBackupBriviTia.Value1 = null;
            // 
            // chkwotcache
            // 
            this.chkwotcache.Checked = false;
            this.chkwotcache.Location = new Point(9, 117);
            this.chkwotcache.Name = "chkwotcache";
            this.chkwotcache.Size = new Size(180, 23);
            this.chkwotcache.TabIndex = 15;
            this.chkwotcache.Text = "Lösche World of Tanks Cache";
            this.chkwotcache.Value1 = null;
            // 
            // chkcleaninstall
            // 
            this.chkcleaninstall.Checked = false;
            this.chkcleaninstall.Location = new Point(9, 88);
            this.chkcleaninstall.Name = "chkcleaninstall";
            this.chkcleaninstall.Size = new Size(180, 23);
            this.chkcleaninstall.TabIndex = 14;
            this.chkcleaninstall.Text = "Saubere Installation";
            this.chkcleaninstall.Value1 = null;
            // 
            // labelVER
            // 
            this.labelVER.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVER.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelVER.Location = new Point(384, 46);
            this.labelVER.Name = "labelVER";
            this.labelVER.Size = new Size(141, 26);
            this.labelVER.TabIndex = 13;
            this.labelVER.Value1 = "";
            this.labelVER.Value2 = "";
            // 
            // NsSeperator4
            // 
            this.NsSeperator4.Location = new Point(2, 35);
            this.NsSeperator4.Name = "NsSeperator4";
            this.NsSeperator4.Size = new Size(530, 8);
            this.NsSeperator4.TabIndex = 9;
            this.NsSeperator4.Text = "NsSeperator4";
            // 
            // NsGroupBox5
            // 
            this.NsGroupBox5.Controls.Add(this.NsSeperator1);
            this.NsGroupBox5.DrawSeperator = false;
            this.NsGroupBox5.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsGroupBox5.Location = new Point(622, 107);
            this.NsGroupBox5.Name = "NsGroupBox5";
            this.NsGroupBox5.Size = new Size(536, 168);
            this.NsGroupBox5.SubTitle = "Neue Spiele supergünstig? Schaut bei meinem Partner!";
            this.NsGroupBox5.TabIndex = 6;
            this.NsGroupBox5.Text = "NsGroupBox5";
            this.NsGroupBox5.Title = "Instant Gaming";
            // 
            // NsSeperator1
            // 
            this.NsSeperator1.Location = new Point(3, 43);
            this.NsSeperator1.Name = "NsSeperator1";
            this.NsSeperator1.Size = new Size(530, 8);
            this.NsSeperator1.TabIndex = 8;
            this.NsSeperator1.Text = "NsSeperator1";
            // 
            // grpBoxLicense
            // 
            this.grpBoxLicense.Controls.Add(this.cmdRemove);
            this.grpBoxLicense.Controls.Add(this.NsSeperator2);
            this.grpBoxLicense.Controls.Add(this.chkLicense);
            this.grpBoxLicense.Controls.Add(this.cmdGoForm2);
            this.grpBoxLicense.Controls.Add(this.labelLicense);
            this.grpBoxLicense.DrawSeperator = false;
            this.grpBoxLicense.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpBoxLicense.Location = new Point(14, 553);
            this.grpBoxLicense.Name = "grpBoxLicense";
            this.grpBoxLicense.Size = new Size(536, 98);
            this.grpBoxLicense.SubTitle = "";
            this.grpBoxLicense.TabIndex = 5;
            this.grpBoxLicense.Text = "NsGroupBox4";
            this.grpBoxLicense.Title = "Lizenzvereinbarung";
            // 
            // cmdRemove
            // 
            this.cmdRemove.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdRemove.Location = new Point(415, 68);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new Size(112, 23);
            this.cmdRemove.TabIndex = 9;
            this.cmdRemove.Text = "  Uninstall BriviTia";
            this.cmdRemove.Value1 = null;
            // 
            // NsSeperator2
            // 
            this.NsSeperator2.Location = new Point(1, 54);
            this.NsSeperator2.Name = "NsSeperator2";
            this.NsSeperator2.Size = new Size(534, 8);
            this.NsSeperator2.TabIndex = 7;
            this.NsSeperator2.Text = "NsSeperator2";
            // 
            // chkLicense
            // 
            this.chkLicense.Checked = false;
            this.chkLicense.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkLicense.Location = new Point(7, 68);
            this.chkLicense.Name = "chkLicense";
            this.chkLicense.Size = new Size(263, 23);
            this.chkLicense.TabIndex = 6;
            this.chkLicense.Text = "Ich stimme zu und möchte BriviTia installieren.";
            this.chkLicense.Value1 = null;
            // 
            // cmdGoForm2
            // 
            this.cmdGoForm2.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdGoForm2.ForeColor = Color.White;
            this.cmdGoForm2.Location = new Point(272, 68);
            this.cmdGoForm2.Name = "cmdGoForm2";
            this.cmdGoForm2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdGoForm2.Size = new Size(134, 23);
            this.cmdGoForm2.TabIndex = 3;
            this.cmdGoForm2.Text = "      Install BriviTia";
            this.cmdGoForm2.Value1 = null;
            // 
            // labelLicense
            // 
            this.labelLicense.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelLicense.Location = new Point(7, 25);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new Size(528, 23);
            this.labelLicense.TabIndex = 0;
            this.labelLicense.Text = "NsLabel8";
            this.labelLicense.Value1 = "BriviTia enthält keine Malware / Viren / Trojaner oder schädigt das Betriebssystem. ";
            this.labelLicense.Value2 = "";
            // 
            // NsGroupBox3
            // 
            this.NsGroupBox3.Controls.Add(this.LinkLabel1);
            this.NsGroupBox3.Controls.Add(this.NsLabel7);
            this.NsGroupBox3.Controls.Add(this.NsLabel6);
            this.NsGroupBox3.Controls.Add(this.NsLabel5);
            this.NsGroupBox3.Controls.Add(this.NsLabel4);
            this.NsGroupBox3.Controls.Add(this.NsLabel3);
            this.NsGroupBox3.Controls.Add(this.NsLabel2);
            this.NsGroupBox3.Controls.Add(this.NsLabel1);
            this.NsGroupBox3.Controls.Add(this.PictureBox1);
            this.NsGroupBox3.DrawSeperator = false;
            this.NsGroupBox3.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsGroupBox3.Location = new Point(654, 327);
            this.NsGroupBox3.Name = "NsGroupBox3";
            this.NsGroupBox3.Size = new Size(536, 194);
            this.NsGroupBox3.SubTitle = "For the smart people :)";
            this.NsGroupBox3.TabIndex = 4;
            this.NsGroupBox3.Text = "BriviTia";
            this.NsGroupBox3.Title = "BriviTia";
            // 
            // LinkLabel1
            // 
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Font = new Font("Segoe UI", 9.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LinkLabel1.LinkColor = Color.Gray;
            this.LinkLabel1.Location = new Point(271, 25);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new Size(179, 15);
            this.LinkLabel1.TabIndex = 8;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "Watch Maren on Twitch.TV";
            this.LinkLabel1.VisitedLinkColor = Color.FromArgb(224, 224, 224);
            // 
            // NsLabel7
            // 
            this.NsLabel7.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel7.Location = new Point(206, 159);
            this.NsLabel7.Name = "NsLabel7";
            this.NsLabel7.Size = new Size(317, 23);
            this.NsLabel7.TabIndex = 7;
            this.NsLabel7.Text = "NsLabel7";
            this.NsLabel7.Value1 = "in battle!";
            this.NsLabel7.Value2 = "";
            // 
            // NsLabel6
            // 
            this.NsLabel6.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel6.Location = new Point(206, 140);
            this.NsLabel6.Name = "NsLabel6";
            this.NsLabel6.Size = new Size(317, 23);
            this.NsLabel6.TabIndex = 6;
            this.NsLabel6.Text = "NsLabel6";
            this.NsLabel6.Value1 = "to play .Good luck and have fun guys and girls, and see you";
            this.NsLabel6.Value2 = "";
            // 
            // NsLabel5
            // 
            this.NsLabel5.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel5.Location = new Point(206, 120);
            this.NsLabel5.Name = "NsLabel5";
            this.NsLabel5.Size = new Size(317, 23);
            this.NsLabel5.TabIndex = 5;
            this.NsLabel5.Text = "NsLabel5";
            this.NsLabel5.Value1 = "mods that make World of tanks more enjoyable and easier";
            this.NsLabel5.Value2 = "";
            // 
            // NsLabel4
            // 
            this.NsLabel4.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel4.Location = new Point(206, 102);
            this.NsLabel4.Name = "NsLabel4";
            this.NsLabel4.Size = new Size(317, 23);
            this.NsLabel4.TabIndex = 4;
            this.NsLabel4.Text = "NsLabel4";
            this.NsLabel4.Value1 = "over one year ago and still appreciate the combination of";
            this.NsLabel4.Value2 = "";
            // 
            // NsLabel3
            // 
            this.NsLabel3.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel3.Location = new Point(206, 82);
            this.NsLabel3.Name = "NsLabel3";
            this.NsLabel3.Size = new Size(317, 23);
            this.NsLabel3.TabIndex = 3;
            this.NsLabel3.Text = "NsLabel3";
            this.NsLabel3.Value1 = "cannot handle the \"vanilla\" game so i started using Brivitia";
            this.NsLabel3.Value2 = "";
            // 
            // NsLabel2
            // 
            this.NsLabel2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel2.Location = new Point(206, 63);
            this.NsLabel2.Name = "NsLabel2";
            this.NsLabel2.Size = new Size(317, 23);
            this.NsLabel2.TabIndex = 2;
            this.NsLabel2.Text = "NsLabel2";
            this.NsLabel2.Value1 = "from my twitch stream .I am one of the players who simply";
            this.NsLabel2.Value2 = "";
            // 
            // NsLabel1
            // 
            this.NsLabel1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.NsLabel1.Location = new Point(206, 43);
            this.NsLabel1.Name = "NsLabel1";
            this.NsLabel1.Size = new Size(317, 24);
            this.NsLabel1.TabIndex = 1;
            this.NsLabel1.Text = "NsLabel1";
            this.NsLabel1.Value1 = "Hi everyone , im Maren and many of you might know me";
            this.NsLabel1.Value2 = "";
            // 
            // PictureBox1
            // 
            this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new Point(11, 43);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(171, 139);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // grpBoxLanguage
            // 
            this.grpBoxLanguage.Controls.Add(this.comboLANG);
            this.grpBoxLanguage.DrawSeperator = false;
            this.grpBoxLanguage.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpBoxLanguage.Location = new Point(286, 211);
            this.grpBoxLanguage.Name = "grpBoxLanguage";
            this.grpBoxLanguage.Size = new Size(262, 74);
            this.grpBoxLanguage.SubTitle = "Wähle die Installations Sprache aus...";
            this.grpBoxLanguage.TabIndex = 2;
            this.grpBoxLanguage.Text = "NsGroupBox2";
            this.grpBoxLanguage.Title = "Language";
            // 
            // comboLANG
            // 
            this.comboLANG.BackColor = Color.FromArgb(50, 50, 50);
            this.comboLANG.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboLANG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLANG.ForeColor = Color.FromArgb(235, 235, 235);
            this.comboLANG.FormattingEnabled = true;
            this.comboLANG.Location = new Point(5, 40);
            this.comboLANG.Name = "comboLANG";
            this.comboLANG.Size = new Size(237, 23);
            this.comboLANG.TabIndex = 0;
            // 
            // grpBoxDownload
            // 
            this.grpBoxDownload.Controls.Add(this.comboDLserver);
            this.grpBoxDownload.DrawSeperator = false;
            this.grpBoxDownload.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.grpBoxDownload.Location = new Point(12, 211);
            this.grpBoxDownload.Name = "grpBoxDownload";
            this.grpBoxDownload.Size = new Size(262, 74);
            this.grpBoxDownload.SubTitle = "Wähle einen Download Server...";
            this.grpBoxDownload.TabIndex = 1;
            this.grpBoxDownload.Text = "NsGroupBox1";
            this.grpBoxDownload.Title = "Download Location";
            // 
            // comboDLserver
            // 
            this.comboDLserver.BackColor = Color.FromArgb(50, 50, 50);
            this.comboDLserver.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDLserver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDLserver.ForeColor = Color.FromArgb(235, 235, 235);
            this.comboDLserver.FormattingEnabled = true;
            this.comboDLserver.Location = new Point(5, 40);
            this.comboDLserver.Name = "comboDLserver";
            this.comboDLserver.Size = new Size(237, 23);
            this.comboDLserver.TabIndex = 0;
            // 
            // cmdForm1Exit
            // 
            this.cmdForm1Exit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.cmdForm1Exit.ControlButton = NSControlButton.Button.Close;
            this.cmdForm1Exit.Location = new Point(532, 3);
            this.cmdForm1Exit.Margin = new System.Windows.Forms.Padding(0);
            this.cmdForm1Exit.MaximumSize = new Size(18, 20);
            this.cmdForm1Exit.MinimumSize = new Size(18, 20);
            this.cmdForm1Exit.Name = "cmdForm1Exit";
            this.cmdForm1Exit.Size = new Size(18, 20);
            this.cmdForm1Exit.TabIndex = 0;
            this.cmdForm1Exit.Text = "NsControlButton1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(559, 659);
            this.Controls.Add(this.NsTheme1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BriviTia";
            NsTheme1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBox3).EndInit();
            groupboxMode.ResumeLayout(false);
            NsGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
            grpBoxWorldOfTanks.ResumeLayout(false);
            NsGroupBox5.ResumeLayout(false);
            grpBoxLicense.ResumeLayout(false);
            NsGroupBox3.ResumeLayout(false);
            NsGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            grpBoxLanguage.ResumeLayout(false);
            grpBoxDownload.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
