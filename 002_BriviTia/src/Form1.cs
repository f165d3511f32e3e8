using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriviTia
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {
        private IContainer components;

        #region Static Fields

        /// <summary>
        /// These are static so every form shares one set of settings. They last for the whole
        /// process.
        /// </summary>
        public static string Language;
        public static string Server;
        public static string wotPath;
        public static bool savePath;
        public static int Trackgain;
        public static bool musicON;
        public static string versionXML;
        public static string WOTPLATFORM;
        public static string pathString;
        public static string pathfromConfig;
        public static string installatioPathARG;
        public static string wotVER;
        public static string currentLanguage;
        public static string brivitiaVER;
        public static bool UHD;
        public static bool isOnDiscord = false;
        public static int installerVER = 68;
        /// <summary>
        /// Static initializers run in textual order, so installerVER must stay above this line. The
        /// string is built once, so 68 gives "0068", and later changes to installerVER never reach
        /// it.
        /// </summary>
        public static string installerVER_STR = installerVER.ToString("0000");
        /// <summary>
        /// The current user's roaming application-data folder, looked up once when the type is
        /// first used.
        /// </summary>
        public static string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        #endregion Static Fields

        #region Fields

        public string DLLPath;

        private NSTheme _NsTheme1;
        private NSControlButton _cmdForm1Exit;
        private NSGroupBox _grpBoxDownload;
        private NSGroupBox _grpBoxLanguage;
        private NSComboBox _comboLANG;
        private NSButton _cmdGoForm2;
        private NSGroupBox _NsGroupBox3;
        private PictureBox _PictureBox1;
        private NSLabel _NsLabel3;
        private NSLabel _NsLabel2;
        private NSLabel _NsLabel1;
        private NSLabel _NsLabel5;
        private NSLabel _NsLabel4;
        private NSLabel _NsLabel6;
        private NSLabel _NsLabel7;
        private LinkLabel _LinkLabel1;
        private NSGroupBox _grpBoxLicense;
        private NSLabel _labelLicense;
        private NSCheckBox _chkLicense;
        private NSComboBox _comboDLserver;
        private NSGroupBox _NsGroupBox5;
        private NSLabel _NsLabel8;
        private PictureBox _PictureBox2;
        private NSGroupBox _grpBoxWorldOfTanks;
        private NSSeperator _NsSeperator1;
        private NSSeperator _NsSeperator2;
        private NSSeperator _NsSeperator4;
        private NSLabel _labelVER;
        private NSCheckBox _chkcleaninstall;
        private NSButton _cmdRemove;
        private NSGroupBox _NsGroupBox1;
        private NSLabel _NsLabel10;
        private NSLabel _NsLabel9;
        private NSCheckBox _chkwotcache;
        private NSCheckBox _chkBackupBriviTia;
        private NSGroupBox _groupboxMode;
        private NSRadioButton _btnXVM;
        private NSSeperator _NsSeperator5;
        private NSRadioButton _btnNOXVM;
        private PictureBox _PictureBox3;
        private NSCheckBox _chkDeletePython;
        private NSSeperator _NsSeperator3;
        private NSButton _cmdRestore;
        private NSComboBox _comboInstalls;
        private NSLabel _lblServerVersion;
        private NSLabel _NsLabel11;
        private NSButton _cmdOpenCustomFolder;
        private NSButton _cmdLog;

        #endregion Fields

        #region Constructors

        public Form1()
        {
            FormClosed += Form1_FormClosed;
            Load += Form1_Load;
            Shown += Form1_Shown;
            DLLPath = Environment.SystemDirectory;
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs, the clipboard and
        /// drag-and-drop.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Runs the project's default instance of this form, so other code using
            // My.MyProject.Forms.Form1 gets the same window.
            Application.Run(My.MyProject.Forms.Form1);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion Methods
    }
}
