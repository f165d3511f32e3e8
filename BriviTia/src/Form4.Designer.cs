using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia {
[DesignerGenerated()]
public partial class Form4 : System.Windows.Forms.Form {

	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing) {
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		} finally {
			base.Dispose(disposing);
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
      NsTheme1 = new NSTheme();
      DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
      PictureBox1 = new System.Windows.Forms.PictureBox();
      NsGroupBox2 = new NSGroupBox();
      PictureBox3 = new System.Windows.Forms.PictureBox();
      PictureBox5 = new System.Windows.Forms.PictureBox();
      PictureBox4 = new System.Windows.Forms.PictureBox();
      PictureBox6 = new System.Windows.Forms.PictureBox();
      grpBoxProgress = new NSGroupBox();
      lblprogressFile = new NSLabel();
      progressFile = new NSProgressBar();
      lblprogressAll = new NSLabel();
      progressDL = new NSProgressBar();
      NsButton1 = new NSButton();
      NsTheme1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
      NsGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)PictureBox3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox5).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox6).BeginInit();
      grpBoxProgress.SuspendLayout();
      SuspendLayout();
      // 
      // NsTheme1
      // 
      NsTheme1.AccentOffset = 42;
      NsTheme1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
      NsTheme1.BorderStyle = System.Windows.Forms.FormBorderStyle.None;
      NsTheme1.Colors = new Bloom[]{};
      NsTheme1.Controls.Add(DateTimePicker1);
      NsTheme1.Controls.Add(PictureBox1);
      NsTheme1.Controls.Add(NsGroupBox2);
      NsTheme1.Controls.Add(PictureBox6);
      NsTheme1.Controls.Add(grpBoxProgress);
      NsTheme1.Cursor = System.Windows.Forms.Cursors.Default;
      NsTheme1.Customization = "";
      NsTheme1.Dock = System.Windows.Forms.DockStyle.Fill;
      NsTheme1.Font = new System.Drawing.Font("Verdana", 8f);
      NsTheme1.Image = null;
      NsTheme1.Location = new System.Drawing.Point(0, 0);
      NsTheme1.Movable = true;
      NsTheme1.Name = "NsTheme1";
      NsTheme1.NoRounding = false;
      NsTheme1.Sizable = false;
      NsTheme1.Size = new System.Drawing.Size(561, 461);
      NsTheme1.SmartBounds = true;
      NsTheme1.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      NsTheme1.TabIndex = 0;
      NsTheme1.Text = "Installation..";
      NsTheme1.TransparencyKey = System.Drawing.Color.Empty;
      NsTheme1.Transparent = false;
      // 
      // DateTimePicker1
      // 
      DateTimePicker1.Location = new System.Drawing.Point(420, 586);
      DateTimePicker1.Name = "DateTimePicker1";
      DateTimePicker1.Size = new System.Drawing.Size(8, 20);
      DateTimePicker1.TabIndex = 18;
      // 
      // PictureBox1
      // 
      PictureBox1.Location = new System.Drawing.Point(8, 282);
      PictureBox1.Name = "PictureBox1";
      PictureBox1.Size = new System.Drawing.Size(547, 175);
      PictureBox1.TabIndex = 16;
      PictureBox1.TabStop = false;
      // 
      // NsGroupBox2
      // 
      NsGroupBox2.Controls.Add(PictureBox3);
      NsGroupBox2.Controls.Add(PictureBox5);
      NsGroupBox2.Controls.Add(PictureBox4);
      NsGroupBox2.DrawSeperator = false;
      NsGroupBox2.Location = new System.Drawing.Point(26, 673);
      NsGroupBox2.Name = "NsGroupBox2";
      NsGroupBox2.Size = new System.Drawing.Size(543, 85);
      NsGroupBox2.SubTitle = "";
      NsGroupBox2.TabIndex = 15;
      NsGroupBox2.Text = "NsGroupBox2";
      NsGroupBox2.Title = "Follow Me on Social Media";
      // 
      // PictureBox3
      // 
      PictureBox3.Image = (System.Drawing.Image)resources.GetObject("PictureBox3.Image");
      PictureBox3.Location = new System.Drawing.Point(7, 31);
      PictureBox3.Margin = new System.Windows.Forms.Padding(2);
      PictureBox3.Name = "PictureBox3";
      PictureBox3.Size = new System.Drawing.Size(176, 49);
      PictureBox3.TabIndex = 9;
      PictureBox3.TabStop = false;
      // 
      // PictureBox5
      // 
      PictureBox5.Image = (System.Drawing.Image)resources.GetObject("PictureBox5.Image");
      PictureBox5.Location = new System.Drawing.Point(375, 30);
      PictureBox5.Margin = new System.Windows.Forms.Padding(2);
      PictureBox5.Name = "PictureBox5";
      PictureBox5.Size = new System.Drawing.Size(152, 49);
      PictureBox5.TabIndex = 11;
      PictureBox5.TabStop = false;
      // 
      // PictureBox4
      // 
      PictureBox4.Image = (System.Drawing.Image)resources.GetObject("PictureBox4.Image");
      PictureBox4.Location = new System.Drawing.Point(191, 30);
      PictureBox4.Margin = new System.Windows.Forms.Padding(2);
      PictureBox4.Name = "PictureBox4";
      PictureBox4.Size = new System.Drawing.Size(175, 50);
      PictureBox4.TabIndex = 10;
      PictureBox4.TabStop = false;
      // 
      // PictureBox6
      // 
      PictureBox6.Image = (System.Drawing.Image)resources.GetObject("PictureBox6.Image");
      PictureBox6.Location = new System.Drawing.Point(8, 30);
      PictureBox6.Name = "PictureBox6";
      PictureBox6.Size = new System.Drawing.Size(547, 175);
      PictureBox6.TabIndex = 14;
      PictureBox6.TabStop = false;
      // 
      // grpBoxProgress
      // 
      grpBoxProgress.Controls.Add(NsButton1);
      grpBoxProgress.Controls.Add(lblprogressFile);
      grpBoxProgress.Controls.Add(progressFile);
      grpBoxProgress.Controls.Add(lblprogressAll);
      grpBoxProgress.Controls.Add(progressDL);
      grpBoxProgress.DrawSeperator = false;
      grpBoxProgress.Location = new System.Drawing.Point(8, 205);
      grpBoxProgress.Name = "grpBoxProgress";
      grpBoxProgress.Size = new System.Drawing.Size(547, 74);
      grpBoxProgress.SubTitle = "";
      grpBoxProgress.TabIndex = 0;
      grpBoxProgress.Text = "NsGroupBox1";
      grpBoxProgress.Title = "";
      // 
      // lblprogressFile
      // 
      lblprogressFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblprogressFile.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
      lblprogressFile.Location = new System.Drawing.Point(7, 5);
      lblprogressFile.Name = "lblprogressFile";
      lblprogressFile.Size = new System.Drawing.Size(360, 23);
      lblprogressFile.TabIndex = 3;
      lblprogressFile.Value1 = "  ";
      lblprogressFile.Value2 = "Made by Ralrazo <3";
      // 
      // progressFile
      // 
      progressFile.Location = new System.Drawing.Point(4, 50);
      progressFile.Maximum = 100;
      progressFile.Minimum = 0;
      progressFile.Name = "progressFile";
      progressFile.Size = new System.Drawing.Size(537, 20);
      progressFile.TabIndex = 2;
      progressFile.Text = "progressFile";
      progressFile.Value = 0;
      // 
      // lblprogressAll
      // 
      lblprogressAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblprogressAll.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
      lblprogressAll.Location = new System.Drawing.Point(476, -14);
      lblprogressAll.Name = "lblprogressAll";
      lblprogressAll.Size = new System.Drawing.Size(65, 23);
      lblprogressAll.TabIndex = 1;
      lblprogressAll.Value1 = "  ";
      lblprogressAll.Value2 = "";
      lblprogressAll.Visible = false;
      // 
      // progressDL
      // 
      progressDL.Location = new System.Drawing.Point(4, 30);
      progressDL.Maximum = 100;
      progressDL.Minimum = 0;
      progressDL.Name = "progressDL";
      progressDL.Size = new System.Drawing.Size(537, 20);
      progressDL.TabIndex = 0;
      progressDL.Text = "NsProgressBar1";
      progressDL.Value = 0;
      // 
      // NsButton1
      // 
      NsButton1.Location = new System.Drawing.Point(373, 4);
      NsButton1.Name = "NsButton1";
      NsButton1.Size = new System.Drawing.Size(168, 23);
      NsButton1.TabIndex = 4;
      NsButton1.Text = "BriviTia Guide  @ YouTube";
      NsButton1.Value1 = null;
      // 
      // Form4
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(561, 461);
      Controls.Add(NsTheme1);
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      Name = "Form4";
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "Working..";
      NsTheme1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
      NsGroupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)PictureBox3).EndInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox5).EndInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox4).EndInit();
      ((System.ComponentModel.ISupportInitialize)PictureBox6).EndInit();
      grpBoxProgress.ResumeLayout(false);
      ResumeLayout(false);
   }

	private NSTheme _NsTheme1;

	internal virtual NSTheme NsTheme1 {
		get {
			return _NsTheme1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_NsTheme1 = value;
		}
	}

	private NSGroupBox _grpBoxProgress;

	internal virtual NSGroupBox grpBoxProgress {
		get {
			return _grpBoxProgress;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_grpBoxProgress = value;
		}
	}

	private NSProgressBar _progressDL;

	internal virtual NSProgressBar progressDL {
		get {
			return _progressDL;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_progressDL = value;
		}
	}

	private NSLabel _lblprogressAll;

	internal virtual NSLabel lblprogressAll {
		get {
			return _lblprogressAll;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_lblprogressAll = value;
		}
	}

	private System.Windows.Forms.PictureBox _PictureBox6;

	internal virtual System.Windows.Forms.PictureBox PictureBox6 {
		get {
			return _PictureBox6;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_PictureBox6 = value;
		}
	}

	private NSGroupBox _NsGroupBox2;

	internal virtual NSGroupBox NsGroupBox2 {
		get {
			return _NsGroupBox2;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_NsGroupBox2 = value;
		}
	}

	private System.Windows.Forms.PictureBox _PictureBox3;

	internal virtual System.Windows.Forms.PictureBox PictureBox3 {
		get {
			return _PictureBox3;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_PictureBox3 = value;
		}
	}

	private System.Windows.Forms.PictureBox _PictureBox5;

	internal virtual System.Windows.Forms.PictureBox PictureBox5 {
		get {
			return _PictureBox5;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_PictureBox5 = value;
		}
	}

	private System.Windows.Forms.PictureBox _PictureBox4;

	internal virtual System.Windows.Forms.PictureBox PictureBox4 {
		get {
			return _PictureBox4;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_PictureBox4 = value;
		}
	}

	private System.Windows.Forms.PictureBox _PictureBox1;

	internal virtual System.Windows.Forms.PictureBox PictureBox1 {
		get {
			return _PictureBox1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			var tmp = _PictureBox1;
			if (tmp != null) {
				tmp.MouseEnter -= PictureBox1_MouseEnter;
				tmp.MouseLeave -= PictureBox1_MouseLeave;
				tmp.Paint -= PictureBox1_Paint;
				tmp.MouseClick -= PictureBox1_Click;
			}
			_PictureBox1 = value;
			tmp = _PictureBox1;
			if (tmp != null) {
				tmp.MouseEnter += PictureBox1_MouseEnter;
				tmp.MouseLeave += PictureBox1_MouseLeave;
				tmp.Paint += PictureBox1_Paint;
				tmp.MouseClick += PictureBox1_Click;
			}
		}

	}

	private System.Windows.Forms.DateTimePicker _DateTimePicker1;

	internal virtual System.Windows.Forms.DateTimePicker DateTimePicker1 {
		get {
			return _DateTimePicker1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_DateTimePicker1 = value;
		}
	}

	private NSLabel _lblprogressFile;

	internal virtual NSLabel lblprogressFile {
		get {
			return _lblprogressFile;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_lblprogressFile = value;
		}
	}

	private NSProgressBar _progressFile;

	internal virtual NSProgressBar progressFile {
		get {
			return _progressFile;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			_progressFile = value;
		}
	}

	private NSButton _NsButton1;

	internal virtual NSButton NsButton1 {
		get {
			return _NsButton1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		set {
			var tmp = _NsButton1;
			if (tmp != null) {
				tmp.Click -= NsButton1_Click;
			}
			_NsButton1 = value;
			tmp = _NsButton1;
			if (tmp != null) {
				tmp.Click += NsButton1_Click;
			}
		}

	}
}
}
