/*
 * Shows an installation progress window whose banner image, link and guide video depend on the
 * language selected in Form1's combo box. Form4_Load picks the banner and stores its link in url,
 * and clicking the banner opens that link.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia {
public partial class Form4 : System.Windows.Forms.Form {
	
	private System.ComponentModel.IContainer components;
	
	public Form4() {
		base.Load += Form4_Load;
		url = "";
		// InitializeComponent assigns PictureBox1 and NsButton1 through their property setters,
		// which attach the mouse, paint and click handlers.
		InitializeComponent();
	}

	private void PictureBox1_MouseEnter(object sender, System.EventArgs e) {
		this.PictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
	}

	private void PictureBox1_MouseLeave(object sender, System.EventArgs e) {
		this.PictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
	}

	private void PictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		System.Drawing.Pen Pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);
		// Subtracting 1 keeps the right and bottom edges inside the control, so a 547x175 box gets
		// a 546x174 outline.
		e.Graphics.DrawRectangle(Pen, 0, 0, this.PictureBox1.Width - 1, this.PictureBox1.Height - 1);
		Pen.Dispose();
	}
	public string url = "";

	private void Form4_Load(object sender, System.EventArgs e) {
		grpBoxProgress.Title = "";
		System.Random Random = new System.Random();
		// Next(0, 2) returns 0 or 1, one value for each case below.
		int RndNumber = Random.Next(0, 2);
		// Only the exact, case-sensitive text "German" takes this branch; any other text,
		// including empty, shows the English banner.
		if (Operators.CompareString(BriviTia.My.MyProject.Forms.Form1.comboLANG.Text, "German", false) == 0) {
			switch (RndNumber) {
				case 0:
					this.PictureBox1.Image = BriviTia.My.Resources.Resources.premium_de;
					url = "https://brivitia.example/donate/";
					break;
				case 1:
					this.PictureBox1.Image = BriviTia.My.Resources.Resources.premium_de;
					url = "https://brivitia.example/donate/";
					break;
			}
		} else {
			this.PictureBox1.Image = BriviTia.My.Resources.Resources.premium_en;
			url = "https://brivitia.example/donate/";
		}
	}

	private void PictureBox1_Click(object sender, System.Windows.Forms.MouseEventArgs e) {
		System.Diagnostics.Process.Start(url);
	}

	private void NsButton1_Click(object sender, System.EventArgs e) {
		if (Operators.CompareString(BriviTia.My.MyProject.Forms.Form1.comboLANG.Text, "German", false) == 0) {
			System.Diagnostics.Process.Start("https://www.youtube.com/watch?v=ypXAR_VcYnQ");
		} else {
			System.Diagnostics.Process.Start("https://youtu.be/AyhS-xUKAZs");
		}
	}
}
}
