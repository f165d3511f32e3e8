using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;


namespace BriviTia
{
	public partial class Form5 : Form
	{
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(Form5));
			this.NsTheme1 = new NSTheme();
			this.grpBoxContourIcons = new NSGroupBox();
			this.ComboContour = new NSComboBox();
			this.txtRows = new NSTextBox();
			this.cmdTCrows = new NSButton();
			this.lvltcrows = new NSLabel();
			this.cmdEQUIP = new NSButton();
			this.boxEQUIP = new NSOnOffBox();
			this.labelAutoEquip = new NSLabel();
			this.trackGain = new NSTrackBar();
			this.boxMusic = new NSOnOffBox();
			this.cmdRandomPlay = new NSButton();
			this.cmdHPbar = new NSButton();
			this.boxHPbar = new NSOnOffBox();
			this.txtsstime = new NSTextBox();
			this.txtarty = new NSTextBox();
			this.txtarcade = new NSTextBox();
			this.txtzoomsteps = new NSTextBox();
			this.PictureBox1 = new PictureBox();
			this.cmdInstall = new NSButton();
			this.grpBoxSounds = new NSGroupBox();
			this.ComboKillshots = new NSComboBox();
			this.lblkillshot = new NSLabel();
			this.ComboGunReloaded = new NSComboBox();
			this.lblgunreloaded = new NSLabel();
			this.comboCrews = new NSComboBox();
			this.lblcrewsound = new NSLabel();
			this.comboEngines = new NSComboBox();
			this.lblenginesound = new NSLabel();
			this.comboGuns = new NSComboBox();
			this.lblgunsound = new NSLabel();
			this.grpBoxPMODExtras = new NSGroupBox();
			this.cmdAutoClaimPet = new NSButton();
			this.boxAutoClaimPet = new NSOnOffBox();
			this.lblAutoClaimPet = new NSLabel();
			this.cmdHitmarker = new NSButton();
			this.boxHitmarker = new NSOnOffBox();
			this.NsLabel6 = new NSLabel();
			this.NsLabel5 = new NSLabel();
			this.cmdAPE = new NSButton();
			this.boxAPE = new NSOnOffBox();
			this.NsLabel3 = new NSLabel();
			this.boxAngles = new NSOnOffBox();
			this.cmdTDAngles = new NSButton();
			this.boxDamageStickers = new NSOnOffBox();
			this.cmdDamageStickers = new NSButton();
			this.lblDamageStickers = new NSLabel();
			this.lblReticleFix = new NSLabel();
			this.cmdRETICLEFIX = new NSButton();
			this.boxRETICLEFIX = new NSOnOffBox();
			this.NsLabel4 = new NSLabel();
			this.boxBEQUIP = new NSOnOffBox();
			this.cmdBEQUIP = new NSButton();
			this.cmdSpotMeter = new NSButton();
			this.boxSpotMeter = new NSOnOffBox();
			this.NsLabel2 = new NSLabel();
			this.cmdAutoClaim = new NSButton();
			this.boxAutoClaim = new NSOnOffBox();
			this.lblAutoClaim = new NSLabel();
			this.cmdHPPP = new NSButton();
			this.boxHPPP = new NSOnOffBox();
			this.labelHPPP = new NSLabel();
			this.comboHPbar = new NSComboBox();
			this.NsSeperator3 = new NSSeperator();
			this.cmdHC = new NSButton();
			this.boxHC = new NSOnOffBox();
			this.labelHighCaliber = new NSLabel();
			this.labelTeamHP = new NSLabel();
			this.cmdExitForm5 = new NSControlButton();
			this.NsTheme1.SuspendLayout();
			this.grpBoxContourIcons.SuspendLayout();
			((ISupportInitialize)this.PictureBox1).BeginInit();
			this.grpBoxSounds.SuspendLayout();
			this.grpBoxPMODExtras.SuspendLayout();
			SuspendLayout();

			// NsTheme1
			this.NsTheme1.AccentOffset = 42;
			this.NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
			this.NsTheme1.BorderStyle = FormBorderStyle.None;
			this.NsTheme1.Colors = new Bloom[0];
			this.NsTheme1.Controls.Add(this.grpBoxContourIcons);
			this.NsTheme1.Controls.Add(this.txtRows);
			this.NsTheme1.Controls.Add(this.cmdTCrows);
			this.NsTheme1.Controls.Add(this.lvltcrows);
			this.NsTheme1.Controls.Add(this.cmdEQUIP);
			this.NsTheme1.Controls.Add(this.boxEQUIP);
			this.NsTheme1.Controls.Add(this.labelAutoEquip);
			this.NsTheme1.Controls.Add(this.trackGain);
			this.NsTheme1.Controls.Add(this.boxMusic);
			this.NsTheme1.Controls.Add(this.cmdRandomPlay);
			this.NsTheme1.Controls.Add(this.cmdHPbar);
			this.NsTheme1.Controls.Add(this.boxHPbar);
			this.NsTheme1.Controls.Add(this.txtsstime);
			this.NsTheme1.Controls.Add(this.txtarty);
			this.NsTheme1.Controls.Add(this.txtarcade);
			this.NsTheme1.Controls.Add(this.txtzoomsteps);
			this.NsTheme1.Controls.Add(this.PictureBox1);
			this.NsTheme1.Controls.Add(this.cmdInstall);
			this.NsTheme1.Controls.Add(this.grpBoxSounds);
			this.NsTheme1.Controls.Add(this.grpBoxPMODExtras);
			this.NsTheme1.Controls.Add(this.cmdExitForm5);
			this.NsTheme1.Customization = "";
			this.NsTheme1.Dock = DockStyle.Fill;
			this.NsTheme1.Font = new Font("Verdana", 8f);
			this.NsTheme1.Image = null;
			this.NsTheme1.Location = new Point(0, 0);
			this.NsTheme1.Movable = true;
			this.NsTheme1.Name = "NsTheme1";
			this.NsTheme1.NoRounding = false;
			this.NsTheme1.Sizable = false;
			this.NsTheme1.Size = new Size(556, 600);
			// boxEQUIP, boxHPbar and the tank-carousel row lie below the window: scrolling reaches them.
			this.NsTheme1.AutoScroll = true;
			this.NsTheme1.SmartBounds = true;
			this.NsTheme1.StartPosition = FormStartPosition.CenterScreen;
			this.NsTheme1.TabIndex = 0;
			this.NsTheme1.Text = "Examplesoft BriviTia Installer - Power from the Gods";
			this.NsTheme1.TransparencyKey = Color.Empty;
			this.NsTheme1.Transparent = false;

