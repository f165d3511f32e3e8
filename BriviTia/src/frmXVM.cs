/*
 * Presents the XVM options of the installer and turns them into work in two stages. Clicking
 * cmdInstall builds a queue of archive entries from the switches and the players-panel combo,
 * hands it to ModDownloader, and swaps this window for the Form4 progress window; the downloader's
 * progress callbacks update Form4 on the UI thread. When the downloader reports completion,
 * OnDownloadCompleted edits .xc files under Form1.pathString according to the same switches, then
 * shows Form6. Alongside this, a slider, a switch and a button drive background music through
 * BASS, using the stream handle and musicAvailable flag held by Form2. Form5 supplies the starting
 * volume and the contour choice, and the "?" buttons show PreviewService previews while hovered.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BriviTia.My;
using Un4seen.Bass;

namespace BriviTia
{
    /// <summary>
    /// Settings window for the XVM add-ons. The player's choices here decide which archives are
    /// queued for download, and which marker lines are stripped from the installed .xc files once
    /// the download ends. Each control field is reached through a property whose setter attaches
    /// that control's event handlers.
    /// </summary>
    [DesignerGenerated]
    public class frmXVM : Form
    {
        /// <summary>
        /// Holds designer components that need disposing. It stays null unless the designer adds a
        /// non-visual component.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Root themed container, docked to fill the client area, holding every other control
        /// directly or inside a group box. DebuggerBrowsable Never on this and the other control
        /// fields hides the raw field in debugger windows, so the property is what gets inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("NsTheme1")]
        private NSTheme _NsTheme1;

        /// <summary>
        /// Group titled "XVM: Allgemein" that holds the colorblind, clock, colour-scale,
        /// default-OTM and hangar-statistics switches, each with a caption label and a "?" help
        /// button.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("grpBoxXVMSettings")]
        private NSGroupBox _grpBoxXVMSettings;

        /// <summary>
        /// Queues no archive of its own. It is read only in OnDownloadCompleted, where being on
        /// removes the "//HL1**" marker from widgets.xc.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxClock")]
        private NSOnOffBox _boxClock;

        /// <summary>
        /// Help button for the clock switch. Its setter wires hover to the xvm_clock.gif preview
        /// and leave to hiding it.
        /// </summary>
        [AccessedThroughProperty("cmdClock")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdClock;

        /// <summary>
        /// Caption of the clock switch. Like the other NSLabel captions here, its visible wording
        /// is assigned through Value1, while Text only holds a designer name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbluhrzeit")]
        private NSLabel _lbluhrzeit;

        /// <summary>
        /// When on at install time, colorblind.zip is queued directly after the two base archives
        /// and before every other optional entry.
        /// </summary>
        [AccessedThroughProperty("boxColorblind")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxColorblind;

        /// <summary>
        /// Help button whose hover shows the xvm_colorblind.gif preview.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdColorblind")]
        private NSButton _cmdColorblind;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblcolorblind")]
        private NSLabel _lblcolorblind;

        /// <summary>
        /// Group that holds only the players-panel combo and its caption, placed above the general
        /// settings group.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("grpBoxXVMStatistics")]
        private NSGroupBox _grpBoxXVMStatistics;

        /// <summary>
        /// Six fixed layout choices, with "Normal" preselected through SelectedIndex 0. Its Text
        /// picks the players-panel archive in cmdInstall_Click and the preview image in
        /// comboPP_MouseHover.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("comboPP")]
        private NSComboBox _comboPP;

        [AccessedThroughProperty("lblstatsPP")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblstatsPP;

        /// <summary>
        /// Group with the show-statistics and gun-mark switches and two help buttons. The setters
        /// of those buttons only store them and wire no preview handlers.
        /// </summary>
        [AccessedThroughProperty("grpBoxTankCarousel")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSGroupBox _grpBoxTankCarousel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxShowGM")]
        private NSOnOffBox _boxShowGM;

        /// <summary>
        /// Help button in the tank carousel group. Unlike most "?" buttons on this form, its setter
        /// attaches no hover or leave handlers.
        /// </summary>
        [AccessedThroughProperty("cmdTCGM")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdTCGM;

        [AccessedThroughProperty("lblshowgm")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblshowgm;

        [AccessedThroughProperty("lblshowstats")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblshowstats;

        /// <summary>
        /// Second help button in the tank carousel group. Like cmdTCGM, its setter only stores the
        /// control.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdTCStats")]
        private NSButton _cmdTCStats;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxShowStats")]
        private NSOnOffBox _boxShowStats;

        /// <summary>
        /// Group with the hit-log and damage-log switches. Both switches are read only after the
        /// download, to edit battleLabels.xc.
        /// </summary>
        [AccessedThroughProperty("grpBoxXVMLogs")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSGroupBox _grpBoxXVMLogs;

        /// <summary>
        /// Help button whose hover shows xvm_damagelog.gif with the damage-log description.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdxvmdamagelog")]
        private NSButton _cmdxvmdamagelog;

        /// <summary>
        /// Help button whose hover shows xvm_hitlog.gif with the hit-log description.
        /// </summary>
        [AccessedThroughProperty("cmdxvmhitlog")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdxvmhitlog;

        /// <summary>
        /// When on, OnDownloadCompleted removes both "//HL1**" and "//HL2**" from battleLabels.xc
        /// in one read-and-write pass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxHitLog")]
        private NSOnOffBox _boxHitLog;

        [AccessedThroughProperty("labelXVMHitlog")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _labelXVMHitlog;

        /// <summary>
        /// When on, "//DL1**" is removed from battleLabels.xc. The edit does not depend on
        /// boxHitLog.
        /// </summary>
        [AccessedThroughProperty("boxDamageLog")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxDamageLog;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("labelXVMDamageLog")]
        private NSLabel _labelXVMDamageLog;

        /// <summary>
        /// Full-width button at the bottom of the window. Its Click is the single entry point into
        /// queueing, downloading and the later .xc edits.
        /// </summary>
        [AccessedThroughProperty("cmdInstall")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdInstall;

        /// <summary>
        /// Control button of the Close kind, anchored top-right. Its Click frees BASS when music is
        /// available and then exits the application.
        /// </summary>
        [AccessedThroughProperty("cmdExitXVMForm")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSControlButton _cmdExitXVMForm;

        /// <summary>
        /// Banner image loaded from the form's resources under the key "PictureBox1.Image",
        /// spanning 547x175 above the group boxes.
        /// </summary>
        [AccessedThroughProperty("PictureBox1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;

        /// <summary>
        /// Group titled "XVM: Minimap" that holds the BriviTia minimap switch and the centered
        /// minimap switch with their captions and help buttons.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("NsGroupBox1")]
        private NSGroupBox _NsGroupBox1;

        /// <summary>
        /// Help button whose hover shows the xvm_minimapzoom.gif preview.
        /// </summary>
        [AccessedThroughProperty("cmdCenterMap")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdCenterMap;

        /// <summary>
        /// Queues cminimap.zip when on. Its CheckedChanged handler warns when it is turned on while
        /// boxDefaultMap is off.
        /// </summary>
        [AccessedThroughProperty("boxCenterMap")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxCenterMap;

        [AccessedThroughProperty("lblcentermap")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblcentermap;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblstandardmap")]
        private NSLabel _lblstandardmap;

        /// <summary>
        /// Help button whose hover shows xvm_pm_map.gif with a fixed English description.
        /// </summary>
        [AccessedThroughProperty("cmdDefaultMap")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdDefaultMap;

        /// <summary>
        /// Queues minimap.zip when on. boxCenterMap_CheckedChanged also reads it to decide whether
        /// to warn.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxDefaultMap")]
        private NSOnOffBox _boxDefaultMap;

        /// <summary>
        /// Volume slider. frmXVM_Shown seeds it from Form5's slider, and every volume written to
        /// Form2's stream is derived from its Value.
        /// </summary>
        [AccessedThroughProperty("trackGain")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSTrackBar _trackGain;

        /// <summary>
        /// Music switch, on from the designer. Each volume write in this form checks it and uses 0
        /// while it is off.
        /// </summary>
        [AccessedThroughProperty("boxMusic")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxMusic;

        /// <summary>
        /// Button captioned "..." that reinitialises BASS and plays a randomly chosen module from
        /// the music folder.
        /// </summary>
        [AccessedThroughProperty("cmdRandomPlay")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdRandomPlay;

        /// <summary>
        /// Queues scale.zip when on. It is the final entry that cmdInstall_Click can add.
        /// </summary>
        [AccessedThroughProperty("boxScale")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxScale;

        /// <summary>
        /// Help button whose hover shows m_colorscale.gif with the extended colour scale
        /// description.
        /// </summary>
        [AccessedThroughProperty("cmdScale")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdScale;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblextendedscale")]
        private NSLabel _lblextendedscale;

        /// <summary>
        /// Group with the vehicle-name, player-name and tier switches, placed to the right of the
        /// statistics group.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("grpBoxXVMOTM")]
        private NSGroupBox _grpBoxXVMOTM;

        /// <summary>
        /// Read after the download. When on, the "false, //VEHTIER" entries in both markersAlive
        /// files are rewritten to "true,".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxShowTier")]
        private NSOnOffBox _boxShowTier;

        /// <summary>
        /// Help button whose hover shows xvm_otm_showtier.gif.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdShowTier")]
        private NSButton _cmdShowTier;

        [AccessedThroughProperty("lblShowTier")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblShowTier;

        /// <summary>
        /// Combo positioned beyond the form's width. InitializeComponent adds no items to it, and
        /// its setter wires no handlers.
        /// </summary>
        [AccessedThroughProperty("comboBL")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSComboBox _comboBL;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblstatsBL")]
        private NSLabel _lblstatsBL;

        /// <summary>
        /// Combo positioned beyond the form's width next to lblstatsSF. InitializeComponent adds no
        /// items, and its setter only stores the control.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("comboSF")]
        private NSComboBox _comboSF;

        [AccessedThroughProperty("lblstatsSF")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblstatsSF;

        /// <summary>
        /// When on, otm.zip is the only OTM archive queued, whatever the two name switches say.
        /// </summary>
        [AccessedThroughProperty("boxOTM")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxOTM;

        /// <summary>
        /// Help button whose hover shows the xvm_otm.gif preview.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdOTM")]
        private NSButton _cmdOTM;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbldefaultotm")]
        private NSLabel _lbldefaultotm;

        /// <summary>
        /// When on, OnDownloadCompleted removes "//HL2**" from widgets.xc, the same file that
        /// boxClock edits.
        /// </summary>
        [AccessedThroughProperty("boxStatistics")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxStatistics;

        /// <summary>
        /// Help button whose hover shows xvm_hangar_statistics.gif.
        /// </summary>
        [AccessedThroughProperty("cmdStatistics")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSButton _cmdStatistics;

        [AccessedThroughProperty("lblstatistics")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblstatistics;

        [AccessedThroughProperty("lblotmpreset")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lblotmpreset;

        /// <summary>
        /// Combo placed beyond the form's width beside the "Preset:" caption. No items are added to
        /// it here, and no handler is wired.
        /// </summary>
        [AccessedThroughProperty("comboOTM")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSComboBox _comboOTM;

        /// <summary>
        /// Queues otm-player.zip when boxOTM is off. If boxOTM_vehiclename is also on, otm-both.zip
        /// is queued after both single-name archives.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("boxOTM_playername")]
        private NSOnOffBox _boxOTM_playername;

        /// <summary>
        /// Help button whose hover shows xvm_otm_player.gif.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdOTM_playername")]
        private NSButton _cmdOTM_playername;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lbl_otm_playername")]
        private NSLabel _lbl_otm_playername;

        /// <summary>
        /// Queues otm-vehicle.zip when boxOTM is off. Together with the player-name switch it also
        /// brings in otm-both.zip.
        /// </summary>
        [AccessedThroughProperty("boxOTM_vehiclename")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSOnOffBox _boxOTM_vehiclename;

        /// <summary>
        /// Help button whose hover shows xvm_otm_vehicle.gif.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdOTM_vehiclename")]
        private NSButton _cmdOTM_vehiclename;

        [AccessedThroughProperty("lbl_otm_vehiclename")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NSLabel _lbl_otm_vehiclename;

        /// <summary>
        /// Every control property below follows one pattern. A plain setter just stores the
        /// control. A setter that wires events first detaches its handlers from the old control,
        /// then attaches them to the new one, so assigning a control in InitializeComponent is what
        /// connects its handlers.
        /// </summary>
        internal virtual NSTheme NsTheme1
        {
            get
            {
                return _NsTheme1;
            }
            // MethodImplOptions.Synchronized on an instance accessor locks this form object for
            // the call, so concurrent sets of any control property on the same form run one at a
            // time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NsTheme1 = value;
            }
        }

        internal virtual NSGroupBox grpBoxXVMSettings
        {
            get
            {
                return _grpBoxXVMSettings;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxXVMSettings = value;
            }
        }

        internal virtual NSOnOffBox boxClock
        {
            get
            {
                return _boxClock;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxClock = value;
            }
        }

        internal virtual NSButton cmdClock
        {
            get
            {
                return _cmdClock;
            }

            // Detaches hover/leave from the previous button before attaching to the new one.
            // Without the detach, reassigning the property would leave the old button firing
            // preview handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdClock = _cmdClock;
                // The field is null on the first assignment from InitializeComponent, so there is
                // nothing to detach that first time.
                if (cmdClock != null)
                {
                    cmdClock.MouseHover -= cmdClock_MouseHover;
                    cmdClock.MouseLeave -= cmdClock_MouseLeave;
                }
                // The field is replaced between detaching and attaching. Assigning null therefore
                // leaves no handler from this form on either button.
                _cmdClock = value;
                cmdClock = _cmdClock;
                // Attaching is skipped when null was assigned, so the property can be cleared
                // without touching any control.
                if (cmdClock != null)
                {
                    cmdClock.MouseHover += cmdClock_MouseHover;
                    cmdClock.MouseLeave += cmdClock_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lbluhrzeit
        {
            get
            {
                return _lbluhrzeit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbluhrzeit = value;
            }
        }

        internal virtual NSOnOffBox boxColorblind
        {
            get
            {
                return _boxColorblind;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxColorblind = value;
            }
        }

        internal virtual NSButton cmdColorblind
        {
            get
            {
                return _cmdColorblind;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdColorblind = _cmdColorblind;
                if (cmdColorblind != null)
                {
                    cmdColorblind.MouseHover -= cmdColorblind_MouseHover;
                    cmdColorblind.MouseLeave -= cmdColorblind_MouseLeave;
                }
                _cmdColorblind = value;
                cmdColorblind = _cmdColorblind;
                if (cmdColorblind != null)
                {
                    cmdColorblind.MouseHover += cmdColorblind_MouseHover;
                    cmdColorblind.MouseLeave += cmdColorblind_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lblcolorblind
        {
            get
            {
                return _lblcolorblind;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblcolorblind = value;
            }
        }

        internal virtual NSGroupBox grpBoxXVMStatistics
        {
            get
            {
                return _grpBoxXVMStatistics;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxXVMStatistics = value;
            }
        }

        internal virtual NSComboBox comboPP
        {
            get
            {
                return _comboPP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The combo gets the same hover and leave pair as the help buttons. Its preview
                // appears once the pointer rests on the combo and disappears when the pointer
                // leaves it.
                NSComboBox comboPP = _comboPP;
                if (comboPP != null)
                {
                    comboPP.MouseHover -= comboPP_MouseHover;
                    comboPP.MouseLeave -= comboPP_MouseLeave;
                }
                _comboPP = value;
                comboPP = _comboPP;
                if (comboPP != null)
                {
                    comboPP.MouseHover += comboPP_MouseHover;
                    comboPP.MouseLeave += comboPP_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lblstatsPP
        {
            get
            {
                return _lblstatsPP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblstatsPP = value;
            }
        }

        internal virtual NSGroupBox grpBoxTankCarousel
        {
            get
            {
                return _grpBoxTankCarousel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxTankCarousel = value;
            }
        }

        internal virtual NSOnOffBox boxShowGM
        {
            get
            {
                return _boxShowGM;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxShowGM = value;
            }
        }

        internal virtual NSButton cmdTCGM
        {
            get
            {
                return _cmdTCGM;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdTCGM = value;
            }
        }

        internal virtual NSLabel lblshowgm
        {
            get
            {
                return _lblshowgm;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblshowgm = value;
            }
        }

        internal virtual NSLabel lblshowstats
        {
            get
            {
                return _lblshowstats;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblshowstats = value;
            }
        }

        internal virtual NSButton cmdTCStats
        {
            get
            {
                return _cmdTCStats;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdTCStats = value;
            }
        }

        internal virtual NSOnOffBox boxShowStats
        {
            get
            {
                return _boxShowStats;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxShowStats = value;
            }
        }

        internal virtual NSGroupBox grpBoxXVMLogs
        {
            get
            {
                return _grpBoxXVMLogs;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxXVMLogs = value;
            }
        }

        internal virtual NSButton cmdxvmdamagelog
        {
            get
            {
                return _cmdxvmdamagelog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdxvmdamagelog = _cmdxvmdamagelog;
                if (cmdxvmdamagelog != null)
                {
                    cmdxvmdamagelog.MouseHover -= cmdxvmdamagelog_MouseHover;
                    cmdxvmdamagelog.MouseLeave -= cmdxvmdamagelog_MouseLeave;
                }
                _cmdxvmdamagelog = value;
                cmdxvmdamagelog = _cmdxvmdamagelog;
                if (cmdxvmdamagelog != null)
                {
                    cmdxvmdamagelog.MouseHover += cmdxvmdamagelog_MouseHover;
                    cmdxvmdamagelog.MouseLeave += cmdxvmdamagelog_MouseLeave;
                }
            }
        }

        internal virtual NSButton cmdxvmhitlog
        {
            get
            {
                return _cmdxvmhitlog;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdxvmhitlog = _cmdxvmhitlog;
                if (cmdxvmhitlog != null)
                {
                    cmdxvmhitlog.MouseHover -= cmdxvmhitlog_MouseHover;
                    cmdxvmhitlog.MouseLeave -= cmdxvmhitlog_MouseLeave;
                }
                _cmdxvmhitlog = value;
                cmdxvmhitlog = _cmdxvmhitlog;
                if (cmdxvmhitlog != null)
                {
                    cmdxvmhitlog.MouseHover += cmdxvmhitlog_MouseHover;
                    cmdxvmhitlog.MouseLeave += cmdxvmhitlog_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxHitLog
        {
            get
            {
                return _boxHitLog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxHitLog = value;
            }
        }

        internal virtual NSLabel labelXVMHitlog
        {
            get
            {
                return _labelXVMHitlog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelXVMHitlog = value;
            }
        }

        internal virtual NSOnOffBox boxDamageLog
        {
            get
            {
                return _boxDamageLog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxDamageLog = value;
            }
        }

        internal virtual NSLabel labelXVMDamageLog
        {
            get
            {
                return _labelXVMDamageLog;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _labelXVMDamageLog = value;
            }
        }

        internal virtual NSButton cmdInstall
        {
            get
            {
                return _cmdInstall;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdInstall = _cmdInstall;
                if (cmdInstall != null)
                {
                    // The install button wires only Click. There is no preview for it.
                    cmdInstall.Click -= cmdInstall_Click;
                }
                _cmdInstall = value;
                cmdInstall = _cmdInstall;
                if (cmdInstall != null)
                {
                    cmdInstall.Click += cmdInstall_Click;
                }
            }
        }

        internal virtual NSControlButton cmdExitXVMForm
        {
            get
            {
                return _cmdExitXVMForm;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSControlButton cmdExitXVMForm = _cmdExitXVMForm;
                if (cmdExitXVMForm != null)
                {
                    cmdExitXVMForm.Click -= cmdExitXVMForm_Click;
                }
                _cmdExitXVMForm = value;
                cmdExitXVMForm = _cmdExitXVMForm;
                if (cmdExitXVMForm != null)
                {
                    cmdExitXVMForm.Click += cmdExitXVMForm_Click;
                }
            }
        }

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        internal virtual NSGroupBox NsGroupBox1
        {
            get
            {
                return _NsGroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NsGroupBox1 = value;
            }
        }

        internal virtual NSButton cmdCenterMap
        {
            get
            {
                return _cmdCenterMap;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdCenterMap = _cmdCenterMap;
                if (cmdCenterMap != null)
                {
                    cmdCenterMap.MouseHover -= cmdCenterMap_MouseHover;
                    cmdCenterMap.MouseLeave -= cmdCenterMap_MouseLeave;
                }
                _cmdCenterMap = value;
                cmdCenterMap = _cmdCenterMap;
                if (cmdCenterMap != null)
                {
                    cmdCenterMap.MouseHover += cmdCenterMap_MouseHover;
                    cmdCenterMap.MouseLeave += cmdCenterMap_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxCenterMap
        {
            get
            {
                return _boxCenterMap;
            }

            // CheckedChanged is wired here, so the minimap warning also runs while
            // InitializeComponent sets Checked; the handler's Visible test suppresses it then.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSOnOffBox boxCenterMap = _boxCenterMap;
                if (boxCenterMap != null)
                {
                    boxCenterMap.CheckedChanged -= boxCenterMap_CheckedChanged;
                }
                _boxCenterMap = value;
                boxCenterMap = _boxCenterMap;
                if (boxCenterMap != null)
                {
                    boxCenterMap.CheckedChanged += boxCenterMap_CheckedChanged;
                }
            }
        }

        internal virtual NSLabel lblcentermap
        {
            get
            {
                return _lblcentermap;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblcentermap = value;
            }
        }

        internal virtual NSLabel lblstandardmap
        {
            get
            {
                return _lblstandardmap;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblstandardmap = value;
            }
        }

        internal virtual NSButton cmdDefaultMap
        {
            get
            {
                return _cmdDefaultMap;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdDefaultMap = _cmdDefaultMap;
                if (cmdDefaultMap != null)
                {
                    cmdDefaultMap.MouseHover -= cmdDefaultMap_MouseHover;
                    cmdDefaultMap.MouseLeave -= cmdDefaultMap_MouseLeave;
                }
                _cmdDefaultMap = value;
                cmdDefaultMap = _cmdDefaultMap;
                if (cmdDefaultMap != null)
                {
                    cmdDefaultMap.MouseHover += cmdDefaultMap_MouseHover;
                    cmdDefaultMap.MouseLeave += cmdDefaultMap_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxDefaultMap
        {
            get
            {
                return _boxDefaultMap;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxDefaultMap = value;
            }
        }

        internal virtual NSTrackBar trackGain
        {
            get
            {
                return _trackGain;
            }

            // Two handlers run on every Scroll. The lambda forwards to the parameterless
            // trackGain_Scroll, which sets the volume. The second is the one-argument overload,
            // which has an empty body.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ScrollEventHandler passes a single object argument, which the lambda discards
                // before calling the parameterless volume method.
                NSTrackBar.ScrollEventHandler onScroll = (object _) => trackGain_Scroll();
                NSTrackBar trackGain = _trackGain;
                if (trackGain != null)
                {
                    trackGain.Scroll -= onScroll;
                    // Removing by method group detaches the one-argument overload from the old
                    // trackbar.
                    trackGain.Scroll -= trackGain_Scroll;
                }
                _trackGain = value;
                trackGain = _trackGain;
                if (trackGain != null)
                {
                    trackGain.Scroll += onScroll;
                    // Attached after the lambda, so on each Scroll the volume is set first and the
                    // empty overload runs second.
                    trackGain.Scroll += trackGain_Scroll;
                }
            }
        }

        internal virtual NSOnOffBox boxMusic
        {
            get
            {
                return _boxMusic;
            }
            // Music toggling listens to Click, not CheckedChanged. Setting Checked in code
            // therefore goes through whatever NSOnOffBox does on a programmatic change, not
            // necessarily through this handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSOnOffBox boxMusic = _boxMusic;
                if (boxMusic != null)
                {
                    boxMusic.Click -= boxMusic_Click;
                }
                _boxMusic = value;
                boxMusic = _boxMusic;
                if (boxMusic != null)
                {
                    boxMusic.Click += boxMusic_Click;
                }
            }
        }

        internal virtual NSButton cmdRandomPlay
        {
            get
            {
                return _cmdRandomPlay;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdRandomPlay = _cmdRandomPlay;
                if (cmdRandomPlay != null)
                {
                    cmdRandomPlay.Click -= cmdrandomplay_Click;
                }
                _cmdRandomPlay = value;
                cmdRandomPlay = _cmdRandomPlay;
                if (cmdRandomPlay != null)
                {
                    cmdRandomPlay.Click += cmdrandomplay_Click;
                }
            }
        }

        internal virtual NSOnOffBox boxScale
        {
            get
            {
                return _boxScale;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxScale = value;
            }
        }

        internal virtual NSButton cmdScale
        {
            get
            {
                return _cmdScale;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdScale = _cmdScale;
                if (cmdScale != null)
                {
                    cmdScale.MouseHover -= cmdScale_MouseHover;
                    cmdScale.MouseLeave -= cmdScale_MouseLeave;
                }
                _cmdScale = value;
                cmdScale = _cmdScale;
                if (cmdScale != null)
                {
                    cmdScale.MouseHover += cmdScale_MouseHover;
                    cmdScale.MouseLeave += cmdScale_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lblextendedscale
        {
            get
            {
                return _lblextendedscale;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblextendedscale = value;
            }
        }

        internal virtual NSGroupBox grpBoxXVMOTM
        {
            get
            {
                return _grpBoxXVMOTM;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxXVMOTM = value;
            }
        }

        internal virtual NSOnOffBox boxShowTier
        {
            get
            {
                return _boxShowTier;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxShowTier = value;
            }
        }

        internal virtual NSButton cmdShowTier
        {
            get
            {
                return _cmdShowTier;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdShowTier = _cmdShowTier;
                if (cmdShowTier != null)
                {
                    cmdShowTier.MouseHover -= cmdShowTier_MouseHover;
                    cmdShowTier.MouseLeave -= cmdShowTier_MouseLeave;
                }
                _cmdShowTier = value;
                cmdShowTier = _cmdShowTier;
                if (cmdShowTier != null)
                {
                    cmdShowTier.MouseHover += cmdShowTier_MouseHover;
                    cmdShowTier.MouseLeave += cmdShowTier_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lblShowTier
        {
            get
            {
                return _lblShowTier;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblShowTier = value;
            }
        }

        internal virtual NSComboBox comboBL
        {
            get
            {
                return _comboBL;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboBL = value;
            }
        }

        internal virtual NSLabel lblstatsBL
        {
            get
            {
                return _lblstatsBL;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblstatsBL = value;
            }
        }

        internal virtual NSComboBox comboSF
        {
            get
            {
                return _comboSF;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboSF = value;
            }
        }

        internal virtual NSLabel lblstatsSF
        {
            get
            {
                return _lblstatsSF;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblstatsSF = value;
            }
        }

        internal virtual NSOnOffBox boxOTM
        {
            get
            {
                return _boxOTM;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxOTM = value;
            }
        }

        internal virtual NSButton cmdOTM
        {
            get
            {
                return _cmdOTM;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdOTM = _cmdOTM;
                if (cmdOTM != null)
                {
                    cmdOTM.MouseHover -= cmdOTM_MouseHover;
                    cmdOTM.MouseLeave -= cmdOTM_MouseLeave;
                }
                _cmdOTM = value;
                cmdOTM = _cmdOTM;
                if (cmdOTM != null)
                {
                    cmdOTM.MouseHover += cmdOTM_MouseHover;
                    cmdOTM.MouseLeave += cmdOTM_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lbldefaultotm
        {
            get
            {
                return _lbldefaultotm;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbldefaultotm = value;
            }
        }

        internal virtual NSOnOffBox boxStatistics
        {
            get
            {
                return _boxStatistics;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxStatistics = value;
            }
        }

        internal virtual NSButton cmdStatistics
        {
            get
            {
                return _cmdStatistics;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdStatistics = _cmdStatistics;
                if (cmdStatistics != null)
                {
                    cmdStatistics.MouseHover -= cmdStatistics_MouseHover;
                    cmdStatistics.MouseLeave -= cmdStatistics_MouseLeave;
                }
                _cmdStatistics = value;
                cmdStatistics = _cmdStatistics;
                if (cmdStatistics != null)
                {
                    cmdStatistics.MouseHover += cmdStatistics_MouseHover;
                    cmdStatistics.MouseLeave += cmdStatistics_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lblstatistics
        {
            get
            {
                return _lblstatistics;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblstatistics = value;
            }
        }

        internal virtual NSLabel lblotmpreset
        {
            get
            {
                return _lblotmpreset;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblotmpreset = value;
            }
        }

        internal virtual NSComboBox comboOTM
        {
            get
            {
                return _comboOTM;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _comboOTM = value;
            }
        }

        internal virtual NSOnOffBox boxOTM_playername
        {
            get
            {
                return _boxOTM_playername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxOTM_playername = value;
            }
        }

        internal virtual NSButton cmdOTM_playername
        {
            get
            {
                return _cmdOTM_playername;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdOTM_playername = _cmdOTM_playername;
                if (cmdOTM_playername != null)
                {
                    cmdOTM_playername.MouseHover -= cmdOTM_playername_MouseHover;
                    cmdOTM_playername.MouseLeave -= cmdOTM_playername_MouseLeave;
                }
                _cmdOTM_playername = value;
                cmdOTM_playername = _cmdOTM_playername;
                if (cmdOTM_playername != null)
                {
                    cmdOTM_playername.MouseHover += cmdOTM_playername_MouseHover;
                    cmdOTM_playername.MouseLeave += cmdOTM_playername_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lbl_otm_playername
        {
            get
            {
                return _lbl_otm_playername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_otm_playername = value;
            }
        }

        internal virtual NSOnOffBox boxOTM_vehiclename
        {
            get
            {
                return _boxOTM_vehiclename;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _boxOTM_vehiclename = value;
            }
        }

        internal virtual NSButton cmdOTM_vehiclename
        {
            get
            {
                return _cmdOTM_vehiclename;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton cmdOTM_vehiclename = _cmdOTM_vehiclename;
                if (cmdOTM_vehiclename != null)
                {
                    cmdOTM_vehiclename.MouseHover -= cmdOTM_vehiclename_MouseHover;
                    cmdOTM_vehiclename.MouseLeave -= cmdOTM_vehiclename_MouseLeave;
                }
                _cmdOTM_vehiclename = value;
                cmdOTM_vehiclename = _cmdOTM_vehiclename;
                if (cmdOTM_vehiclename != null)
                {
                    cmdOTM_vehiclename.MouseHover += cmdOTM_vehiclename_MouseHover;
                    cmdOTM_vehiclename.MouseLeave += cmdOTM_vehiclename_MouseLeave;
                }
            }
        }

        internal virtual NSLabel lbl_otm_vehiclename
        {
            get
            {
                return _lbl_otm_vehiclename;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_otm_vehiclename = value;
            }
        }

        /// <summary>
        /// Shown is subscribed before InitializeComponent builds the controls. That is harmless,
        /// because the handler only reads control values once the form is first displayed.
        /// </summary>
        public frmXVM()
        {
            base.Shown += frmXVM_Shown;
            // After this call every control field is non-null, which the Shown, click and download
            // handlers rely on when they read Checked, Text and Value.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes designer components only on an explicit Dispose. The base call sits in finally,
        /// so the form is released even if a component throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Control.Dispose releases the child controls in Controls, so NsTheme1 and
                // everything nested in it go with the form.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer layout. Several controls are placed outside the 565x534 client area, such as
        /// the minimap OTM preset, the tank carousel and the SF/BL combos, so they are not visible
        /// at this size. Their values are still read by the install code where used.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXVM));
            NsTheme1 = new NSTheme();
            lblotmpreset = new NSLabel();
            comboOTM = new NSComboBox();
            comboBL = new NSComboBox();
            lblstatsBL = new NSLabel();
            comboSF = new NSComboBox();
            lblstatsSF = new NSLabel();
            grpBoxXVMOTM = new NSGroupBox();
            boxOTM_playername = new NSOnOffBox();
            cmdOTM_playername = new NSButton();
            lbl_otm_playername = new NSLabel();
            boxOTM_vehiclename = new NSOnOffBox();
            cmdOTM_vehiclename = new NSButton();
            lbl_otm_vehiclename = new NSLabel();
            boxShowTier = new NSOnOffBox();
            cmdShowTier = new NSButton();
            lblShowTier = new NSLabel();
            trackGain = new NSTrackBar();
            boxMusic = new NSOnOffBox();
            cmdRandomPlay = new NSButton();
            NsGroupBox1 = new NSGroupBox();
            cmdCenterMap = new NSButton();
            boxCenterMap = new NSOnOffBox();
            lblcentermap = new NSLabel();
            lblstandardmap = new NSLabel();
            cmdDefaultMap = new NSButton();
            boxDefaultMap = new NSOnOffBox();
            PictureBox1 = new PictureBox();
            grpBoxXVMLogs = new NSGroupBox();
            cmdxvmdamagelog = new NSButton();
            cmdxvmhitlog = new NSButton();
            boxHitLog = new NSOnOffBox();
            labelXVMHitlog = new NSLabel();
            boxDamageLog = new NSOnOffBox();
            labelXVMDamageLog = new NSLabel();
            cmdExitXVMForm = new NSControlButton();
            cmdInstall = new NSButton();
            grpBoxTankCarousel = new NSGroupBox();
            boxShowGM = new NSOnOffBox();
            cmdTCGM = new NSButton();
            lblshowgm = new NSLabel();
            lblshowstats = new NSLabel();
            cmdTCStats = new NSButton();
            boxShowStats = new NSOnOffBox();
            grpBoxXVMStatistics = new NSGroupBox();
            comboPP = new NSComboBox();
            lblstatsPP = new NSLabel();
            grpBoxXVMSettings = new NSGroupBox();
            boxStatistics = new NSOnOffBox();
            cmdStatistics = new NSButton();
            lblstatistics = new NSLabel();
            boxOTM = new NSOnOffBox();
            cmdOTM = new NSButton();
            lbldefaultotm = new NSLabel();
            boxScale = new NSOnOffBox();
            cmdScale = new NSButton();
            lblextendedscale = new NSLabel();
            boxClock = new NSOnOffBox();
            cmdClock = new NSButton();
            lbluhrzeit = new NSLabel();
            boxColorblind = new NSOnOffBox();
            cmdColorblind = new NSButton();
            lblcolorblind = new NSLabel();
            NsTheme1.SuspendLayout();
            grpBoxXVMOTM.SuspendLayout();
            NsGroupBox1.SuspendLayout();
            ((ISupportInitialize)PictureBox1).BeginInit();
            grpBoxXVMLogs.SuspendLayout();
            grpBoxTankCarousel.SuspendLayout();
            grpBoxXVMStatistics.SuspendLayout();
            grpBoxXVMSettings.SuspendLayout();
            SuspendLayout();
            NsTheme1.AccentOffset = 42;
            NsTheme1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            NsTheme1.BorderStyle = FormBorderStyle.None;
            NsTheme1.Colors = new Bloom[0];
            NsTheme1.Controls.Add(lblotmpreset);
            NsTheme1.Controls.Add(comboOTM);
            NsTheme1.Controls.Add(comboBL);
            NsTheme1.Controls.Add(lblstatsBL);
            NsTheme1.Controls.Add(comboSF);
            NsTheme1.Controls.Add(lblstatsSF);
            NsTheme1.Controls.Add(grpBoxXVMOTM);
            NsTheme1.Controls.Add(trackGain);
            NsTheme1.Controls.Add(boxMusic);
            NsTheme1.Controls.Add(cmdRandomPlay);
            NsTheme1.Controls.Add(NsGroupBox1);
            NsTheme1.Controls.Add(PictureBox1);
            NsTheme1.Controls.Add(grpBoxXVMLogs);
            NsTheme1.Controls.Add(cmdExitXVMForm);
            NsTheme1.Controls.Add(cmdInstall);
            NsTheme1.Controls.Add(grpBoxTankCarousel);
            NsTheme1.Controls.Add(grpBoxXVMStatistics);
            NsTheme1.Controls.Add(grpBoxXVMSettings);
            NsTheme1.Customization = "";
            NsTheme1.Dock = DockStyle.Fill;
            NsTheme1.Font = new System.Drawing.Font("Verdana", 8f);
            NsTheme1.Image = null;
            NsTheme1.Location = new System.Drawing.Point(0, 0);
            NsTheme1.Movable = true;
            NsTheme1.Name = "NsTheme1";
            NsTheme1.NoRounding = false;
            NsTheme1.Sizable = false;
            NsTheme1.Size = new System.Drawing.Size(565, 534);
            NsTheme1.SmartBounds = true;
            NsTheme1.StartPosition = FormStartPosition.CenterScreen;
            NsTheme1.TabIndex = 0;
            NsTheme1.Text = "TelbeNixs BriviTia Installer  - Power from the Gods";
            NsTheme1.TransparencyKey = System.Drawing.Color.Empty;
            NsTheme1.Transparent = false;
            lblotmpreset.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblotmpreset.Location = new System.Drawing.Point(702, 333);
            lblotmpreset.Name = "lblotmpreset";
            lblotmpreset.Size = new System.Drawing.Size(69, 23);
            lblotmpreset.TabIndex = 87;
            lblotmpreset.Text = "NsLabel4";
            lblotmpreset.Value1 = "Preset:";
            lblotmpreset.Value2 = "";
            comboOTM.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            comboOTM.DrawMode = DrawMode.OwnerDrawFixed;
            comboOTM.DropDownStyle = ComboBoxStyle.DropDownList;
            comboOTM.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            comboOTM.FormattingEnabled = true;
            comboOTM.Location = new System.Drawing.Point(775, 335);
            comboOTM.Name = "comboOTM";
            comboOTM.Size = new System.Drawing.Size(139, 21);
            comboOTM.TabIndex = 86;
            comboBL.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            comboBL.DrawMode = DrawMode.OwnerDrawFixed;
            comboBL.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBL.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            comboBL.FormattingEnabled = true;
            comboBL.Location = new System.Drawing.Point(816, 700);
            comboBL.Name = "comboBL";
            comboBL.Size = new System.Drawing.Size(121, 21);
            comboBL.TabIndex = 85;
            lblstatsBL.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblstatsBL.Location = new System.Drawing.Point(663, 700);
            lblstatsBL.Name = "lblstatsBL";
            lblstatsBL.Size = new System.Drawing.Size(147, 23);
            lblstatsBL.TabIndex = 84;
            lblstatsBL.Text = "NsLabel6";
            lblstatsBL.Value1 = "Anzeige im BattleLoading...";
            lblstatsBL.Value2 = "";
            comboSF.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            comboSF.DrawMode = DrawMode.OwnerDrawFixed;
            comboSF.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSF.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            comboSF.FormattingEnabled = true;
            comboSF.Location = new System.Drawing.Point(816, 673);
            comboSF.Name = "comboSF";
            comboSF.Size = new System.Drawing.Size(121, 21);
            comboSF.TabIndex = 83;
            lblstatsSF.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblstatsSF.Location = new System.Drawing.Point(663, 673);
            lblstatsSF.Name = "lblstatsSF";
            lblstatsSF.Size = new System.Drawing.Size(147, 23);
            lblstatsSF.TabIndex = 82;
            lblstatsSF.Value1 = "Anzeige in StatisticForms...";
            lblstatsSF.Value2 = "";
            grpBoxXVMOTM.Controls.Add(boxOTM_playername);
            grpBoxXVMOTM.Controls.Add(cmdOTM_playername);
            grpBoxXVMOTM.Controls.Add(lbl_otm_playername);
            grpBoxXVMOTM.Controls.Add(boxOTM_vehiclename);
            grpBoxXVMOTM.Controls.Add(cmdOTM_vehiclename);
            grpBoxXVMOTM.Controls.Add(lbl_otm_vehiclename);
            grpBoxXVMOTM.Controls.Add(boxShowTier);
            grpBoxXVMOTM.Controls.Add(cmdShowTier);
            grpBoxXVMOTM.Controls.Add(lblShowTier);
            grpBoxXVMOTM.DrawSeperator = false;
            grpBoxXVMOTM.Location = new System.Drawing.Point(311, 211);
            grpBoxXVMOTM.Name = "grpBoxXVMOTM";
            grpBoxXVMOTM.Size = new System.Drawing.Size(245, 112);
            grpBoxXVMOTM.SubTitle = "";
            grpBoxXVMOTM.TabIndex = 75;
            grpBoxXVMOTM.Text = "NsGroupBox2";
            grpBoxXVMOTM.Title = "XVM: OTM Konfiguration";
            boxOTM_playername.Checked = false;
            boxOTM_playername.Location = new System.Drawing.Point(183, 53);
            boxOTM_playername.MaximumSize = new System.Drawing.Size(56, 24);
            boxOTM_playername.MinimumSize = new System.Drawing.Size(56, 24);
            boxOTM_playername.Name = "boxOTM_playername";
            boxOTM_playername.Size = new System.Drawing.Size(56, 24);
            boxOTM_playername.TabIndex = 15;
            boxOTM_playername.Text = "NsOnOffBox2";
            cmdOTM_playername.Location = new System.Drawing.Point(158, 54);
            cmdOTM_playername.Name = "cmdOTM_playername";
            cmdOTM_playername.Size = new System.Drawing.Size(24, 21);
            cmdOTM_playername.TabIndex = 14;
            cmdOTM_playername.Text = "?";
            cmdOTM_playername.Value1 = null;
            lbl_otm_playername.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_otm_playername.Location = new System.Drawing.Point(8, 53);
            lbl_otm_playername.Name = "lbl_otm_playername";
            lbl_otm_playername.Size = new System.Drawing.Size(123, 23);
            lbl_otm_playername.TabIndex = 13;
            lbl_otm_playername.Text = "NsLabel4";
            lbl_otm_playername.Value1 = "Zeige Spielernamen";
            lbl_otm_playername.Value2 = "";
            boxOTM_vehiclename.Checked = false;
            boxOTM_vehiclename.Location = new System.Drawing.Point(183, 25);
            boxOTM_vehiclename.MaximumSize = new System.Drawing.Size(56, 24);
            boxOTM_vehiclename.MinimumSize = new System.Drawing.Size(56, 24);
            boxOTM_vehiclename.Name = "boxOTM_vehiclename";
            boxOTM_vehiclename.Size = new System.Drawing.Size(56, 24);
            boxOTM_vehiclename.TabIndex = 12;
            boxOTM_vehiclename.Text = "boxOTM_vehiclename";
            cmdOTM_vehiclename.Location = new System.Drawing.Point(158, 26);
            cmdOTM_vehiclename.Name = "cmdOTM_vehiclename";
            cmdOTM_vehiclename.Size = new System.Drawing.Size(24, 21);
            cmdOTM_vehiclename.TabIndex = 11;
            cmdOTM_vehiclename.Text = "?";
            cmdOTM_vehiclename.Value1 = null;
            lbl_otm_vehiclename.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_otm_vehiclename.Location = new System.Drawing.Point(8, 25);
            lbl_otm_vehiclename.Name = "lbl_otm_vehiclename";
            lbl_otm_vehiclename.Size = new System.Drawing.Size(123, 23);
            lbl_otm_vehiclename.TabIndex = 10;
            lbl_otm_vehiclename.Text = "NsLabel4";
            lbl_otm_vehiclename.Value1 = "Zeige Fahrzeugnamen";
            lbl_otm_vehiclename.Value2 = "";
            boxShowTier.Checked = false;
            boxShowTier.Location = new System.Drawing.Point(183, 80);
            boxShowTier.MaximumSize = new System.Drawing.Size(56, 24);
            boxShowTier.MinimumSize = new System.Drawing.Size(56, 24);
            boxShowTier.Name = "boxShowTier";
            boxShowTier.Size = new System.Drawing.Size(56, 24);
            boxShowTier.TabIndex = 9;
            boxShowTier.Text = "NsOnOffBox1";
            cmdShowTier.Location = new System.Drawing.Point(158, 81);
            cmdShowTier.Name = "cmdShowTier";
            cmdShowTier.Size = new System.Drawing.Size(24, 21);
            cmdShowTier.TabIndex = 8;
            cmdShowTier.Text = "?";
            cmdShowTier.Value1 = null;
            lblShowTier.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblShowTier.Location = new System.Drawing.Point(8, 79);
            lblShowTier.Name = "lblShowTier";
            lblShowTier.Size = new System.Drawing.Size(98, 23);
            lblShowTier.TabIndex = 7;
            lblShowTier.Text = "NsLabel4";
            lblShowTier.Value1 = "Zeige Tierstufen";
            lblShowTier.Value2 = "";
            trackGain.Location = new System.Drawing.Point(370, 3);
            trackGain.Maximum = 10;
            trackGain.Minimum = 0;
            trackGain.Name = "trackGain";
            trackGain.Size = new System.Drawing.Size(75, 23);
            trackGain.TabIndex = 74;
            trackGain.Text = "NsTrackBar1";
            trackGain.Value = 0;
            boxMusic.Checked = true;
            boxMusic.Location = new System.Drawing.Point(478, 1);
            boxMusic.MaximumSize = new System.Drawing.Size(56, 24);
            boxMusic.MinimumSize = new System.Drawing.Size(56, 24);
            boxMusic.Name = "boxMusic";
            boxMusic.Size = new System.Drawing.Size(56, 24);
            boxMusic.TabIndex = 73;
            cmdRandomPlay.Location = new System.Drawing.Point(451, 3);
            cmdRandomPlay.Name = "cmdRandomPlay";
            cmdRandomPlay.Size = new System.Drawing.Size(24, 20);
            cmdRandomPlay.TabIndex = 72;
            cmdRandomPlay.Text = "...";
            cmdRandomPlay.Value1 = null;
            NsGroupBox1.Controls.Add(cmdCenterMap);
            NsGroupBox1.Controls.Add(boxCenterMap);
            NsGroupBox1.Controls.Add(lblcentermap);
            NsGroupBox1.Controls.Add(lblstandardmap);
            NsGroupBox1.Controls.Add(cmdDefaultMap);
            NsGroupBox1.Controls.Add(boxDefaultMap);
            NsGroupBox1.DrawSeperator = false;
            NsGroupBox1.Location = new System.Drawing.Point(312, 327);
            NsGroupBox1.Name = "NsGroupBox1";
            NsGroupBox1.Size = new System.Drawing.Size(244, 85);
            NsGroupBox1.SubTitle = "";
            NsGroupBox1.TabIndex = 35;
            NsGroupBox1.Text = "NsGroupBox1";
            NsGroupBox1.Title = "XVM: Minimap";
            cmdCenterMap.Location = new System.Drawing.Point(158, 56);
            cmdCenterMap.Name = "cmdCenterMap";
            cmdCenterMap.Size = new System.Drawing.Size(24, 21);
            cmdCenterMap.TabIndex = 28;
            cmdCenterMap.Text = "?";
            cmdCenterMap.Value1 = null;
            boxCenterMap.Checked = false;
            boxCenterMap.Location = new System.Drawing.Point(183, 54);
            boxCenterMap.MaximumSize = new System.Drawing.Size(56, 24);
            boxCenterMap.MinimumSize = new System.Drawing.Size(56, 24);
            boxCenterMap.Name = "boxCenterMap";
            boxCenterMap.Size = new System.Drawing.Size(56, 24);
            boxCenterMap.TabIndex = 27;
            boxCenterMap.Text = "NsOnOffBox11";
            lblcentermap.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblcentermap.Location = new System.Drawing.Point(8, 52);
            lblcentermap.Name = "lblcentermap";
            lblcentermap.Size = new System.Drawing.Size(143, 25);
            lblcentermap.TabIndex = 24;
            lblcentermap.Text = "NsLabel8";
            lblcentermap.Value1 = "Zentrierte Minimap";
            lblcentermap.Value2 = "";
            lblstandardmap.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblstandardmap.ForeColor = System.Drawing.Color.White;
            lblstandardmap.Location = new System.Drawing.Point(9, 27);
            lblstandardmap.Name = "lblstandardmap";
            lblstandardmap.Size = new System.Drawing.Size(143, 23);
            lblstandardmap.TabIndex = 23;
            lblstandardmap.Text = "NsLabel8";
            lblstandardmap.Value1 = "Aktiviere XVM Minimap";
            lblstandardmap.Value2 = "";
            cmdDefaultMap.Location = new System.Drawing.Point(158, 28);
            cmdDefaultMap.Name = "cmdDefaultMap";
            cmdDefaultMap.Size = new System.Drawing.Size(24, 21);
            cmdDefaultMap.TabIndex = 22;
            cmdDefaultMap.Text = "?";
            cmdDefaultMap.Value1 = null;
            boxDefaultMap.Checked = false;
            boxDefaultMap.Location = new System.Drawing.Point(183, 27);
            boxDefaultMap.MaximumSize = new System.Drawing.Size(56, 24);
            boxDefaultMap.MinimumSize = new System.Drawing.Size(56, 24);
            boxDefaultMap.Name = "boxDefaultMap";
            boxDefaultMap.Size = new System.Drawing.Size(56, 24);
            boxDefaultMap.TabIndex = 21;
            boxDefaultMap.Text = "NsOnOffBox10";
            PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new System.Drawing.Point(8, 30);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(547, 175);
            PictureBox1.TabIndex = 34;
            PictureBox1.TabStop = false;
            grpBoxXVMLogs.Controls.Add(cmdxvmdamagelog);
            grpBoxXVMLogs.Controls.Add(cmdxvmhitlog);
            grpBoxXVMLogs.Controls.Add(boxHitLog);
            grpBoxXVMLogs.Controls.Add(labelXVMHitlog);
            grpBoxXVMLogs.Controls.Add(boxDamageLog);
            grpBoxXVMLogs.Controls.Add(labelXVMDamageLog);
            grpBoxXVMLogs.DrawSeperator = false;
            grpBoxXVMLogs.Location = new System.Drawing.Point(312, 416);
            grpBoxXVMLogs.Name = "grpBoxXVMLogs";
            grpBoxXVMLogs.Size = new System.Drawing.Size(244, 80);
            grpBoxXVMLogs.SubTitle = "";
            grpBoxXVMLogs.TabIndex = 27;
            grpBoxXVMLogs.Title = "XVM: Schaden Logs";
            cmdxvmdamagelog.Location = new System.Drawing.Point(158, 52);
            cmdxvmdamagelog.Name = "cmdxvmdamagelog";
            cmdxvmdamagelog.Size = new System.Drawing.Size(24, 21);
            cmdxvmdamagelog.TabIndex = 5;
            cmdxvmdamagelog.Text = "?";
            cmdxvmdamagelog.Value1 = null;
            cmdxvmhitlog.Location = new System.Drawing.Point(158, 24);
            cmdxvmhitlog.Name = "cmdxvmhitlog";
            cmdxvmhitlog.Size = new System.Drawing.Size(24, 21);
            cmdxvmhitlog.TabIndex = 4;
            cmdxvmhitlog.Text = "?";
            cmdxvmhitlog.Value1 = null;
            boxHitLog.Checked = false;
            boxHitLog.Location = new System.Drawing.Point(184, 23);
            boxHitLog.MaximumSize = new System.Drawing.Size(56, 24);
            boxHitLog.MinimumSize = new System.Drawing.Size(56, 24);
            boxHitLog.Name = "boxHitLog";
            boxHitLog.Size = new System.Drawing.Size(56, 24);
            boxHitLog.TabIndex = 3;
            boxHitLog.Text = "boxHitLog";
            labelXVMHitlog.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelXVMHitlog.Location = new System.Drawing.Point(8, 23);
            labelXVMHitlog.Name = "labelXVMHitlog";
            labelXVMHitlog.Size = new System.Drawing.Size(178, 23);
            labelXVMHitlog.TabIndex = 2;
            labelXVMHitlog.Text = "NsLabelHitlog";
            labelXVMHitlog.Value1 = "Aktiviere Hitlog...";
            labelXVMHitlog.Value2 = "";
            boxDamageLog.Checked = false;
            boxDamageLog.Location = new System.Drawing.Point(184, 50);
            boxDamageLog.MaximumSize = new System.Drawing.Size(56, 24);
            boxDamageLog.MinimumSize = new System.Drawing.Size(56, 24);
            boxDamageLog.Name = "boxDamageLog";
            boxDamageLog.Size = new System.Drawing.Size(56, 24);
            boxDamageLog.TabIndex = 1;
            boxDamageLog.Text = "boxDamageLog";
            labelXVMDamageLog.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelXVMDamageLog.Location = new System.Drawing.Point(8, 50);
            labelXVMDamageLog.Name = "labelXVMDamageLog";
            labelXVMDamageLog.Size = new System.Drawing.Size(183, 23);
            labelXVMDamageLog.TabIndex = 0;
            labelXVMDamageLog.Text = "NsLabelDamageLog";
            labelXVMDamageLog.Value1 = "Aktiviere Damage Log...";
            labelXVMDamageLog.Value2 = "";
            cmdExitXVMForm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdExitXVMForm.ControlButton = NSControlButton.Button.Close;
            cmdExitXVMForm.Location = new System.Drawing.Point(541, 3);
            cmdExitXVMForm.Margin = new Padding(0);
            cmdExitXVMForm.MaximumSize = new System.Drawing.Size(18, 20);
            cmdExitXVMForm.MinimumSize = new System.Drawing.Size(18, 20);
            cmdExitXVMForm.Name = "cmdExitXVMForm";
            cmdExitXVMForm.Size = new System.Drawing.Size(18, 20);
            cmdExitXVMForm.TabIndex = 30;
            cmdExitXVMForm.Text = "NsControlButton1";
            cmdInstall.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdInstall.Location = new System.Drawing.Point(12, 500);
            cmdInstall.Name = "cmdInstall";
            cmdInstall.Size = new System.Drawing.Size(544, 25);
            cmdInstall.TabIndex = 29;
            cmdInstall.Text = "Konfigurieren & Fortfahren ...";
            cmdInstall.Value1 = null;
            grpBoxTankCarousel.Controls.Add(boxShowGM);
            grpBoxTankCarousel.Controls.Add(cmdTCGM);
            grpBoxTankCarousel.Controls.Add(lblshowgm);
            grpBoxTankCarousel.Controls.Add(lblshowstats);
            grpBoxTankCarousel.Controls.Add(cmdTCStats);
            grpBoxTankCarousel.Controls.Add(boxShowStats);
            grpBoxTankCarousel.DrawSeperator = false;
            grpBoxTankCarousel.Location = new System.Drawing.Point(676, 372);
            grpBoxTankCarousel.Name = "grpBoxTankCarousel";
            grpBoxTankCarousel.Size = new System.Drawing.Size(243, 99);
            grpBoxTankCarousel.SubTitle = "";
            grpBoxTankCarousel.TabIndex = 26;
            grpBoxTankCarousel.Text = "NsGroupBox2";
            grpBoxTankCarousel.Title = "XVM: Tank Carousel";
            boxShowGM.Checked = false;
            boxShowGM.Location = new System.Drawing.Point(183, 65);
            boxShowGM.MaximumSize = new System.Drawing.Size(56, 24);
            boxShowGM.MinimumSize = new System.Drawing.Size(56, 24);
            boxShowGM.Name = "boxShowGM";
            boxShowGM.Size = new System.Drawing.Size(56, 24);
            boxShowGM.TabIndex = 8;
            boxShowGM.Text = "NsOnOffBox2";
            cmdTCGM.Location = new System.Drawing.Point(155, 65);
            cmdTCGM.Name = "cmdTCGM";
            cmdTCGM.Size = new System.Drawing.Size(24, 21);
            cmdTCGM.TabIndex = 7;
            cmdTCGM.Text = "?";
            cmdTCGM.Value1 = null;
            lblshowgm.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblshowgm.Location = new System.Drawing.Point(6, 65);
            lblshowgm.Name = "lblshowgm";
            lblshowgm.Size = new System.Drawing.Size(145, 23);
            lblshowgm.TabIndex = 6;
            lblshowgm.Text = "NsLabel5";
            lblshowgm.Value1 = "Zeige Gunmark Fortschritt...";
            lblshowgm.Value2 = "";
            lblshowstats.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblshowstats.Location = new System.Drawing.Point(6, 34);
            lblshowstats.Name = "lblshowstats";
            lblshowstats.Size = new System.Drawing.Size(115, 23);
            lblshowstats.TabIndex = 5;
            lblshowstats.Text = "NsLabel4";
            lblshowstats.Value1 = "Zeige Statistiken...";
            lblshowstats.Value2 = "";
            cmdTCStats.Location = new System.Drawing.Point(155, 31);
            cmdTCStats.Name = "cmdTCStats";
            cmdTCStats.Size = new System.Drawing.Size(24, 21);
            cmdTCStats.TabIndex = 2;
            cmdTCStats.Text = "?";
            cmdTCStats.Value1 = null;
            boxShowStats.Checked = false;
            boxShowStats.Location = new System.Drawing.Point(182, 31);
            boxShowStats.MaximumSize = new System.Drawing.Size(56, 24);
            boxShowStats.MinimumSize = new System.Drawing.Size(56, 24);
            boxShowStats.Name = "boxShowStats";
            boxShowStats.Size = new System.Drawing.Size(56, 24);
            boxShowStats.TabIndex = 1;
            boxShowStats.Text = "NsOnOffBox1";
            grpBoxXVMStatistics.Controls.Add(comboPP);
            grpBoxXVMStatistics.Controls.Add(lblstatsPP);
            grpBoxXVMStatistics.DrawSeperator = false;
            grpBoxXVMStatistics.Location = new System.Drawing.Point(12, 211);
            grpBoxXVMStatistics.Name = "grpBoxXVMStatistics";
            grpBoxXVMStatistics.Size = new System.Drawing.Size(292, 63);
            grpBoxXVMStatistics.SubTitle = "";
            grpBoxXVMStatistics.TabIndex = 25;
            grpBoxXVMStatistics.Text = "NsGroupBox3";
            grpBoxXVMStatistics.Title = "XVM: Statistik Layout";
            comboPP.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            comboPP.DrawMode = DrawMode.OwnerDrawFixed;
            comboPP.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPP.ForeColor = System.Drawing.Color.FromArgb(235, 235, 235);
            comboPP.FormattingEnabled = true;
            comboPP.Items.AddRange(new object[] { "Normal", "Clean", "Flags", "WN8/Flags", "GdZ: HP Bar", "GdZ: Dots" });
            comboPP.SelectedIndex = 0;
            comboPP.Location = new System.Drawing.Point(161, 29);
            comboPP.Name = "comboPP";
            comboPP.Size = new System.Drawing.Size(121, 21);
            comboPP.TabIndex = 3;
            lblstatsPP.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblstatsPP.Location = new System.Drawing.Point(8, 27);
            lblstatsPP.Name = "lblstatsPP";
            lblstatsPP.Size = new System.Drawing.Size(147, 23);
            lblstatsPP.TabIndex = 2;
            lblstatsPP.Text = "NsLabel7";
            lblstatsPP.Value1 = "Anzeige im PlayersPanel...";
            lblstatsPP.Value2 = "";
            grpBoxXVMSettings.Controls.Add(boxStatistics);
            grpBoxXVMSettings.Controls.Add(cmdStatistics);
            grpBoxXVMSettings.Controls.Add(lblstatistics);
            grpBoxXVMSettings.Controls.Add(boxOTM);
            grpBoxXVMSettings.Controls.Add(cmdOTM);
            grpBoxXVMSettings.Controls.Add(lbldefaultotm);
            grpBoxXVMSettings.Controls.Add(boxScale);
            grpBoxXVMSettings.Controls.Add(cmdScale);
            grpBoxXVMSettings.Controls.Add(lblextendedscale);
            grpBoxXVMSettings.Controls.Add(boxClock);
            grpBoxXVMSettings.Controls.Add(cmdClock);
            grpBoxXVMSettings.Controls.Add(lbluhrzeit);
            grpBoxXVMSettings.Controls.Add(boxColorblind);
            grpBoxXVMSettings.Controls.Add(cmdColorblind);
            grpBoxXVMSettings.Controls.Add(lblcolorblind);
            grpBoxXVMSettings.DrawSeperator = false;
            grpBoxXVMSettings.Location = new System.Drawing.Point(12, 280);
            grpBoxXVMSettings.Name = "grpBoxXVMSettings";
            grpBoxXVMSettings.Size = new System.Drawing.Size(293, 216);
            grpBoxXVMSettings.SubTitle = "";
            grpBoxXVMSettings.TabIndex = 12;
            grpBoxXVMSettings.Text = "NsGroupBox4";
            grpBoxXVMSettings.Title = "XVM: Allgemein";
            boxStatistics.Checked = false;
            boxStatistics.Location = new System.Drawing.Point(229, 176);
            boxStatistics.MaximumSize = new System.Drawing.Size(56, 24);
            boxStatistics.MinimumSize = new System.Drawing.Size(56, 24);
            boxStatistics.Name = "boxStatistics";
            boxStatistics.Size = new System.Drawing.Size(56, 24);
            boxStatistics.TabIndex = 85;
            boxStatistics.Text = "NsOnOffBox1";
            cmdStatistics.Location = new System.Drawing.Point(204, 177);
            cmdStatistics.Name = "cmdStatistics";
            cmdStatistics.Size = new System.Drawing.Size(24, 21);
            cmdStatistics.TabIndex = 87;
            cmdStatistics.Text = "?";
            cmdStatistics.Value1 = null;
            lblstatistics.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblstatistics.Location = new System.Drawing.Point(8, 176);
            lblstatistics.Name = "lblstatistics";
            lblstatistics.Size = new System.Drawing.Size(169, 23);
            lblstatistics.TabIndex = 86;
            lblstatistics.Text = "NsLabelcrewReturn";
            lblstatistics.Value1 = "Zeige Spielerstatistik im Hangar";
            lblstatistics.Value2 = "";
            boxOTM.Checked = false;
            boxOTM.Location = new System.Drawing.Point(229, 139);
            boxOTM.MaximumSize = new System.Drawing.Size(56, 24);
            boxOTM.MinimumSize = new System.Drawing.Size(56, 24);
            boxOTM.Name = "boxOTM";
            boxOTM.Size = new System.Drawing.Size(56, 24);
            boxOTM.TabIndex = 84;
            boxOTM.Text = "NsOnOffBox9";
            cmdOTM.Location = new System.Drawing.Point(204, 140);
            cmdOTM.Name = "cmdOTM";
            cmdOTM.Size = new System.Drawing.Size(24, 21);
            cmdOTM.TabIndex = 83;
            cmdOTM.Text = "?";
            cmdOTM.Value1 = null;
            lbldefaultotm.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbldefaultotm.Location = new System.Drawing.Point(8, 140);
            lbldefaultotm.Name = "lbldefaultotm";
            lbldefaultotm.Size = new System.Drawing.Size(166, 23);
            lbldefaultotm.TabIndex = 82;
            lbldefaultotm.Text = "NsLabel8";
            lbldefaultotm.Value1 = "Standard Vehicle Marker...";
            lbldefaultotm.Value2 = "";
            boxScale.Checked = false;
            boxScale.Location = new System.Drawing.Point(229, 103);
            boxScale.MaximumSize = new System.Drawing.Size(56, 24);
            boxScale.MinimumSize = new System.Drawing.Size(56, 24);
            boxScale.Name = "boxScale";
            boxScale.Size = new System.Drawing.Size(56, 24);
            boxScale.TabIndex = 40;
            boxScale.Text = "NsOnOffBox1";
            cmdScale.Location = new System.Drawing.Point(204, 104);
            cmdScale.Name = "cmdScale";
            cmdScale.Size = new System.Drawing.Size(24, 21);
            cmdScale.TabIndex = 42;
            cmdScale.Text = "?";
            cmdScale.Value1 = null;
            lblextendedscale.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblextendedscale.Location = new System.Drawing.Point(8, 105);
            lblextendedscale.Name = "lblextendedscale";
            lblextendedscale.Size = new System.Drawing.Size(145, 23);
            lblextendedscale.TabIndex = 41;
            lblextendedscale.Text = "NsLabelcrewReturn";
            lblextendedscale.Value1 = "Nutze erweiterte Farbskala...";
            lblextendedscale.Value2 = "";
            boxClock.Checked = false;
            boxClock.Location = new System.Drawing.Point(229, 68);
            boxClock.MaximumSize = new System.Drawing.Size(56, 24);
            boxClock.MinimumSize = new System.Drawing.Size(56, 24);
            boxClock.Name = "boxClock";
            boxClock.Size = new System.Drawing.Size(56, 24);
            boxClock.TabIndex = 8;
            boxClock.Text = "NsOnOffBox10";
            cmdClock.Location = new System.Drawing.Point(204, 69);
            cmdClock.Name = "cmdClock";
            cmdClock.Size = new System.Drawing.Size(24, 21);
            cmdClock.TabIndex = 7;
            cmdClock.Text = "?";
            cmdClock.Value1 = null;
            lbluhrzeit.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbluhrzeit.Location = new System.Drawing.Point(8, 69);
            lbluhrzeit.Name = "lbluhrzeit";
            lbluhrzeit.Size = new System.Drawing.Size(166, 23);
            lbluhrzeit.TabIndex = 6;
            lbluhrzeit.Text = "NsLabel8";
            lbluhrzeit.Value1 = "Uhrzeit in der Garage...";
            lbluhrzeit.Value2 = "";
            boxColorblind.Checked = false;
            boxColorblind.Location = new System.Drawing.Point(229, 33);
            boxColorblind.MaximumSize = new System.Drawing.Size(56, 24);
            boxColorblind.MinimumSize = new System.Drawing.Size(56, 24);
            boxColorblind.Name = "boxColorblind";
            boxColorblind.Size = new System.Drawing.Size(56, 24);
            boxColorblind.TabIndex = 2;
            boxColorblind.Text = "NsOnOffBox8";
            cmdColorblind.Location = new System.Drawing.Point(204, 34);
            cmdColorblind.Name = "cmdColorblind";
            cmdColorblind.Size = new System.Drawing.Size(24, 21);
            cmdColorblind.TabIndex = 1;
            cmdColorblind.Text = "?";
            cmdColorblind.Value1 = null;
            lblcolorblind.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblcolorblind.Location = new System.Drawing.Point(8, 33);
            lblcolorblind.Name = "lblcolorblind";
            lblcolorblind.Size = new System.Drawing.Size(166, 25);
            lblcolorblind.TabIndex = 0;
            lblcolorblind.Text = "NsLabel8";
            lblcolorblind.Value1 = "Farbenblind Unterstützung";
            lblcolorblind.Value2 = "";
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(565, 534);
            Controls.Add(NsTheme1);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmXVM";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "XVM Settings";
            NsTheme1.ResumeLayout(false);
            grpBoxXVMOTM.ResumeLayout(false);
            NsGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)PictureBox1).EndInit();
            grpBoxXVMLogs.ResumeLayout(false);
            grpBoxTankCarousel.ResumeLayout(false);
            grpBoxXVMStatistics.ResumeLayout(false);
            grpBoxXVMSettings.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs each time the form is first shown. It brings the slider in line with the one on
        /// Form5 and applies the current volume to the stream owned by Form2.
        /// </summary>
        private void frmXVM_Shown(object sender, EventArgs e)
        {
            // Widens the range from the designer's 0..10 to 0..100, so the value maps directly to
            // a percentage of full volume.
            trackGain.Minimum = 0;
            // Maximum is raised before the Value assignment below, because a slider value above
            // the designer's 10 would lie outside the old range.
            trackGain.Maximum = 100;
            // Copies Form5's slider value. It must lie within 0..100 to fit the range just set.
            trackGain.Value = MyProject.Forms.Form5.trackGain.Value;
            // The music controls only act when Form2 reports that BASS initialised. Otherwise its
            // stream handle is not usable.
            if (MyProject.Forms.Form2.musicAvailable)
            {
                // Maps 0..100 to BASS's 0..1 volume scale. For example, a slider value of 35
                // becomes 0.35.
                float vol = (float)(trackGain.Value / 100.0);
                // The else-if test is the exact negation, so exactly one branch runs: the slider
                // volume when the switch is on, silence when it is off.
                if (boxMusic.Checked)
                {
                    // Form2.stream is the same handle that cmdrandomplay_Click replaces, so this
                    // applies to whichever track is current. The boolean result of the call is not
                    // checked.
                    Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
                }
                else if (!boxMusic.Checked)
                {
                    // Muting sets the volume to 0 and leaves the channel playing, so a later
                    // unmute continues mid-track instead of restarting it.
                    Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, 0f);
                }
            }
        }

        /// <summary>
        /// Close button. It ends the whole application, not just this window, after releasing the
        /// audio device.
        /// </summary>
        private void cmdExitXVMForm_Click(object sender, EventArgs e)
        {
            // Without BASS initialised there is no output device to release, so the audio teardown
            // is skipped and the application exits directly.
            if (MyProject.Forms.Form2.musicAvailable)
            {
                // BASS_Stop then BASS_Free releases the output device and every stream on it. Any
                // exception is swallowed so that shutting down always proceeds.
                try
                {
                    Bass.BASS_Stop();
                    Bass.BASS_Free();
                }
                catch (Exception ex)
                {
                    // SetProjectError followed at once by ClearProjectError updates and resets the
                    // Visual Basic Err object. Nothing is logged or shown.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            // Application.Exit closes all open forms, including the hidden ones from earlier
            // steps.
            Application.Exit();
        }

        /// <summary>
        /// Mutes or restores the stream when the music switch is clicked. Checked is read as it
        /// stands when Click is raised, and the stream is never stopped here, only set to volume 0.
        /// </summary>
        private void boxMusic_Click(object sender, EventArgs e)
        {
            // When musicAvailable is false, no BASS call is made and the switch keeps whatever
            // state the control gave it.
            if (MyProject.Forms.Form2.musicAvailable)
            {
                // Restores the volume from the slider instead of a stored value, so moving the
                // slider while muted takes effect on unmute.
                if (boxMusic.Checked)
                {
                    // Example: a slider value of 60 gives 0.6. The division by 100.0 happens in
                    // double before narrowing to float, so it never truncates to 0 the way integer
                    // division would.
                    float vol = (float)(trackGain.Value / 100.0);
                    Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
                }
                // This is a separate if, not an else, but Checked cannot change between the two
                // tests, so exactly one of the two volume writes happens.
                if (!boxMusic.Checked)
                {
                    Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, 0f);
                }
            }
        }

        /// <summary>
        /// Applies slider changes live. It does nothing while muted, so scrolling cannot unmute the
        /// music.
        /// </summary>
        public void trackGain_Scroll()
        {
            // Both conditions are required. With BASS missing, or the switch off, the slider still
            // moves but its value is only used at the next unmute or track start.
            if (MyProject.Forms.Form2.musicAvailable && boxMusic.Checked)
            {
                // Same 0..100 to 0..1 mapping as in frmXVM_Shown. For example, 70 becomes 0.7.
                float vol = (float)(trackGain.Value / 100.0);
                Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
            }
        }

        /// <summary>
        /// Picks and plays a random tracker module. If BASS is not yet up and the music switch is
        /// on, it first tries to initialise BASS.
        /// </summary>
        private void cmdrandomplay_Click(object sender, EventArgs e)
        {
            // The retry of BASS initialisation is attempted only when music is switched on. With
            // music off, playback still proceeds if Form2 already has BASS available.
            if (boxMusic.Checked)
            {
                // Any exception from the file check or from BASS_Init is caught here and turns the
                // flag off instead of ending the click.
                try
                {
                    // Checks for bass.dll in the game's BriviTia folder, where DownloadBassDll unpacks it.
                    // Initialisation uses the default device (-1) at 44100 Hz. On success the flag
                    // is shared through Form2 so the other music handlers start working.
                    if (File.Exists(Path.Combine(Form1.pathString, "BriviTia", "bass.dll")) && Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero, Guid.Empty))
                    {
                        // This line is logged only on success. A false return from BASS_Init, or a
                        // missing bass.dll, adds no log line and leaves musicAvailable unchanged.
                        MyProject.Forms.frmLOG.AddLine("[Info] bass.dll found. Music can be played.");
                        // Setting the flag here lets the check just below pass on this same click,
                        // so the first successful click goes straight on to playback.
                        MyProject.Forms.Form2.musicAvailable = true;
                    }
                }
                catch (Exception ex)
                {
                    // An exception forces musicAvailable to false even if Form2 had set it true
                    // before, so the check below then ends the click.
                    ProjectData.SetProjectError(ex);
                    MyProject.Forms.Form2.musicAvailable = false;
                    ProjectData.ClearProjectError();
                }
            }
            // No audio device means nothing further can be done, so the click is ignored silently.
            if (!MyProject.Forms.Form2.musicAvailable)
            {
                // Returning here also covers the case where the switch is off and BASS was never
                // initialised, since no init attempt was made.
                return;
            }
            // Errors while loading or playing are logged, not shown, so a broken track never
            // interrupts configuration.
            try
            {
                // Stop, Free and Init in this order tear down the current device, together with
                // the stream from any earlier click, before a new module is loaded. Without this,
                // repeated clicks would stack playing channels.
                Bass.BASS_Stop();
                Bass.BASS_Free();
                // The return value of this re-initialisation is not checked. If it fails, the
                // following BASS calls fail and their errors fall through to the log below.
                Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero, Guid.Empty);
                // Random.Next's upper bound is exclusive, so track is 1..5.
                int track = new Random().Next(1, 6);
                // Track 1 is the only .s3m module; tracks 2..5 are .xm. For example, track 3 gives
                // "track3.xm".
                string extension = ((track == 1) ? "s3m" : "xm");
                string file = $"track{track}.{extension}";
                // The second segment already contains a backslash, and Path.Combine keeps it. For
                // example, track 4 resolves to pathString\BriviTia\music\track4.xm.
                string musicPath = Path.Combine(Form1.pathString, "BriviTia\\music", file);
                // Only an existing file is loaded and played. Otherwise a warning goes to frmLOG,
                // and playback is not attempted on this click.
                if (File.Exists(musicPath))
                {
                    // The handle replaces Form2's shared stream, which the volume and mute
                    // handlers then address.
                    MyProject.Forms.Form2.stream = Bass.BASS_MusicLoad(musicPath, 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2, 0);
                    // The volume is set before BASS_ChannelPlay, so the track starts at the slider
                    // level and not at full volume.
                    float vol = (float)(trackGain.Value / 100.0);
                    Bass.BASS_ChannelSetAttribute(MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
                    // restart: false matters only for a channel that is already playing. The
                    // freshly loaded module starts from its beginning either way.
                    Bass.BASS_ChannelPlay(MyProject.Forms.Form2.stream, restart: false);
                    // A track started while the switch is off turns the switch on, keeping the
                    // switch consistent with audible playback.
                    if (!boxMusic.Checked)
                    {
                        // The volume was already set from the slider above, so turning the switch
                        // on needs no further BASS call here.
                        boxMusic.Checked = true;
                    }
                }
                else
                {
                    MyProject.Forms.frmLOG.AddLine("[Warn] music file not found.");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The log receives two lines, a fixed heading and then the exception's Message,
                // both tagged "[Error]".
                MyProject.Forms.frmLOG.AddLine("[Error] Error playing music file:");
                MyProject.Forms.frmLOG.AddLine("[Error] " + ex.Message);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds the download queue from the current choices and hands it to ModDownloader. Queue
        /// order is the download order.
        /// </summary>
        private void cmdInstall_Click(object sender, EventArgs e)
        {
            // Progress handlers are subscribed before StartDownload, so events raised as soon as
            // the download begins are not lost. They are added on every click.
            ModDownloader.ProgressChanged += OnOverallProgressChanged;
            ModDownloader.FileDownloadProgressChanged += OnFileProgressChanged;
            // DownloadCompleted leads to OnDownloadCompleted, which performs the .xc edits and
            // then hands over to Form6.
            ModDownloader.DownloadCompleted += OnDownloadCompleted;
            // This window hides and the progress window (Form4) shows before the download starts.
            // OnDownloadCompleted hides both again.
            Hide();
            // The progress handlers write to Form4's progressDL, progressFile, lblprogressAll and
            // lblprogressFile, so Form4 is shown before any progress can arrive.
            MyProject.Forms.Form4.Show();
            // A fresh queue is created on each click, so a second click does not inherit entries
            // from the first one.
            Queue<ModType> queue = new Queue<ModType>();
            // Clear on a queue that was just created has nothing to remove.
            queue.Clear();
            // The base XVM archive and the BriviTia XVM config are always queued first, ahead of any
            // optional add-on. mainDir is always 1 here.
            ModType mod = new ModType
            {
                ClientPath = "xvm.zip",
                ServerPath = "xvm.zip",
                Name = "BriviTia XVM",
                mainDir = 1
            };
            queue.Enqueue(mod);
            mod = new ModType
            {
                ClientPath = "xvmpromod.zip",
                ServerPath = "xvmpromod.zip",
                Name = "BriviTia XVM Config",
                mainDir = 1
            };
            // Example: colorblind on, OTM off with both names on, default minimap on, comboPP
            // "Flags" and scale on give nine entries in this order: xvm, xvmpromod, colorblind,
            // otm-player, otm-vehicle, otm-both, minimap, cleanflagsPP, scale.
            queue.Enqueue(mod);
            // Each option below adds at most one archive, apart from the OTM name options.
            // ClientPath is the local archive name; ServerPath also carries the server subfolder
            // for the add-on configs.
            if (boxColorblind.Checked)
            {
                mod = new ModType
                {
                    ClientPath = "colorblind.zip",
                    ServerPath = "colorblind.zip",
                    Name = "XVM Colorblind Support",
                    mainDir = 1
                };
                queue.Enqueue(mod);
            }
            // The default OTM style excludes the player/vehicle name variants. Those switches are
            // only read when boxOTM is off.
            if (boxOTM.Checked)
            {
                // otm.zip uses the short server path, like the base archives, while the name
                // variants are fetched from xvmconfigs/otm/.
                mod = new ModType
                {
                    ClientPath = "otm.zip",
                    ServerPath = "otm.zip",
                    Name = "XVM OTM: Default Style",
                    mainDir = 1
                };
                queue.Enqueue(mod);
            }
            else
            {
                // With only one name switch on, just that archive is queued. With both on, the
                // player and vehicle archives are queued and otm-both.zip follows them.
                if (boxOTM_playername.Checked)
                {
                    mod = new ModType
                    {
                        ClientPath = "otm-player.zip",
                        ServerPath = "xvmconfigs/otm/otm-player.zip",
                        Name = "XVM OTM: Player Name",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                // Checked independently of the player-name switch, so either, both or neither
                // single-name archive can be queued.
                if (boxOTM_vehiclename.Checked)
                {
                    mod = new ModType
                    {
                        ClientPath = "otm-vehicle.zip",
                        ServerPath = "xvmconfigs/otm/otm-vehicle.zip",
                        Name = "XVM OTM: Vehicle Name",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                // The non-short-circuit & is used on two booleans. Both are plain property reads,
                // so the result matches &&.
                if (boxOTM_playername.Checked & boxOTM_vehiclename.Checked)
                {
                    mod = new ModType
                    {
                        ClientPath = "otm-both.zip",
                        ServerPath = "xvmconfigs/otm/otm-both.zip",
                        Name = "XVM OTM: Player with Vehicle Name",
                        mainDir = 1
                    };
                    // Example: both names on gives three OTM entries in the order player, vehicle,
                    // both. Only the vehicle switch on gives just otm-vehicle.zip.
                    queue.Enqueue(mod);
                }
            }
            // Default and centered minimap are queued independently. Choosing centered without
            // default only triggers the warning in boxCenterMap_CheckedChanged.
            if (boxDefaultMap.Checked)
            {
                mod = new ModType
                {
                    ClientPath = "minimap.zip",
                    ServerPath = "minimap.zip",
                    Name = "XVM BriviTia Minimap",
                    mainDir = 1
                };
                queue.Enqueue(mod);
            }
            // cminimap.zip is queued even when minimap.zip is not.
            if (boxCenterMap.Checked)
            {
                mod = new ModType
                {
                    ClientPath = "cminimap.zip",
                    ServerPath = "cminimap.zip",
                    Name = "XVM Centered Minimap",
                    mainDir = 1
                };
                queue.Enqueue(mod);
            }
            // Texts are compared case-sensitively (TextCompare false). "Normal" queues nothing,
            // and so does any text not listed below. These strings must match the comboPP items
            // and the cases in comboPP_MouseHover.
            if (Operators.CompareString(comboPP.Text, "Normal", TextCompare: false) != 0)
            {
                // These are separate ifs, but comboPP.Text can equal only one of the literals, so
                // at most one players-panel archive is added.
                if (Operators.CompareString(comboPP.Text, "Clean", TextCompare: false) == 0)
                {
                    // The local name differs from the server file here:
                    // xvmconfigs/playerspanel/clean.zip is stored as cleanPP.zip. The Flags and
                    // WN8 entries follow the same PP-suffix pattern, while the two GdZ entries
                    // keep the server file name.
                    mod = new ModType
                    {
                        ClientPath = "cleanPP.zip",
                        ServerPath = "xvmconfigs/playerspanel/clean.zip",
                        Name = "PlayersPanel Clean Stats",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                if (Operators.CompareString(comboPP.Text, "Flags", TextCompare: false) == 0)
                {
                    mod = new ModType
                    {
                        ClientPath = "cleanflagsPP.zip",
                        ServerPath = "xvmconfigs/playerspanel/cleanflags.zip",
                        Name = "PlayersPanel with Flags",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                if (Operators.CompareString(comboPP.Text, "WN8/Flags", TextCompare: false) == 0)
                {
                    mod = new ModType
                    {
                        ClientPath = "wn8flagsPP.zip",
                        ServerPath = "xvmconfigs/playerspanel/wn8flags.zip",
                        Name = "PlayersPanel WN8 and Flags",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                if (Operators.CompareString(comboPP.Text, "GdZ: HP Bar", TextCompare: false) == 0)
                {
                    mod = new ModType
                    {
                        ClientPath = "gdz_hpbars.zip",
                        ServerPath = "xvmconfigs/gdz/gdz_hpbars.zip",
                        Name = "GdZ HP Anzeige Players Panel",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
                if (Operators.CompareString(comboPP.Text, "GdZ: Dots", TextCompare: false) == 0)
                {
                    mod = new ModType
                    {
                        ClientPath = "gdz_dot.zip",
                        ServerPath = "xvmconfigs/gdz/gdz_dot.zip",
                        Name = "GdZ Farbpunkt Players Panel",
                        mainDir = 1
                    };
                    queue.Enqueue(mod);
                }
            }
            // The extended colour scale archive is queued last, after the players-panel layout.
            if (boxScale.Checked)
            {
                mod = new ModType
                {
                    ClientPath = "scale.zip",
                    ServerPath = "xvmconfigs/scale.zip",
                    Name = "XVM Extended Color Scale",
                    mainDir = 1
                };
                queue.Enqueue(mod);
            }
            // The download runs through ModDownloader. The config patches must wait for
            // OnDownloadCompleted, because the files they edit only exist after extraction.
            ModDownloader.StartDownload(queue);
        }

        /// <summary>
        /// Updates the overall progress bar and title on Form4. Downloader callbacks may arrive off
        /// the UI thread, so they are marshalled with Invoke.
        /// </summary>
        private void OnOverallProgressChanged(int percent, string title)
        {
            // Invoke is synchronous, so the downloader's thread waits until the UI has applied the
            // update. percent must fit progressDL's range.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    MyProject.Forms.Form4.progressDL.Value = percent;
                    MyProject.Forms.Form4.lblprogressAll.Value2 = title;
                });
            }
            else
            {
                // This is the direct path when the downloader raises the event on the UI thread
                // itself. It makes the same two writes without marshalling.
                MyProject.Forms.Form4.progressDL.Value = percent;
                MyProject.Forms.Form4.lblprogressAll.Value2 = title;
            }
        }

        /// <summary>
        /// Per-file progress for Form4. It is marshalled the same way as OnOverallProgressChanged.
        /// </summary>
        private void OnFileProgressChanged(int percent, string modName, double speedMbps)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    MyProject.Forms.Form4.progressFile.Value = percent;
                    // speedMbps is formatted with the default double formatting, unrounded and in
                    // the current culture. For example, 1.5 shows as "1.5" or "1,5" depending on
                    // the locale.
                    MyProject.Forms.Form4.lblprogressFile.Value2 = $"Downloading Mod -> {modName} : {percent}% @ {speedMbps} MB/s";
                });
            }
            else
            {
                // Example: percent 42, modName "XVM Colorblind Support" and speed 1.5 produce
                // "Downloading Mod -> XVM Colorblind Support : 42% @ 1.5 MB/s" in a culture that
                // uses a decimal point.
                MyProject.Forms.Form4.progressFile.Value = percent;
                MyProject.Forms.Form4.lblprogressFile.Value2 = $"Downloading Mod -> {modName} : {percent}% @ {speedMbps} MB/s";
            }
        }

        /// <summary>
        /// Runs after all queued archives are handled. It enables optional features by editing the
        /// extracted .xc files, then moves on to Form6.
        /// </summary>
        private void OnDownloadCompleted()
        {
            // When called from a worker thread it re-enters itself on the UI thread and returns,
            // so the file edits and form changes always run on the UI thread.
            if (InvokeRequired)
            {
                // Invoke runs the delegate on the thread that owns this form's handle, and blocks
                // the calling thread until the nested call has finished.
                Invoke((MethodInvoker)delegate
                {
                    OnDownloadCompleted();
                });
                // Without this return, the worker-thread call would also go on to run the edits
                // itself after Invoke finished, applying them from the wrong thread.
                return;
            }
            // Every patch below is skipped silently if its file is missing. Each one removes
            // marker text, so running it a second time finds nothing to replace and changes
            // nothing.
            if (boxClock.Checked)
            {
                // The path is built by concatenation with a leading backslash. For example, a
                // pathString of D:\Game gives D:\Game\res_mods\configs\xvm\TelbeNix\widgets.xc.
                string widgetsPath = Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\widgets.xc";
                if (File.Exists(widgetsPath))
                {
                    // ReadAllText loads the whole file into one string, so the replacement below
                    // finds markers on any line in a single pass.
                    string contents = File.ReadAllText(widgetsPath);
                    // Strings.Replace with start 1 and count -1 replaces every occurrence, binary
                    // compare, so case matters. "//HL1**" in widgets.xc belongs to the clock.
                    contents = Strings.Replace(contents, "//HL1**", "", 1, -1, CompareMethod.Binary);
                    // WriteAllText without an encoding argument writes UTF-8 without a byte order
                    // mark, whatever encoding ReadAllText detected when reading.
                    File.WriteAllText(widgetsPath, contents);
                }
            }
            // The statistics switch edits the same widgets.xc, with its own marker "//HL2**". The
            // file is read again, so the clock edit above is kept.
            if (boxStatistics.Checked)
            {
                // Example: a widgets.xc with one "//HL1**" line and one "//HL2**" line ends with
                // neither marker when both switches are on. With only this switch on, the
                // "//HL1**" line keeps its marker.
                string widgetsPath = Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\widgets.xc";
                if (File.Exists(widgetsPath))
                {
                    string contents = File.ReadAllText(widgetsPath);
                    contents = Strings.Replace(contents, "//HL2**", "", 1, -1, CompareMethod.Binary);
                    File.WriteAllText(widgetsPath, contents);
                }
            }
            // In battleLabels.xc the hit log owns both "//HL1**" and "//HL2**". These markers are
            // separate from the same-named ones in widgets.xc.
            if (boxHitLog.Checked && File.Exists(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc"))
            {
                // Example of the removal: a line reading //HL1**abc becomes abc. The text after
                // the marker and the rest of the file are untouched.
                string contents = File.ReadAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc");
                contents = Strings.Replace(contents, "//HL1**", "", 1, -1, CompareMethod.Binary);
                // Both markers are removed in memory before a single write.
                contents = Strings.Replace(contents, "//HL2**", "", 1, -1, CompareMethod.Binary);
                // Both removals are written back in one WriteAllText, so the file is rewritten
                // once even when both markers are present.
                File.WriteAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc", contents);
            }
            // The damage log re-reads battleLabels.xc after the hit-log write, so enabling both
            // keeps both edits.
            if (boxDamageLog.Checked && File.Exists(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc"))
            {
                string contents = File.ReadAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc");
                // "//DL1**" is the only marker this switch removes, so a file with no such text is
                // written back unchanged.
                contents = Strings.Replace(contents, "//DL1**", "", 1, -1, CompareMethod.Binary);
                File.WriteAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battleLabels.xc", contents);
            }
            // Show-tier edits both marker files. Each is patched only if it exists, independently
            // of the other.
            if (boxShowTier.Checked)
            {
                if (File.Exists(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveNormal.xc"))
                {
                    string contents = File.ReadAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveNormal.xc");
                    // The match needs exactly "false, //VEHTIER", with one space. For example, "x:
                    // false, //VEHTIER" becomes "x: true,", and the marker goes with it.
                    contents = Strings.Replace(contents, "false, //VEHTIER", "true,", 1, -1, CompareMethod.Binary);
                    // The Normal file is written before the Extended file is checked. A failure
                    // there would leave the Extended file unedited.
                    File.WriteAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveNormal.xc", contents);
                }
                if (File.Exists(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveExtended.xc"))
                {
                    string contents = File.ReadAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveExtended.xc");
                    contents = Strings.Replace(contents, "false, //VEHTIER", "true,", 1, -1, CompareMethod.Binary);
                    File.WriteAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\markersAliveExtended.xc", contents);
                }
            }
            // The contour choice is read from Form5's combo, not from this form. Every contour
            // except "Vanilla" and "Nordlicht Style" turns icon mirroring off.
            if (Operators.CompareString(MyProject.Forms.Form5.ComboContour.Text, "Vanilla", TextCompare: false) != 0 && Operators.CompareString(MyProject.Forms.Form5.ComboContour.Text, "Nordlicht Style", TextCompare: false) != 0 && File.Exists(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battle.xc"))
            {
                // Example: "Vanilla" or "Nordlicht Style" leaves battle.xc alone. Any other Text
                // rewrites it, including "vanilla", because the comparison is case-sensitive.
                string contents = File.ReadAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battle.xc");
                // Matches only the exact spacing "\"mirroredVehicleIcons\": true". Any other
                // formatting in battle.xc is left unchanged.
                contents = Strings.Replace(contents, "\"mirroredVehicleIcons\": true", "\"mirroredVehicleIcons\": false", 1, -1, CompareMethod.Binary);
                // Every occurrence with that exact spacing is flipped, so a file holding several
                // such entries has all of them set to false.
                File.WriteAllText(Form1.pathString + "\\res_mods\\configs\\xvm\\TelbeNix\\battle.xc", contents);
            }
            // The patches are done, so the progress window and this window give way to Form6.
            MyProject.Forms.Form4.Hide();
            // Form4 is hidden before this form, and Form6 is shown last, so the progress window is
            // not left open behind the next step.
            Hide();
            MyProject.Forms.Form6.Show();
        }

        /// <summary>
        /// Shows a preview for a help button at a fixed 570 for this form. The caller passes the
        /// image name, the description and a credit line.
        /// </summary>
        private async Task ShowPreviewAsync(string image, string text, string author)
        {
            // The task from PreviewService.ShowAsync is awaited, so any exception it throws
            // reaches the async void hover handler that called this method.
            await PreviewService.ShowAsync(this, 570, image, "", text, author);
        }

        private void HidePreview()
        {
            // Every MouseLeave handler on this form goes through this method, always with the
            // argument true.
            PreviewService.Hide(true);
        }

        /// <summary>
        /// The hover handlers are async void, as event handlers must be. Each is paired with a
        /// MouseLeave that hides the preview again.
        /// </summary>
        private async void cmdOTM_vehiclename_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires once after the pointer rests on the button. Moving the pointer away
            // raises MouseLeave, which hides the preview.
            await ShowPreviewAsync("xvm_otm_vehicle.gif", multiLanguage.preview_OTM_Vehiclename, " .. XVM Team");
        }

        private void cmdOTM_vehiclename_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdOTM_playername_MouseHover(object sender, EventArgs e)
        {
            // Same pattern as the vehicle-name preview, with xvm_otm_player.gif and its own
            // multiLanguage text.
            await ShowPreviewAsync("xvm_otm_player.gif", multiLanguage.preview_OTM_Playername, " .. XVM Team");
        }

        private void cmdOTM_playername_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdColorblind_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_colorblind.gif", multiLanguage.previewColorblind, " .. XVM Team");
        }

        private void cmdColorblind_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdStatistics_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_hangar_statistics.gif", multiLanguage.preview_XVM_HANGAR_STATS, " .. XVM Team");
        }

        private void cmdStatistics_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdOTM_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_otm.gif", multiLanguage.previewDefaultOTM, " .. XVM Team");
        }

        private void cmdOTM_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdClock_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_clock.gif", multiLanguage.previewClockInHangar, " .. XVM Team");
        }

        private void cmdClock_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdCenterMap_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_minimapzoom.gif", multiLanguage.previewCenteredMap, " .. XVM Team");
        }

        private void cmdCenterMap_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdDefaultMap_MouseHover(object sender, EventArgs e)
        {
            // Unlike the other previews, this description is a fixed English string rather than a
            // multiLanguage entry.
            await ShowPreviewAsync("xvm_pm_map.gif", "Use ProMods XVM Minimap style when checked, otherwise use default one from Wargaming.", " .. XVM Team");
        }

        private void cmdDefaultMap_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdxvmhitlog_MouseHover(object sender, EventArgs e)
        {
            // The credit string here is " .. XVM" rather than " .. XVM Team". ShowPreviewAsync
            // passes on whichever string it receives.
            await ShowPreviewAsync("xvm_hitlog.gif", multiLanguage.previewLabelHitlog, " .. XVM");
        }

        private void cmdxvmhitlog_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdxvmdamagelog_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_damagelog.gif", multiLanguage.previewLabelDamagelog, " .. XVM");
        }

        private void cmdxvmdamagelog_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdShowTier_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync("xvm_otm_showtier.gif", multiLanguage.previewShowTier, " .. XVM");
        }

        private void cmdShowTier_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private async void cmdScale_MouseHover(object sender, EventArgs e)
        {
            // This image name starts with "m_" rather than "xvm_". It is passed on unchanged, like
            // every other name.
            await ShowPreviewAsync("m_colorscale.gif", multiLanguage.extendedColorScale_Description, " .. XVM");
        }

        private void cmdScale_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        /// <summary>
        /// The preview follows the current players-panel choice. The texts must match the combo
        /// items and those checked in cmdInstall_Click.
        /// </summary>
        private async void comboPP_MouseHover(object sender, EventArgs e)
        {
            // img stays null only on the default path, which returns before ShowPreviewAsync is
            // called.
            string img = null;
            string selected = comboPP.Text;
            // A switch on a string compares ordinally and case-sensitively, matching the
            // CompareString calls with TextCompare false in cmdInstall_Click.
            switch (selected)
            {
                case "Normal":
                    img = "xvm_playersstats.gif";
                    break;
                case "Flags":
                    img = "xvm_playersfo.gif";
                    break;
                case "Clean":
                    img = "xvm_playersclean.gif";
                    break;
                case "WN8/Flags":
                    img = "xvm_playerssf.gif";
                    break;
                case "GdZ: HP Bar":
                    img = "xvm_gdzhp.gif";
                    break;
                case "GdZ: Dots":
                    img = "xvm_gdzdot.gif";
                    break;
                // An empty or unknown selection shows no preview at all.
                default:
                    return;
            }
            // All six layouts share one description text. Only the image changes with the
            // selection.
            await ShowPreviewAsync(img, multiLanguage.previewComboPlayersPanel, " .. TelbeNix");
        }

        private void comboPP_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        private void comboSF_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }

        /// <summary>
        /// Signature for the trackbar's ScrollEventHandler. The volume is set by the parameterless
        /// overload, which the lambda in the trackGain setter calls.
        /// </summary>
        private void trackGain_Scroll(object sender)
        {
        }

        /// <summary>
        /// Warns when the centered minimap is chosen without the BriviTia minimap. It does not change
        /// either switch.
        /// </summary>
        private void boxCenterMap_CheckedChanged(object sender)
        {
            // Visible is false while InitializeComponent sets Checked, so the warning appears only
            // for changes the player makes in the shown window.
            if (Visible && !boxDefaultMap.Checked && boxCenterMap.Checked)
            {
                // Example: with boxDefaultMap off, turning boxCenterMap on shows this box. Turning
                // it off again raises CheckedChanged too, but Checked is false, so nothing
                // appears. The modal box blocks until it is dismissed.
                Interaction.MsgBox("Please also activate the BriviTia Minimap Feature.\r\nOtherwise this feature will not work.", MsgBoxStyle.Information, "Attention");
            }
        }
    }
}
