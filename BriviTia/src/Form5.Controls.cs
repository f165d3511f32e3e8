/*
 * Holds every control of Form5 in a backing field behind a property, and for the interactive
 * controls the setter moves the form's handlers from the control being replaced to the new one.
 * Click handlers serve the exit, install, music, random-play and row buttons, MouseHover and
 * MouseLeave pairs serve the option buttons and combo boxes, and trackGain forwards Scroll. The
 * remaining properties only store the reference and wire nothing. Every setter is marked
 * Synchronized, so on one form instance the setters run one at a time, while the getters read
 * their fields without taking that lock. A handler stays attached only to the control its field
 * currently holds, so assigning a replacement control, or null, is how a control is rewired or
 * unhooked.
 */
namespace BriviTia
{
    public partial class Form5 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Plain store: the setter only swaps the reference, so assigning another theme control
        /// here moves no event subscription.
        /// </summary>
        internal virtual global::BriviTia.NSTheme NsTheme1
        {
            // The getter takes no lock, so a read on another thread can return the value from just
            // before or just after a concurrent set.
            get => _NsTheme1;
            // Synchronized on an instance member locks on the Form5 instance itself, so this
            // setter cannot overlap any other synchronized setter of the same form.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsTheme1 = value;
            }
        }

        /// <summary>
        /// Routes Click to cmdExitForm5_Click, and wires no hover or leave handlers for this
        /// button.
        /// </summary>
        internal virtual global::BriviTia.NSControlButton cmdExitForm5
        {
            get => _cmdExitForm5;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button is read into a local before the field changes, because that is
                // the only moment the control being dropped is still reachable; without this step
                // it would keep calling cmdExitForm5_Click after being replaced.
                global::BriviTia.NSControlButton nSControlButton = _cmdExitForm5;
                // The null check covers the first assignment, when the field is still empty, and
                // any earlier assignment of null.
                if (nSControlButton != null)
                    nSControlButton.Click -= cmdExitForm5_Click;
                // The field is replaced between the unsubscribe and the subscribe, so the handler
                // always ends up on exactly the control the getter returns.
                _cmdExitForm5 = value;
                nSControlButton = _cmdExitForm5;
                // Assigning the same button twice removes the handler and then adds it back once,
                // leaving one subscription rather than two; assigning null leaves none.
                if (nSControlButton != null)
                    nSControlButton.Click += cmdExitForm5_Click;
            }
        }

        /// <summary>
        /// Plain store for a group box; nothing is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSGroupBox grpBoxPMODExtras
        {
            get => _grpBoxPMODExtras;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxPMODExtras = value;
            }
        }

        /// <summary>
        /// Plain store for a label; no handler uses it through this setter.
        /// </summary>
        internal virtual global::BriviTia.NSLabel labelTeamHP
        {
            get => _labelTeamHP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _labelTeamHP = value;
            }
        }

        /// <summary>
        /// Plain store for a group box, with no events wired.
        /// </summary>
        internal virtual global::BriviTia.NSGroupBox grpBoxSounds
        {
            get => _grpBoxSounds;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxSounds = value;
            }
        }

        /// <summary>
        /// Wires hover and leave only, to comboGuns_MouseHover and comboGuns_MouseLeave; a
        /// selection change raises nothing into this form through this setter.
        /// </summary>
        internal virtual global::BriviTia.NSComboBox comboGuns
        {
            get => _comboGuns;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Both handlers are taken off the old combo box together before the field moves
                // on, so a replaced control cannot raise a leave without the matching hover or the
                // reverse.
                global::BriviTia.NSComboBox nSComboBox = _comboGuns;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= comboGuns_MouseHover;
                    nSComboBox.MouseLeave -= comboGuns_MouseLeave;
                }
                // Example: setting comboGuns to null removes both handlers from the old box, adds
                // nothing, and the getter then returns null.
                _comboGuns = value;
                nSComboBox = _comboGuns;
                if (nSComboBox != null)
                {
                    // Hover is subscribed before leave; each runs only on the control now held in
                    // the field.
                    nSComboBox.MouseHover += comboGuns_MouseHover;
                    nSComboBox.MouseLeave += comboGuns_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label beside the gun sound choice.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblgunsound
        {
            get => _lblgunsound;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblgunsound = value;
            }
        }

        /// <summary>
        /// Plain store for a label; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblenginesound
        {
            get => _lblenginesound;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblenginesound = value;
            }
        }

        /// <summary>
        /// Same hover and leave pattern as comboGuns, but with its own handler pair,
        /// comboEngines_MouseHover and comboEngines_MouseLeave.
        /// </summary>
        internal virtual global::BriviTia.NSComboBox comboEngines
        {
            get => _comboEngines;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old combo box is captured first so its two handlers can be removed before it
                // is dropped.
                global::BriviTia.NSComboBox nSComboBox = _comboEngines;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= comboEngines_MouseHover;
                    nSComboBox.MouseLeave -= comboEngines_MouseLeave;
                }
                // After the swap the local is reused for the new control, which receives both
                // handlers only if it is not null.
                _comboEngines = value;
                nSComboBox = _comboEngines;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += comboEngines_MouseHover;
                    nSComboBox.MouseLeave += comboEngines_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label; no events.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblcrewsound
        {
            get => _lblcrewsound;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblcrewsound = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the comboCrews_ pair; no other event of this combo box is wired
        /// here.
        /// </summary>
        internal virtual global::BriviTia.NSComboBox comboCrews
        {
            get => _comboCrews;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach order as the other combo boxes: the handlers leave the
                // old control before the field is replaced.
                global::BriviTia.NSComboBox nSComboBox = _comboCrews;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= comboCrews_MouseHover;
                    nSComboBox.MouseLeave -= comboCrews_MouseLeave;
                }
                _comboCrews = value;
                nSComboBox = _comboCrews;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += comboCrews_MouseHover;
                    nSComboBox.MouseLeave += comboCrews_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Wires Click to cmdInstall_Click only; unlike the option buttons it gets no hover or
        /// leave pair here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdInstall
        {
            get => _cmdInstall;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button loses cmdInstall_Click before the field changes, so a replaced
                // button cannot still trigger the install handler.
                global::BriviTia.NSButton nSButton = _cmdInstall;
                if (nSButton != null)
                    nSButton.Click -= cmdInstall_Click;
                _cmdInstall = value;
                nSButton = _cmdInstall;
                // Subscribed only when the new value is not null.
                if (nSButton != null)
                    nSButton.Click += cmdInstall_Click;
            }
        }

        /// <summary>
        /// A standard WinForms PictureBox held as a plain store, with no handlers attached.
        /// </summary>
        internal virtual global::System.Windows.Forms.PictureBox PictureBox1
        {
            get => _PictureBox1;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        /// <summary>
        /// Wires only MouseHover and MouseLeave; no Click handler is attached to this button
        /// through this setter.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdHC
        {
            get => _cmdHC;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The handlers are removed from the previous button before the field is
                // overwritten.
                global::BriviTia.NSButton nSButton = _cmdHC;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdHC_MouseHover;
                    nSButton.MouseLeave -= cmdHC_MouseLeave;
                }
                // After the swap the new button, if any, gets the same two handlers.
                _cmdHC = value;
                nSButton = _cmdHC;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdHC_MouseHover;
                    nSButton.MouseLeave += cmdHC_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store; unlike boxMusic, no Click handler is attached to this on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxHC
        {
            get => _boxHC;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxHC = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel labelHighCaliber
        {
            get => _labelHighCaliber;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _labelHighCaliber = value;
            }
        }

        /// <summary>
        /// Plain store for a separator control.
        /// </summary>
        internal virtual global::BriviTia.NSSeperator NsSeperator3
        {
            get => _NsSeperator3;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsSeperator3 = value;
            }
        }

        /// <summary>
        /// Plain store for a text box; the setter wires no change or key events.
        /// </summary>
        internal virtual global::BriviTia.NSTextBox txtsstime
        {
            get => _txtsstime;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtsstime = value;
            }
        }

        /// <summary>
        /// Plain store for a text box; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSTextBox txtarty
        {
            get => _txtarty;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtarty = value;
            }
        }

        /// <summary>
        /// Plain store for a text box; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSTextBox txtarcade
        {
            get => _txtarcade;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtarcade = value;
            }
        }

        /// <summary>
        /// Plain store for a text box; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSTextBox txtzoomsteps
        {
            get => _txtzoomsteps;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtzoomsteps = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdHPbar_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdHPbar
        {
            get => _cmdHPbar;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button is captured, and its two handlers removed, before the field
                // changes.
                global::BriviTia.NSButton nSButton = _cmdHPbar;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdHPbar_MouseHover;
                    nSButton.MouseLeave -= cmdHPbar_MouseLeave;
                }
                _cmdHPbar = value;
                nSButton = _cmdHPbar;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdHPbar_MouseHover;
                    nSButton.MouseLeave += cmdHPbar_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for the on/off box next to cmdHPbar; no events.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxHPbar
        {
            get => _boxHPbar;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxHPbar = value;
            }
        }

        /// <summary>
        /// Hover and leave go to comboHPbar_MouseHover and comboHPbar_MouseLeave, separate from
        /// cmdHPbar's pair.
        /// </summary>
        internal virtual global::BriviTia.NSComboBox comboHPbar
        {
            get => _comboHPbar;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detach from the old combo box first, then replace the field, then attach to the
                // new one.
                global::BriviTia.NSComboBox nSComboBox = _comboHPbar;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= comboHPbar_MouseHover;
                    nSComboBox.MouseLeave -= comboHPbar_MouseLeave;
                }
                _comboHPbar = value;
                nSComboBox = _comboHPbar;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += comboHPbar_MouseHover;
                    nSComboBox.MouseLeave += comboHPbar_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Subscribes two delegates to the same Scroll event, so one Scroll notification reaches
        /// both trackGain_Scroll overloads.
        /// </summary>
        internal virtual global::BriviTia.NSTrackBar trackGain
        {
            get => _trackGain;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The lambda ignores its argument and calls the trackGain_Scroll overload that
                // takes no parameters.
                global::BriviTia.NSTrackBar.ScrollEventHandler scrollEventHandler = new global::BriviTia.NSTrackBar.ScrollEventHandler((object a0) => trackGain_Scroll());
                // The method group binds to the trackGain_Scroll overload whose single object
                // parameter matches ScrollEventHandler.
                global::BriviTia.NSTrackBar.ScrollEventHandler scrollEventHandler2 = new global::BriviTia.NSTrackBar.ScrollEventHandler(trackGain_Scroll);
                // The old track bar is read before the field changes so that both delegates can be
                // removed from it.
                global::BriviTia.NSTrackBar nSTrackBar = _trackGain;
                if (nSTrackBar != null)
                {
                    // Both delegates are removed from the previous track bar in the same order
                    // they are added below.
                    nSTrackBar.Scroll -= scrollEventHandler;
                    nSTrackBar.Scroll -= scrollEventHandler2;
                }
                // The new track bar is stored before subscribing, so the handlers follow whatever
                // the getter now returns.
                _trackGain = value;
                nSTrackBar = _trackGain;
                if (nSTrackBar != null)
                {
                    // Added in this order, so on each Scroll the parameterless overload runs first
                    // and the one taking the argument runs second.
                    nSTrackBar.Scroll += scrollEventHandler;
                    nSTrackBar.Scroll += scrollEventHandler2;
                }
            }
        }

        /// <summary>
        /// The on/off box in this file with Click wired, to boxMusic_Click; the other on/off boxes
        /// here are plain stores.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxMusic
        {
            get => _boxMusic;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old box loses boxMusic_Click before the field is replaced, so a removed box
                // cannot still call it.
                global::BriviTia.NSOnOffBox nSOnOffBox = _boxMusic;
                if (nSOnOffBox != null)
                    nSOnOffBox.Click -= boxMusic_Click;
                _boxMusic = value;
                nSOnOffBox = _boxMusic;
                // Re-subscribed only when the new box is not null.
                if (nSOnOffBox != null)
                    nSOnOffBox.Click += boxMusic_Click;
            }
        }

        /// <summary>
        /// Click goes to cmdrandomplay_Click, whose casing differs from the property name; since C#
        /// names are case-sensitive, that exact member is the one bound.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdRandomPlay
        {
            get => _cmdRandomPlay;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The previous button is unhooked before the swap, then the new one is hooked if
                // present.
                global::BriviTia.NSButton nSButton = _cmdRandomPlay;
                if (nSButton != null)
                    nSButton.Click -= cmdrandomplay_Click;
                _cmdRandomPlay = value;
                nSButton = _cmdRandomPlay;
                if (nSButton != null)
                    nSButton.Click += cmdrandomplay_Click;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdHPPP_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdHPPP
        {
            get => _cmdHPPP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same order as the other buttons: remove from old, replace field, add to new.
                global::BriviTia.NSButton nSButton = _cmdHPPP;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdHPPP_MouseHover;
                    nSButton.MouseLeave -= cmdHPPP_MouseLeave;
                }
                _cmdHPPP = value;
                nSButton = _cmdHPPP;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdHPPP_MouseHover;
                    nSButton.MouseLeave += cmdHPPP_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxHPPP
        {
            get => _boxHPPP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxHPPP = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel labelHPPP
        {
            get => _labelHPPP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _labelHPPP = value;
            }
        }

        /// <summary>
        /// Plain store: no handlers at all are wired to this button here, unlike cmdBEQUIP, which
        /// gets a hover and leave pair.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdEQUIP
        {
            get => _cmdEQUIP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cmdEQUIP = value;
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxEQUIP
        {
            get => _boxEQUIP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxEQUIP = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel labelAutoEquip
        {
            get => _labelAutoEquip;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _labelAutoEquip = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdAutoClaim_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdAutoClaim
        {
            get => _cmdAutoClaim;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The previous button loses both handlers before the field is overwritten.
                global::BriviTia.NSButton nSButton = _cmdAutoClaim;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdAutoClaim_MouseHover;
                    nSButton.MouseLeave -= cmdAutoClaim_MouseLeave;
                }
                _cmdAutoClaim = value;
                nSButton = _cmdAutoClaim;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdAutoClaim_MouseHover;
                    nSButton.MouseLeave += cmdAutoClaim_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxAutoClaim
        {
            get => _boxAutoClaim;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxAutoClaim = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblAutoClaim
        {
            get => _lblAutoClaim;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAutoClaim = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdSpotMeter_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdSpotMeter
        {
            get => _cmdSpotMeter;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detach from the old button, swap the field, then attach to the new button if it
                // is not null.
                global::BriviTia.NSButton nSButton = _cmdSpotMeter;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdSpotMeter_MouseHover;
                    nSButton.MouseLeave -= cmdSpotMeter_MouseLeave;
                }
                _cmdSpotMeter = value;
                nSButton = _cmdSpotMeter;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdSpotMeter_MouseHover;
                    nSButton.MouseLeave += cmdSpotMeter_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxSpotMeter
        {
            get => _boxSpotMeter;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxSpotMeter = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel NsLabel2
        {
            get => _NsLabel2;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsLabel2 = value;
            }
        }

        internal virtual global::BriviTia.NSComboBox ComboKillshots
        {
            get => _ComboKillshots;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // This setter wires hover and leave only; the constructor wires the change of
                // selection.
                global::BriviTia.NSComboBox nSComboBox = _ComboKillshots;
                // Only the hover and leave handlers move when the control is replaced; a handler
                // wired elsewhere stays on the old combo box unless it is removed there.
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= ComboKillshots_MouseHover;
                    nSComboBox.MouseLeave -= ComboKillshots_MouseLeave;
                }
                // After the field is replaced, the new combo box gets the same hover and leave
                // pair.
                _ComboKillshots = value;
                nSComboBox = _ComboKillshots;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += ComboKillshots_MouseHover;
                    nSComboBox.MouseLeave += ComboKillshots_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblkillshot
        {
            get => _lblkillshot;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblkillshot = value;
            }
        }

        /// <summary>
        /// ComboGunReloaded and comboGuns are two separate combo boxes with separate handler pairs
        /// (ComboGunReloaded_* and comboGuns_*).
        /// </summary>
        internal virtual global::BriviTia.NSComboBox ComboGunReloaded
        {
            get => _ComboGunReloaded;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old combo box is captured so its ComboGunReloaded_ handlers can be removed
                // before it is dropped.
                global::BriviTia.NSComboBox nSComboBox = _ComboGunReloaded;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= ComboGunReloaded_MouseHover;
                    nSComboBox.MouseLeave -= ComboGunReloaded_MouseLeave;
                }
                // The field is replaced between the unsubscribe and the subscribe, as in the other
                // setters.
                _ComboGunReloaded = value;
                nSComboBox = _ComboGunReloaded;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += ComboGunReloaded_MouseHover;
                    nSComboBox.MouseLeave += ComboGunReloaded_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblgunreloaded
        {
            get => _lblgunreloaded;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblgunreloaded = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel NsLabel4
        {
            get => _NsLabel4;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsLabel4 = value;
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxBEQUIP
        {
            get => _boxBEQUIP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxBEQUIP = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdBEQUIP_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdBEQUIP
        {
            get => _cmdBEQUIP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same remove, swap, add sequence as the other hover-enabled buttons.
                global::BriviTia.NSButton nSButton = _cmdBEQUIP;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdBEQUIP_MouseHover;
                    nSButton.MouseLeave -= cmdBEQUIP_MouseLeave;
                }
                _cmdBEQUIP = value;
                nSButton = _cmdBEQUIP;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdBEQUIP_MouseHover;
                    nSButton.MouseLeave += cmdBEQUIP_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a text box; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSTextBox txtRows
        {
            get => _txtRows;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtRows = value;
            }
        }

        /// <summary>
        /// Its click opens the tank carousel settings (frmTC); txtRows and lvltcrows nearby are plain stores.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdTCrows
        {
            get => _cmdTCrows;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The field is read directly rather than through a local, but the effect is the
                // same: the old button loses CmdTCConfig_Click, and null is skipped.
                if (_cmdTCrows != null) _cmdTCrows.Click -= CmdTCConfig_Click;
                _cmdTCrows = value;
                // The handler is attached to the new button only if it is not null, so setting
                // null leaves the click unhandled.
                if (_cmdTCrows != null) _cmdTCrows.Click += CmdTCConfig_Click;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lvltcrows
        {
            get => _lvltcrows;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lvltcrows = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel NsLabel3
        {
            get => _NsLabel3;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsLabel3 = value;
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxAngles
        {
            get => _boxAngles;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxAngles = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdTDAngles_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdTDAngles
        {
            get => _cmdTDAngles;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The handlers come off the old button before the field changes.
                global::BriviTia.NSButton nSButton = _cmdTDAngles;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdTDAngles_MouseHover;
                    nSButton.MouseLeave -= cmdTDAngles_MouseLeave;
                }
                _cmdTDAngles = value;
                nSButton = _cmdTDAngles;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdTDAngles_MouseHover;
                    nSButton.MouseLeave += cmdTDAngles_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxDamageStickers
        {
            get => _boxDamageStickers;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxDamageStickers = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdDamageStickers_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdDamageStickers
        {
            get => _cmdDamageStickers;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detach from the previous button, swap the field, then attach to the new one if
                // present.
                global::BriviTia.NSButton nSButton = _cmdDamageStickers;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdDamageStickers_MouseHover;
                    nSButton.MouseLeave -= cmdDamageStickers_MouseLeave;
                }
                _cmdDamageStickers = value;
                nSButton = _cmdDamageStickers;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdDamageStickers_MouseHover;
                    nSButton.MouseLeave += cmdDamageStickers_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblDamageStickers
        {
            get => _lblDamageStickers;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDamageStickers = value;
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel lblReticleFix
        {
            get => _lblReticleFix;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblReticleFix = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the cmdRETICLEFIX_ pair; no Click is wired here.
        /// </summary>
        internal virtual global::BriviTia.NSButton cmdRETICLEFIX
        {
            get => _cmdRETICLEFIX;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The old button loses both handlers before the field is replaced.
                global::BriviTia.NSButton nSButton = _cmdRETICLEFIX;
                if (nSButton != null)
                {
                    nSButton.MouseHover -= cmdRETICLEFIX_MouseHover;
                    nSButton.MouseLeave -= cmdRETICLEFIX_MouseLeave;
                }
                _cmdRETICLEFIX = value;
                nSButton = _cmdRETICLEFIX;
                if (nSButton != null)
                {
                    nSButton.MouseHover += cmdRETICLEFIX_MouseHover;
                    nSButton.MouseLeave += cmdRETICLEFIX_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for an on/off box.
        /// </summary>
        internal virtual global::BriviTia.NSOnOffBox boxRETICLEFIX
        {
            get => _boxRETICLEFIX;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _boxRETICLEFIX = value;
            }
        }

        /// <summary>
        /// Plain store for a group box; nothing is wired.
        /// </summary>
        internal virtual global::BriviTia.NSGroupBox grpBoxContourIcons
        {
            get => _grpBoxContourIcons;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _grpBoxContourIcons = value;
            }
        }

        /// <summary>
        /// Hover and leave go to the ComboContour_ pair; no selection event is wired in this
        /// setter.
        /// </summary>
        internal virtual global::BriviTia.NSComboBox ComboContour
        {
            get => _ComboContour;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach order as the other combo boxes, so a replaced control
                // stops raising hover and leave into the form.
                global::BriviTia.NSComboBox nSComboBox = _ComboContour;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover -= ComboContour_MouseHover;
                    nSComboBox.MouseLeave -= ComboContour_MouseLeave;
                }
                _ComboContour = value;
                nSComboBox = _ComboContour;
                if (nSComboBox != null)
                {
                    nSComboBox.MouseHover += ComboContour_MouseHover;
                    nSComboBox.MouseLeave += ComboContour_MouseLeave;
                }
            }
        }

        /// <summary>
        /// Plain store for a label.
        /// </summary>
        internal virtual global::BriviTia.NSLabel NsLabel5
        {
            get => _NsLabel5;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _NsLabel5 = value;
            }
        }
    }
}
