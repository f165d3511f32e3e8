using System;
using System.Windows.Forms;
using Xunit;

namespace BriviTia.Tests
{
    public class FormResourcesTests
    {
        // Each designer loads its icon and images through ComponentResourceManager: a missing or
        // unreadable .resx makes the form's constructor throw.
        [Fact]
        public void FormsLoadTheirIconsAndImages()
        {
            foreach (Type t in new[] { typeof(Form1), typeof(Form3), typeof(Form4), typeof(Form5), typeof(frmLOG), typeof(frmTC), typeof(frmUpdate), typeof(frmXVM), typeof(frmSmartTweaker) })
                using (Form f = (Form)Activator.CreateInstance(t))
                    Assert.NotNull(f.Icon);
        }
    }
}
