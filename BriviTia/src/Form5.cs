/*
 * Declares the designer-generated half of Form5, a Windows Forms window of themed NS controls:
 * buttons, on/off boxes, labels, combo boxes, text boxes, a track bar and group boxes. The
 * constructor builds the controls with InitializeComponent and then puts each of seven combo boxes
 * on its first entry. Only after that does it attach change handlers to three of those combos, so
 * the reset raises none of them. The static currentItem holds one ModType value shared by every
 * instance of the form. Dispose releases the component container before handing off to the base
 * Form.
 */
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Diagnostics;

namespace BriviTia
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form5 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container for components that need disposal along with the form; Dispose releases it
        /// only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each control field below follows the same pattern. DebuggerBrowsable(Never) hides the
        /// underscored field from debugger variable windows. AccessedThroughProperty records the
        /// name of the property the field is reached through, which is the name the constructor
        /// uses, such as ComboContour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsTheme1")]
        private NSTheme _NsTheme1;
        /// <summary>
        /// Backing field for the form's exit button, kept apart from the option buttons.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdExitForm5")]
        private NSControlButton _cmdExitForm5;
        /// <summary>
        /// Group box that frames one set of option controls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("grpBoxPMODExtras")]
        private NSGroupBox _grpBoxPMODExtras;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("labelTeamHP")]
        private NSLabel _labelTeamHP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("grpBoxSounds")]
        private NSGroupBox _grpBoxSounds;
        /// <summary>
        /// Backing field for comboGuns, one of the seven combos the constructor resets to index 0;
        /// no change handler is attached to it here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("comboGuns")]
        private NSComboBox _comboGuns;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblgunsound")]
        private NSLabel _lblgunsound;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblenginesound")]
        private NSLabel _lblenginesound;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("comboEngines")]
        private NSComboBox _comboEngines;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblcrewsound")]
        private NSLabel _lblcrewsound;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("comboCrews")]
        private NSComboBox _comboCrews;
        /// <summary>
        /// Backing field for the install button; the constructor's comment names its click handler.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdInstall")]
        private NSButton _cmdInstall;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdHC")]
        private NSButton _cmdHC;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxHC")]
        private NSOnOffBox _boxHC;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("labelHighCaliber")]
        private NSLabel _labelHighCaliber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsSeperator3")]
        private NSSeperator _NsSeperator3;
        /// <summary>
        /// The four text boxes from here on hold free-typed values; nothing in this code validates
        /// their contents.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtsstime")]
        private NSTextBox _txtsstime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtarty")]
        private NSTextBox _txtarty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtarcade")]
        private NSTextBox _txtarcade;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtzoomsteps")]
        private NSTextBox _txtzoomsteps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdHPbar")]
        private NSButton _cmdHPbar;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxHPbar")]
        private NSOnOffBox _boxHPbar;
        /// <summary>
        /// Backing field for comboHPbar. The constructor both resets it to index 0 and, afterwards,
        /// attaches comboHPbar_SelectedIndexChanged to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("comboHPbar")]
        private NSComboBox _comboHPbar;
        /// <summary>
        /// Backing field for the form's only track bar.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("trackGain")]
        private NSTrackBar _trackGain;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxMusic")]
        private NSOnOffBox _boxMusic;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdRandomPlay")]
        private NSButton _cmdRandomPlay;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdHPPP")]
        private NSButton _cmdHPPP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxHPPP")]
        private NSOnOffBox _boxHPPP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("labelHPPP")]
        private NSLabel _labelHPPP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdEQUIP")]
        private NSButton _cmdEQUIP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxEQUIP")]
        private NSOnOffBox _boxEQUIP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("labelAutoEquip")]
        private NSLabel _labelAutoEquip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdAutoClaim")]
        private NSButton _cmdAutoClaim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxAutoClaim")]
        private NSOnOffBox _boxAutoClaim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblAutoClaim")]
        private NSLabel _lblAutoClaim;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdSpotMeter")]
        private NSButton _cmdSpotMeter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxSpotMeter")]
        private NSOnOffBox _boxSpotMeter;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsLabel2")]
        private NSLabel _NsLabel2;
        /// <summary>
        /// Backing field for ComboKillshots. It is reset to index 0 and later gets
        /// ComboKillshots_SelectedIndexChanged attached, in that order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboKillshots")]
        private NSComboBox _ComboKillshots;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblkillshot")]
        private NSLabel _lblkillshot;
        /// <summary>
        /// Backing field for ComboGunReloaded, reset to index 0 with no handler attached in the
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboGunReloaded")]
        private NSComboBox _ComboGunReloaded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblgunreloaded")]
        private NSLabel _lblgunreloaded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsLabel4")]
        private NSLabel _NsLabel4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxBEQUIP")]
        private NSOnOffBox _boxBEQUIP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdBEQUIP")]
        private NSButton _cmdBEQUIP;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("txtRows")]
        private NSTextBox _txtRows;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdTCrows")]
        private NSButton _cmdTCrows;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lvltcrows")]
        private NSLabel _lvltcrows;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsLabel3")]
        private NSLabel _NsLabel3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxAngles")]
        private NSOnOffBox _boxAngles;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdTDAngles")]
        private NSButton _cmdTDAngles;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxDamageStickers")]
        private NSOnOffBox _boxDamageStickers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdDamageStickers")]
        private NSButton _cmdDamageStickers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblDamageStickers")]
        private NSLabel _lblDamageStickers;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblReticleFix")]
        private NSLabel _lblReticleFix;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdRETICLEFIX")]
        private NSButton _cmdRETICLEFIX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxRETICLEFIX")]
        private NSOnOffBox _boxRETICLEFIX;
        /// <summary>
        /// Group box holding the contour combo and its label.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("grpBoxContourIcons")]
        private NSGroupBox _grpBoxContourIcons;
        /// <summary>
        /// Backing field for ComboContour, the first combo in the constructor's reset list, which
        /// gets ComboContour_SelectedIndexChanged attached after the reset.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboContour")]
        private NSComboBox _ComboContour;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsLabel5")]
        private NSLabel _NsLabel5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdAPE")]
        private NSButton _cmdAPE;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxAPE")]
        private NSOnOffBox _boxAPE;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdHitmarker")]
        private NSButton _cmdHitmarker;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxHitmarker")]
        private NSOnOffBox _boxHitmarker;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NsLabel6")]
        private NSLabel _NsLabel6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("cmdAutoClaimPet")]
        private NSButton _cmdAutoClaimPet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("boxAutoClaimPet")]
        private NSOnOffBox _boxAutoClaimPet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblAutoClaimPet")]
        private NSLabel _lblAutoClaimPet;

        /// <summary>
        /// Static, so one value is shared by every Form5 instance and outlives any single form. Any
        /// instance that sets it changes what all others read.
        /// </summary>
        public static ModType currentItem;

        /// <summary>
        /// Order matters here: create the controls, reset the combo selections, then attach
        /// handlers. This way the initial selection never runs the selection-change logic.
        /// </summary>
        public Form5()
        {
            // Shown fires once, the first time the form is displayed, which is after the
            // constructor returns. Attaching it before InitializeComponent therefore does not make
            // it run any earlier.
            Shown += Form5_Shown;
            // The combo boxes exist only once this call has run. The reset loop below must follow
            // it, or the array would hold null entries and the assignment would throw.
            InitializeComponent();
            // Each combo starts on its first item, the choice cmdInstall_Click installs nothing for.
            foreach (NSComboBox box in new[] { ComboContour, comboHPbar, comboGuns, comboEngines, comboCrews, ComboKillshots, ComboGunReloaded })
                box.SelectedIndex = 0;
            // These three subscriptions come after the reset loop. If they were moved above it,
            // setting SelectedIndex to 0 could raise each handler during construction, before the
            // form is shown.
            comboHPbar.SelectedIndexChanged += comboHPbar_SelectedIndexChanged;
            // Of the seven reset combos, only comboHPbar, ComboKillshots and ComboContour get a
            // handler here. comboGuns, comboEngines, comboCrews and ComboGunReloaded get none.
            ComboKillshots.SelectedIndexChanged += ComboKillshots_SelectedIndexChanged;
            ComboContour.SelectedIndexChanged += ComboContour_SelectedIndexChanged;
        }

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes the base Form disposal run even if releasing the component
            // container throws.
            try
            {
                // disposing is true for an explicit Dispose call and false for finalizer cleanup.
                // Managed components are released only in the first case, and only if the
                // container was created.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs in every case, releasing the form's own window handle and child controls
                // through the base implementation.
                base.Dispose(disposing);
            }
        }
    }
}
