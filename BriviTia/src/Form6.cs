using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    [DesignerGenerated()]
    public partial class Form6 : Form
    {
        /// <summary>
        /// This container holds the components that need disposal. It can stay null, so Dispose
        /// checks it before use.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// These control fields are hidden from the debugger's variable windows. They still behave
        /// as ordinary fields at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSTheme _NsTheme1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSTrackBar _trackGain;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxMusic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdRandomPlay;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSControlButton _NsControlButton1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PictureBox _PictureBox1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSGroupBox _grpBoxPMODSetting;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSComboBox _comboArtyZoom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSComboBox _comboArcadeZoom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSComboBox _comboZoomsteps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdartyzoomout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdarcadezoomout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdzoomsteps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblartyzoomout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblarcadezoomout;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblzoomsteps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSGroupBox _NsGroupBox1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxSTAB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdSTAB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblstab;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdDynamic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxDynamic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lbldynamiccam;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSGroupBox _NsGroupBox2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxPenIndi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdPenIndi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblpen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _NsLabel2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxInfopanel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdTankInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSGroupBox _groupboxInstallFinish;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PictureBox _PictureBox4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSCheckBox _chkCreateShortcut;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSCheckBox _chkSendStats;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdSaveAndExit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdEndInstallation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSGroupBox _NsGroupBox3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxHangarAce;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdHangarAce;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblHangarAce;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxMITT;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdMITT;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _NsLabel3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdTTExtended;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxTTExtended;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblTTExtended;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSCheckBox _checkDONTTOUCH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxReductionInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdReductionInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblReductionInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _NsLabel1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxAutoaim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdAUTOAIM;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxInviteMgr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdInviteMgr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblInviteMgr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxBattleButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdBattleButton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblbattlebutton;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdChangeEquip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxChangeEquip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lblChangeEquip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdOldBRS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxOldBRS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _NsLabel4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSButton _cmdAVGLOG;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSOnOffBox _boxAVGLOG;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private NSLabel _lvlAVGLOG;

        // конструктор
        public Form6()
        {
            // Shown fires the first time the form is displayed, which happens after this
            // constructor returns. The handler therefore runs only after InitializeComponent has
            // built the controls, even though it is attached first.
            Shown += Form6_Shown;
            Load += Form6_Load;
            InitializeComponent();
        }

        /// <summary>
        /// With Just My Code enabled, the debugger steps over this method instead of stopping in
        /// it.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the container throws.
            // Without it, the form's window handle and controls could be left undisposed.
            try
            {
                // Managed components are released only on an explicit Dispose call. When disposing
                // is false, the call comes from the finalizer and must not touch other managed
                // objects.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // The base class disposes the child controls and destroys the window. It must run
                // on both the disposing and finalizer paths.
                base.Dispose(disposing);
            }
        }
    }
}
