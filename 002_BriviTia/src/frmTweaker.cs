using System;
using System.Windows.Forms;

namespace BriviTia;

public partial class frmTweaker : Form
{
	public frmTweaker()
	{
		InitializeComponent();
	}

	// Both buttons only hide the window: Form5's install reads the boxes from this instance later.
	private void cmdOK_Click(object sender, EventArgs e)
	{
		Hide();
	}

	private void ctrlButtonClose_Click(object sender, EventArgs e)
	{
		Hide();
	}
}