			// grpBoxContourIcons
			this.grpBoxContourIcons.Controls.Add(this.ComboContour);
			this.grpBoxContourIcons.DrawSeperator = false;
			this.grpBoxContourIcons.Location = new Point(294, 212);
			this.grpBoxContourIcons.Name = "grpBoxContourIcons";
			this.grpBoxContourIcons.Size = new Size(255, 64);
			this.grpBoxContourIcons.SubTitle = "Wähle deinen bevorzugten Style:";
			this.grpBoxContourIcons.TabIndex = 75;
			this.grpBoxContourIcons.Text = "grpBoxContourIcons";
			this.grpBoxContourIcons.Title = "Contour Icon Mods";

			// ComboContour
			this.ComboContour.BackColor = Color.FromArgb(50, 50, 50);
			this.ComboContour.DrawMode = DrawMode.OwnerDrawFixed;
			this.ComboContour.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboContour.ForeColor = Color.FromArgb(235, 235, 235);
			this.ComboContour.FormattingEnabled = true;
			this.ComboContour.Items.AddRange(new object[] { "Vanilla", "Brightwing Compact", "Brightwing Compact (Vibrant)", "Brightwing Neon", "Brightwing Supermini", "Tallpines Style" });
			this.ComboContour.Location = new Point(8, 39);
			this.ComboContour.Name = "ComboContour";
			this.ComboContour.Size = new Size(235, 21);
			this.ComboContour.TabIndex = 0;

			// txtRows
			this.txtRows.Cursor = Cursors.IBeam;
			this.txtRows.Location = new Point(279, 613);
			this.txtRows.MaxLength = 32767;
			this.txtRows.Multiline = false;
			this.txtRows.Name = "txtRows";
			this.txtRows.ReadOnly = false;
			this.txtRows.Size = new Size(56, 23);
			this.txtRows.TabIndex = 115;
			this.txtRows.Text = "1";
			this.txtRows.TextAlign = HorizontalAlignment.Center;
			this.txtRows.UseSystemPasswordChar = false;

			// cmdTCrows
			this.cmdTCrows.Location = new Point(252, 612);
			this.cmdTCrows.Name = "cmdTCrows";
			this.cmdTCrows.Size = new Size(23, 21);
			this.cmdTCrows.TabIndex = 114;
			this.cmdTCrows.Text = "?";
			this.cmdTCrows.Value1 = null;

			// lvltcrows
			this.lvltcrows.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lvltcrows.Location = new Point(78, 612);
			this.lvltcrows.Name = "lvltcrows";
			this.lvltcrows.Size = new Size(166, 23);
			this.lvltcrows.TabIndex = 113;
			this.lvltcrows.Text = "lblZoomSteps";
			this.lvltcrows.Value1 = "Anzahl der Tank Carousel Reihen";
			this.lvltcrows.Value2 = "";

			// cmdEQUIP
			this.cmdEQUIP.Location = new Point(299, 706);
			this.cmdEQUIP.Name = "cmdEQUIP";
			this.cmdEQUIP.Size = new Size(23, 21);
			this.cmdEQUIP.TabIndex = 71;
			this.cmdEQUIP.Text = "?";
			this.cmdEQUIP.Value1 = null;

			// boxEQUIP
			this.boxEQUIP.Checked = false;
			this.boxEQUIP.Location = new Point(327, 705);
			this.boxEQUIP.MaximumSize = new Size(56, 24);
			this.boxEQUIP.MinimumSize = new Size(56, 24);
			this.boxEQUIP.Name = "boxEQUIP";
			this.boxEQUIP.Size = new Size(56, 24);
			this.boxEQUIP.TabIndex = 70;
			this.boxEQUIP.Text = "NsOnOffBox13";

			// labelAutoEquip
			this.labelAutoEquip.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelAutoEquip.Location = new Point(125, 706);
			this.labelAutoEquip.Name = "labelAutoEquip";
			this.labelAutoEquip.Size = new Size(166, 23);
			this.labelAutoEquip.TabIndex = 69;
			this.labelAutoEquip.Text = "lblZoomSteps";
			this.labelAutoEquip.Value1 = "Hangar: Auto Equipment";
			this.labelAutoEquip.Value2 = "";

			// trackGain
			this.trackGain.Location = new Point(364, 3);
			this.trackGain.Maximum = 10;
			this.trackGain.Minimum = 0;
			this.trackGain.Name = "trackGain";
			this.trackGain.Size = new Size(75, 23);
			this.trackGain.TabIndex = 68;
			this.trackGain.Text = "NsTrackBar1";
			this.trackGain.Value = 0;

