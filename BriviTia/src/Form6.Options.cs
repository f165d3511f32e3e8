/*
 * Runs the final options screen of the installer. The full constructor copies the incoming flags
 * into the on/off boxes. The Load and Shown handlers restore the music button text and the three
 * zoom combo selections. The click, scroll and hover handlers either write ApplicationSettings or
 * put help texts into labels. Music, random music and gain are written to ApplicationSettings as
 * soon as they change, while every other option is only written by cmdSaveAndExit_Click. The
 * window's own close command is swallowed, so the screen can only be left through handlers that
 * call Application.Exit.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BriviTia.Main_mods;

namespace BriviTia
{
    public partial class Form6 : Form
    {
        // Form Kapatma formları ezip geçiyordu ve kod yazması uzun oluyordu
        // bu yüzden istisna oluşturarak kapanmasını engelledim
        protected override void WndProc(ref Message m)
        {
            // The two Win32 values this override needs: the system-command message and its close
            // command.
            const int SC_CLOSE = 0xF060;
            const int WM_SYSCOMMAND = 0x0112;
            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    {
                        // The command sits in the upper bits of WParam, and masking with 0xfff0
                        // drops the low four bits so the comparison with SC_CLOSE holds whatever
                        // they contain. For example, a WParam of 0xF062 still masks to 0xF060 and
                        // is treated as close.
                        int command = m.WParam.ToInt32() & 0xfff0;
                        if (command == SC_CLOSE)
                            return;
                        // Any other system command, such as minimize or move, falls through to the
                        // normal handling below.
                        break;
                    }
            }
            // Every message that was not swallowed above, system commands included, gets default
            // window processing.
            base.WndProc(ref m);
        }

        // Değişkenler
        int artyZoomIndex;
        /// <summary>
        /// Together with artyZoomIndex above, these hold the combo indexes handed to the full
        /// constructor until Form6_Shown writes them into the combos. Nothing else in this class
        /// reads them.
        /// </summary>
        int arcadeZoomIndex;
        int zoomStepsIndex;
        public static Process WinexeProcess;
        /// <summary>
        /// cRndMusic and cFolderMusic are the only two texts cmdRandomPlay alternates between. Its
        /// text doubles as the random-music state that cmdrandomplay_Click writes to
        /// ApplicationSettings.rndmusic. Every mouse-leave handler puts cMouseNone into its label.
        /// </summary>
        const string cRndMusic = "Zufällige Musik", cFolderMusic = "Musik aus Ordner", cMouseNone = "";
        /// <summary>
        /// These are the values written to cmdzoomsteps.Value for the first two zoom-step entries.
        /// Index 0 gives cDisable (0), index 1 gives cAuto (-1), and any later index gives the
        /// entry's own number.
        /// </summary>
        const int cDisable = 0, cAuto = -1;
        // Downloaded mod archives; nothing needs them once the installation is finished.
        static string TempPath => System.IO.Path.Combine(Form1.pathString, "BriviTia", "cache");

        /// <summary>
        /// Removes a directory together with everything inside it. A path that does not exist is
        /// skipped without any message. An exception from the delete is logged as a warning and
        /// swallowed, so a locked file cannot stop cmdEndInstallation_Click from going on to
        /// Application.Exit.
        /// </summary>
        static void Delete(string path)
        {
            try
            {
                if (System.IO.Directory.Exists(path))
                    System.IO.Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                // Only the message goes to the log; the exception is not rethrown, so the caller
                // cannot tell whether the delete succeeded.
                My.MyProject.Forms.frmLOG.AddLine("[Warn] Could not delete " + path + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Assigned as the last step of the full constructor, once every control has its starting
        /// value. instance is a read-only view of this field.
        /// </summary>
        public static Form6 _instance;
        public static Form6 instance => _instance;

        /// <summary>
        /// Each bool maps one-to-one onto a control: fov goes to otheractions, and autoReload goes to
        /// boxAutoReload. The three zoom integers are only stored in fields and are not applied to
        /// the combo boxes here.
        /// </summary>
        public Form6(int artyzoom, int arcadezoom, int zoomsteps, bool gain, bool music, bool randommusic, bool dynamic, bool stab, bool pen, bool tankinfo, bool shortcut, bool sendstats, bool fov, bool autoaim, bool reduction, bool ttext, bool inviteManager, bool battleBtn, bool hangarAce, bool MITT, bool autoReload, bool equip) : this()
        {
            // The constructor is chained to this(), which has to have created the controls, since
            // every line below dereferences one.
            artyZoomIndex = artyzoom;
            arcadeZoomIndex = arcadezoom;
            zoomStepsIndex = zoomsteps;
            // The track bar is used as a two-position switch: true becomes 1 and false becomes 0.
            // trackGain_Scroll and cmdSaveAndExit_Click read it back with Value is 1, so only
            // position 1 counts as on.
            trackGain.Value = gain is true ? 1 : 0;
            boxMusic.Checked = music is true;
            // This line must come after boxMusic is set, because it reads boxMusic. The
            // random-music button is usable only while music is on, the same rule boxMusic_Click
            // keeps when the box is clicked later.
            cmdRandomPlay.Enabled = boxMusic.Checked is true;
            boxAutoaim.Checked = autoaim is true;
            boxReductionInfo.Checked = reduction is true;
            boxDynamic.Checked = dynamic is true;
            boxSTAB.Checked = stab is true;
            boxPenIndi.Checked = pen is true;
            boxInfopanel.Checked = tankinfo is true;
            chkCreateShortcut.Checked = shortcut is true;
            chkSendStats.Checked = sendstats is true;
            // Here the fov parameter lands on the otheractions check box, which
            // cmdSaveAndExit_Click saves as ApplicationSettings.otheractions.
            otheractions.Checked = fov is true;
            boxTTExtended.Checked = ttext is true;
            // The inviteManager flag goes to boxInviteMgr, which cmdSaveAndExit_Click saves into
            // ApplicationSettings.ArmorCalc.
            boxInviteMgr.Checked = inviteManager is true;
            boxBattleButton.Checked = battleBtn is true;
            boxHangarAce.Checked = hangarAce is true;
            boxMITT.Checked = MITT is true;
            boxAutoReload.Checked = autoReload is true;
            boxChangeEquip.Checked = equip is true;

            // Publishing the form only after every control is set means code reading
            // Form6.instance sees the starting values already in place.
            _instance = this;
        }

        #region Controls
        /// <summary>
        /// Moves a Click handler from the control being replaced to its replacement, so reassigning
        /// a property never leaves the handler attached twice. Either side may be null: the first
        /// assignment has no old control, and clearing a property has no new one. A null side is
        /// skipped.
        /// </summary>
        private static void RewireClick(Control oldControl, Control newControl, EventHandler click)
        {
            if (oldControl != null)
                oldControl.Click -= click;
            if (newControl != null)
                newControl.Click += click;
        }

        /// <summary>
        /// Works like RewireClick but for hover help. MouseHover and MouseLeave are moved together,
        /// so a label that gets text on hover also has it reset on leave.
        /// </summary>
        private static void RewireHover(Control oldControl, Control newControl, EventHandler hover, EventHandler leave)
        {
            if (oldControl != null)
            {
                oldControl.MouseHover -= hover;
                oldControl.MouseLeave -= leave;
            }
            if (newControl != null)
            {
                newControl.MouseHover += hover;
                newControl.MouseLeave += leave;
            }
        }

        internal virtual NSTheme NsTheme1
        {
            get => _NsTheme1;
            // Synchronized makes each setter lock on the form instance while it runs, so two
            // assignments to these properties cannot interleave their detach and attach steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsTheme1 = value;
        }

        internal virtual NSTrackBar trackGain
        {
            get => _trackGain;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // NSTrackBar's Scroll passes only a sender, so this lambda adapts it to the
                // parameterless trackGain_Scroll. The handler is detached from the old bar before
                // the field changes and attached to the new one after.
                NSTrackBar.ScrollEventHandler scrollNoArgs = sender => trackGain_Scroll();
                if (_trackGain != null)
                {
                    _trackGain.Scroll -= scrollNoArgs;
                }
                _trackGain = value;
                if (_trackGain != null)
                {
                    _trackGain.Scroll += scrollNoArgs;
                }
            }
        }

        internal virtual NSOnOffBox boxMusic
        {
            get => _boxMusic;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // With this wiring, clicks on the music box update the random-music button and
                // ApplicationSettings.Music at once, not only on save.
                RewireClick(_boxMusic, value, boxMusic_Click);
                _boxMusic = value;
            }
        }

        internal virtual NSButton cmdRandomPlay
        {
            get => _cmdRandomPlay;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This wiring makes each click on cmdRandomPlay toggle its text and write
                // ApplicationSettings.rndmusic.
                RewireClick(_cmdRandomPlay, value, cmdrandomplay_Click);
                _cmdRandomPlay = value;
            }
        }

        internal virtual NSControlButton NsControlButton1
        {
            get => _NsControlButton1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // NsControlButton1 is wired to NsControlButton1_Click, which exits without a save
                // step.
                RewireClick(_NsControlButton1, value, NsControlButton1_Click);
                _NsControlButton1 = value;
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get => _PictureBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox1 = value;
        }

        internal virtual NSGroupBox grpBoxPMODSetting
        {
            get => _grpBoxPMODSetting;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _grpBoxPMODSetting = value;
        }

        internal virtual NSComboBox comboArtyZoom
        {
            get => _comboArtyZoom;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _comboArtyZoom = value;
        }

        internal virtual NSComboBox comboArcadeZoom
        {
            get => _comboArcadeZoom;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _comboArcadeZoom = value;
        }

        internal virtual NSComboBox comboZoomsteps
        {
            get => _comboZoomsteps;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same detach-then-attach order as RewireClick. With it, each change of
                // selection updates cmdzoomsteps.Value, including when Form6_Shown sets
                // SelectedIndex from code and the index actually changes.
                if (_comboZoomsteps != null)
                    _comboZoomsteps.SelectedIndexChanged -= comboZoomsteps_SelectedIndexChanged;
                _comboZoomsteps = value;
                if (_comboZoomsteps != null)
                    _comboZoomsteps.SelectedIndexChanged += comboZoomsteps_SelectedIndexChanged;
            }
        }

        internal virtual NSButton cmdartyzoomout
        {
            get => _cmdartyzoomout;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _cmdartyzoomout = value;
        }

        internal virtual NSButton cmdarcadezoomout
        {
            get => _cmdarcadezoomout;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _cmdarcadezoomout = value;
        }

        internal virtual NSButton cmdzoomsteps
        {
            get => _cmdzoomsteps;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _cmdzoomsteps = value;
        }

        internal virtual NSLabel lblartyzoomout
        {
            get => _lblartyzoomout;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblartyzoomout = value;
        }

        internal virtual NSLabel lblarcadezoomout
        {
            get => _lblarcadezoomout;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblarcadezoomout = value;
        }

        internal virtual NSLabel lblzoomsteps
        {
            get => _lblzoomsteps;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblzoomsteps = value;
        }

        internal virtual NSGroupBox NsGroupBox1
        {
            get => _NsGroupBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox1 = value;
        }

        internal virtual NSOnOffBox boxSTAB
        {
            get => _boxSTAB;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxSTAB = value;
        }

        internal virtual NSButton cmdSTAB
        {
            get => _cmdSTAB;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each help button gets a hover pair that shows a resource text in its label while
                // the pointer rests on the button and resets the label on leave.
                RewireHover(_cmdSTAB, value, cmdSTAB_MouseHover, cmdSTAB_MouseLeave);
                _cmdSTAB = value;
            }
        }

        internal virtual NSLabel lblstab
        {
            get => _lblstab;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblstab = value;
        }

        internal virtual NSButton cmdDynamic
        {
            get => _cmdDynamic;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdDynamic, value, cmdDynamic_MouseHover, cmdDynamic_MouseLeave);
                _cmdDynamic = value;
            }
        }

        internal virtual NSOnOffBox boxDynamic
        {
            get => _boxDynamic;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxDynamic = value;
        }

        internal virtual NSLabel lbldynamiccam
        {
            get => _lbldynamiccam;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lbldynamiccam = value;
        }

        internal virtual NSGroupBox NsGroupBox2
        {
            get => _NsGroupBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox2 = value;
        }

        internal virtual NSOnOffBox boxPenIndi
        {
            get => _boxPenIndi;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxPenIndi = value;
        }

        internal virtual NSButton cmdPenIndi
        {
            get => _cmdPenIndi;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdPenIndi, value, cmdPenIndi_MouseHover, cmdPenIndi_MouseLeave);
                _cmdPenIndi = value;
            }
        }

        internal virtual NSLabel lblpen
        {
            get => _lblpen;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblpen = value;
        }

        internal virtual NSLabel NsLabel2
        {
            get => _NsLabel2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel2 = value;
        }

        internal virtual NSOnOffBox boxInfopanel
        {
            get => _boxInfopanel;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxInfopanel = value;
        }

        internal virtual NSButton cmdTankInfo
        {
            get => _cmdTankInfo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdTankInfo, value, cmdTankInfo_MouseHover, cmdTankInfo_MouseLeave);
                _cmdTankInfo = value;
            }
        }

        internal virtual NSGroupBox groupboxInstallFinish
        {
            get => _groupboxInstallFinish;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _groupboxInstallFinish = value;
        }

        internal virtual PictureBox PictureBox4
        {
            get => _PictureBox4;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // PictureBox4 is the only control in this class wired for both a click and a hover
                // pair. Clicking opens the about dialog, and hovering shows text in NsLabel5.
                RewireClick(_PictureBox4, value, PictureBox4_Click);
                RewireHover(_PictureBox4, value, PictureBox4_MouseHover, PictureBox4_MouseLeave);
                _PictureBox4 = value;
            }
        }

        internal virtual NSCheckBox chkCreateShortcut
        {
            get => _chkCreateShortcut;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkCreateShortcut = value;
        }

        internal virtual NSCheckBox chkSendStats
        {
            get => _chkSendStats;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkSendStats = value;
        }

        internal virtual NSButton cmdSaveAndExit
        {
            get => _cmdSaveAndExit;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Only this button and cmdEndInstallation end the screen by saving or finishing.
                // The two take different paths: this one writes ApplicationSettings, the other
                // produces stats and clears the cache.
                RewireClick(_cmdSaveAndExit, value, cmdSaveAndExit_Click);
                _cmdSaveAndExit = value;
            }
        }

        internal virtual NSButton cmdEndInstallation
        {
            get => _cmdEndInstallation;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireClick(_cmdEndInstallation, value, cmdEndInstallation_Click);
                _cmdEndInstallation = value;
            }
        }

        internal virtual NSGroupBox NsGroupBox3
        {
            get => _NsGroupBox3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox3 = value;
        }

        internal virtual NSOnOffBox boxHangarAce
        {
            get => _boxHangarAce;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxHangarAce = value;
        }

        internal virtual NSButton cmdHangarAce
        {
            get => _cmdHangarAce;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdHangarAce, value, cmdHangarAce_MouseHover, cmdHangarAce_MouseLeave);
                _cmdHangarAce = value;
            }
        }

        internal virtual NSLabel lblHangarAce
        {
            get => _lblHangarAce;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblHangarAce = value;
        }

        internal virtual NSOnOffBox boxMITT
        {
            get => _boxMITT;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxMITT = value;
        }

        internal virtual NSButton cmdMITT
        {
            get => _cmdMITT;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdMITT, value, cmdMITT_MouseHover, cmdMITT_MouseLeave);
                _cmdMITT = value;
            }
        }

        internal virtual NSLabel NsLabel3
        {
            get => _NsLabel3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel3 = value;
        }

        internal virtual NSButton cmdTTExtended
        {
            get => _cmdTTExtended;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdTTExtended, value, cmdTTExtended_MouseHover, cmdTTExtended_MouseLeave);
                _cmdTTExtended = value;
            }
        }

        internal virtual NSOnOffBox boxTTExtended
        {
            get => _boxTTExtended;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxTTExtended = value;
        }

        internal virtual NSLabel lblTTExtended
        {
            get => _lblTTExtended;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblTTExtended = value;
        }

        internal virtual NSCheckBox checkDONTTOUCH
        {
            get => _checkDONTTOUCH;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _checkDONTTOUCH = value;
        }

        internal virtual NSOnOffBox boxReductionInfo
        {
            get => _boxReductionInfo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxReductionInfo = value;
        }

        internal virtual NSButton cmdReductionInfo
        {
            get => _cmdReductionInfo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdReductionInfo, value, cmdReductionInfo_MouseHover, cmdReductionInfo_MouseLeave);
                _cmdReductionInfo = value;
            }
        }

        internal virtual NSLabel lblReductionInfo
        {
            get => _lblReductionInfo;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblReductionInfo = value;
        }

        internal virtual NSLabel NsLabel1
        {
            get => _NsLabel1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel1 = value;
        }

        internal virtual NSOnOffBox boxAutoaim
        {
            get => _boxAutoaim;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxAutoaim = value;
        }

        internal virtual NSButton cmdAUTOAIM
        {
            get => _cmdAUTOAIM;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdAUTOAIM, value, cmdAUTOAIM_MouseHover, cmdAUTOAIM_MouseLeave);
                _cmdAUTOAIM = value;
            }
        }

        internal virtual NSOnOffBox boxInviteMgr
        {
            get => _boxInviteMgr;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxInviteMgr = value;
        }

        internal virtual NSButton cmdInviteMgr
        {
            get => _cmdInviteMgr;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdInviteMgr, value, cmdInviteMgr_MouseHover, cmdInviteMgr_MouseLeave);
                _cmdInviteMgr = value;
            }
        }

        internal virtual NSLabel lblInviteMgr
        {
            get => _lblInviteMgr;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblInviteMgr = value;
        }

        internal virtual NSOnOffBox boxBattleButton
        {
            get => _boxBattleButton;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxBattleButton = value;
        }

        internal virtual NSButton cmdBattleButton
        {
            get => _cmdBattleButton;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdBattleButton, value, cmdBattleButton_MouseHover, cmdBattleButton_MouseLeave);
                _cmdBattleButton = value;
            }
        }

        internal virtual NSLabel lblbattlebutton
        {
            get => _lblbattlebutton;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblbattlebutton = value;
        }

        internal virtual NSButton cmdChangeEquip
        {
            get => _cmdChangeEquip;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                RewireHover(_cmdChangeEquip, value, cmdChangeEquip_MouseHover, cmdChangeEquip_MouseLeave);
                _cmdChangeEquip = value;
            }
        }

        internal virtual NSOnOffBox boxChangeEquip
        {
            get => _boxChangeEquip;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _boxChangeEquip = value;
        }
        /// <summary>
        /// The controls from here down get no handlers in their setters. The ones without a backing
        /// field are plain auto-properties that only store the control.
        /// </summary>
        internal virtual NSLabel lblChangeEquip { get => _lblChangeEquip; [MethodImpl(MethodImplOptions.Synchronized)] set => _lblChangeEquip = value; }
        internal virtual NSButton cmdOldBRS { get => _cmdOldBRS; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdOldBRS = value; }
        internal virtual NSOnOffBox boxOldBRS { get => _boxOldBRS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxOldBRS = value; }
        internal virtual NSLabel NsLabel4 { get => _NsLabel4; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel4 = value; }
        internal virtual NSButton cmdAVGLOG { get => _cmdAVGLOG; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdAVGLOG = value; }
        internal virtual NSOnOffBox boxAVGLOG { get => _boxAVGLOG; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxAVGLOG = value; }
        internal virtual NSLabel lvlAVGLOG { get => _lvlAVGLOG; [MethodImpl(MethodImplOptions.Synchronized)] set => _lvlAVGLOG = value; }
        /// <summary>
        /// This receives the constructor's fov flag and is saved as
        /// ApplicationSettings.otheractions.
        /// </summary>
        internal virtual NSCheckBox otheractions { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual NSOnOffBox boxAutoReload { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual NSLabel lblAutoReload { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual NSOnOffBox boxWHITEDEAD { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual NSLabel lblWHITEDEAD { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual NSLabel NsLabel5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        #endregion

        private void Form6_Load(object sender, EventArgs e)
        {
            // Turns the stored flag back into the button text: true shows cRndMusic and false
            // shows cFolderMusic. cmdrandomplay_Click keeps the same pairing when it writes the
            // flag.
            cmdRandomPlay.Text = ApplicationSettings.rndmusic is true ? cRndMusic : cFolderMusic;
        }

        private void Form6_Shown(object sender, EventArgs e)
        {
            // The zoom choices handed to the full constructor are applied once the combos exist.
            comboArtyZoom.SelectedIndex = artyZoomIndex;
            // Setting SelectedIndex on comboZoomsteps raises comboZoomsteps_SelectedIndexChanged
            // when the index changes, which fills cmdzoomsteps.Value from the restored choice.
            comboArcadeZoom.SelectedIndex = arcadeZoomIndex;
            comboZoomsteps.SelectedIndex = zoomStepsIndex;
            // Logged each time the Shown event runs, after the three combos have their selection.
            My.MyProject.Forms.frmLOG.AddLine("[Info] Installation finished.");
        }

        private void NsControlButton1_Click(object sender, EventArgs e)
        {
            // Leaves without writing the full set of options. Values already written live by the
            // music, random-music and gain handlers stay as they are.
            Application.Exit();
        }

        #region ZoomCombos
        #region Zoomsteps
        private void comboZoomsteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected entry to the button's value. Index 0 gives 0 and index 1 gives -1.
            // An entry at a later index whose text is 8 gives 8 through Conversions.ToInteger,
            // which throws if that text is not a number.
            cmdzoomsteps.Value = comboZoomsteps.SelectedIndex switch
            {
                0 => cDisable, // off
                1 => cAuto, // auto
                _ => Conversions.ToInteger(comboZoomsteps.SelectedItem)
            };
        }
        #endregion
        #endregion
        #region Settings
        private void trackGain_Scroll()
        {
            // Writes the gain flag live while the bar moves. Any position other than 1 counts as
            // off.
            ApplicationSettings.Gain = trackGain.Value is 1;
        }
        private void boxMusic_Click(object sender, EventArgs e)
        {
            // Keeps the same rule as the constructor: random play can only be toggled while music
            // is on.
            cmdRandomPlay.Enabled = boxMusic.Checked is true;
            // Whichever branch runs, Music ends up equal to boxMusic.Checked. The discard only
            // takes the value of the assignment expression.
            _ = boxMusic.Checked is false ? ApplicationSettings.Music = false : ApplicationSettings.Music = true;
        }
        private void cmdrandomplay_Click(object sender, EventArgs e)
        {
            // Toggles between the two texts. Any text other than cRndMusic switches to cRndMusic,
            // so a third value is replaced on the first click.
            cmdRandomPlay.Text = cmdRandomPlay.Text != cRndMusic ? cRndMusic : cFolderMusic;
            // rndmusic is true exactly when the new text is not cFolderMusic. Form6_Load turns
            // this flag back into the same text when the form opens.
            ApplicationSettings.rndmusic = cmdRandomPlay.Text != cFolderMusic;
        }

        private void cmdSTAB_MouseHover(object sender, EventArgs e)
        {
            // Shows the stabilization help text while the pointer rests on cmdSTAB.
            // cmdSTAB_MouseLeave below puts cMouseNone back.
            lblstab.Value2 = Resources.cSTAB;
        }

        private void cmdSTAB_MouseLeave(object sender, EventArgs e)
        {
            lblstab.Value2 = cMouseNone;
        }

        private void cmdDynamic_MouseHover(object sender, EventArgs e)
        {
            // Dynamic camera help text. The leave handler resets the same label, so the two must
            // always target the same control.
            lbldynamiccam.Value2 = Resources.cDynamicCamInfo;
        }

        private void cmdDynamic_MouseLeave(object sender, EventArgs e)
        {
            lbldynamiccam.Value2 = cMouseNone;
        }

        private void cmdPenIndi_MouseHover(object sender, EventArgs e)
        {
            lblpen.Value2 = Resources.cPIndiInfo;
        }

        private void cmdPenIndi_MouseLeave(object sender, EventArgs e)
        {
            lblpen.Value2 = cMouseNone;
        }

        private void cmdTankInfo_MouseHover(object sender, EventArgs e)
        {
            // The tank info help goes to NsLabel2, not a label named after the button. A change to
            // this label must be made in both this handler and its leave partner.
            NsLabel2.Value2 = Resources.cInfoPanel;
        }

        private void cmdTankInfo_MouseLeave(object sender, EventArgs e)
        {
            NsLabel2.Value2 = cMouseNone;
        }

        private void cmdArmorCalc_MouseHover(object sender, EventArgs e)
        {
            // This handler and cmdArmorCalc_MouseLeave below are not subscribed by any setter in
            // this class.
            NsLabel4.Value2 = Resources.infoArmorCalc;
        }

        private void cmdArmorCalc_MouseLeave(object sender, EventArgs e)
        {
            NsLabel4.Value2 = cMouseNone;
        }

        private void PictureBox4_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the about window closes. A new dialog is created
            // on every click.
            new AboutBriviTia().ShowDialog();
        }

        private void PictureBox4_MouseHover(object sender, EventArgs e)
        {
            NsLabel5.Value2 = Resources.cAbout;
        }

        private void PictureBox4_MouseLeave(object sender, EventArgs e)
        {
            NsLabel5.Value2 = cMouseNone;
        }

        /// <summary>
        /// Writes every option from the current control state and then exits. Music and Gain are
        /// written again even though their handlers already did, so the saved values match what is
        /// on screen at the moment of saving.
        /// </summary>
        private void cmdSaveAndExit_Click(object sender, EventArgs e)
        {
            ApplicationSettings.Music = boxMusic.Checked;
            ApplicationSettings.Gain = trackGain.Value is 1;

            // For each zoom combo, only the first entry saves true. Any other entry, or no
            // selection (-1), saves false.
            ApplicationSettings.ArtyZoom = comboArtyZoom.SelectedIndex is 0;
            ApplicationSettings.ArcadeZoom = comboArcadeZoom.SelectedIndex is 0;
            // Zoomsteps and Dynamiczoomsteps split the combo three ways. Index 0 saves 0 and
            // false, index 1 saves 0 and true, and a later entry saves its number and false; an
            // entry reading 8 saves 8 and false.
            ApplicationSettings.Zoomsteps = comboZoomsteps.SelectedIndex is not (0 or 1) ? Conversions.ToInteger(comboZoomsteps.SelectedItem) : 0;

            ApplicationSettings.Dynamiczoomsteps = comboZoomsteps.SelectedIndex is 1;
            ApplicationSettings.stabilization = boxSTAB.Checked is true;
            ApplicationSettings.indicator = boxPenIndi.Checked is true;
            ApplicationSettings.tankInfoPanel = boxInfopanel.Checked is true;
            ApplicationSettings.createShortcut = chkCreateShortcut.Checked is true;
            ApplicationSettings.sendstats = chkSendStats.Checked is true;
            ApplicationSettings.otheractions = otheractions.Checked is true;
            ApplicationSettings.autoaim = boxAutoaim.Checked is true;
            ApplicationSettings.Reducecrit = boxReductionInfo.Checked is true;
            ApplicationSettings.TTextended = boxTTExtended.Checked is true;
            // The invite manager box is saved into ApplicationSettings.ArmorCalc; no separate
            // invite setting is written here.
            ApplicationSettings.ArmorCalc = boxInviteMgr.Checked is true;
            ApplicationSettings.Battlebutton = boxBattleButton.Checked is true;
            ApplicationSettings.HangarAce = boxHangarAce.Checked is true;
            ApplicationSettings.MinimapTT = boxMITT.Checked is true;
            ApplicationSettings.AutoEquip = boxChangeEquip.Checked is true;
            // Exit runs only after every assignment above has completed.
            Application.Exit();
        }

        #endregion

        #region TanksInstall
        private void cmdEndInstallation_Click(object sender, EventArgs e)
        {
            // The stats file is produced only when chkSendStats is ticked, and it is produced
            // before the cache directory is removed.
            if (chkSendStats.Checked) GenerateStatsFile();
            // Delete reports failures to the log instead of throwing, so the exit below still runs
            // when the cache cannot be removed.
            Delete(TempPath);
            // Form1, the main form, is only hidden: closing this last screen alone would leave the run going.
            Application.Exit();
        }

        private void cmdAUTOAIM_MouseHover(object sender, EventArgs e)
        {
            // Auto-aim help text goes to NsLabel1, and the leave handler below resets that label.
            NsLabel1.Value2 = Resources.cAutoAim;
        }

        private void cmdAUTOAIM_MouseLeave(object sender, EventArgs e)
        {
            NsLabel1.Value2 = cMouseNone;
        }

        private void cmdReductionInfo_MouseHover(object sender, EventArgs e)
        {
            // The reduction info help text is shown in lblReductionInfo while the pointer rests on
            // cmdReductionInfo.
            lblReductionInfo.Value2 = Resources.cReductionInfo;
        }

        private void cmdReductionInfo_MouseLeave(object sender, EventArgs e)
        {
            lblReductionInfo.Value2 = cMouseNone;
        }

        private void cmdTTExtended_MouseHover(object sender, EventArgs e)
        {
            lblTTExtended.Value2 = Resources.cTTExtended;
        }

        private void cmdTTExtended_MouseLeave(object sender, EventArgs e)
        {
            lblTTExtended.Value2 = cMouseNone;
        }

        private void cmdInviteMgr_MouseHover(object sender, EventArgs e)
        {
            // The invite manager help text is shown in lblInviteMgr. The matching leave handler
            // puts cMouseNone back in the same label.
            lblInviteMgr.Value2 = Resources.cInviteMgr;
        }

        private void cmdInviteMgr_MouseLeave(object sender, EventArgs e)
        {
            lblInviteMgr.Value2 = cMouseNone;
        }

        private void cmdBattleButton_MouseHover(object sender, EventArgs e)
        {
            // The battle button help text goes to lblbattlebutton and is reset on leave.
            lblbattlebutton.Value2 = Resources.cBattleButton;
        }

        private void cmdBattleButton_MouseLeave(object sender, EventArgs e)
        {
            lblbattlebutton.Value2 = cMouseNone;
        }

        private void cmdHangarAce_MouseHover(object sender, EventArgs e)
        {
            // The HangarAce help text is shown in lblHangarAce while the pointer rests on
            // cmdHangarAce.
            lblHangarAce.Value2 = Resources.cHangarAce;
        }

        private void cmdHangarAce_MouseLeave(object sender, EventArgs e)
        {
            lblHangarAce.Value2 = cMouseNone;
        }

        private void cmdMITT_MouseHover(object sender, EventArgs e)
        {
            // The MITT button shows Resources.ArcadeSWInfo in NsLabel3, and its leave handler
            // resets that same label.
            NsLabel3.Value2 = Resources.ArcadeSWInfo;
        }

        private void cmdMITT_MouseLeave(object sender, EventArgs e)
        {
            NsLabel3.Value2 = cMouseNone;
        }

        private void cmdChangeEquip_MouseHover(object sender, EventArgs e)
        {
            // The equipment change help text goes to lblChangeEquip and is replaced by cMouseNone
            // when the pointer leaves.
            lblChangeEquip.Value2 = Resources.cChangeEquip;
        }

        private void cmdChangeEquip_MouseLeave(object sender, EventArgs e)
        {
            lblChangeEquip.Value2 = cMouseNone;
        }

        #endregion
    }
}
