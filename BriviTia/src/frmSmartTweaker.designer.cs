using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace BriviTia;

[DesignerGenerated]
public partial class frmSmartTweaker : Form
{
	private IContainer components;

	private NSButton _cmdApply;

	private NSControlButton _ctrlButtonClose;

	internal virtual NSTheme NsTheme1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSGroupBox gB_sW_Battle { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxQuestProgress { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblQuestProgress { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxHelpScreen { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblHelpScreen { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxBattleCommunication { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblBattleCommunication { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxTrajectory { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblTrajectory { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxSiegeMode { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblSiegeMode { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSButton cmdApply
	{
		get
		{
			return _cmdApply;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			NSButton button = _cmdApply;
			if (button != null)
			{
				button.Click -= cmdApply_Click;
			}
			_cmdApply = value;
			button = _cmdApply;
			if (button != null)
			{
				button.Click += cmdApply_Click;
			}
		}
	}

	internal virtual NSGroupBox gB_sW_Hangar { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblPromoTeaser { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxPromoTeaser { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxDecalPopup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblDecalPopup { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxRemoveProgress { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblRemoveProgress { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblCustCounter { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxCustCounter { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSGroupBox gB_sW_Temp { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSControlButton ctrlButtonClose
	{
		get
		{
			return _ctrlButtonClose;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			NSControlButton button = _ctrlButtonClose;
			if (button != null)
			{
				button.Click -= ctrlButtonClose_Click;
			}
			_ctrlButtonClose = value;
			button = _ctrlButtonClose;
			if (button != null)
			{
				button.Click += ctrlButtonClose_Click;
			}
		}
	}

	internal virtual NSLabel lblDisable10th { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxDisable10th { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblwotplus { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxwotplus { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblRemPrestigeBattle { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxRemPrestigeHangar { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblRemPrestigeHangar { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxRemPrestigeBattle { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxDisableStatisticButton { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblDisableStatisticButton { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmSmartTweaker));
		NsTheme1 = new NSTheme();
		ctrlButtonClose = new NSControlButton();
		gB_sW_Temp = new NSGroupBox();
		gB_sW_Hangar = new NSGroupBox();
		boxRemPrestigeHangar = new NSOnOffBox();
		lblRemPrestigeHangar = new NSLabel();
		lblwotplus = new NSLabel();
		boxwotplus = new NSOnOffBox();
		lblCustCounter = new NSLabel();
		boxCustCounter = new NSOnOffBox();
		boxDecalPopup = new NSOnOffBox();
		lblDecalPopup = new NSLabel();
		boxRemoveProgress = new NSOnOffBox();
		lblRemoveProgress = new NSLabel();
		lblPromoTeaser = new NSLabel();
		boxPromoTeaser = new NSOnOffBox();
		cmdApply = new NSButton();
		gB_sW_Battle = new NSGroupBox();
		boxRemPrestigeBattle = new NSOnOffBox();
		lblRemPrestigeBattle = new NSLabel();
		lblDisable10th = new NSLabel();
		boxDisable10th = new NSOnOffBox();
		boxSiegeMode = new NSOnOffBox();
		lblSiegeMode = new NSLabel();
		boxTrajectory = new NSOnOffBox();
		lblTrajectory = new NSLabel();
		boxBattleCommunication = new NSOnOffBox();
		lblBattleCommunication = new NSLabel();
		boxHelpScreen = new NSOnOffBox();
		lblHelpScreen = new NSLabel();
		boxQuestProgress = new NSOnOffBox();
		lblQuestProgress = new NSLabel();
		boxDisableStatisticButton = new NSOnOffBox();
		lblDisableStatisticButton = new NSLabel();
		NsTheme1.SuspendLayout();
		gB_sW_Hangar.SuspendLayout();
		gB_sW_Battle.SuspendLayout();
		SuspendLayout();
		NsTheme1.AccentOffset = 42;
		NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
		NsTheme1.BorderStyle = FormBorderStyle.None;
		NsTheme1.Colors = new Bloom[0];
		NsTheme1.Controls.Add(boxDisableStatisticButton);
		NsTheme1.Controls.Add(lblDisableStatisticButton);
		NsTheme1.Controls.Add(ctrlButtonClose);
		NsTheme1.Controls.Add(gB_sW_Temp);
		NsTheme1.Controls.Add(gB_sW_Hangar);
		NsTheme1.Controls.Add(cmdApply);
		NsTheme1.Controls.Add(gB_sW_Battle);
		NsTheme1.Customization = "";
		NsTheme1.Dock = DockStyle.Fill;
		NsTheme1.Font = new Font("Verdana", 8f);
		NsTheme1.Image = null;
		NsTheme1.Location = new Point(0, 0);
		NsTheme1.Movable = true;
		NsTheme1.Name = "NsTheme1";
		NsTheme1.NoRounding = false;
		NsTheme1.Sizable = false;
		NsTheme1.Size = new Size(383, 505);
		NsTheme1.SmartBounds = true;
		NsTheme1.StartPosition = FormStartPosition.WindowsDefaultLocation;
		NsTheme1.TabIndex = 0;
		NsTheme1.Text = "smartTweaker by TelbeNix";
		NsTheme1.TransparencyKey = Color.Empty;
		NsTheme1.Transparent = false;
		ctrlButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		ctrlButtonClose.ControlButton = NSControlButton.Button.Close;
		ctrlButtonClose.Location = new Point(357, 2);
		ctrlButtonClose.Margin = new Padding(0);
		ctrlButtonClose.MaximumSize = new Size(18, 20);
		ctrlButtonClose.MinimumSize = new Size(18, 20);
		ctrlButtonClose.Name = "ctrlButtonClose";
		ctrlButtonClose.Size = new Size(18, 20);
		ctrlButtonClose.TabIndex = 4;
		ctrlButtonClose.Text = "NsControlButton1";
		gB_sW_Temp.DrawSeperator = false;
		gB_sW_Temp.Location = new Point(12, 568);
		gB_sW_Temp.Name = "gB_sW_Temp";
		gB_sW_Temp.Size = new Size(359, 60);
		gB_sW_Temp.SubTitle = "";
		gB_sW_Temp.TabIndex = 3;
		gB_sW_Temp.Text = "NsGroupBox2";
		gB_sW_Temp.Title = "Temporäre Tweaks";
		gB_sW_Hangar.Controls.Add(boxRemPrestigeHangar);
		gB_sW_Hangar.Controls.Add(lblRemPrestigeHangar);
		gB_sW_Hangar.Controls.Add(lblwotplus);
		gB_sW_Hangar.Controls.Add(boxwotplus);
		gB_sW_Hangar.Controls.Add(lblCustCounter);
		gB_sW_Hangar.Controls.Add(boxCustCounter);
		gB_sW_Hangar.Controls.Add(boxDecalPopup);
		gB_sW_Hangar.Controls.Add(lblDecalPopup);
		gB_sW_Hangar.Controls.Add(boxRemoveProgress);
		gB_sW_Hangar.Controls.Add(lblRemoveProgress);
		gB_sW_Hangar.Controls.Add(lblPromoTeaser);
		gB_sW_Hangar.Controls.Add(boxPromoTeaser);
		gB_sW_Hangar.DrawSeperator = false;
		gB_sW_Hangar.Location = new Point(12, 272);
		gB_sW_Hangar.Name = "gB_sW_Hangar";
		gB_sW_Hangar.Size = new Size(359, 200);
		gB_sW_Hangar.SubTitle = "";
		gB_sW_Hangar.TabIndex = 2;
		gB_sW_Hangar.Text = "NsGroupBox1";
		gB_sW_Hangar.Title = "Quality of Life in der Garage";
		boxRemPrestigeHangar.Checked = false;
		boxRemPrestigeHangar.Location = new Point(290, 169);
		boxRemPrestigeHangar.MaximumSize = new Size(56, 24);
		boxRemPrestigeHangar.MinimumSize = new Size(56, 24);
		boxRemPrestigeHangar.Name = "boxRemPrestigeHangar";
		boxRemPrestigeHangar.Size = new Size(56, 24);
		boxRemPrestigeHangar.TabIndex = 29;
		boxRemPrestigeHangar.Text = "NsOnOffBox1";
		lblRemPrestigeHangar.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblRemPrestigeHangar.Location = new Point(6, 170);
		lblRemPrestigeHangar.Name = "lblRemPrestigeHangar";
		lblRemPrestigeHangar.Size = new Size(279, 23);
		lblRemPrestigeHangar.TabIndex = 28;
		lblRemPrestigeHangar.Value1 = "Remove Prestige Widget in the hangar";
		lblRemPrestigeHangar.Value2 = "";
		lblwotplus.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblwotplus.Location = new Point(6, 141);
		lblwotplus.Name = "lblwotplus";
		lblwotplus.Size = new Size(279, 23);
		lblwotplus.TabIndex = 27;
		lblwotplus.Value1 = "WoT Plus Button unsichtbar aber klickbar";
		lblwotplus.Value2 = "";
		boxwotplus.Checked = false;
		boxwotplus.Location = new Point(290, 142);
		boxwotplus.MaximumSize = new Size(56, 24);
		boxwotplus.MinimumSize = new Size(56, 24);
		boxwotplus.Name = "boxwotplus";
		boxwotplus.Size = new Size(56, 24);
		boxwotplus.TabIndex = 26;
		boxwotplus.Text = "NsOnOffBox7";
		lblCustCounter.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblCustCounter.Location = new Point(6, 112);
		lblCustCounter.Name = "lblCustCounter";
		lblCustCounter.Size = new Size(279, 23);
		lblCustCounter.TabIndex = 25;
		lblCustCounter.Value1 = "Zähler Anzeige auf Äußeres-Button ausblenden";
		lblCustCounter.Value2 = "";
		boxCustCounter.Checked = false;
		boxCustCounter.Location = new Point(290, 113);
		boxCustCounter.MaximumSize = new Size(56, 24);
		boxCustCounter.MinimumSize = new Size(56, 24);
		boxCustCounter.Name = "boxCustCounter";
		boxCustCounter.Size = new Size(56, 24);
		boxCustCounter.TabIndex = 24;
		boxCustCounter.Text = "NsOnOffBox7";
		boxDecalPopup.Checked = false;
		boxDecalPopup.Location = new Point(290, 84);
		boxDecalPopup.MaximumSize = new Size(56, 24);
		boxDecalPopup.MinimumSize = new Size(56, 24);
		boxDecalPopup.Name = "boxDecalPopup";
		boxDecalPopup.Size = new Size(56, 24);
		boxDecalPopup.TabIndex = 22;
		boxDecalPopup.Text = "NsOnOffBox7";
		lblDecalPopup.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblDecalPopup.Location = new Point(6, 84);
		lblDecalPopup.Name = "lblDecalPopup";
		lblDecalPopup.Size = new Size(279, 23);
		lblDecalPopup.TabIndex = 21;
		lblDecalPopup.Value1 = "Fortschritts Decals Popup ausblenden";
		lblDecalPopup.Value2 = "";
		boxRemoveProgress.Checked = false;
		boxRemoveProgress.Location = new Point(290, 55);
		boxRemoveProgress.MaximumSize = new Size(56, 24);
		boxRemoveProgress.MinimumSize = new Size(56, 24);
		boxRemoveProgress.Name = "boxRemoveProgress";
		boxRemoveProgress.Size = new Size(56, 24);
		boxRemoveProgress.TabIndex = 20;
		boxRemoveProgress.Text = "NsOnOffBox7";
		lblRemoveProgress.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblRemoveProgress.Location = new Point(6, 55);
		lblRemoveProgress.Name = "lblRemoveProgress";
		lblRemoveProgress.Size = new Size(279, 23);
		lblRemoveProgress.TabIndex = 19;
		lblRemoveProgress.Value1 = "Fortschrittsanzeige in der Garage entfernen";
		lblRemoveProgress.Value2 = "";
		lblPromoTeaser.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblPromoTeaser.Location = new Point(5, 27);
		lblPromoTeaser.Name = "lblPromoTeaser";
		lblPromoTeaser.Size = new Size(279, 23);
		lblPromoTeaser.TabIndex = 16;
		lblPromoTeaser.Value1 = "Deaktiviere Popup Werbung in der Garage";
		lblPromoTeaser.Value2 = "";
		boxPromoTeaser.Checked = false;
		boxPromoTeaser.Location = new Point(290, 27);
		boxPromoTeaser.MaximumSize = new Size(56, 24);
		boxPromoTeaser.MinimumSize = new Size(56, 24);
		boxPromoTeaser.Name = "boxPromoTeaser";
		boxPromoTeaser.Size = new Size(56, 24);
		boxPromoTeaser.TabIndex = 15;
		boxPromoTeaser.Text = "NsOnOffBox1";
		cmdApply.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		cmdApply.Location = new Point(12, 475);
		cmdApply.Name = "cmdApply";
		cmdApply.Size = new Size(359, 23);
		cmdApply.TabIndex = 1;
		cmdApply.Text = "Änderungen übernehmen";
		cmdApply.Value1 = null;
		gB_sW_Battle.Controls.Add(boxRemPrestigeBattle);
		gB_sW_Battle.Controls.Add(lblRemPrestigeBattle);
		gB_sW_Battle.Controls.Add(lblDisable10th);
		gB_sW_Battle.Controls.Add(boxDisable10th);
		gB_sW_Battle.Controls.Add(boxSiegeMode);
		gB_sW_Battle.Controls.Add(lblSiegeMode);
		gB_sW_Battle.Controls.Add(boxTrajectory);
		gB_sW_Battle.Controls.Add(lblTrajectory);
		gB_sW_Battle.Controls.Add(boxBattleCommunication);
		gB_sW_Battle.Controls.Add(lblBattleCommunication);
		gB_sW_Battle.Controls.Add(boxHelpScreen);
		gB_sW_Battle.Controls.Add(lblHelpScreen);
		gB_sW_Battle.Controls.Add(boxQuestProgress);
		gB_sW_Battle.Controls.Add(lblQuestProgress);
		gB_sW_Battle.DrawSeperator = false;
		gB_sW_Battle.Location = new Point(12, 40);
		gB_sW_Battle.Name = "gB_sW_Battle";
		gB_sW_Battle.Size = new Size(359, 226);
		gB_sW_Battle.SubTitle = "";
		gB_sW_Battle.TabIndex = 0;
		gB_sW_Battle.Title = "Quality of Life während des Gefechtes";
		boxRemPrestigeBattle.Checked = false;
		boxRemPrestigeBattle.Location = new Point(291, 197);
		boxRemPrestigeBattle.MaximumSize = new Size(56, 24);
		boxRemPrestigeBattle.MinimumSize = new Size(56, 24);
		boxRemPrestigeBattle.Name = "boxRemPrestigeBattle";
		boxRemPrestigeBattle.Size = new Size(56, 24);
		boxRemPrestigeBattle.TabIndex = 22;
		boxRemPrestigeBattle.Text = "NsOnOffBox1";
		lblRemPrestigeBattle.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblRemPrestigeBattle.Location = new Point(6, 198);
		lblRemPrestigeBattle.Name = "lblRemPrestigeBattle";
		lblRemPrestigeBattle.Size = new Size(279, 23);
		lblRemPrestigeBattle.TabIndex = 21;
		lblRemPrestigeBattle.Value1 = "Remove Prestige Score during the Battle";
		lblRemPrestigeBattle.Value2 = "";
		lblDisable10th.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblDisable10th.Location = new Point(6, 169);
		lblDisable10th.Name = "lblDisable10th";
		lblDisable10th.Size = new Size(279, 23);
		lblDisable10th.TabIndex = 20;
		lblDisable10th.Value1 = "DogTags im Gefecht entfernen";
		lblDisable10th.Value2 = "";
		boxDisable10th.Checked = false;
		boxDisable10th.Location = new Point(291, 169);
		boxDisable10th.MaximumSize = new Size(56, 24);
		boxDisable10th.MinimumSize = new Size(56, 24);
		boxDisable10th.Name = "boxDisable10th";
		boxDisable10th.Size = new Size(56, 24);
		boxDisable10th.TabIndex = 19;
		boxDisable10th.Text = "NsOnOffBox1";
		boxSiegeMode.Checked = false;
		boxSiegeMode.Location = new Point(290, 54);
		boxSiegeMode.MaximumSize = new Size(56, 24);
		boxSiegeMode.MinimumSize = new Size(56, 24);
		boxSiegeMode.Name = "boxSiegeMode";
		boxSiegeMode.Size = new Size(56, 24);
		boxSiegeMode.TabIndex = 18;
		boxSiegeMode.Text = "NsOnOffBox9";
		lblSiegeMode.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblSiegeMode.Location = new Point(5, 55);
		lblSiegeMode.Name = "lblSiegeMode";
		lblSiegeMode.Size = new Size(274, 23);
		lblSiegeMode.TabIndex = 17;
		lblSiegeMode.Value1 = "Hinweis zur X-Taste im Siege Modus ausblenden";
		lblSiegeMode.Value2 = "";
		boxTrajectory.Checked = false;
		boxTrajectory.Location = new Point(290, 25);
		boxTrajectory.MaximumSize = new Size(56, 24);
		boxTrajectory.MinimumSize = new Size(56, 24);
		boxTrajectory.Name = "boxTrajectory";
		boxTrajectory.Size = new Size(56, 24);
		boxTrajectory.TabIndex = 16;
		boxTrajectory.Text = "NsOnOffBox8";
		lblTrajectory.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblTrajectory.Location = new Point(5, 26);
		lblTrajectory.Name = "lblTrajectory";
		lblTrajectory.Size = new Size(274, 23);
		lblTrajectory.TabIndex = 15;
		lblTrajectory.Value1 = "Hinweise zur G-Taste im SPG Modus ausblenden";
		lblTrajectory.Value2 = "";
		boxBattleCommunication.Checked = false;
		boxBattleCommunication.Location = new Point(290, 141);
		boxBattleCommunication.MaximumSize = new Size(56, 24);
		boxBattleCommunication.MinimumSize = new Size(56, 24);
		boxBattleCommunication.Name = "boxBattleCommunication";
		boxBattleCommunication.Size = new Size(56, 24);
		boxBattleCommunication.TabIndex = 12;
		boxBattleCommunication.Text = "NsOnOffBox6";
		lblBattleCommunication.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblBattleCommunication.Location = new Point(5, 142);
		lblBattleCommunication.Name = "lblBattleCommunication";
		lblBattleCommunication.Size = new Size(274, 23);
		lblBattleCommunication.TabIndex = 11;
		lblBattleCommunication.Value1 = "Hinweis zur Gefechts Kommunikations ausblenden";
		lblBattleCommunication.Value2 = "";
		boxHelpScreen.Checked = false;
		boxHelpScreen.Location = new Point(290, 112);
		boxHelpScreen.MaximumSize = new Size(56, 24);
		boxHelpScreen.MinimumSize = new Size(56, 24);
		boxHelpScreen.Name = "boxHelpScreen";
		boxHelpScreen.Size = new Size(56, 24);
		boxHelpScreen.TabIndex = 10;
		boxHelpScreen.Text = "NsOnOffBox5";
		lblHelpScreen.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblHelpScreen.Location = new Point(5, 113);
		lblHelpScreen.Name = "lblHelpScreen";
		lblHelpScreen.Size = new Size(279, 23);
		lblHelpScreen.TabIndex = 9;
		lblHelpScreen.Value1 = "Hilfsbildschirm im Pre-Gefecht Modus ausblenden";
		lblHelpScreen.Value2 = "";
		boxQuestProgress.Checked = false;
		boxQuestProgress.Location = new Point(290, 84);
		boxQuestProgress.MaximumSize = new Size(56, 24);
		boxQuestProgress.MinimumSize = new Size(56, 24);
		boxQuestProgress.Name = "boxQuestProgress";
		boxQuestProgress.Size = new Size(56, 24);
		boxQuestProgress.TabIndex = 6;
		boxQuestProgress.Text = "NsOnOffBox3";
		lblQuestProgress.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblQuestProgress.Location = new Point(5, 84);
		lblQuestProgress.Name = "lblQuestProgress";
		lblQuestProgress.Size = new Size(279, 23);
		lblQuestProgress.TabIndex = 5;
		lblQuestProgress.Value1 = "Fortschrittsanzeige zu Quests ausblenden";
		lblQuestProgress.Value2 = "";
		boxDisableStatisticButton.Checked = false;
		boxDisableStatisticButton.Location = new Point(302, 634);
		boxDisableStatisticButton.MaximumSize = new Size(56, 24);
		boxDisableStatisticButton.MinimumSize = new Size(56, 24);
		boxDisableStatisticButton.Name = "boxDisableStatisticButton";
		boxDisableStatisticButton.Size = new Size(56, 24);
		boxDisableStatisticButton.TabIndex = 20;
		boxDisableStatisticButton.Text = "NsOnOffBox7";
		lblDisableStatisticButton.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblDisableStatisticButton.Location = new Point(18, 634);
		lblDisableStatisticButton.Name = "lblDisableStatisticButton";
		lblDisableStatisticButton.Size = new Size(279, 23);
		lblDisableStatisticButton.TabIndex = 19;
		lblDisableStatisticButton.Value1 = "Statistik Button in der Garage entfernen";
		lblDisableStatisticButton.Value2 = "";
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(383, 505);
		Controls.Add(NsTheme1);
		FormBorderStyle = FormBorderStyle.None;
		Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		Name = "frmSmartTweaker";
		Text = "FPS Tweaker";
		NsTheme1.ResumeLayout(false);
		gB_sW_Hangar.ResumeLayout(false);
		gB_sW_Battle.ResumeLayout(false);
		ResumeLayout(false);
	}
}