			// boxMusic
			this.boxMusic.Location = new Point(472, 1);
			this.boxMusic.MaximumSize = new Size(56, 24);
			this.boxMusic.MinimumSize = new Size(56, 24);
			this.boxMusic.Name = "boxMusic";
			this.boxMusic.Size = new Size(56, 24);
			this.boxMusic.TabIndex = 67;
			this.boxMusic.Checked = true;

			// cmdRandomPlay
			this.cmdRandomPlay.Location = new Point(445, 3);
			this.cmdRandomPlay.Name = "cmdRandomPlay";
			this.cmdRandomPlay.Size = new Size(24, 20);
			this.cmdRandomPlay.TabIndex = 66;
			this.cmdRandomPlay.Text = "...";
			this.cmdRandomPlay.Value1 = null;

			// cmdHPbar
			this.cmdHPbar.Location = new Point(460, 708);
			this.cmdHPbar.Name = "cmdHPbar";
			this.cmdHPbar.Size = new Size(23, 21);
			this.cmdHPbar.TabIndex = 36;
			this.cmdHPbar.Text = "?";
			this.cmdHPbar.Value1 = null;

			// boxHPbar
			this.boxHPbar.Checked = false;
			this.boxHPbar.Location = new Point(488, 706);
			this.boxHPbar.MaximumSize = new Size(56, 24);
			this.boxHPbar.MinimumSize = new Size(56, 24);
			this.boxHPbar.Name = "boxHPbar";
			this.boxHPbar.Size = new Size(56, 24);
			this.boxHPbar.TabIndex = 35;
			this.boxHPbar.Text = "NsOnOffBox13";

			// txtsstime
			this.txtsstime.Cursor = Cursors.IBeam;
			this.txtsstime.Font = new Font("Segoe UI", 8.25f);
			this.txtsstime.Location = new Point(634, 408);
			this.txtsstime.MaxLength = 32767;
			this.txtsstime.Multiline = false;
			this.txtsstime.Name = "txtsstime";
			this.txtsstime.ReadOnly = false;
			this.txtsstime.Size = new Size(79, 22);
			this.txtsstime.TabIndex = 24;
			this.txtsstime.Text = "2.0";
			this.txtsstime.TextAlign = HorizontalAlignment.Left;
			this.txtsstime.UseSystemPasswordChar = false;

			// txtarty
			this.txtarty.Cursor = Cursors.IBeam;
			this.txtarty.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtarty.Location = new Point(634, 379);
			this.txtarty.MaxLength = 32767;
			this.txtarty.Multiline = false;
			this.txtarty.Name = "txtarty";
			this.txtarty.ReadOnly = false;
			this.txtarty.Size = new Size(75, 23);
			this.txtarty.TabIndex = 23;
			this.txtarty.Text = "10, 400";
			this.txtarty.TextAlign = HorizontalAlignment.Left;
			this.txtarty.UseSystemPasswordChar = false;

			// txtarcade
			this.txtarcade.Cursor = Cursors.IBeam;
			this.txtarcade.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtarcade.Location = new Point(633, 347);
			this.txtarcade.MaxLength = 32767;
			this.txtarcade.Multiline = false;
			this.txtarcade.Name = "txtarcade";
			this.txtarcade.ReadOnly = false;
			this.txtarcade.Size = new Size(76, 23);
			this.txtarcade.TabIndex = 22;
			this.txtarcade.Text = "2, 95";
			this.txtarcade.TextAlign = HorizontalAlignment.Left;
			this.txtarcade.UseSystemPasswordChar = false;

			// txtzoomsteps
			this.txtzoomsteps.Cursor = Cursors.IBeam;
			this.txtzoomsteps.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtzoomsteps.Location = new Point(633, 318);
			this.txtzoomsteps.MaxLength = 32767;
			this.txtzoomsteps.Multiline = false;
			this.txtzoomsteps.Name = "txtzoomsteps";
			this.txtzoomsteps.ReadOnly = false;
			this.txtzoomsteps.Size = new Size(106, 23);
			this.txtzoomsteps.TabIndex = 21;
			this.txtzoomsteps.Text = "2, 4, 8";
			this.txtzoomsteps.TextAlign = HorizontalAlignment.Left;
			this.txtzoomsteps.UseSystemPasswordChar = false;

			// PictureBox1
			this.PictureBox1.Image = ((Image)resources.GetObject("PictureBox1.Image"));
			this.PictureBox1.Location = new Point(8, 30);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new Size(547, 175);
			this.PictureBox1.TabIndex = 16;
			this.PictureBox1.TabStop = false;

			// cmdInstall
			this.cmdInstall.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdInstall.Location = new Point(8, 568);
			this.cmdInstall.Name = "cmdInstall";
			this.cmdInstall.Size = new Size(541, 23);
			this.cmdInstall.TabIndex = 14;
			this.cmdInstall.Text = "Konfigurieren und Fortfahren...";
			this.cmdInstall.Value1 = null;

