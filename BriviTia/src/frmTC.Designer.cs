using Microsoft.VisualBasic.CompilerServices;
using BriviTia;
using BriviTia.My;
using BriviTia.My.Resources;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BriviTia
{
	[DesignerGenerated]
	public class frmTC : Form
	{
		private IContainer components;

		private NSTheme _NsTheme1;

		private NSGroupBox _groupBoxTCConfig;

		private NSComboBox _comboRows;

		private NSButton _buttonSave;

		private NSLabel _labelTCSize;

		private NSComboBox _comboSize;

		private NSLabel _labelTCRows;

		private NSControlButton _NsControlButton1;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTC));
			this.NsTheme1 = new NSTheme();
			this.NsControlButton1 = new NSControlButton();
			this.groupBoxTCConfig = new NSGroupBox();
			this.buttonSave = new NSButton();
			this.labelTCSize = new NSLabel();
			this.comboSize = new NSComboBox();
			this.labelTCRows = new NSLabel();
			this.comboRows = new NSComboBox();
			this.NsTheme1.SuspendLayout();
			this.groupBoxTCConfig.SuspendLayout();
			base.SuspendLayout();
			this.NsTheme1.AccentOffset = 42;
			checked
			{
				this.NsTheme1.BackColor = Color.FromArgb(50, 50, 50);
				this.NsTheme1.BorderStyle = FormBorderStyle.None;
				this.NsTheme1.Colors = new Bloom[0];
				this.NsTheme1.Controls.Add(this.NsControlButton1);
				this.NsTheme1.Controls.Add(this.groupBoxTCConfig);
				this.NsTheme1.Customization = "";
				this.NsTheme1.Dock = DockStyle.Fill;
				this.NsTheme1.Font = new Font("Verdana", 8f);
				this.NsTheme1.Image = null;
				this.NsTheme1.Location = new Point(0, 0);
				this.NsTheme1.Movable = true;
				this.NsTheme1.Name = "NsTheme1";
				this.NsTheme1.NoRounding = false;
				this.NsTheme1.Sizable = false;
				this.NsTheme1.Size = new Size(209, 204);
				this.NsTheme1.SmartBounds = true;
				this.NsTheme1.StartPosition = FormStartPosition.WindowsDefaultLocation;
				this.NsTheme1.TabIndex = 0;
				this.NsTheme1.Text = "Tank Carousel Configuration";
				this.NsTheme1.TransparencyKey = Color.Empty;
				this.NsTheme1.Transparent = false;
				this.NsControlButton1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
				this.NsControlButton1.ControlButton = NSControlButton.Button.Close;
				this.NsControlButton1.Location = new Point(184, 3);
				this.NsControlButton1.Margin = new System.Windows.Forms.Padding(0);
				this.NsControlButton1.MaximumSize = new Size(18, 20);
				this.NsControlButton1.MinimumSize = new Size(18, 20);
				this.NsControlButton1.Name = "NsControlButton1";
				this.NsControlButton1.Size = new Size(18, 20);
				this.NsControlButton1.TabIndex = 1;
				this.NsControlButton1.Text = "NsControlButton1";
				this.groupBoxTCConfig.Controls.Add(this.buttonSave);
				this.groupBoxTCConfig.Controls.Add(this.labelTCSize);
				this.groupBoxTCConfig.Controls.Add(this.comboSize);
				this.groupBoxTCConfig.Controls.Add(this.labelTCRows);
				this.groupBoxTCConfig.Controls.Add(this.comboRows);
				this.groupBoxTCConfig.DrawSeperator = false;
				this.groupBoxTCConfig.Location = new Point(12, 38);
				this.groupBoxTCConfig.Name = "groupBoxTCConfig";
				this.groupBoxTCConfig.Size = new Size(191, 159);
				this.groupBoxTCConfig.SubTitle = "";
				this.groupBoxTCConfig.TabIndex = 0;
				this.groupBoxTCConfig.Text = "NsGroupBox1";
				this.groupBoxTCConfig.Title = "Carousel Rows and Size";
				this.buttonSave.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
				this.buttonSave.Location = new Point(15, 125);
				this.buttonSave.Name = "buttonSave";
				this.buttonSave.Size = new Size(158, 23);
				this.buttonSave.TabIndex = 1;
				this.buttonSave.Text = "Save";
				this.buttonSave.Value1 = null;
				this.labelTCSize.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.labelTCSize.Location = new Point(15, 75);
				this.labelTCSize.Name = "labelTCSize";
				this.labelTCSize.Size = new Size(158, 23);
				this.labelTCSize.TabIndex = 64;
				this.labelTCSize.Text = "NsLabel5";
				this.labelTCSize.Value1 = "Carousel Size:";
				this.labelTCSize.Value2 = "";
				this.comboSize.BackColor = Color.FromArgb(50, 50, 50);
				this.comboSize.DrawMode = DrawMode.OwnerDrawFixed;
				this.comboSize.DropDownStyle = ComboBoxStyle.DropDownList;
				this.comboSize.ForeColor = Color.FromArgb(235, 235, 235);
				this.comboSize.FormattingEnabled = true;
				this.comboSize.Location = new Point(15, 98);
				this.comboSize.Name = "comboSize";
				this.comboSize.Size = new Size(158, 21);
				this.comboSize.TabIndex = 63;
				this.labelTCRows.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.labelTCRows.Location = new Point(15, 25);
				this.labelTCRows.Name = "labelTCRows";
				this.labelTCRows.Size = new Size(158, 23);
				this.labelTCRows.TabIndex = 62;
				this.labelTCRows.Text = "NsLabel5";
				this.labelTCRows.Value1 = "Ammount of Rows:";
				this.labelTCRows.Value2 = "";
				this.comboRows.BackColor = Color.FromArgb(50, 50, 50);
				this.comboRows.DrawMode = DrawMode.OwnerDrawFixed;
				this.comboRows.DropDownStyle = ComboBoxStyle.DropDownList;
				this.comboRows.ForeColor = Color.FromArgb(235, 235, 235);
				this.comboRows.FormattingEnabled = true;
				this.comboRows.Location = new Point(15, 48);
				this.comboRows.Name = "comboRows";
				this.comboRows.Size = new Size(158, 21);
				this.comboRows.TabIndex = 0;
				base.AutoScaleDimensions = new SizeF(6f, 13f);
				base.AutoScaleMode = AutoScaleMode.Font;
				base.ClientSize = new Size(209, 204);
				base.Controls.Add(this.NsTheme1);
				base.FormBorderStyle = FormBorderStyle.None;
				base.Icon = (Icon)resources.GetObject("$this.Icon");
				base.Name = "frmTC";
				this.Text = "frmTC";
				this.NsTheme1.ResumeLayout(false);
				this.groupBoxTCConfig.ResumeLayout(false);
				base.ResumeLayout(false);
			}
		}

		public frmTC()
		{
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

		internal virtual NSGroupBox groupBoxTCConfig
		{
			[CompilerGenerated]
			get
			{
				return this._groupBoxTCConfig;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._groupBoxTCConfig = value;
			}
		}

		internal virtual NSComboBox comboRows
		{
			[CompilerGenerated]
			get
			{
				return this._comboRows;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._comboRows = value;
			}
		}

		internal virtual NSButton buttonSave
		{
			[CompilerGenerated]
			get
			{
				return this._buttonSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				NSButton nSButton = this._buttonSave;
				if (nSButton != null)
				{
					nSButton.Click -= ButtonSave_Click;
				}
				this._buttonSave = value;
				nSButton = this._buttonSave;
				if (nSButton != null)
				{
					nSButton.Click += ButtonSave_Click;
				}
			}
		}

		internal virtual NSLabel labelTCSize
		{
			[CompilerGenerated]
			get
			{
				return this._labelTCSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._labelTCSize = value;
			}
		}

		internal virtual NSComboBox comboSize
		{
			[CompilerGenerated]
			get
			{
				return this._comboSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._comboSize = value;
			}
		}

		internal virtual NSLabel labelTCRows
		{
			[CompilerGenerated]
			get
			{
				return this._labelTCRows;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				this._labelTCRows = value;
			}
		}

		internal virtual NSControlButton NsControlButton1
		{
			[CompilerGenerated]
			get
			{
				return this._NsControlButton1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[CompilerGenerated]
			set
			{
				NSControlButton nSControlButton = this._NsControlButton1;
				if (nSControlButton != null)
				{
					nSControlButton.Click -= this.NsControlButton1_Click;
				}
				this._NsControlButton1 = value;
				nSControlButton = this._NsControlButton1;
				if (nSControlButton != null)
				{
					nSControlButton.Click += this.NsControlButton1_Click;
				}
			}
		}

		private void NsControlButton1_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		private void ButtonSave_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
	}
}
