/*
 * Settings window whose apply and close buttons both only hide it, keeping the same instance and
 * toggle states for reuse.
 */
using System;
using System.Windows.Forms;

namespace BriviTia;

public partial class frmSmartTweaker : Form
{
	public frmSmartTweaker()
	{
		base.Load += frmSmartTweaker_Load;
		InitializeComponent();
	}

	private void frmSmartTweaker_Load(object sender, EventArgs e)
	{
		// Load fires only before the first display, so re-showing a hidden window does not reread
		// the language file.
		multiLanguage.ReadLanguage(Form1.pathString + "\\BriviTia\\lang\\" + Form1.currentLanguage + ".xml");
	}

	private void cmdApply_Click(object sender, EventArgs e)
	{
		Hide();
	}

	private void ctrlButtonClose_Click(object sender, EventArgs e)
	{
		Hide();
	}
}