			// grpBoxSounds
			this.grpBoxSounds.Controls.Add(this.ComboKillshots);
			this.grpBoxSounds.Controls.Add(this.lblkillshot);
			this.grpBoxSounds.Controls.Add(this.ComboGunReloaded);
			this.grpBoxSounds.Controls.Add(this.lblgunreloaded);
			this.grpBoxSounds.Controls.Add(this.comboCrews);
			this.grpBoxSounds.Controls.Add(this.lblcrewsound);
			this.grpBoxSounds.Controls.Add(this.comboEngines);
			this.grpBoxSounds.Controls.Add(this.lblenginesound);
			this.grpBoxSounds.Controls.Add(this.comboGuns);
			this.grpBoxSounds.Controls.Add(this.lblgunsound);
			this.grpBoxSounds.DrawSeperator = false;
			this.grpBoxSounds.Location = new Point(294, 282);
			this.grpBoxSounds.Name = "grpBoxSounds";
			this.grpBoxSounds.Size = new Size(255, 281);
			this.grpBoxSounds.SubTitle = "";
			this.grpBoxSounds.TabIndex = 10;
			this.grpBoxSounds.Text = "NsGroupBox3";
			this.grpBoxSounds.Title = "Sound Mods";

			// ComboKillshots
			this.ComboKillshots.BackColor = Color.FromArgb(50, 50, 50);
			this.ComboKillshots.DrawMode = DrawMode.OwnerDrawFixed;
			this.ComboKillshots.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboKillshots.ForeColor = Color.FromArgb(235, 235, 235);
			this.ComboKillshots.FormattingEnabled = true;
			this.ComboKillshots.Items.AddRange(new object[] { "None", "Tourette", "Vanessa Mai", "Viecher", "Windows" });
			this.ComboKillshots.Location = new Point(10, 255);
			this.ComboKillshots.Name = "ComboKillshots";
			this.ComboKillshots.Size = new Size(235, 21);
			this.ComboKillshots.TabIndex = 13;

			// lblkillshot
			this.lblkillshot.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblkillshot.Location = new Point(10, 229);
			this.lblkillshot.Name = "lblkillshot";
			this.lblkillshot.Size = new Size(229, 20);
			this.lblkillshot.TabIndex = 12;
			this.lblkillshot.Value1 = "Wähle deinen Sound für Killshots";
			this.lblkillshot.Value2 = "";

			// ComboGunReloaded
			this.ComboGunReloaded.BackColor = Color.FromArgb(50, 50, 50);
			this.ComboGunReloaded.DrawMode = DrawMode.OwnerDrawFixed;
			this.ComboGunReloaded.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboGunReloaded.ForeColor = Color.FromArgb(235, 235, 235);
			this.ComboGunReloaded.FormattingEnabled = true;
			this.ComboGunReloaded.Items.AddRange(new object[] { "Standard", "Ammo UP", "Geladen 1", "Geladen 2" });
			this.ComboGunReloaded.Location = new Point(9, 204);
			this.ComboGunReloaded.Name = "ComboGunReloaded";
			this.ComboGunReloaded.Size = new Size(235, 21);
			this.ComboGunReloaded.TabIndex = 11;

			// lblgunreloaded
			this.lblgunreloaded.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblgunreloaded.Location = new Point(9, 178);
			this.lblgunreloaded.Name = "lblgunreloaded";
			this.lblgunreloaded.Size = new Size(229, 20);
			this.lblgunreloaded.TabIndex = 10;
			this.lblgunreloaded.Value1 = "Wähle deinen Sound für Gun Reloaded...";
			this.lblgunreloaded.Value2 = "";

			// comboCrews
			this.comboCrews.BackColor = Color.FromArgb(50, 50, 50);
			this.comboCrews.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboCrews.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboCrews.ForeColor = Color.FromArgb(235, 235, 235);
			this.comboCrews.FormattingEnabled = true;
			this.comboCrews.Items.AddRange(new object[] { "Standard", "Allahu Akbar", "Chuck Norris", "Bud Spencer & Terrence Hill", "Duke Nukem (GER)", "Duke Nukem (ENG)", "German Crew", "Julie Voices", "Minions", "Miss Jacky", "WWIIHWA" });
			this.comboCrews.Location = new Point(9, 153);
			this.comboCrews.Name = "comboCrews";
			this.comboCrews.Size = new Size(235, 21);
			this.comboCrews.TabIndex = 9;

			// lblcrewsound
			this.lblcrewsound.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblcrewsound.Location = new Point(9, 126);
			this.lblcrewsound.Name = "lblcrewsound";
			this.lblcrewsound.Size = new Size(229, 20);
			this.lblcrewsound.TabIndex = 8;
			this.lblcrewsound.Value1 = "Wähle deinen Soundmod für Crews...";
			this.lblcrewsound.Value2 = "";

			// comboEngines
			this.comboEngines.BackColor = Color.FromArgb(50, 50, 50);
			this.comboEngines.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboEngines.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboEngines.ForeColor = Color.FromArgb(235, 235, 235);
			this.comboEngines.FormattingEnabled = true;
			this.comboEngines.Items.AddRange(new object[] { "Standard", "Echoes of War", "Stoneward" });
			this.comboEngines.Location = new Point(9, 98);
			this.comboEngines.Name = "comboEngines";
			this.comboEngines.Size = new Size(235, 21);
			this.comboEngines.TabIndex = 5;

			// lblenginesound
			this.lblenginesound.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblenginesound.Location = new Point(9, 77);
			this.lblenginesound.Name = "lblenginesound";
			this.lblenginesound.Size = new Size(229, 15);
			this.lblenginesound.TabIndex = 4;
			this.lblenginesound.Text = "NsLabel6";
			this.lblenginesound.Value1 = "Wähle deinen Soundmod für Motoren...";
			this.lblenginesound.Value2 = "";

