using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace BriviTia.My
{
    /// <summary>
    /// The default instances of the forms (My.Forms) and My.Computer. One instance per process: a form
    /// is made on first use and made again once it was disposed (closed), whatever thread asks for it.
    /// </summary>
    internal static class MyProject
    {
        private static readonly Lazy<Computer> computer = new Lazy<Computer>(() => new Computer());
        internal static Computer Computer => computer.Value;
        internal static MyForms Forms { get; } = new MyForms();

        internal sealed class MyForms
        {
            private readonly object sync = new object();
            private Form1 m_Form1;
            private Form2 m_Form2;
            private Form4 m_Form4;
            private Form5 m_Form5;
            private Form6 m_Form6;
            private frmLOG m_frmLOG;
            private frmTC m_frmTC;
            private frmTweaker m_frmTweaker;
            private frmXVM m_frmXVM;
            private frmSmartTweaker m_frmSmartTweaker;

            private T Get<T>(ref T instance) where T : Form, new()
            {
                lock (sync)
                {
                    if (instance == null || instance.IsDisposed) instance = new T();
                    return instance;
                }
            }

            public Form1 Form1 => Get(ref m_Form1);
            public Form2 Form2 => Get(ref m_Form2);
            public Form4 Form4 => Get(ref m_Form4);
            public Form5 Form5 => Get(ref m_Form5);
            public Form6 Form6 => Get(ref m_Form6);
            public frmLOG frmLOG => Get(ref m_frmLOG);
            public frmTC frmTC => Get(ref m_frmTC);
            public frmTweaker frmTweaker => Get(ref m_frmTweaker);
            public frmXVM frmXVM => Get(ref m_frmXVM);
            public frmSmartTweaker frmSmartTweaker => Get(ref m_frmSmartTweaker);
        }
    }
}

namespace BriviTia.My.Resources
{
    /// <summary>The program's images (My.Resources); each call returns a new image, as ResourceManager does.</summary>
    internal static class Resources
    {
        // Blank placeholders: the artwork itself is not part of the sources.
        private static Bitmap Blank(int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.FromArgb(50, 50, 50));
            return bmp;
        }

        internal static Bitmap loading => Blank(64, 64);
        internal static Bitmap premium_de => Blank(400, 100);
        internal static Bitmap premium_en => Blank(400, 100);
    }
}
