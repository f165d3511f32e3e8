using System;
using System.Windows.Forms;

namespace BriviTia;

public partial class frmTweaker : Form
{
	public frmTweaker()
	{
		InitializeComponent();
	}

	// Only hides the window: Form5's install reads the boxes from this instance later.
	private void ctrlButtonClose_Click(object sender, EventArgs e)
	{
		Hide();
	}
}
