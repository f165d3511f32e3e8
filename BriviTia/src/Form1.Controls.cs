/*
 * Holds the form's designer controls behind properties and handles a few window-level actions.
 * Each setter swaps the backing field, and setters for interactive controls also move their event
 * handlers from the old control to the new one, so a handler stays attached only to the control
 * currently stored. Pressing F12 or clicking the log button shows or hides the shared log form,
 * placing it just to the right of this form first. When the form closes, the per-version res_mods
 * and mods folders are created under pathString if version.xml is present there.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using BriviTia.My;
using BriviTia.My.Resources;

namespace BriviTia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Plain wrapper: the setter only stores the control. MethodImplOptions.Synchronized makes
        /// the setter lock on this form instance while it runs; the getter takes no lock.
        /// </summary>
        internal virtual NSTheme NsTheme1
        {
            get => _NsTheme1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsTheme1 = value;
        }

        /// <summary>
        /// The setter detaches both Click handlers from the old button, stores the new one, then
        /// attaches both handlers to it. Detaching first means a replaced button no longer runs the
        /// handlers. Reassigning the same button still leaves one subscription per handler.
        /// Assigning null only detaches. Both handlers run on each click, cmdForm1Exit_Click first,
        /// because that is the order they are added.
        /// </summary>
        internal virtual NSControlButton cmdForm1Exit
        {
            get => _cmdForm1Exit;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The local shadows the property name. It first holds the outgoing control, then
                // is reused for the incoming one.
                var cmdForm1Exit = _cmdForm1Exit;
                if (cmdForm1Exit != null)
                {
                    cmdForm1Exit.Click -= cmdForm1Exit_Click;
                    cmdForm1Exit.Click -= cmdForm1Exit_Click_1;
                }
                _cmdForm1Exit = value;
                // The new value is read back from the field rather than from value, so the
                // handlers attach to whatever the field now holds.
                cmdForm1Exit = _cmdForm1Exit;
                if (cmdForm1Exit != null)
                {
                    cmdForm1Exit.Click += cmdForm1Exit_Click;
                    cmdForm1Exit.Click += cmdForm1Exit_Click_1;
                }
            }
        }

        /// <summary>
        /// Group boxes, labels, pictures and separators like this one have no handlers, so their
        /// setters only replace the field.
        /// </summary>
        internal virtual NSGroupBox grpBoxDownload
        {
            get => _grpBoxDownload;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _grpBoxDownload = value;
        }

        internal virtual NSGroupBox grpBoxLanguage
        {
            get => _grpBoxLanguage;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _grpBoxLanguage = value;
        }

        /// <summary>
        /// Two events are moved together here, Click and SelectedIndexChanged. Both must be removed
        /// from the old combo before the swap, or the old instance would keep calling into this
        /// form.
        /// </summary>
        internal virtual NSComboBox comboLANG
        {
            get => _comboLANG;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var comboLANG = _comboLANG;
                if (comboLANG != null)
                {
                    comboLANG.Click -= comboLANG_Click;
                    comboLANG.SelectedIndexChanged -= comboLANG_SelectedIndexChanged;
                }
                _comboLANG = value;
                comboLANG = _comboLANG;
                if (comboLANG != null)
                {
                    comboLANG.Click += comboLANG_Click;
                    comboLANG.SelectedIndexChanged += comboLANG_SelectedIndexChanged;
                }
            }
        }

        /// <summary>
        /// The local is named cmdGoForm, not cmdGoForm2. It still refers to the button stored in
        /// _cmdGoForm2.
        /// </summary>
        internal virtual NSButton cmdGoForm2
        {
            get => _cmdGoForm2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cmdGoForm = _cmdGoForm2;
                if (cmdGoForm != null)
                {
                    cmdGoForm.Click -= cmdGoForm2_Click;
                }
                _cmdGoForm2 = value;
                cmdGoForm = _cmdGoForm2;
                if (cmdGoForm != null)
                {
                    cmdGoForm.Click += cmdGoForm2_Click;
                }
            }
        }

        internal virtual NSGroupBox NsGroupBox3
        {
            get => _NsGroupBox3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox3 = value;
        }

        internal virtual PictureBox PictureBox1
        {
            get => _PictureBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox1 = value;
        }

        internal virtual NSLabel NsLabel3
        {
            get => _NsLabel3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel3 = value;
        }

        internal virtual NSLabel NsLabel2
        {
            get => _NsLabel2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel2 = value;
        }

        internal virtual NSLabel NsLabel1
        {
            get => _NsLabel1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel1 = value;
        }

        internal virtual NSLabel NsLabel5
        {
            get => _NsLabel5;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel5 = value;
        }

        internal virtual NSLabel NsLabel4
        {
            get => _NsLabel4;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel4 = value;
        }

        internal virtual NSLabel NsLabel6
        {
            get => _NsLabel6;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel6 = value;
        }

        internal virtual NSLabel NsLabel7
        {
            get => _NsLabel7;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel7 = value;
        }

        internal virtual LinkLabel LinkLabel1
        {
            get => _LinkLabel1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _LinkLabel1 = value;
        }

        internal virtual NSGroupBox grpBoxLicense
        {
            get => _grpBoxLicense;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _grpBoxLicense = value;
        }

        internal virtual NSLabel labelLicense
        {
            get => _labelLicense;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _labelLicense = value;
        }

        /// <summary>
        /// Only CheckedChanged is wired. The handler runs whenever the box's checked state changes
        /// while it is the stored control.
        /// </summary>
        internal virtual NSCheckBox chkLicense
        {
            get => _chkLicense;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var chkLicense = _chkLicense;
                if (chkLicense != null)
                {
                    chkLicense.CheckedChanged -= chkLicense_CheckedChanged;
                }
                _chkLicense = value;
                chkLicense = _chkLicense;
                if (chkLicense != null)
                {
                    chkLicense.CheckedChanged += chkLicense_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// This setter wires Click only. No selection-change event is attached to comboDLserver
        /// here.
        /// </summary>
        internal virtual NSComboBox comboDLserver
        {
            get => _comboDLserver;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var comboDLserver = _comboDLserver;
                if (comboDLserver != null)
                {
                    comboDLserver.Click -= comboDLserver_Click;
                }
                _comboDLserver = value;
                comboDLserver = _comboDLserver;
                if (comboDLserver != null)
                {
                    comboDLserver.Click += comboDLserver_Click;
                }
            }
        }

        internal virtual NSGroupBox NsGroupBox5
        {
            get => _NsGroupBox5;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox5 = value;
        }

        internal virtual NSSeperator NsSeperator1
        {
            get => _NsSeperator1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsSeperator1 = value;
        }

        internal virtual NSSeperator NsSeperator2
        {
            get => _NsSeperator2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsSeperator2 = value;
        }


        internal virtual NSGroupBox grpBoxWorldOfTanks
        {
            get => _grpBoxWorldOfTanks;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _grpBoxWorldOfTanks = value;
        }

        internal virtual NSSeperator NsSeperator4
        {
            get => _NsSeperator4;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsSeperator4 = value;
        }


        

        internal virtual NSLabel labelVER
        {
            get => _labelVER;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _labelVER = value;
        }

        /// <summary>
        /// Like chkwotcache, chkBackupBriviTia and chkDeletePython, this checkbox has no handler in
        /// its setter, so swapping it changes no event wiring.
        /// </summary>
        internal virtual NSCheckBox chkcleaninstall
        {
            get => _chkcleaninstall;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkcleaninstall = value;
        }

        /// <summary>
        /// Click is moved from the old remove button to the new one, following the same detach,
        /// store, attach order as the other buttons.
        /// </summary>
        internal virtual NSButton cmdRemove
        {
            get => _cmdRemove;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cmdRemove = _cmdRemove;
                if (cmdRemove != null)
                {
                    cmdRemove.Click -= cmdRemove_Click;
                }
                _cmdRemove = value;
                cmdRemove = _cmdRemove;
                if (cmdRemove != null)
                {
                    cmdRemove.Click += cmdRemove_Click;
                }
            }
        }

        internal virtual NSGroupBox NsGroupBox1
        {
            get => _NsGroupBox1;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsGroupBox1 = value;
        }

        internal virtual PictureBox PictureBox2
        {
            get => _PictureBox2;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox2 = value;
        }

        internal virtual NSLabel NsLabel8
        {
            get => _NsLabel8;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel8 = value;
        }

        internal virtual NSLabel NsLabel10
        {
            get => _NsLabel10;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel10 = value;
        }

        internal virtual NSLabel NsLabel9
        {
            get => _NsLabel9;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel9 = value;
        }

        internal virtual NSCheckBox chkwotcache
        {
            get => _chkwotcache;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkwotcache = value;
        }

        internal virtual NSCheckBox chkBackupBriviTia
        {
            get => _chkBackupBriviTia;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkBackupBriviTia = value;
        }

        internal virtual NSGroupBox groupboxMode
        {
            get => _groupboxMode;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _groupboxMode = value;
        }

        /// <summary>
        /// The two mode radio buttons, btnXVM and btnNOXVM, are stored without handlers. Nothing in
        /// this setter reacts when either is selected.
        /// </summary>
        internal virtual NSRadioButton btnXVM
        {
            get => _btnXVM;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _btnXVM = value;
        }

        internal virtual NSSeperator NsSeperator5
        {
            get => _NsSeperator5;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsSeperator5 = value;
        }

        internal virtual NSRadioButton btnNOXVM
        {
            get => _btnNOXVM;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _btnNOXVM = value;
        }

        internal virtual PictureBox PictureBox3
        {
            get => _PictureBox3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _PictureBox3 = value;
        }

        internal virtual NSCheckBox chkDeletePython
        {
            get => _chkDeletePython;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _chkDeletePython = value;
        }

        internal virtual NSSeperator NsSeperator3
        {
            get => _NsSeperator3;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsSeperator3 = value;
        }

        /// <summary>
        /// Same detach, store, attach order for the restore button's Click handler.
        /// </summary>
        internal virtual NSButton cmdRestore
        {
            get => _cmdRestore;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cmdRestore = _cmdRestore;
                if (cmdRestore != null)
                {
                    cmdRestore.Click -= cmdRestore_Click;
                }
                _cmdRestore = value;
                cmdRestore = _cmdRestore;
                if (cmdRestore != null)
                {
                    cmdRestore.Click += cmdRestore_Click;
                }
            }
        }

        /// <summary>
        /// This combo listens to SelectedValueChanged, not SelectedIndexChanged as comboLANG does.
        /// </summary>
        internal virtual NSComboBox comboInstalls
        {
            get => _comboInstalls;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var comboInstalls = _comboInstalls;
                if (comboInstalls != null)
                {
                    comboInstalls.SelectedValueChanged -= comboInstalls_SelectedValueChanged;
                }
                _comboInstalls = value;
                comboInstalls = _comboInstalls;
                if (comboInstalls != null)
                {
                    comboInstalls.SelectedValueChanged += comboInstalls_SelectedValueChanged;
                }
            }
        }

        internal virtual NSLabel lblServerVersion
        {
            get => _lblServerVersion;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _lblServerVersion = value;
        }

        internal virtual NSLabel NsLabel11
        {
            get => _NsLabel11;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _NsLabel11 = value;
        }

        /// <summary>
        /// The handler follows the button: replacing it moves cmdOpenCustomFolder_Click to the new
        /// instance, and assigning null removes it.
        /// </summary>
        internal virtual NSButton cmdOpenCustomFolder
        {
            get => _cmdOpenCustomFolder;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cmdOpenCustomFolder = _cmdOpenCustomFolder;
                if (cmdOpenCustomFolder != null)
                {
                    cmdOpenCustomFolder.Click -= cmdOpenCustomFolder_Click;
                }
                _cmdOpenCustomFolder = value;
                cmdOpenCustomFolder = _cmdOpenCustomFolder;
                if (cmdOpenCustomFolder != null)
                {
                    cmdOpenCustomFolder.Click += cmdOpenCustomFolder_Click;
                }
            }
        }

        /// <summary>
        /// cmdLog_Click is attached here. That method repeats the toggle logic of ToggleLogWindow
        /// instead of calling it.
        /// </summary>
        internal virtual NSButton cmdLog
        {
            get => _cmdLog;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var cmdLog = _cmdLog;
                if (cmdLog != null)
                {
                    cmdLog.Click -= cmdLog_Click;
                }
                _cmdLog = value;
                cmdLog = _cmdLog;
                if (cmdLog != null)
                {
                    cmdLog.Click += cmdLog_Click;
                }
            }
        }

        /// <summary>
        /// Runs before the focused control sees the key, so F12 works wherever focus is inside the
        /// form. keyData carries modifier flags, so Ctrl+F12 or Shift+F12 is not equal to Keys.F12
        /// and goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F12)
            {
                ToggleLogWindow();
                // Returning true marks the key as handled, so the focused control and later key
                // processing do not receive this F12.
                return true;
                
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves the shared log form before deciding whether to show or hide it. Even a hide call
        /// repositions the hidden window, so it reappears beside this form's current position.
        /// </summary>
        private void ToggleLogWindow()
        {
            Point location = Location;
            // The log's left edge is placed 568 px right of this form's left edge. A form at (100,
            // 50) puts the log at (668, 50), with the top edges aligned. The checked sum throws
            // OverflowException instead of wrapping if it leaves the int range.
            location.X = checked(location.X + 568);
            // frmLOG comes from MyProject.Forms, the VB-style default-instance collection. Every
            // toggle acts on that one form instance rather than creating a new window.
            MyProject.Forms.frmLOG.Location = new Point(location.X, location.Y);
            // Visibility alone chooses the branch. If the log is open, it is hidden. If it is
            // closed, it is shown.
            if (MyProject.Forms.frmLOG.Visible) MyProject.Forms.frmLOG.Hide();
            else
            {
                MyProject.Forms.frmLOG.Show();
                // BringToFront after Show puts the log window above other windows, including when
                // it opens behind this form.
                MyProject.Forms.frmLOG.BringToFront();
            }
        }

        /// <summary>
        /// Same placement and toggle as ToggleLogWindow, copied inline. A change to the 568 px
        /// offset or the show and hide behaviour has to be made in both methods to keep F12 and
        /// this button consistent.
        /// </summary>
        private void cmdLog_Click(object sender, EventArgs e)
        {
            Point location = Location;
            // 568 px to the right at the same top. A form at (100, 50) again puts the log at (668,
            // 50), and overflow throws because the sum is checked.
            location.X = checked(location.X + 568);
            MyProject.Forms.frmLOG.Location = new Point(location.X, location.Y);
            // As in ToggleLogWindow, the log is moved before this check, so hiding also updates
            // its stored position.
            if (MyProject.Forms.frmLOG.Visible) MyProject.Forms.frmLOG.Hide();
            else
            {
                MyProject.Forms.frmLOG.Show();
                MyProject.Forms.frmLOG.BringToFront();
            }
        }

        /// <summary>
        /// Does nothing unless version.xml exists directly in pathString. For example, with
        /// pathString "D:\Game" and wotVER "abc" it ensures that "D:\Game\res_mods\abc" and
        /// "D:\Game\mods\abc" exist after the form closes.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (File.Exists(pathString + "\\version.xml"))
            {
                // The existence check tests the path with a trailing backslash, and the create
                // call uses it without one. Both name the same folder. Directory.CreateDirectory
                // also creates a missing res_mods parent and does nothing if the folder is already
                // there.
                if (!Directory.Exists(pathString + "\\res_mods\\" + wotVER + "\\")) Directory.CreateDirectory(pathString + "\\res_mods\\" + wotVER);
                // Same check and create for the mods tree. It is independent of the res_mods step,
                // so each folder is created only if that one is missing.
                if (!Directory.Exists(pathString + "\\mods\\" + wotVER + "\\")) Directory.CreateDirectory(pathString + "\\mods\\" + wotVER);
            }
        }
    }
}