			// comboGuns
			this.comboGuns.BackColor = Color.FromArgb(50, 50, 50);
			this.comboGuns.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboGuns.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboGuns.ForeColor = Color.FromArgb(235, 235, 235);
			this.comboGuns.FormattingEnabled = true;
			this.comboGuns.Items.AddRange(new object[] { "Standard", "Big Caliber", "Echoes of War", "Stoneward", "War Mod", "WWIIHWA" });
			this.comboGuns.Location = new Point(8, 50);
			this.comboGuns.Name = "comboGuns";
			this.comboGuns.Size = new Size(235, 21);
			this.comboGuns.TabIndex = 1;

			// lblgunsound
			this.lblgunsound.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblgunsound.Location = new Point(8, 24);
			this.lblgunsound.Name = "lblgunsound";
			this.lblgunsound.Size = new Size(229, 20);
			this.lblgunsound.TabIndex = 0;
			this.lblgunsound.Text = "NsLabel5";
			this.lblgunsound.Value1 = "Wähle deinen Soundmod für Kanonen...";
			this.lblgunsound.Value2 = "";

			// grpBoxPMODExtras
			this.grpBoxPMODExtras.Controls.Add(this.cmdAutoClaimPet);
			this.grpBoxPMODExtras.Controls.Add(this.boxAutoClaimPet);
			this.grpBoxPMODExtras.Controls.Add(this.lblAutoClaimPet);
			this.grpBoxPMODExtras.Controls.Add(this.cmdHitmarker);
			this.grpBoxPMODExtras.Controls.Add(this.boxHitmarker);
			this.grpBoxPMODExtras.Controls.Add(this.NsLabel6);
			this.grpBoxPMODExtras.Controls.Add(this.NsLabel5);
			this.grpBoxPMODExtras.Controls.Add(this.cmdAPE);
			this.grpBoxPMODExtras.Controls.Add(this.boxAPE);
			this.grpBoxPMODExtras.Controls.Add(this.NsLabel3);
			this.grpBoxPMODExtras.Controls.Add(this.boxAngles);
			this.grpBoxPMODExtras.Controls.Add(this.cmdTDAngles);
			this.grpBoxPMODExtras.Controls.Add(this.boxDamageStickers);
			this.grpBoxPMODExtras.Controls.Add(this.cmdDamageStickers);
			this.grpBoxPMODExtras.Controls.Add(this.lblDamageStickers);
			this.grpBoxPMODExtras.Controls.Add(this.lblReticleFix);
			this.grpBoxPMODExtras.Controls.Add(this.cmdRETICLEFIX);
			this.grpBoxPMODExtras.Controls.Add(this.boxRETICLEFIX);
			this.grpBoxPMODExtras.Controls.Add(this.NsLabel4);
			this.grpBoxPMODExtras.Controls.Add(this.boxBEQUIP);
			this.grpBoxPMODExtras.Controls.Add(this.cmdBEQUIP);
			this.grpBoxPMODExtras.Controls.Add(this.cmdSpotMeter);
			this.grpBoxPMODExtras.Controls.Add(this.boxSpotMeter);
			this.grpBoxPMODExtras.Controls.Add(this.NsLabel2);
			this.grpBoxPMODExtras.Controls.Add(this.cmdAutoClaim);
			this.grpBoxPMODExtras.Controls.Add(this.boxAutoClaim);
			this.grpBoxPMODExtras.Controls.Add(this.lblAutoClaim);
			this.grpBoxPMODExtras.Controls.Add(this.cmdHPPP);
			this.grpBoxPMODExtras.Controls.Add(this.boxHPPP);
			this.grpBoxPMODExtras.Controls.Add(this.labelHPPP);
			this.grpBoxPMODExtras.Controls.Add(this.comboHPbar);
			this.grpBoxPMODExtras.Controls.Add(this.NsSeperator3);
			this.grpBoxPMODExtras.Controls.Add(this.cmdHC);
			this.grpBoxPMODExtras.Controls.Add(this.boxHC);
			this.grpBoxPMODExtras.Controls.Add(this.labelHighCaliber);
			this.grpBoxPMODExtras.Controls.Add(this.labelTeamHP);
			this.grpBoxPMODExtras.DrawSeperator = false;
			this.grpBoxPMODExtras.Location = new Point(9, 212);
			this.grpBoxPMODExtras.Name = "grpBoxPMODExtras";
			this.grpBoxPMODExtras.Size = new Size(278, 351);
			this.grpBoxPMODExtras.SubTitle = "";
			this.grpBoxPMODExtras.TabIndex = 9;
			this.grpBoxPMODExtras.Text = "NsGroupBox2";
			this.grpBoxPMODExtras.Title = "Nützliche Battle Interface Mods";

			// cmdAutoClaimPet
			this.cmdAutoClaimPet.Location = new Point(185, 193);
			this.cmdAutoClaimPet.Name = "cmdAutoClaimPet";
			this.cmdAutoClaimPet.Size = new Size(23, 21);
			this.cmdAutoClaimPet.TabIndex = 132;
			this.cmdAutoClaimPet.Text = "?";
			this.cmdAutoClaimPet.Value1 = null;

			// boxAutoClaimPet
			this.boxAutoClaimPet.Checked = false;
			this.boxAutoClaimPet.Location = new Point(214, 191);
			this.boxAutoClaimPet.MaximumSize = new Size(56, 24);
			this.boxAutoClaimPet.MinimumSize = new Size(56, 24);
			this.boxAutoClaimPet.Name = "boxAutoClaimPet";
			this.boxAutoClaimPet.Size = new Size(56, 24);
			this.boxAutoClaimPet.TabIndex = 131;
			this.boxAutoClaimPet.Text = "boxAutoClaimPet";

