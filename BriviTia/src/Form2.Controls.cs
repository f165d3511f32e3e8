/*
 * Exposes the form's controls as internal virtual properties over backing fields. Every setter
 * here is marked Synchronized, which locks on the form instance, so two threads cannot interleave
 * a swap of the same control. The buttons and combo boxes that carry handlers use one three-step
 * setter: unhook the handlers from the control being replaced, store the new value, then hook the
 * same handlers onto it. That order keeps each handler attached to the current control only. Group
 * boxes, labels, on/off boxes, the picture box and two buttons have plain setters that only store
 * the value.
 */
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
        /// Only the setter carries Synchronized. The getter reads the backing field without taking
        /// the lock, so a read can run while another thread is inside a setter.
        /// </summary>
        internal virtual NSTheme NsTheme1 { get => _NsTheme1; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsTheme1 = value; }

        /// <summary>
        /// A plain setter like this one only stores the control; no event handler is attached or
        /// removed through this property.
        /// </summary>
        internal virtual NSGroupBox grpBoxHelpfullMods { get => _grpBoxHelpfullMods; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxHelpfullMods = value; }

        internal virtual NSOnOffBox boxSpotted { get => _boxSpotted; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxSpotted = value; }

        internal virtual NSLabel NsLabel4 { get => _NsLabel4; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel4 = value; }

        internal virtual NSOnOffBox boxBattlehits { get => _boxBattlehits; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxBattlehits = value; }

        internal virtual NSLabel NsLabel2 { get => _NsLabel2; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel2 = value; }

        /// <summary>
        /// Click is the one event routed through this setter. Assigning null detaches it from the
        /// old button and then skips the += because of the second null check, so nothing stays
        /// attached.
        /// </summary>
        internal virtual NSControlButton NsControlButton1
        {
            get => _NsControlButton1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each -= and += builds its own delegate from the method group. Removal
                // matches by target and method, so it unhooks the handler that an earlier call of
                // this setter added.
                // Detach from the control being replaced before the field changes. Otherwise the
                // old button would keep raising NsControlButton1_Click after it is swapped out.
                NSControlButton temp = _NsControlButton1;
                // temp is object is a null check. When the backing field holds no control yet,
                // there is nothing to unhook and the removal is skipped.
                if (temp is object) temp.Click -= NsControlButton1_Click;
                // The field changes between the two steps. Before this line temp still points at
                // the old button, which is why it is reread from the field below instead of being
                // reused.
                _NsControlButton1 = value;
                temp = _NsControlButton1;
                // Reassigning the same button does no harm. The -= above removed the handler and
                // this line adds it back, so the button ends with one subscription, not two.
                if (temp is object) temp.Click += NsControlButton1_Click;
            }
        }

        internal virtual NSGroupBox grpBoxInterface { get => _grpBoxInterface; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxInterface = value; }

        internal virtual NSGroupBox grpBoxHangar { get => _grpBoxHangar; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxHangar = value; }

        internal virtual NSGroupBox grpBoxCrosshair { get => _grpBoxCrosshair; [MethodImpl(MethodImplOptions.Synchronized)] set => _grpBoxCrosshair = value; }

        /// <summary>
        /// Both hover handlers are detached and attached as a pair. Unhooking only one would leave
        /// the old combo box still raising the other after the swap.
        /// </summary>
        internal virtual NSComboBox comboCrosshair
        {
            get => _comboCrosshair;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Captured before the assignment so the handlers can be removed from the control
                // that is about to be replaced.
                NSComboBox temp = _comboCrosshair;
                if (temp is object)
                {
                    temp.MouseEnter -= comboCrosshair_MouseEnter;
                    temp.MouseLeave -= comboCrosshair_MouseLeave;
                }

                // Stored only after both removals have run, so the old combo box is already
                // unhooked when the field moves on.
                _comboCrosshair = value;
                temp = _comboCrosshair;
                // If value was null, the field is now null and the attach is skipped. Clearing the
                // property therefore detaches the hover handlers without adding any.
                if (temp is object)
                {
                    temp.MouseEnter += comboCrosshair_MouseEnter;
                    temp.MouseLeave += comboCrosshair_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Uses the same detach, assign, attach order as comboCrosshair, with its own pair of
        /// MouseEnter and MouseLeave handlers.
        /// </summary>
        internal virtual NSComboBox comboHANGAR
        {
            get => _comboHANGAR;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // -= removes one matching entry from the event's list. If this combo box held the
                // same handler twice, one copy would remain after this line.
                NSComboBox temp = _comboHANGAR;
                if (temp is object)
                {
                    temp.MouseEnter -= comboHANGAR_MouseEnter;
                    temp.MouseLeave -= comboHANGAR_MouseLeave;
                }

                // Once this assignment runs, the old combo box can no longer be reached through
                // the field, which is why the removals above must come first.
                _comboHANGAR = value;
                temp = _comboHANGAR;
                if (temp is object)
                {
                    temp.MouseEnter += comboHANGAR_MouseEnter;
                    temp.MouseLeave += comboHANGAR_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Wires Click rather than hover events, as NsControlButton1 does. It is the only NSButton
        /// here whose setter manages Click.
        /// </summary>
        internal virtual NSButton cmdGoForm5
        {
            get => _cmdGoForm5;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdGoForm5;
                // Removal must happen before the field is overwritten. After the assignment the
                // old button can no longer be reached to unhook it.
                if (temp is object) temp.Click -= cmdGoForm5_Click;
                _cmdGoForm5 = value;
                temp = _cmdGoForm5;
                // If value is the button already stored, the -= and += cancel out, so the handler
                // count on it stays at one.
                if (temp is object) temp.Click += cmdGoForm5_Click;
            }
        }

        /// <summary>
        /// Each button from here on that has a hover pair follows one pattern: remove MouseEnter
        /// and MouseLeave from the old control, store the new one, and add both to it.
        /// </summary>
        internal virtual NSButton cmdBattlehits
        {
            get => _cmdBattlehits;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdBattlehits;
                // Worked case: swapping button A for button B runs A.MouseEnter -= and
                // A.MouseLeave -=, then B.MouseEnter += and B.MouseLeave +=. Afterwards only B
                // raises the two handlers.
                if (temp is object)
                {
                    temp.MouseEnter -= cmdBattlehits_MouseEnter;
                    temp.MouseLeave -= cmdBattlehits_MouseLeave;
                }

                // Assigning the button to itself removes both handlers and then re-adds them, so
                // the net subscription count is unchanged.
                _cmdBattlehits = value;
                temp = _cmdBattlehits;
                if (temp is object)
                {
                    temp.MouseEnter += cmdBattlehits_MouseEnter;
                    temp.MouseLeave += cmdBattlehits_MouseLeave;
                }
            }
        }

        /// <summary>
        /// The Synchronized lock covers the whole setter body, so another caller waits until the
        /// detach, store and attach have all finished. Because the lock is the form instance, that
        /// caller also waits on any other setter of the same form.
        /// </summary>
        internal virtual NSButton cmdSpotted
        {
            get => _cmdSpotted;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdSpotted;
                if (temp is object)
                {
                    // The handlers referenced here must exist on Form2 with a signature that fits
                    // the MouseEnter and MouseLeave events, or the setter will not compile.
                    temp.MouseEnter -= cmdSpotted_MouseEnter;
                    temp.MouseLeave -= cmdSpotted_MouseLeave;
                }

                _cmdSpotted = value;
                temp = _cmdSpotted;
                if (temp is object)
                {
                    temp.MouseEnter += cmdSpotted_MouseEnter;
                    temp.MouseLeave += cmdSpotted_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain setter. Replacing the picture box moves no handlers, so any handler added to the
        /// old one stays on it.
        /// </summary>
        internal virtual PictureBox PictureBox1 { get => _PictureBox1; [MethodImpl(MethodImplOptions.Synchronized)] set => _PictureBox1 = value; }

        internal virtual NSOnOffBox boxARTYLOG { get => _boxARTYLOG; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxARTYLOG = value; }

        /// <summary>
        /// Same hover-pair setter as cmdSpotted. Only the handler names differ, and those names tie
        /// each button to its own pair.
        /// </summary>
        internal virtual NSButton cmdARTYLOG
        {
            get => _cmdARTYLOG;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdARTYLOG;
                // Skipped when nothing is stored yet, so the first assignment only attaches.
                if (temp is object)
                {
                    temp.MouseEnter -= cmdARTYLOG_MouseEnter;
                    temp.MouseLeave -= cmdARTYLOG_MouseLeave;
                }

                _cmdARTYLOG = value;
                temp = _cmdARTYLOG;
                if (temp is object)
                {
                    temp.MouseEnter += cmdARTYLOG_MouseEnter;
                    temp.MouseLeave += cmdARTYLOG_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel20 { get => _NsLabel20; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel20 = value; }

        internal virtual NSOnOffBox boxDarkMode { get => _boxDarkMode; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxDarkMode = value; }

        /// <summary>
        /// Same three-step swap. Keep the removals above the assignment if this setter is edited,
        /// or the old button will keep raising the hover handlers.
        /// </summary>
        internal virtual NSButton cmdDarkMode
        {
            get => _cmdDarkMode;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdDarkMode;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdDarkMode_MouseEnter;
                    temp.MouseLeave -= cmdDarkMode_MouseLeave;
                }

                _cmdDarkMode = value;
                temp = _cmdDarkMode;
                if (temp is object)
                {
                    temp.MouseEnter += cmdDarkMode_MouseEnter;
                    temp.MouseLeave += cmdDarkMode_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel8 { get => _NsLabel8; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel8 = value; }

        internal virtual NSOnOffBox boxcrew { get => _boxcrew; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxcrew = value; }

        /// <summary>
        /// Same hover-pair setter. A null value here clears the field and leaves no handlers
        /// attached to any button.
        /// </summary>
        internal virtual NSButton cmdcrew
        {
            get => _cmdcrew;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdcrew;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdcrew_MouseEnter;
                    temp.MouseLeave -= cmdcrew_MouseLeave;
                }

                _cmdcrew = value;
                temp = _cmdcrew;
                if (temp is object)
                {
                    temp.MouseEnter += cmdcrew_MouseEnter;
                    temp.MouseLeave += cmdcrew_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel9 { get => _NsLabel9; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel9 = value; }

        internal virtual NSOnOffBox boxMARKS { get => _boxMARKS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxMARKS = value; }

        /// <summary>
        /// Same pattern. The removals read the old button from temp, not from value, so they unhook
        /// the control being replaced.
        /// </summary>
        internal virtual NSButton cmdMARKS
        {
            get => _cmdMARKS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdMARKS;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdMARKS_MouseEnter;
                    temp.MouseLeave -= cmdMARKS_MouseLeave;
                }

                _cmdMARKS = value;
                temp = _cmdMARKS;
                if (temp is object)
                {
                    temp.MouseEnter += cmdMARKS_MouseEnter;
                    temp.MouseLeave += cmdMARKS_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel1 { get => _NsLabel1; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel1 = value; }

        internal virtual NSOnOffBox boxDirection { get => _boxDirection; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxDirection = value; }

        /// <summary>
        /// Unlike most buttons here, cmdDirection has a plain setter. No MouseEnter, MouseLeave or
        /// Click handler is attached or removed when it is assigned.
        /// </summary>
        internal virtual NSButton cmdDirection { get => _cmdDirection; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdDirection = value; }

        internal virtual NSLabel NsLabel6 { get => _NsLabel6; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel6 = value; }

        /// <summary>
        /// cmdEnemyI also has a plain setter. Replacing it moves no handlers, so any handler added
        /// to the old button stays on it.
        /// </summary>
        internal virtual NSButton cmdEnemyI { get => _cmdEnemyI; [MethodImpl(MethodImplOptions.Synchronized)] set => _cmdEnemyI = value; }

        internal virtual NSOnOffBox boxEnemyI { get => _boxEnemyI; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxEnemyI = value; }

        internal virtual NSLabel NsLabel7 { get => _NsLabel7; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel7 = value; }

        internal virtual NSOnOffBox boxMEDALS { get => _boxMEDALS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxMEDALS = value; }

        /// <summary>
        /// Same hover-pair setter. Assigning a new button while the old one still holds the
        /// handlers moves them across in one locked call.
        /// </summary>
        internal virtual NSButton cmdMEDALS
        {
            get => _cmdMEDALS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdMEDALS;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdMEDALS_MouseEnter;
                    temp.MouseLeave -= cmdMEDALS_MouseLeave;
                }

                // The field is written between the two null checks. The first check tests the old
                // control and the second tests the new one.
                _cmdMEDALS = value;
                temp = _cmdMEDALS;
                if (temp is object)
                {
                    temp.MouseEnter += cmdMEDALS_MouseEnter;
                    temp.MouseLeave += cmdMEDALS_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel23 { get => _NsLabel23; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel23 = value; }

        /// <summary>
        /// Same pattern for cmdBRS. Its on/off box and labels nearby are stored through plain
        /// setters.
        /// </summary>
        internal virtual NSButton cmdBRS
        {
            get => _cmdBRS;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdBRS;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdBRS_MouseEnter;
                    temp.MouseLeave -= cmdBRS_MouseLeave;
                }

                _cmdBRS = value;
                temp = _cmdBRS;
                if (temp is object)
                {
                    temp.MouseEnter += cmdBRS_MouseEnter;
                    temp.MouseLeave += cmdBRS_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxBRS { get => _boxBRS; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxBRS = value; }

        internal virtual NSLabel NsLabel5 { get => _NsLabel5; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel5 = value; }

        internal virtual NSLabel NsLabel22 { get => _NsLabel22; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel22 = value; }

        /// <summary>
        /// Same hover-pair setter. Setting it twice with the same button leaves exactly one
        /// MouseEnter and one MouseLeave subscription on it.
        /// </summary>
        internal virtual NSButton cmdfriendmarker
        {
            get => _cmdfriendmarker;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdfriendmarker;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdfriendmarker_MouseEnter;
                    temp.MouseLeave -= cmdfriendmarker_MouseLeave;
                }

                _cmdfriendmarker = value;
                temp = _cmdfriendmarker;
                if (temp is object)
                {
                    temp.MouseEnter += cmdfriendmarker_MouseEnter;
                    temp.MouseLeave += cmdfriendmarker_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxfriendmarker { get => _boxfriendmarker; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxfriendmarker = value; }

        /// <summary>
        /// Same pattern. Both events are handled symmetrically, two removals before the store and
        /// two additions after it.
        /// </summary>
        internal virtual NSButton cmdspotindicator
        {
            get => _cmdspotindicator;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdspotindicator;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdspotindicator_MouseEnter;
                    temp.MouseLeave -= cmdspotindicator_MouseLeave;
                }

                _cmdspotindicator = value;
                temp = _cmdspotindicator;
                if (temp is object)
                {
                    temp.MouseEnter += cmdspotindicator_MouseEnter;
                    temp.MouseLeave += cmdspotindicator_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxspotindicator { get => _boxspotindicator; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxspotindicator = value; }

        internal virtual NSLabel NsLabel24 { get => _NsLabel24; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel24 = value; }

        /// <summary>
        /// Same three-step swap for cmdREPLAY. Null on either side is tolerated by the two null
        /// checks.
        /// </summary>
        internal virtual NSButton cmdREPLAY
        {
            get => _cmdREPLAY;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdREPLAY;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdREPLAY_MouseEnter;
                    temp.MouseLeave -= cmdREPLAY_MouseLeave;
                }

                _cmdREPLAY = value;
                temp = _cmdREPLAY;
                if (temp is object)
                {
                    temp.MouseEnter += cmdREPLAY_MouseEnter;
                    temp.MouseLeave += cmdREPLAY_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxReplay { get => _boxReplay; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxReplay = value; }

        internal virtual NSLabel NsLabel19 { get => _NsLabel19; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel19 = value; }

        internal virtual NSLabel NsLabel14 { get => _NsLabel14; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel14 = value; }

        /// <summary>
        /// Same hover-pair setter, with its own handler names.
        /// </summary>
        internal virtual NSButton cmdSexy
        {
            get => _cmdSexy;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdSexy;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdSexy_MouseEnter;
                    temp.MouseLeave -= cmdSexy_MouseLeave;
                }

                _cmdSexy = value;
                temp = _cmdSexy;
                if (temp is object)
                {
                    temp.MouseEnter += cmdSexy_MouseEnter;
                    temp.MouseLeave += cmdSexy_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxSexy { get => _boxSexy; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxSexy = value; }

        internal virtual NSOnOffBox boxCamoRemover { get => _boxCamoRemover; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxCamoRemover = value; }

        /// <summary>
        /// Same pattern. Its backing field changes only inside this locked setter body.
        /// </summary>
        internal virtual NSButton cmdCamoRemover
        {
            get => _cmdCamoRemover;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdCamoRemover;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdCamoRemover_MouseEnter;
                    temp.MouseLeave -= cmdCamoRemover_MouseLeave;
                }

                _cmdCamoRemover = value;
                temp = _cmdCamoRemover;
                if (temp is object)
                {
                    temp.MouseEnter += cmdCamoRemover_MouseEnter;
                    temp.MouseLeave += cmdCamoRemover_MouseLeave;
                }
            }
        }

        internal virtual NSLabel NsLabel10 { get => _NsLabel10; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel10 = value; }

        /// <summary>
        /// Same hover-pair setter for cmdUT. Removal and addition use the same two handler names,
        /// so whatever is removed from the old button is what gets added to the new one.
        /// </summary>
        internal virtual NSButton cmdUT
        {
            get => _cmdUT;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                NSButton temp = _cmdUT;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdUT_MouseEnter;
                    temp.MouseLeave -= cmdUT_MouseLeave;
                }

                _cmdUT = value;
                temp = _cmdUT;
                if (temp is object)
                {
                    temp.MouseEnter += cmdUT_MouseEnter;
                    temp.MouseLeave += cmdUT_MouseLeave;
                }
            }
        }

        internal virtual NSOnOffBox boxUT { get => _boxUT; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxUT = value; }

        internal virtual NSLabel NsLabel21 { get => _NsLabel21; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel21 = value; }

        internal virtual NSLabel NsLabel26 { get => _NsLabel26; [MethodImpl(MethodImplOptions.Synchronized)] set => _NsLabel26 = value; }

        internal virtual NSOnOffBox boxAutoIgnore { get => _boxAutoIgnore; [MethodImpl(MethodImplOptions.Synchronized)] set => _boxAutoIgnore = value; }

        /// <summary>
        /// Last of the hover-pair setters, with the same order: remove from the old button, store,
        /// then add to the new one.
        /// </summary>
        internal virtual NSButton cmdAutoIgnore
        {
            get => _cmdAutoIgnore;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Read from the field before the assignment so the old button can still be
                // reached.
                NSButton temp = _cmdAutoIgnore;
                if (temp is object)
                {
                    temp.MouseEnter -= cmdAutoIgnore_MouseEnter;
                    temp.MouseLeave -= cmdAutoIgnore_MouseLeave;
                }

                // Assigning null here leaves no button holding these two handlers through this
                // property.
                _cmdAutoIgnore = value;
                temp = _cmdAutoIgnore;
                if (temp is object)
                {
                    // Added only when value is not null. Reassigning the same button restores the
                    // subscriptions the removals above just took off.
                    temp.MouseEnter += cmdAutoIgnore_MouseEnter;
                    temp.MouseLeave += cmdAutoIgnore_MouseLeave;
                }
            }
        }
    }
}
