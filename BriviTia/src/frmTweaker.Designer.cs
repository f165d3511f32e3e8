using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace BriviTia;

[DesignerGenerated]
public partial class frmTweaker : Form
{
	private IContainer components;

	private NSControlButton _ctrlButtonClose;

	internal virtual NSTheme NsTheme1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSGroupBox gB_Tweaker { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxexhaustsmoke { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxremoveclouds { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxshellexplosioneffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxdestroyedtankeffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxtankhiteffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxdeadtankseffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSOnOffBox boxshotsmokeeffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblexhaustsmoke { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblremoveclouds { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblshellexplosioneffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lbldestroyedtankeffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lbltankhiteffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lbldeadtankseffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

	internal virtual NSLabel lblshotsmokeeffects { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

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
		NsTheme1 = new NSTheme();
		ctrlButtonClose = new NSControlButton();
		gB_Tweaker = new NSGroupBox();
		lblexhaustsmoke = new NSLabel();
		boxexhaustsmoke = new NSOnOffBox();
		lblremoveclouds = new NSLabel();
		boxremoveclouds = new NSOnOffBox();
		lblshellexplosioneffects = new NSLabel();
		boxshellexplosioneffects = new NSOnOffBox();
		lbldestroyedtankeffects = new NSLabel();
		boxdestroyedtankeffects = new NSOnOffBox();
		lbltankhiteffects = new NSLabel();
		boxtankhiteffects = new NSOnOffBox();
		lbldeadtankseffects = new NSLabel();
		boxdeadtankseffects = new NSOnOffBox();
		lblshotsmokeeffects = new NSLabel();
		boxshotsmokeeffects = new NSOnOffBox();
		NsTheme1.SuspendLayout();
		gB_Tweaker.SuspendLayout();
		SuspendLayout();
		NsTheme1.AccentOffset = 42;
		NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
		NsTheme1.BorderStyle = FormBorderStyle.None;
		NsTheme1.Colors = new Bloom[0];
		NsTheme1.Controls.Add(ctrlButtonClose);
		NsTheme1.Controls.Add(gB_Tweaker);
		NsTheme1.Customization = "";
		NsTheme1.Dock = DockStyle.Fill;
		NsTheme1.Font = new Font("Verdana", 8f);
		NsTheme1.Image = null;
		NsTheme1.Location = new Point(0, 0);
		NsTheme1.Movable = true;
		NsTheme1.Name = "NsTheme1";
		NsTheme1.NoRounding = false;
		NsTheme1.Sizable = false;
		NsTheme1.Size = new Size(300, 276);
		NsTheme1.SmartBounds = true;
		NsTheme1.StartPosition = FormStartPosition.Manual;
		NsTheme1.TabIndex = 0;
		NsTheme1.Text = "Grafik Tweaker";
		NsTheme1.TransparencyKey = Color.Empty;
		NsTheme1.Transparent = false;
		ctrlButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		ctrlButtonClose.ControlButton = NSControlButton.Button.Close;
		ctrlButtonClose.Location = new Point(274, 3);
		ctrlButtonClose.Name = "ctrlButtonClose";
		ctrlButtonClose.Size = new Size(18, 20);
		ctrlButtonClose.TabIndex = 1;
		ctrlButtonClose.Margin = new Padding(0);
		ctrlButtonClose.MaximumSize = new Size(18, 20);
		ctrlButtonClose.MinimumSize = new Size(18, 20);
		gB_Tweaker.Controls.Add(lblexhaustsmoke);
		gB_Tweaker.Controls.Add(boxexhaustsmoke);
		gB_Tweaker.Controls.Add(lblremoveclouds);
		gB_Tweaker.Controls.Add(boxremoveclouds);
		gB_Tweaker.Controls.Add(lblshellexplosioneffects);
		gB_Tweaker.Controls.Add(boxshellexplosioneffects);
		gB_Tweaker.Controls.Add(lbldestroyedtankeffects);
		gB_Tweaker.Controls.Add(boxdestroyedtankeffects);
		gB_Tweaker.Controls.Add(lbltankhiteffects);
		gB_Tweaker.Controls.Add(boxtankhiteffects);
		gB_Tweaker.Controls.Add(lbldeadtankseffects);
		gB_Tweaker.Controls.Add(boxdeadtankseffects);
		gB_Tweaker.Controls.Add(lblshotsmokeeffects);
		gB_Tweaker.Controls.Add(boxshotsmokeeffects);
		gB_Tweaker.DrawSeperator = false;
		gB_Tweaker.Location = new Point(8, 40);
		gB_Tweaker.Name = "gB_Tweaker";
		gB_Tweaker.Size = new Size(284, 228);
		gB_Tweaker.TabIndex = 2;
		gB_Tweaker.SubTitle = "";
		gB_Tweaker.Title = "Effekte entfernen";
		lblexhaustsmoke.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblexhaustsmoke.Location = new Point(8, 28);
		lblexhaustsmoke.Name = "lblexhaustsmoke";
		lblexhaustsmoke.Size = new Size(206, 23);
		lblexhaustsmoke.TabIndex = 3;
		lblexhaustsmoke.Value1 = "Auspuffrauch entfernen";
		lblexhaustsmoke.Value2 = "";
		boxexhaustsmoke.Checked = false;
		boxexhaustsmoke.Location = new Point(220, 27);
		boxexhaustsmoke.Name = "boxexhaustsmoke";
		boxexhaustsmoke.Size = new Size(56, 24);
		boxexhaustsmoke.TabIndex = 4;
		boxexhaustsmoke.MaximumSize = new Size(56, 24);
		boxexhaustsmoke.MinimumSize = new Size(56, 24);
		lblremoveclouds.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblremoveclouds.Location = new Point(8, 56);
		lblremoveclouds.Name = "lblremoveclouds";
		lblremoveclouds.Size = new Size(206, 23);
		lblremoveclouds.TabIndex = 5;
		lblremoveclouds.Value1 = "Wolken entfernen";
		lblremoveclouds.Value2 = "";
		boxremoveclouds.Checked = false;
		boxremoveclouds.Location = new Point(220, 55);
		boxremoveclouds.Name = "boxremoveclouds";
		boxremoveclouds.Size = new Size(56, 24);
		boxremoveclouds.TabIndex = 6;
		boxremoveclouds.MaximumSize = new Size(56, 24);
		boxremoveclouds.MinimumSize = new Size(56, 24);
		lblshellexplosioneffects.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblshellexplosioneffects.Location = new Point(8, 84);
		lblshellexplosioneffects.Name = "lblshellexplosioneffects";
		lblshellexplosioneffects.Size = new Size(206, 23);
		lblshellexplosioneffects.TabIndex = 7;
		lblshellexplosioneffects.Value1 = "Granateneinschläge entfernen";
		lblshellexplosioneffects.Value2 = "";
		boxshellexplosioneffects.Checked = false;
		boxshellexplosioneffects.Location = new Point(220, 83);
		boxshellexplosioneffects.Name = "boxshellexplosioneffects";
		boxshellexplosioneffects.Size = new Size(56, 24);
		boxshellexplosioneffects.TabIndex = 8;
		boxshellexplosioneffects.MaximumSize = new Size(56, 24);
		boxshellexplosioneffects.MinimumSize = new Size(56, 24);
		lbldestroyedtankeffects.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lbldestroyedtankeffects.Location = new Point(8, 112);
		lbldestroyedtankeffects.Name = "lbldestroyedtankeffects";
		lbldestroyedtankeffects.Size = new Size(206, 23);
		lbldestroyedtankeffects.TabIndex = 9;
		lbldestroyedtankeffects.Value1 = "Zerstörungseffekte entfernen";
		lbldestroyedtankeffects.Value2 = "";
		boxdestroyedtankeffects.Checked = false;
		boxdestroyedtankeffects.Location = new Point(220, 111);
		boxdestroyedtankeffects.Name = "boxdestroyedtankeffects";
		boxdestroyedtankeffects.Size = new Size(56, 24);
		boxdestroyedtankeffects.TabIndex = 10;
		boxdestroyedtankeffects.MaximumSize = new Size(56, 24);
		boxdestroyedtankeffects.MinimumSize = new Size(56, 24);
		lbltankhiteffects.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lbltankhiteffects.Location = new Point(8, 140);
		lbltankhiteffects.Name = "lbltankhiteffects";
		lbltankhiteffects.Size = new Size(206, 23);
		lbltankhiteffects.TabIndex = 11;
		lbltankhiteffects.Value1 = "Treffereffekte an Panzern entfernen";
		lbltankhiteffects.Value2 = "";
		boxtankhiteffects.Checked = false;
		boxtankhiteffects.Location = new Point(220, 139);
		boxtankhiteffects.Name = "boxtankhiteffects";
		boxtankhiteffects.Size = new Size(56, 24);
		boxtankhiteffects.TabIndex = 12;
		boxtankhiteffects.MaximumSize = new Size(56, 24);
		boxtankhiteffects.MinimumSize = new Size(56, 24);
		lbldeadtankseffects.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lbldeadtankseffects.Location = new Point(8, 168);
		lbldeadtankseffects.Name = "lbldeadtankseffects";
		lbldeadtankseffects.Size = new Size(206, 23);
		lbldeadtankseffects.TabIndex = 13;
		lbldeadtankseffects.Value1 = "Rauch zerstörter Panzer entfernen";
		lbldeadtankseffects.Value2 = "";
		boxdeadtankseffects.Checked = false;
		boxdeadtankseffects.Location = new Point(220, 167);
		boxdeadtankseffects.Name = "boxdeadtankseffects";
		boxdeadtankseffects.Size = new Size(56, 24);
		boxdeadtankseffects.TabIndex = 14;
		boxdeadtankseffects.MaximumSize = new Size(56, 24);
		boxdeadtankseffects.MinimumSize = new Size(56, 24);
		lblshotsmokeeffects.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lblshotsmokeeffects.Location = new Point(8, 196);
		lblshotsmokeeffects.Name = "lblshotsmokeeffects";
		lblshotsmokeeffects.Size = new Size(206, 23);
		lblshotsmokeeffects.TabIndex = 15;
		lblshotsmokeeffects.Value1 = "Flammen und Rauch entfernen";
		lblshotsmokeeffects.Value2 = "";
		boxshotsmokeeffects.Checked = false;
		boxshotsmokeeffects.Location = new Point(220, 195);
		boxshotsmokeeffects.Name = "boxshotsmokeeffects";
		boxshotsmokeeffects.Size = new Size(56, 24);
		boxshotsmokeeffects.TabIndex = 16;
		boxshotsmokeeffects.MaximumSize = new Size(56, 24);
		boxshotsmokeeffects.MinimumSize = new Size(56, 24);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(300, 276);
		Controls.Add(NsTheme1);
		FormBorderStyle = FormBorderStyle.None;
		Name = "frmTweaker";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		Text = "Grafik Tweaker";
		NsTheme1.ResumeLayout(false);
		gB_Tweaker.ResumeLayout(false);
		ResumeLayout(false);
	}

}