			// lblAutoClaimPet
			this.lblAutoClaimPet.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblAutoClaimPet.Location = new Point(8, 192);
			this.lblAutoClaimPet.Name = "lblAutoClaimPet";
			this.lblAutoClaimPet.Size = new Size(166, 23);
			this.lblAutoClaimPet.TabIndex = 130;
			this.lblAutoClaimPet.Text = "lblAutoClaimPet";
			this.lblAutoClaimPet.Value1 = "Auto Claim Pet Rewards";
			this.lblAutoClaimPet.Value2 = "";

			// cmdHitmarker
			this.cmdHitmarker.Location = new Point(185, 273);
			this.cmdHitmarker.Name = "cmdHitmarker";
			this.cmdHitmarker.Size = new Size(23, 21);
			this.cmdHitmarker.TabIndex = 129;
			this.cmdHitmarker.Text = "?";
			this.cmdHitmarker.Value1 = null;

			// boxHitmarker
			this.boxHitmarker.Checked = false;
			this.boxHitmarker.Location = new Point(214, 271);
			this.boxHitmarker.MaximumSize = new Size(56, 24);
			this.boxHitmarker.MinimumSize = new Size(56, 24);
			this.boxHitmarker.Name = "boxHitmarker";
			this.boxHitmarker.Size = new Size(56, 24);
			this.boxHitmarker.TabIndex = 128;
			this.boxHitmarker.Text = "NsOnOffBox2";

			// NsLabel6
			this.NsLabel6.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NsLabel6.Location = new Point(9, 274);
			this.NsLabel6.Name = "NsLabel6";
			this.NsLabel6.Size = new Size(166, 23);
			this.NsLabel6.TabIndex = 127;
			this.NsLabel6.Text = "lblZoomSteps";
			this.NsLabel6.Value1 = "Enemy Hitmarker";
			this.NsLabel6.Value2 = "";

			// NsLabel5
			this.NsLabel5.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NsLabel5.Location = new Point(8, 115);
			this.NsLabel5.Name = "NsLabel5";
			this.NsLabel5.Size = new Size(166, 23);
			this.NsLabel5.TabIndex = 123;
			this.NsLabel5.Text = "lblZoomSteps";
			this.NsLabel5.Value1 = "Advanced Personal Efficiency";
			this.NsLabel5.Value2 = "";

			// cmdAPE
			this.cmdAPE.Location = new Point(185, 114);
			this.cmdAPE.Name = "cmdAPE";
			this.cmdAPE.Size = new Size(23, 21);
			this.cmdAPE.TabIndex = 122;
			this.cmdAPE.Text = "?";
			this.cmdAPE.Value1 = null;

			// boxAPE
			this.boxAPE.Checked = false;
			this.boxAPE.Location = new Point(214, 113);
			this.boxAPE.MaximumSize = new Size(56, 24);
			this.boxAPE.MinimumSize = new Size(56, 24);
			this.boxAPE.Name = "boxAPE";
			this.boxAPE.Size = new Size(56, 24);
			this.boxAPE.TabIndex = 121;
			this.boxAPE.Text = "NsOnOffBox17";

			// NsLabel3
			this.NsLabel3.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NsLabel3.Location = new Point(9, 327);
			this.NsLabel3.Name = "NsLabel3";
			this.NsLabel3.Size = new Size(166, 23);
			this.NsLabel3.TabIndex = 120;
			this.NsLabel3.Text = "lblZoomSteps";
			this.NsLabel3.Value1 = "Tank Destroyer Angles";
			this.NsLabel3.Value2 = "";

			// boxAngles
			this.boxAngles.Checked = false;
			this.boxAngles.Location = new Point(214, 323);
			this.boxAngles.MaximumSize = new Size(56, 24);
			this.boxAngles.MinimumSize = new Size(56, 24);
			this.boxAngles.Name = "boxAngles";
			this.boxAngles.Size = new Size(56, 24);
			this.boxAngles.TabIndex = 119;
			this.boxAngles.Text = "NsOnOffBox12";

			// cmdTDAngles
			this.cmdTDAngles.Location = new Point(185, 324);
			this.cmdTDAngles.Name = "cmdTDAngles";
			this.cmdTDAngles.Size = new Size(23, 21);
			this.cmdTDAngles.TabIndex = 118;
			this.cmdTDAngles.Text = "?";
			this.cmdTDAngles.Value1 = null;

			// boxDamageStickers
			this.boxDamageStickers.Checked = false;
			this.boxDamageStickers.Location = new Point(214, 245);
			this.boxDamageStickers.MaximumSize = new Size(56, 24);
			this.boxDamageStickers.MinimumSize = new Size(56, 24);
			this.boxDamageStickers.Name = "boxDamageStickers";
			this.boxDamageStickers.Size = new Size(56, 24);
			this.boxDamageStickers.TabIndex = 117;
			this.boxDamageStickers.Text = "NsOnOffBox2";

			// cmdDamageStickers
			this.cmdDamageStickers.Location = new Point(185, 246);
			this.cmdDamageStickers.Name = "cmdDamageStickers";
			this.cmdDamageStickers.Size = new Size(23, 21);
			this.cmdDamageStickers.TabIndex = 116;
			this.cmdDamageStickers.Text = "?";
			this.cmdDamageStickers.Value1 = null;

