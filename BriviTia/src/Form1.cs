/*
 * Main runs Form1, the installer's first window, where the user picks a language, a download
 * server and a game installation, accepts the license and sets cleanup options. The constructor
 * attaches the Load, Shown and FormClosed handlers. When shown, the window checks for a newer
 * installer and hands over to it if one is downloaded. Choices are kept in public static fields
 * that other forms and helpers read, so Server, pathString and wotVER must hold their values
 * before cmdGoForm2_Click hides this window and opens Form2. Choices persist in profile.xml, which
 * is read while the lists fill and written on install.
 */
using BriviTia.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace BriviTia
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true and it was created.
        /// </summary>
        private IContainer components;

        #region Static Fields

        /// <summary>
        /// Language and Server hold the combo boxes' text, copied by comboLANG_Click and
        /// comboDLserver_Click; SaveBriviTiaConfig writes both to the profile.
        /// </summary>
        public static string Language;
        public static string Server;
        public static string wotPath;
        public static bool savePath;
        /// <summary>
        /// Loaded from the profile's trackgain element; a profile without it keeps the current
        /// value.
        /// </summary>
        public static int Trackgain;
        public static bool musicON;
        public static string versionXML;
        public static string WOTPLATFORM;
        /// <summary>
        /// The chosen installation folder; backup, cleanup, the language file and the profile path
        /// are all built on it, and while it is empty comboLANG_SelectedIndexChanged skips the
        /// language download.
        /// </summary>
        public static string pathString;
        /// <summary>
        /// The profile's wotPath, the second candidate tried in CreateComboBoxContent.
        /// </summary>
        public static string pathfromConfig;
        /// <summary>
        /// The command line's installationPath value, the first candidate tried.
        /// </summary>
        public static string installatioPathARG;
        /// <summary>
        /// Name of the version subfolder that cleanInstall recreates under mods and res_mods.
        /// </summary>
        public static string wotVER;
        /// <summary>
        /// Form1_Shown compares this with German to set the update window's language.
        /// </summary>
        public static string currentLanguage;
        public static string brivitiaVER;
        public static bool UHD;
        public static bool isOnDiscord = false;
        /// <summary>
        /// Sent to the update check as a plain number; installerVER_STR pads it to four digits, so
        /// 68 gives "0068".
        /// </summary>
        public static int installerVER = 68;
        public static string installerVER_STR = installerVER.ToString("0000");
        /// <summary>
        /// Roaming folder, used for the second profile location and for the game cache that
        /// cmdGoForm2_Click can clear.
        /// </summary>
        public static string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        #endregion Static Fields

        #region Fields

        /// <summary>
        /// Starts as the system directory, set in the constructor.
        /// </summary>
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

        /// <summary>
        /// Attaches the form's lifecycle handlers before the designer builds the controls.
        /// </summary>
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
        /// WinForms and its dialogs, such as FolderBrowserDialog, need a single-threaded apartment;
        /// the default instance run here is the same one other code reaches through
        /// MyProject.Forms.Form1.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(My.MyProject.Forms.Form1);
        }

        /// <summary>
        /// base.Dispose runs in finally, so the form is released even if disposing the container
        /// throws.
        /// </summary>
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

        /// <summary>
        /// Languages and download servers are filled first, because choosing an installation reads
        /// the language file. The installations come from the command line (--installationPath=),
        /// the saved profile, the launcher's preferences and the registry; the first one found is
        /// chosen.
        /// </summary>
        private void CreateComboBoxContent()
        {
            // Under Mono, Form1_Load's ShowInTaskbar = false recreates the handle and raises Load again.
            if (comboLANG.Items.Count > 0)
                return;
            // Index 0 makes German the default until a profile overrides it.
            comboLANG.Items.AddRange(new object[] { "German", "English" });
            comboLANG.SelectedIndex = 0;
            comboDLserver.Items.AddRange(new object[] { "https://downloads.example/brivitia/mods/", "https://mirror.example/brivitia/mods/" });
            // Calling the click handler directly sets Server even if the user never touches this
            // list.
            comboDLserver.SelectedIndex = 0;
            comboDLserver_Click(comboDLserver, EventArgs.Empty);
            // A profile beside the program wins over the roaming one; only the first that exists
            // is read.
            foreach (string profile in new[] { Application.StartupPath + "\\profile.xml", appData + "\\BriviTia\\profile.xml" })
            {
                if (File.Exists(profile))
                {
                    ReadBriviTiaConfig(profile);
                    break;
                }
            }
            // Whatever comes back is kept only if GetWotVersion finds version.xml there.
            installatioPathARG = GetArgumentValue(Environment.GetCommandLineArgs(), "installationPath");
            string launcherPath = "";
            // launcherPath starts empty, so if nothing is written into it, GetWotVersion drops it.
            TryReadWotWorkingDirFromPreferences(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Wargaming.net\\GameCenter\\preferences.xml", ref launcherPath);
            // List order is priority: command line, profile, launcher preferences, then the two
            // lookups below.
            List<string> paths = new List<string> { installatioPathARG, pathfromConfig, launcherPath };
            // Both lookups share one try, so a throwing first lookup also skips the second; the
            // failure is only logged.
            try
            {
                paths.Add(mod_wot_path.Get_WOT_Path("WGC"));
                paths.Add(mod_wot_path.Get_WOT_Path("REGISTRY"));
            }
            catch (Exception ex)
            {
                MyProject.Forms.frmLOG.AddLine("[Warn] WoT path lookup failed: " + ex.Message);
            }
            foreach (string path in paths)
            {
                string version = GetWotVersion(path);
                if (version != null && !comboInstalls.Items.Contains("[" + version + "] " + path))
                {
                    comboInstalls.Items.Add("[" + version + "] " + path);
                    MyProject.Forms.frmLOG.AddLine("[Info] WoT installation found: " + path);
                }
            }
            // Index 0 is the highest-priority source found; with none found, nothing is selected.
            if (comboInstalls.Items.Count > 0)
                comboInstalls.SelectedIndex = 0;
        }

        /// <summary>
        /// The game version from version.xml in the folder ("v.1.24.1.0 #1178" gives "1.24.1.0",
        /// the name of the res_mods and mods subfolders), or null when the folder has none.
        /// </summary>
        private string GetWotVersion(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path + "\\version.xml"))
                return null;
            foreach (string line in ReadAllLinesShared(path + "\\version.xml"))
            {
                if (line.Contains("<version>"))
                    return line.Substring(line.IndexOf("<version>") + 9).Split('<')[0].Trim().Replace("v.", "").Split(' ')[0];
            }
            return null;
        }

        /// <summary>
        /// Reads the profile that cmdGoForm2_Click saves; a missing file leaves every choice as it
        /// is.
        /// </summary>
        private void ReadBriviTiaConfig(string path)
        {
            if (!File.Exists(path))
                return;
            XElement profile;
            // The reader is disposed right after loading, so the file isn't held open.
            using (XmlReader reader = OpenSharedXmlReader(path))
                profile = XElement.Load(reader);
            // A missing element casts to null, which GetWotVersion later skips.
            pathfromConfig = (string)profile.Element("wotPath");
            string language = (string)profile.Element("language") ?? "";
            // Only values already in the list are accepted; anything else leaves the selection
            // unchanged.
            if (comboLANG.Items.Contains(language))
                comboLANG.SelectedItem = language;
            string server = (string)profile.Element("server") ?? "";
            if (comboDLserver.Items.Contains(server))
            {
                comboDLserver.SelectedItem = server;
                // Setting SelectedItem in code raises no Click, so the handler is called to copy
                // the selection into Server.
                comboDLserver_Click(comboDLserver, EventArgs.Empty);
            }
            // A missing xvm element gives null and keeps the current choice; the other radio
            // button is then set to the opposite.
            btnXVM.Checked = (bool?)profile.Element("xvm") ?? btnXVM.Checked;
            btnNOXVM.Checked = !btnXVM.Checked;
            Trackgain = (int?)profile.Element("trackgain") ?? Trackgain;
        }

        /// <summary>
        /// Saved beside the program when a profile is kept there, else in the game's BriviTia folder.
        /// </summary>
        private void SaveBriviTiaConfig()
        {
            // For example, with no profile beside the program and pathString "C:\Games\Tanks", the
            // profile goes to C:\Games\Tanks\BriviTia\profile.xml, overwriting any older one.
            string path = File.Exists(Application.StartupPath + "\\profile.xml") ? Application.StartupPath + "\\profile.xml" : pathString + "\\BriviTia\\profile.xml";
            new XElement("profile", new XElement("wotPath", pathString), new XElement("language", Language), new XElement("server", Server),
                new XElement("xvm", btnXVM.Checked), new XElement("trackgain", Trackgain)).Save(path);
            MyProject.Forms.frmLOG.AddLine("[Info] BriviTia configuration saved: " + path);
        }

        /// <summary>
        /// Empties the game's mods and res_mods folders and puts back the empty version folders.
        /// </summary>
        private void cleanInstall()
        {
            // The recursive delete removes every file and subfolder; creating mods\<wotVER> then
            // recreates the parent folder as well.
            foreach (string folder in new[] { pathString + "\\mods", pathString + "\\res_mods" })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder + "\\" + wotVER);
            }
            MyProject.Forms.frmLOG.AddLine("[Info] mods and res_mods folders cleaned.");
        }

        /// <summary>
        /// Copies a folder tree recursively, overwriting same-named files; a missing source copies
        /// nothing and creates no target.
        /// </summary>
        private void CopyDirectory(string source, string target)
        {
            if (!Directory.Exists(source))
                return;
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(source))
                CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)));
        }

        /// <summary>
        /// Form1_Load keeps the window transparent and off the taskbar while the lists fill. Shown,
        /// it becomes visible and asks the server for a newer installer; frmUpdate appears only
        /// while one downloads, and the new installer then takes over.
        /// </summary>
        private async void Form1_Shown(object sender, EventArgs e)
        {
            Opacity = 1.0;
            ShowInTaskbar = true;
            chkLicense_CheckedChanged(chkLicense);
            // Created here but shown only when the first progress report arrives.
            frmUpdate update = new frmUpdate { IsGerman = currentLanguage == "German" };
            try
            {
                string installer = await UpdateHelper.GetNewestInstallerPathAsync("https://downloads.example/brivitia/update/installer.json",
                    Application.ExecutablePath, installerVER.ToString(), new Progress<DownloadProgress>(p =>
                    {
                        // Reports are posted: the last ones can arrive after the check closed the window.
                        if (update.IsDisposed)
                            return;
                        // Show(this) makes this form the owner of the update window.
                        if (!update.Visible)
                            update.Show(this);
                        update.UpdateProgress(p);
                    }));
                // A path other than the running executable, compared case-insensitively like
                // Windows paths, means a newer installer was downloaded; it is started and this
                // program exits.
                if (!string.Equals(installer, Application.ExecutablePath, StringComparison.OrdinalIgnoreCase))
                {
                    Process.Start(installer);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MyProject.Forms.frmLOG.AddLine("[Error] Update check failed: " + ex.Message);
            }
            finally
            {
                // Runs on every outcome, including a failed check and the exit path.
                update.Close();
            }
        }

        /// <summary>
        /// Install stays disabled until the license box is ticked; Form1_Shown calls this once so
        /// the button matches the box's starting state.
        /// </summary>
        private void chkLicense_CheckedChanged(object sender)
        {
            cmdGoForm2.Enabled = chkLicense.Checked;
        }

        /// <summary>
        /// ModDownloader fetches each mod from Server + wotVER + "/" + its ServerPath.
        /// </summary>
        private void comboDLserver_Click(object sender, EventArgs e)
        {
            Server = comboDLserver.Text;
        }

        /// <summary>
        /// The language saved in the profile.
        /// </summary>
        private void comboLANG_Click(object sender, EventArgs e)
        {
            Language = comboLANG.Text;
        }

        /// <summary>
        /// Fetches the chosen language's file into the installation's BriviTia\lang folder and reads
        /// it; before an installation is chosen, comboInstalls_SelectedValueChanged does that.
        /// </summary>
        private void comboLANG_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboLANG_Click(sender, e);
            currentLanguage = comboLANG.Text;
            // Before an installation is chosen there is no folder to put the file in, so only the
            // name is stored.
            if (string.IsNullOrEmpty(pathString))
                return;
            string file = pathString + "\\BriviTia\\lang\\" + currentLanguage + ".xml";
            using (WebClient webClient = new WebClient())
            {
                // Decodes the file as UTF-8 so characters such as umlauts come through.
                webClient.Encoding = System.Text.Encoding.UTF8;
                // A failed download throws before anything is written, leaving any older file in
                // place.
                File.WriteAllText(file, webClient.DownloadString(Backend.Url("https://downloads.example/brivitia/language/" + currentLanguage + ".xml")));
            }
            multiLanguage.ReadLanguage(file);
        }

        /// <summary>
        /// Lets the user pick a folder by hand; one with version.xml is added as a new entry and
        /// selected, otherwise a warning is shown and the list stays as it is.
        /// </summary>
        private void cmdOpenCustomFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                string version = GetWotVersion(dialog.SelectedPath);
                if (version == null)
                    Interaction.MsgBox("No World of Tanks installation (version.xml) in " + dialog.SelectedPath, MsgBoxStyle.Exclamation, "BriviTia");
                else
                    comboInstalls.SelectedIndex = comboInstalls.Items.Add("[" + version + "] " + dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Install: backs up the current mods (before a clean install empties them), clears the
        /// game cache and old python logs when ticked, fetches the music player's files, saves the
        /// profile and opens the first mod page.
        /// </summary>
        private void cmdGoForm2_Click(object sender, EventArgs e)
        {
            // Refreshes Server from the list in case its text changed without a Click.
            comboDLserver_Click(comboDLserver, EventArgs.Empty);
            if (chkBackupBriviTia.Checked)
            {
                // The older backup is removed first so it holds only this run's mods, and it is
                // taken before cleanInstall empties the folders.
                if (Directory.Exists(pathString + "\\BriviTia\\backup"))
                    Directory.Delete(pathString + "\\BriviTia\\backup", true);
                CopyDirectory(pathString + "\\mods", pathString + "\\BriviTia\\backup\\mods");
                CopyDirectory(pathString + "\\res_mods", pathString + "\\BriviTia\\backup\\res_mods");
                MyProject.Forms.frmLOG.AddLine("[Info] Modpack Backup created.");
            }
            if (chkcleaninstall.Checked)
                cleanInstall();
            if (chkwotcache.Checked && Directory.Exists(appData + "\\Wargaming.net\\WorldOfTanks"))
            {
                // Every subfolder whose name contains "cache" is deleted with all its contents.
                foreach (string folder in Directory.GetDirectories(appData + "\\Wargaming.net\\WorldOfTanks", "*cache*"))
                    Directory.Delete(folder, true);
                MyProject.Forms.frmLOG.AddLine("[Info] World of Tanks cache cleared.");
            }
            if (chkDeletePython.Checked)
            {
                // Only the installation's top folder is searched, so python.log and, say,
                // python_old.log go but logs in subfolders stay.
                foreach (string file in Directory.GetFiles(pathString, "python*.log"))
                    File.Delete(file);
                MyProject.Forms.frmLOG.AddLine("[Info] python.log files deleted.");
            }
            DownloadBassDll();
            DownloadMusic();
            SaveBriviTiaConfig();
            // Hiding rather than closing keeps this main form alive; closing it would end
            // Application.Run and the program.
            Hide();
            MyProject.Forms.Form2.Show();
        }

        /// <summary>
        /// Uninstall: after a confirmation, removes every mod from the installation; the backup
        /// stays for Restore.
        /// </summary>
        private void cmdRemove_Click(object sender, EventArgs e)
        {
            // Any answer but Yes cancels. The backup under BriviTia\backup lies outside mods and
            // res_mods, so cleanInstall leaves it in place.
            if (MessageBox.Show("Remove all BriviTia mods from " + pathString + "?", "BriviTia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            cleanInstall();
            Interaction.MsgBox("BriviTia was removed.", MsgBoxStyle.Information, "BriviTia");
        }

        /// <summary>
        /// Runs first on the close button's Click, then cmdForm1Exit_Click_1 ends the program.
        /// </summary>
        private void cmdForm1Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdForm1Exit_Click_1(object sender, EventArgs e)
        {
            // Application.Exit closes every open form, including a hidden Form2 or the log window.
            Application.Exit();
        }

        #endregion Methods
    }
}
