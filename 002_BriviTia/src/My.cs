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
            private Type creating;

            private T Get<T>(ref T instance) where T : Form, new()
            {
                lock (sync)
                {
                    if (instance != null && !instance.IsDisposed) return instance;
                    // A form whose constructor asks for its own default instance would recurse forever.
                    if (creating == typeof(T)) throw new InvalidOperationException("The form " + typeof(T).Name + " refers to itself while it is being created.");
                    Type outer = creating;
                    creating = typeof(T);
                    try { instance = new T(); }
                    finally { creating = outer; }
                    return instance;
                }
            }

            // As with VB's My.Forms, only Nothing may be assigned: it disposes the current instance.
            private void Set<T>(ref T instance, T value) where T : Form
            {
                lock (sync)
                {
                    if (value == instance) return;
                    if (value != null) throw new ArgumentException("Property can only be set to Nothing");
                    instance?.Dispose();
                    instance = null;
                }
            }

            public Form1 Form1 { get => Get(ref m_Form1); set => Set(ref m_Form1, value); }
            public Form2 Form2 { get => Get(ref m_Form2); set => Set(ref m_Form2, value); }
            public Form4 Form4 { get => Get(ref m_Form4); set => Set(ref m_Form4, value); }
            public Form5 Form5 { get => Get(ref m_Form5); set => Set(ref m_Form5, value); }
            public Form6 Form6 { get => Get(ref m_Form6); set => Set(ref m_Form6, value); }
            public frmLOG frmLOG { get => Get(ref m_frmLOG); set => Set(ref m_frmLOG, value); }
            public frmTC frmTC { get => Get(ref m_frmTC); set => Set(ref m_frmTC, value); }
            public frmTweaker frmTweaker { get => Get(ref m_frmTweaker); set => Set(ref m_frmTweaker, value); }
            public frmXVM frmXVM { get => Get(ref m_frmXVM); set => Set(ref m_frmXVM, value); }
            public frmSmartTweaker frmSmartTweaker { get => Get(ref m_frmSmartTweaker); set => Set(ref m_frmSmartTweaker, value); }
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