			// lblDamageStickers
			this.lblDamageStickers.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDamageStickers.Location = new Point(8, 246);
			this.lblDamageStickers.Name = "lblDamageStickers";
			this.lblDamageStickers.Size = new Size(166, 23);
			this.lblDamageStickers.TabIndex = 114;
			this.lblDamageStickers.Text = "lblZoomSteps";
			this.lblDamageStickers.Value1 = "Damage Sticker";
			this.lblDamageStickers.Value2 = "";

			// lblReticleFix
			this.lblReticleFix.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblReticleFix.Location = new Point(8, 141);
			this.lblReticleFix.Name = "lblReticleFix";
			this.lblReticleFix.Size = new Size(166, 23);
			this.lblReticleFix.TabIndex = 112;
			this.lblReticleFix.Text = "lblZoomSteps";
			this.lblReticleFix.Value1 = "Aimkreis Reduzierung";
			this.lblReticleFix.Value2 = "";

			// cmdRETICLEFIX
			this.cmdRETICLEFIX.Location = new Point(185, 140);
			this.cmdRETICLEFIX.Name = "cmdRETICLEFIX";
			this.cmdRETICLEFIX.Size = new Size(23, 21);
			this.cmdRETICLEFIX.TabIndex = 111;
			this.cmdRETICLEFIX.Text = "?";
			this.cmdRETICLEFIX.Value1 = null;

			// boxRETICLEFIX
			this.boxRETICLEFIX.Checked = false;
			this.boxRETICLEFIX.Location = new Point(214, 139);
			this.boxRETICLEFIX.MaximumSize = new Size(56, 24);
			this.boxRETICLEFIX.MinimumSize = new Size(56, 24);
			this.boxRETICLEFIX.Name = "boxRETICLEFIX";
			this.boxRETICLEFIX.Size = new Size(56, 24);
			this.boxRETICLEFIX.TabIndex = 110;
			this.boxRETICLEFIX.Text = "NsOnOffBox17";

			// NsLabel4
			this.NsLabel4.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NsLabel4.Location = new Point(8, 220);
			this.NsLabel4.Name = "NsLabel4";
			this.NsLabel4.Size = new Size(166, 23);
			this.NsLabel4.TabIndex = 108;
			this.NsLabel4.Text = "lblZoomSteps";
			this.NsLabel4.Value1 = "Battle Equipment";
			this.NsLabel4.Value2 = "";

			// boxBEQUIP
			this.boxBEQUIP.Checked = false;
			this.boxBEQUIP.Location = new Point(214, 218);
			this.boxBEQUIP.MaximumSize = new Size(56, 24);
			this.boxBEQUIP.MinimumSize = new Size(56, 24);
			this.boxBEQUIP.Name = "boxBEQUIP";
			this.boxBEQUIP.Size = new Size(56, 24);
			this.boxBEQUIP.TabIndex = 107;
			this.boxBEQUIP.Text = "NsOnOffBox12";

			// cmdBEQUIP
			this.cmdBEQUIP.Location = new Point(185, 219);
			this.cmdBEQUIP.Name = "cmdBEQUIP";
			this.cmdBEQUIP.Size = new Size(23, 21);
			this.cmdBEQUIP.TabIndex = 106;
			this.cmdBEQUIP.Text = "?";
			this.cmdBEQUIP.Value1 = null;

			// cmdSpotMeter
			this.cmdSpotMeter.Location = new Point(185, 299);
			this.cmdSpotMeter.Name = "cmdSpotMeter";
			this.cmdSpotMeter.Size = new Size(23, 21);
			this.cmdSpotMeter.TabIndex = 83;
			this.cmdSpotMeter.Text = "?";
			this.cmdSpotMeter.Value1 = null;

			// boxSpotMeter
			this.boxSpotMeter.Checked = false;
			this.boxSpotMeter.Location = new Point(214, 297);
			this.boxSpotMeter.MaximumSize = new Size(56, 24);
			this.boxSpotMeter.MinimumSize = new Size(56, 24);
			this.boxSpotMeter.Name = "boxSpotMeter";
			this.boxSpotMeter.Size = new Size(56, 24);
			this.boxSpotMeter.TabIndex = 82;
			this.boxSpotMeter.Text = "NsOnOffBox2";

			// NsLabel2
			this.NsLabel2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.NsLabel2.Location = new Point(9, 300);
			this.NsLabel2.Name = "NsLabel2";
			this.NsLabel2.Size = new Size(166, 23);
			this.NsLabel2.TabIndex = 81;
			this.NsLabel2.Text = "lblSpotMeter";
			this.NsLabel2.Value1 = "Spot Meter";
			this.NsLabel2.Value2 = "";

			// cmdAutoClaim
			this.cmdAutoClaim.Location = new Point(185, 168);
			this.cmdAutoClaim.Name = "cmdAutoClaim";
			this.cmdAutoClaim.Size = new Size(23, 21);
			this.cmdAutoClaim.TabIndex = 77;
			this.cmdAutoClaim.Text = "?";
			this.cmdAutoClaim.Value1 = null;

			// boxAutoClaim
			this.boxAutoClaim.Checked = false;
			this.boxAutoClaim.Location = new Point(214, 166);
			this.boxAutoClaim.MaximumSize = new Size(56, 24);
			this.boxAutoClaim.MinimumSize = new Size(56, 24);
			this.boxAutoClaim.Name = "boxAutoClaim";
			this.boxAutoClaim.Size = new Size(56, 24);
			this.boxAutoClaim.TabIndex = 76;
			this.boxAutoClaim.Text = "NsOnOffBox2";

