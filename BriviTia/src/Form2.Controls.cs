using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Plain properties only store the control and bind no events, so their members can be
        /// replaced without any unhooking.
        /// </summary>
        internal virtual NSTheme NsTheme1 { get => _NsTheme1; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsTheme1 = value; }

        internal virtual NSGroupBox grpBoxHelpfullMods { get => _grpBoxHelpfullMods; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxHelpfullMods = value; }

        internal virtual NSOnOffBox boxSpotted { get => _boxSpotted; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxSpotted = value; }

        internal virtual KachClazz KachClazz4 { get => _KachClazz4; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz4 = value; }

        internal virtual NSOnOffBox boxBattlehits { get => _boxBattlehits; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxBattlehits = value; }

        internal virtual KachClazz KachClazz2 { get => _KachClazz2; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz2 = value; }

        /// <summary>
        /// This property is virtual, and an override that does not call this setter also skips the
        /// Click wiring below.
        /// </summary>
        internal virtual NSControlButton NsControlButton1
        {
            get => _NsControlButton1;
            // Synchronized locks on the form instance for the whole setter, so two setters on this
            // form cannot interleave their unhook, store and hook steps. The getter takes no lock,
            // so a read during a swap returns either the old or the new control.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The delegate is built once and used for both removal and addition. Removal
                // matches by target and method, so it unhooks the handler that an earlier call of
                // this setter added.
                EventHandler obj = NsControlButton1_Click;
                // Detach from the control being replaced before the field changes. Otherwise the
                // old button would keep raising NsControlButton1_Click after it is swapped out.
                NSControlButton temp = _NsControlButton1;
                // The field is null before the first assignment and after null is assigned, and
                // the check skips the unhook in both cases.
                if (temp is object) temp.Click -= obj;
                // Storing the same button again does no harm. It is unhooked first and hooked
                // again, so it ends with exactly one Click subscription, not two.
                _NsControlButton1 = value;
                temp = _NsControlButton1;
                // After null is assigned no control is wired, so the handler only runs for the
                // control currently stored here.
                if (temp is object) temp.Click += obj;
            }
        }

        internal virtual NSGroupBox grpBoxInterface { get => _grpBoxInterface; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxInterface = value; }

        internal virtual NSGroupBox grpBoxHangar { get => _grpBoxHangar; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxHangar = value; }

        internal virtual NSGroupBox grpBoxCrosshair { get => _grpBoxCrosshair; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxCrosshair = value; }

        internal virtual NSComboBox comboCrosshair
        {
            get => _comboCrosshair;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Enter and leave handlers are swapped as a pair, so a control set through this
                // setter never keeps one without the other.
                EventHandler obj = comboCrosshair_MouseEnter;
                EventHandler val2 = comboCrosshair_MouseLeave;
                NSComboBox temp = _comboCrosshair;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                // The field changes only after both handlers are off the old control and before
                // they go on the new one.
                _comboCrosshair = value;
                temp = _comboCrosshair;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSComboBox comboHANGAR
        {
            get => _comboHANGAR;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // This uses the same paired swap as comboCrosshair, here for the hangar list.
                EventHandler obj = comboHANGAR_MouseEnter;
                EventHandler val2 = comboHANGAR_MouseLeave;
                NSComboBox temp = _comboHANGAR;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _comboHANGAR = value;
                temp = _comboHANGAR;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSButton cmdGoForm5
        {
            get => _cmdGoForm5;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Only Click is wired for this button, with the same unhook, store and hook order
                // as NsControlButton1.
                EventHandler obj = cmdGoForm5_Click;
                NSButton temp = _cmdGoForm5;
                if (temp is object) temp.Click -= obj;
                _cmdGoForm5 = value;
                temp = _cmdGoForm5;
                if (temp is object) temp.Click += obj;
            }
        }

        internal virtual NSButton cmdBattlehits
        {
            get => _cmdBattlehits;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each cmd setter with a body repeats the comboCrosshair pattern with its own
                // MouseEnter and MouseLeave handlers.
                EventHandler obj = cmdBattlehits_MouseEnter;
                EventHandler val2 = cmdBattlehits_MouseLeave;
                NSButton temp = _cmdBattlehits;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdBattlehits = value;
                temp = _cmdBattlehits;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSButton cmdSpotted
        {
            get => _cmdSpotted;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdSpotted_MouseEnter;
                EventHandler val2 = cmdSpotted_MouseLeave;
                NSButton temp = _cmdSpotted;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdSpotted = value;
                temp = _cmdSpotted;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual PictureBox PictureBox1 { get => _PictureBox1; [MethodImpl(MethodImplOptions.Synchronized)] set => _PictureBox1 = value; }

        internal virtual NSOnOffBox boxARTYLOG { get => _boxARTYLOG; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxARTYLOG = value; }

        internal virtual NSButton cmdARTYLOG
        {
            get => _cmdARTYLOG;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdARTYLOG_MouseEnter;
                EventHandler val2 = cmdARTYLOG_MouseLeave;
                NSButton temp = _cmdARTYLOG;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdARTYLOG = value;
                temp = _cmdARTYLOG;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz20 { get => _KachClazz20; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz20 = value; }

        internal virtual NSOnOffBox boxDarkMode { get => _boxDarkMode; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxDarkMode = value; }

        internal virtual NSButton cmdDarkMode
        {
            get => _cmdDarkMode;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdDarkMode_MouseEnter;
                EventHandler val2 = cmdDarkMode_MouseLeave;
                NSButton temp = _cmdDarkMode;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdDarkMode = value;
                temp = _cmdDarkMode;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz8 { get => _KachClazz8; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz8 = value; }

        internal virtual NSOnOffBox boxcrew { get => _boxcrew; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxcrew = value; }

        internal virtual NSButton cmdcrew
        {
            get => _cmdcrew;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdcrew_MouseEnter;
                EventHandler val2 = cmdcrew_MouseLeave;
                NSButton temp = _cmdcrew;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdcrew = value;
                temp = _cmdcrew;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz9 { get => _KachClazz9; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz9 = value; }

        internal virtual NSOnOffBox boxMARKS { get => _boxMARKS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxMARKS = value; }

        internal virtual NSButton cmdMARKS
        {
            get => _cmdMARKS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdMARKS_MouseEnter;
                EventHandler val2 = cmdMARKS_MouseLeave;
                NSButton temp = _cmdMARKS;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdMARKS = value;
                temp = _cmdMARKS;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz1 { get => _KachClazz1; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz1 = value; }

        internal virtual NSOnOffBox boxDirection { get => _boxDirection; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxDirection = value; }

        internal virtual NSButton cmdDirection { get => _cmdDirection; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdDirection = value; }

        internal virtual KachClazz KachClazz6 { get => _KachClazz6; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz6 = value; }

        internal virtual NSButton cmdEnemyI { get => _cmdEnemyI; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdEnemyI = value; }

        internal virtual NSOnOffBox boxEnemyI { get => _boxEnemyI; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxEnemyI = value; }

        internal virtual KachClazz KachClazz7 { get => _KachClazz7; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz7 = value; }

        internal virtual NSOnOffBox boxMEDALS { get => _boxMEDALS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxMEDALS = value; }

        internal virtual NSButton cmdMEDALS
        {
            get => _cmdMEDALS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdMEDALS_MouseEnter;
                EventHandler val2 = cmdMEDALS_MouseLeave;
                NSButton temp = _cmdMEDALS;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdMEDALS = value;
                temp = _cmdMEDALS;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz23 { get => _KachClazz23; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz23 = value; }

        internal virtual NSButton cmdBRS
        {
            get => _cmdBRS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdBRS_MouseEnter;
                EventHandler val2 = cmdBRS_MouseLeave;
                NSButton temp = _cmdBRS;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdBRS = value;
                temp = _cmdBRS;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxBRS { get => _boxBRS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxBRS = value; }

        internal virtual KachClazz KachClazz5 { get => _KachClazz5; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz5 = value; }

        internal virtual KachClazz KachClazz22 { get => _KachClazz22; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz22 = value; }

        internal virtual NSButton cmdfriendmarker
        {
            get => _cmdfriendmarker;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdfriendmarker_MouseEnter;
                EventHandler val2 = cmdfriendmarker_MouseLeave;
                NSButton temp = _cmdfriendmarker;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdfriendmarker = value;
                temp = _cmdfriendmarker;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxfriendmarker { get => _boxfriendmarker; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxfriendmarker = value; }

        internal virtual NSButton cmdspotindicator
        {
            get => _cmdspotindicator;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdspotindicator_MouseEnter;
                EventHandler val2 = cmdspotindicator_MouseLeave;
                NSButton temp = _cmdspotindicator;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdspotindicator = value;
                temp = _cmdspotindicator;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxspotindicator { get => _boxspotindicator; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxspotindicator = value; }

        internal virtual KachClazz KachClazz24 { get => _KachClazz24; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz24 = value; }

        internal virtual NSButton cmdREPLAY
        {
            get => _cmdREPLAY;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdREPLAY_MouseEnter;
                EventHandler val2 = cmdREPLAY_MouseLeave;
                NSButton temp = _cmdREPLAY;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdREPLAY = value;
                temp = _cmdREPLAY;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxReplay { get => _boxReplay; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxReplay = value; }

        internal virtual KachClazz KachClazz19 { get => _KachClazz19; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz19 = value; }

        internal virtual KachClazz KachClazz14 { get => _KachClazz14; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz14 = value; }

        internal virtual NSButton cmdSexy
        {
            get => _cmdSexy;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdSexy_MouseEnter;
                EventHandler val2 = cmdSexy_MouseLeave;
                NSButton temp = _cmdSexy;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdSexy = value;
                temp = _cmdSexy;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxSexy { get => _boxSexy; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxSexy = value; }

        internal virtual NSOnOffBox boxCamoRemover { get => _boxCamoRemover; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxCamoRemover = value; }

        internal virtual NSButton cmdCamoRemover
        {
            get => _cmdCamoRemover;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdCamoRemover_MouseEnter;
                EventHandler val2 = cmdCamoRemover_MouseLeave;
                NSButton temp = _cmdCamoRemover;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdCamoRemover = value;
                temp = _cmdCamoRemover;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual KachClazz KachClazz10 { get => _KachClazz10; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz10 = value; }

        internal virtual NSButton cmdUT
        {
            get => _cmdUT;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdUT_MouseEnter;
                EventHandler val2 = cmdUT_MouseLeave;
                NSButton temp = _cmdUT;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdUT = value;
                temp = _cmdUT;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }

        internal virtual NSOnOffBox boxUT { get => _boxUT; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxUT = value; }

        internal virtual KachClazz KachClazz21 { get => _KachClazz21; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz21 = value; }

        internal virtual KachClazz KachClazz26 { get => _KachClazz26; [MethodImpl(MethodImplOptions.Synchronized)] set => _KachClazz26 = value; }

        internal virtual NSOnOffBox boxAutoIgnore { get => _boxAutoIgnore; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxAutoIgnore = value; }

        internal virtual NSButton cmdAutoIgnore
        {
            get => _cmdAutoIgnore;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdAutoIgnore_MouseEnter;
                EventHandler val2 = cmdAutoIgnore_MouseLeave;
                NSButton temp = _cmdAutoIgnore;
                if (temp is object)
                {
                    temp.MouseEnter -= obj;
                    temp.MouseLeave -= val2;
                }

                _cmdAutoIgnore = value;
                temp = _cmdAutoIgnore;
                if (temp is object)
                {
                    temp.MouseEnter += obj;
                    temp.MouseLeave += val2;
                }
            }
        }
    }
}
