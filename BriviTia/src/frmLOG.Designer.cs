using Microsoft.VisualBasic.CompilerServices;
using BriviTia;
using BriviTia.My;
using BriviTia.My.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BriviTia
{
	[DesignerGenerated]
	public class frmLOG : Form
	{
		private IContainer components;

		private NSTheme _NsTheme1;

		private NSLabel _txtOS;

		private NSTextBox _NsTextBox1;

		private NSButton _NsButton1;

		private RichTextBox _rtbLog;

		private NSControlButton _cmdClose;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLOG));
			this.NsTheme1 = new NSTheme();
			this.cmdClose = new NSControlButton();
			this.rtbLog = new RichTextBox();
			this.NsButton1 = new NSButton();
			this.NsTextBox1 = new NSTextBox();
			this.txtOS = new NSLabel();
			this.NsTheme1.SuspendLayout();
			base.SuspendLayout();
			this.NsTheme1.AccentOffset = 42;
			checked
			{
				this.NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
				this.NsTheme1.BorderStyle = FormBorderStyle.None;
				this.NsTheme1.Colors = new Bloom[0];
				this.NsTheme1.Controls.Add(this.cmdClose);
				this.NsTheme1.Controls.Add(this.rtbLog);
				this.NsTheme1.Controls.Add(this.NsButton1);
				this.NsTheme1.Controls.Add(this.NsTextBox1);
				this.NsTheme1.Controls.Add(this.txtOS);
				this.NsTheme1.Customization = "";
				this.NsTheme1.Dock = DockStyle.Fill;
				this.NsTheme1.Font = new Font("Verdana", 8f);
				this.NsTheme1.Image = null;
				this.NsTheme1.Location = new Point(0, 0);
				this.NsTheme1.Movable = true;
				this.NsTheme1.Name = "NsTheme1";
				this.NsTheme1.NoRounding = false;
				this.NsTheme1.Sizable = true;
				this.NsTheme1.Size = new Size(700, 620);
				this.NsTheme1.SmartBounds = true;
				this.NsTheme1.StartPosition = FormStartPosition.WindowsDefaultLocation;
				this.NsTheme1.TabIndex = 0;
				this.NsTheme1.Text = "Installations Protokoll";
				this.NsTheme1.TransparencyKey = Color.Empty;
				this.NsTheme1.Transparent = false;
				this.cmdClose.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
				this.cmdClose.ControlButton = NSControlButton.Button.Close;
				this.cmdClose.Location = new Point(676, 3);
				this.cmdClose.Margin = new System.Windows.Forms.Padding(0);
				this.cmdClose.MaximumSize = new Size(18, 20);
				this.cmdClose.MinimumSize = new Size(18, 20);
				this.cmdClose.Name = "cmdClose";
				this.cmdClose.Size = new Size(18, 20);
				this.cmdClose.TabIndex = 4;
				this.cmdClose.Text = "NsControlButton1";
				this.rtbLog.Location = new Point(12, 65);
				this.rtbLog.Name = "rtbLog";
				this.rtbLog.ReadOnly = true;
				this.rtbLog.ScrollBars = RichTextBoxScrollBars.Vertical;
				this.rtbLog.Size = new Size(676, 518);
				this.rtbLog.TabIndex = 3;
				this.rtbLog.Text = "";
				this.NsButton1.Location = new Point(12, 589);
				this.NsButton1.Name = "NsButton1";
				this.NsButton1.Size = new Size(676, 23);
				this.NsButton1.TabIndex = 2;
				this.NsButton1.Text = "In die Zwischenablage kopieren...";
				this.NsButton1.Value1 = null;
				this.NsTextBox1.Cursor = Cursors.IBeam;
				this.NsTextBox1.Font = new Font("Segoe UI", 9f);
				this.NsTextBox1.Location = new Point(356, 589);
				this.NsTextBox1.MaxLength = 32767;
				this.NsTextBox1.Multiline = true;
				this.NsTextBox1.Name = "NsTextBox1";
				this.NsTextBox1.ReadOnly = true;
				this.NsTextBox1.Size = new Size(10, 16);
				this.NsTextBox1.TabIndex = 1;
				this.NsTextBox1.TextAlign = HorizontalAlignment.Left;
				this.NsTextBox1.UseSystemPasswordChar = false;
				this.txtOS.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
				this.txtOS.Location = new Point(12, 36);
				this.txtOS.Name = "txtOS";
				this.txtOS.Size = new Size(341, 23);
				this.txtOS.TabIndex = 0;
				this.txtOS.Text = "txtOS";
				this.txtOS.Value1 = "Operating System: ";
				this.txtOS.Value2 = "";
				base.AutoScaleDimensions = new SizeF(6f, 13f);
				base.AutoScaleMode = AutoScaleMode.Font;
				base.ClientSize = new Size(700, 620);
				base.Controls.Add(this.NsTheme1);
				base.FormBorderStyle = FormBorderStyle.None;
				base.Icon = (Icon)resources.GetObject("$this.Icon");
				base.Name = "frmLOG";
				this.Text = "frmLOG";
				this.NsTheme1.ResumeLayout(false);
				base.ResumeLayout(false);
			}
		}

		public frmLOG()
		{
			this.Load += new EventHandler(this.frmLOG_Load);
			this.InitializeComponent();
		}

		internal virtual NSTheme NsTheme1
		{
			[CompilerGenerated]
			get
			{
				return this._NsTheme1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._NsTheme1 = value;
			}
		}

		internal virtual NSLabel txtOS
		{
			[CompilerGenerated]
			get
			{
				return this._txtOS;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._txtOS = value;
			}
		}

		internal virtual NSTextBox NsTextBox1
		{
			[CompilerGenerated]
			get
			{
				return this._NsTextBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._NsTextBox1 = value;
			}
		}

		internal virtual NSButton NsButton1
		{
			[CompilerGenerated]
			get
			{
				return this._NsButton1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._NsButton1 = value;
			}
		}

		internal virtual RichTextBox rtbLog
		{
			[CompilerGenerated]
			get
			{
				return this._rtbLog;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._rtbLog = value;
			}
		}

		internal virtual NSControlButton cmdClose
		{
			[CompilerGenerated]
			get
			{
				return this._cmdClose;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				NSControlButton nSControlButton = this._cmdClose;
				if (nSControlButton != null)
				{
					nSControlButton.Click -= cmdClose_Click;
				}
				this._cmdClose = value;
				nSControlButton = this._cmdClose;
				if (nSControlButton != null)
				{
					nSControlButton.Click += cmdClose_Click;
				}
			}
		}

		private void frmLOG_Load(object sender, EventArgs e)
		{
			LogTheme.ApplyDarkTheme(this.rtbLog, this);
		}

		public void AddLine(string message)
		{
			string line = string.Format("{0} | {1}", DateTime.Now.ToString("HH:mm:ss"), message);
			Color forcolor = Color.White;
			checked
			{
				if (new string[3]
				{
					"[error]",
					"[failed]",
					"[critical]"
				}.Any(tag => message.ToLower().Contains(tag)))
				{
				    forcolor = Color.Red;
				}
				else if (new string[1]
				{
					"[warn]"
				}.Any(tag => message.ToLower().Contains(tag)))
				{
				    forcolor = Color.Orange;
				}
				else if (new string[2]
				{
					"[info]",
					"[ok]"
				}.Any(tag => message.ToLower().Contains(tag)))
				{
				    forcolor = Color.LightGreen;
				}
				if (rtbLog.InvokeRequired)
				{
					rtbLog.Invoke(new MethodInvoker(delegate
					{
						this.AppendToRichTextBox(line, forcolor);
					}));
				}
				else
				{
					this.AppendToRichTextBox(line, forcolor);
				}
			}
		}

		private void AppendToRichTextBox(string text, Color color)
		{
			checked
			{
				this.rtbLog.SelectionStart = this.rtbLog.TextLength;
				this.rtbLog.SelectionLength = 0;
				this.rtbLog.SelectionColor = color;
				this.rtbLog.AppendText(text + Environment.NewLine);
				this.rtbLog.SelectionColor = this.rtbLog.ForeColor;
				this.rtbLog.ScrollToCaret();
			}
		}

		private void cmdClose_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
	}
}
