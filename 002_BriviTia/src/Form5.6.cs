#pragma warning disable
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BriviTia.Properties;

namespace BriviTia
{
    public partial class Form5
    {
        public Form5()
        {
            // Must run first, because the preview handlers read controls like comboCrews.
            InitializeComponent();
        }
    }
}