			// lblAutoClaim
			this.lblAutoClaim.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblAutoClaim.Location = new Point(8, 167);
			this.lblAutoClaim.Name = "lblAutoClaim";
			this.lblAutoClaim.Size = new Size(166, 23);
			this.lblAutoClaim.TabIndex = 75;
			this.lblAutoClaim.Text = "lblAutoClaim";
			this.lblAutoClaim.Value1 = "Auto Claim Clan Rewards";
			this.lblAutoClaim.Value2 = "";

			// cmdHPPP
			this.cmdHPPP.Location = new Point(185, 81);
			this.cmdHPPP.Name = "cmdHPPP";
			this.cmdHPPP.Size = new Size(23, 21);
			this.cmdHPPP.TabIndex = 74;
			this.cmdHPPP.Text = "?";
			this.cmdHPPP.Value1 = null;

			// boxHPPP
			this.boxHPPP.Checked = false;
			this.boxHPPP.Location = new Point(214, 80);
			this.boxHPPP.MaximumSize = new Size(56, 24);
			this.boxHPPP.MinimumSize = new Size(56, 24);
			this.boxHPPP.Name = "boxHPPP";
			this.boxHPPP.Size = new Size(56, 24);
			this.boxHPPP.TabIndex = 73;
			this.boxHPPP.Text = "NsOnOffBox13";

			// labelHPPP
			this.labelHPPP.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelHPPP.Location = new Point(9, 81);
			this.labelHPPP.Name = "labelHPPP";
			this.labelHPPP.Size = new Size(166, 23);
			this.labelHPPP.TabIndex = 72;
			this.labelHPPP.Text = "lblZoomSteps";
			this.labelHPPP.Value1 = "HP Anzeige auf ALT Taste";
			this.labelHPPP.Value2 = "";

			// comboHPbar
			this.comboHPbar.BackColor = Color.FromArgb(50, 50, 50);
			this.comboHPbar.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboHPbar.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboHPbar.ForeColor = Color.FromArgb(235, 235, 235);
			this.comboHPbar.FormattingEnabled = true;
			this.comboHPbar.Items.AddRange(new object[] { "Vanilla", "Default", "Marrowdale", "Minimal", "WG League", "Quenor Varian 1", "Quenor Varian 2", "Quenor Varian 3", "Quenor Varian 4", "Quenor Varian 5" });
			this.comboHPbar.Location = new Point(109, 27);
			this.comboHPbar.Name = "comboHPbar";
			this.comboHPbar.Size = new Size(161, 21);
			this.comboHPbar.TabIndex = 49;

			// NsSeperator3
			this.NsSeperator3.Location = new Point(1, 104);
			this.NsSeperator3.Name = "NsSeperator3";
			this.NsSeperator3.Size = new Size(276, 10);
			this.NsSeperator3.TabIndex = 38;
			this.NsSeperator3.Text = "NsSeperator3";

			// cmdHC
			this.cmdHC.Location = new Point(185, 55);
			this.cmdHC.Name = "cmdHC";
			this.cmdHC.Size = new Size(23, 21);
			this.cmdHC.TabIndex = 37;
			this.cmdHC.Text = "?";
			this.cmdHC.Value1 = null;

			// boxHC
			this.boxHC.Checked = false;
			this.boxHC.Location = new Point(214, 54);
			this.boxHC.MaximumSize = new Size(56, 24);
			this.boxHC.MinimumSize = new Size(56, 24);
			this.boxHC.Name = "boxHC";
			this.boxHC.Size = new Size(56, 24);
			this.boxHC.TabIndex = 36;
			this.boxHC.Text = "NsOnOffBox13";

			// labelHighCaliber
			this.labelHighCaliber.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelHighCaliber.Location = new Point(8, 55);
			this.labelHighCaliber.Name = "labelHighCaliber";
			this.labelHighCaliber.Size = new Size(166, 23);
			this.labelHighCaliber.TabIndex = 35;
			this.labelHighCaliber.Value1 = "Aktiviere High Caliber Anzeige";
			this.labelHighCaliber.Value2 = "";

			// labelTeamHP
			this.labelTeamHP.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTeamHP.Location = new Point(8, 26);
			this.labelTeamHP.Name = "labelTeamHP";
			this.labelTeamHP.Size = new Size(95, 23);
			this.labelTeamHP.TabIndex = 15;
			this.labelTeamHP.Value1 = "HPbar Anzeige:";
			this.labelTeamHP.Value2 = "";

			// cmdExitForm5
			this.cmdExitForm5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdExitForm5.ControlButton = NSControlButton.Button.Close;
			this.cmdExitForm5.Location = new Point(529, 3);
			this.cmdExitForm5.Margin = new Padding(0);
			this.cmdExitForm5.MaximumSize = new Size(18, 20);
			this.cmdExitForm5.MinimumSize = new Size(18, 20);
			this.cmdExitForm5.Name = "cmdExitForm5";
			this.cmdExitForm5.Size = new Size(18, 20);
			this.cmdExitForm5.TabIndex = 0;
			this.cmdExitForm5.TabStop = false;
			this.cmdExitForm5.Text = "NsControlButton1";

			// Form5
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(556, 600);
			Controls.Add(this.NsTheme1);
			FormBorderStyle = FormBorderStyle.None;
			Icon = ((Icon)resources.GetObject("$this.Icon"));
			Name = "Form5";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "BriviTia";
			this.NsTheme1.ResumeLayout(false);
			this.grpBoxContourIcons.ResumeLayout(false);
			((ISupportInitialize)this.PictureBox1).EndInit();
			this.grpBoxSounds.ResumeLayout(false);
			this.grpBoxPMODExtras.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
