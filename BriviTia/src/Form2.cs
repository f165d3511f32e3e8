/*
 * Declares part of a form class: the fields holding its themed controls and a background worker,
 * disposal of the component container, and a constructor that wires the Load handler and builds
 * the controls. It also exposes public state: a static currentItem shared by every instance, plus
 * a per-instance stream number and musicAvailable flag, which starts false.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Diagnostics;
using System.Web.Script.Serialization;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace BriviTia
{
    [DesignerGenerated()]
    public partial class Form2 : Form
    {
        /// <summary>
        /// Container for the form's components; it may stay null, which is why Dispose checks it
        /// before use.
        /// </summary>
        private IContainer components;
        private NSTheme _NsTheme1;
        /// <summary>
        /// Each underscore field holds one control; most options use an on/off box, a button and a
        /// label together, and group boxes collect related options.
        /// </summary>
        private NSGroupBox _grpBoxHelpfullMods;
        private NSOnOffBox _boxSpotted;
        private NSLabel _NsLabel4;
        private NSOnOffBox _boxBattlehits;
        private NSLabel _NsLabel2;
        private NSControlButton _NsControlButton1;
        private NSGroupBox _grpBoxInterface;
        private NSGroupBox _grpBoxHangar;
        private NSGroupBox _grpBoxCrosshair;
        private NSComboBox _comboCrosshair;
        private NSComboBox _comboHANGAR;
        private NSButton _cmdGoForm5;
        private NSButton _cmdBattlehits;
        private NSButton _cmdSpotted;
        private PictureBox _PictureBox1;
        private NSOnOffBox _boxARTYLOG;
        private NSButton _cmdARTYLOG;
        private NSLabel _NsLabel20;
        private NSOnOffBox _boxDarkMode;
        private NSButton _cmdDarkMode;
        private NSLabel _NsLabel8;
        private NSOnOffBox _boxcrew;
        private NSButton _cmdcrew;
        private NSLabel _NsLabel9;
        private NSOnOffBox _boxMARKS;
        private NSButton _cmdMARKS;
        private NSLabel _NsLabel1;
        private NSOnOffBox _boxDirection;
        private NSButton _cmdDirection;
        private NSLabel _NsLabel6;
        private NSButton _cmdEnemyI;
        private NSOnOffBox _boxEnemyI;
        private NSLabel _NsLabel7;
        private NSOnOffBox _boxMEDALS;
        private NSButton _cmdMEDALS;
        private NSLabel _NsLabel23;
        private NSButton _cmdBRS;
        private NSOnOffBox _boxBRS;
        private NSLabel _NsLabel5;
        private NSLabel _NsLabel22;
        private NSButton _cmdfriendmarker;
        private NSOnOffBox _boxfriendmarker;
        private NSButton _cmdspotindicator;
        private NSOnOffBox _boxspotindicator;
        private NSLabel _NsLabel24;
        private NSButton _cmdREPLAY;
        private NSOnOffBox _boxReplay;
        private NSLabel _NsLabel19;
        private NSLabel _NsLabel14;
        private NSButton _cmdSexy;
        private NSOnOffBox _boxSexy;
        private NSOnOffBox _boxCamoRemover;
        private NSButton _cmdCamoRemover;
        private NSLabel _NsLabel10;
        private NSButton _cmdUT;
        private NSOnOffBox _boxUT;
        private NSLabel _NsLabel21;
        private NSLabel _NsLabel26;
        private NSOnOffBox _boxAutoIgnore;
        private NSButton _cmdAutoIgnore;
        private NSOnOffBox _boxMusic;
        private NSButton _cmdRandomPlay;
        private NSTrackBar _trackGain;
        private NSButton _cmdSmartTweaker;
        private NSButton _cmdtweaker;
        private NSOnOffBox _boxUnanomyzer;
        private NSButton _cmdUnanomyzer;
        private NSLabel _NsLabel13;
        private NSButton _cmdTomatoGG;
        private NSOnOffBox _boxTomatoGG;
        private NSLabel _NsLabel11;
        private NSOnOffBox _boxDM;
        private NSButton _cmdDM;
        private NSLabel _lblDM;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so any work it does
        /// there must not touch these controls directly.
        /// </summary>
        private BackgroundWorker _BackgroundWorkerEntpacker;
        private NSLabel _NsLabel25;
        private NSButton _cmdScaling;
        private NSOnOffBox _boxScaling;
        private NSButton _cmdWN8;
        private NSOnOffBox _boxIngameWN8;
        private NSLabel _NsLabel15;
        private NSButton _cmdSafeShot;
        private NSOnOffBox _boxSafeShot;
        private NSLabel _NsLabel3;

        // Die Form überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes base.Dispose run even if disposing the components throws, so
            // the form's own window resources are still released.
            try
            {
                // When disposing is false the call comes from the finalizer, where other managed
                // objects must not be touched, so only a true call disposes the container.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public Form2()
        {
            // The handler is attached before the controls are built, but Load only fires when the
            // form is first shown, by which time InitializeComponent has finished.
            Load += new EventHandler(Form2_Load);
            // Explicitly false although a bool field already defaults to false, so the form starts
            // with music marked unavailable.
            musicAvailable = false;
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
        }
        /// <summary>
        /// Static, so one value is shared by all Form2 instances and outlives any single form.
        /// </summary>
        public static ModType currentItem;
        /// <summary>
        /// Public int field that starts at zero until code assigns it.
        /// </summary>
        public int stream;
        public bool musicAvailable;
    }
}
