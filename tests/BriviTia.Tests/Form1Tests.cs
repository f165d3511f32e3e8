/*
 * Drives Form1, the main window, on its own UI thread, with messages pumped through MsgBoxes. Each
 * test writes a profile.xml into a private appData folder that names a temp copy of the game. It
 * then opens the shared default Form1 instance and clicks controls through the protected OnClick.
 * The tests cover the installation, language and server lists, licence gating, install options,
 * uninstall, backup restore, the log window and the installer update check. Form1 keeps its state
 * in static fields, so Open resets them before every test. Dispose puts MsgBoxes.Answer back to
 * Yes and deletes the folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BriviTia.My;
using Xunit;

namespace BriviTia.Tests
{
    // Form1, the main window, as the program opens it: the saved profile names a temp copy of the game.
    [Collection("WinForms")]
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The server URL written into the profile; the tests expect Form1.Server to take it on
        /// open.
        /// </summary>
        const string Mirror = "https://mirror.example/brivitia/mods/";
        readonly TestBackend backend;
        /// <summary>
        /// Each test instance gets its own game copy and appData folder, so file checks never see
        /// another test's leftovers.
        /// </summary>
        readonly string wot = TestBackend.NewWot(), appData = Path.Combine(Path.GetTempPath(), "appdata_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit supplies the shared backend through the WinForms collection; tests read its
        /// request log and replace its files.
        /// </summary>
        public Form1Tests(TestBackend backend) { this.backend = backend; }

        public void Dispose()
        {
            // Tests that answer No to message boxes would otherwise leave that answer for the next
            // test.
            MsgBoxes.Answer = DialogResult.Yes;
            foreach (string d in new[] { wot, appData })
                try { Directory.Delete(d, true); } catch (IOException) { }
        }

        /// <summary>
        /// Reflection calls the protected OnClick, so the Click handlers run synchronously on this
        /// thread without real mouse input.
        /// </summary>
        static void Click(Control c) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        static string Log => MyProject.Forms.frmLOG.rtbLog.Text;

        string P(string relative) => Path.Combine(wot, relative);

        Form1 Open()
        {
            Form1.appData = appData;
            // Form1's static fields outlive a test, so the chosen path is cleared and appData is
            // pointed at this test's folder before the form loads.
            Form1.pathString = null;
            Directory.CreateDirectory(Path.Combine(appData, "BriviTia"));
            // A profile naming this test's game copy, English, the Mirror server and XVM switched
            // on.
            new XElement("profile", new XElement("wotPath", wot), new XElement("language", "English"), new XElement("server", Mirror), new XElement("xvm", true))
                .Save(Path.Combine(appData, "BriviTia", "profile.xml"));
            Form1 f = MyProject.Forms.Form1;
            f.Show();
            // Pumps messages until Opacity reaches 1.0, when the form counts as fully shown.
            Assert.True(MsgBoxes.Pump(() => f.Opacity == 1.0));
            return f;
        }

        [Fact]
        public void ComboBoxesListProfileInstallationLanguagesAndServers()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                Assert.Equal(new object[] { "[1.24.1.0] " + wot }, f.comboInstalls.Items.Cast<object>());
                Assert.Equal(0, f.comboInstalls.SelectedIndex);
                Assert.Equal(new object[] { "German", "English" }, f.comboLANG.Items.Cast<object>());
                Assert.Equal("English", f.comboLANG.SelectedItem);
                Assert.Equal(2, f.comboDLserver.Items.Count);
                Assert.Equal(Mirror, Form1.Server);
                Assert.True(f.btnXVM.Checked);
            });
        }

        // How users start it: Form1.Main with --installationPath= lists that folder and chooses it.
        [Fact]
        public void StartedWithInstallationPathArgumentPreparesThatInstallation()
        {
            // Runs the built installer under mono with --installationPath, as users start it. The
            // path is quoted so folders with spaces still form one argument.
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(TestBackend.Repo, "BriviTia", "bin", "Debug", "net48", "BriviTia.exe") + "\" \"--installationPath=" + wot + "\"") { UseShellExecute = false };
            // Redirecting XDG_CONFIG_HOME keeps the child process's per-user files inside this
            // test's appData.
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = appData;
            using (Process p = Process.Start(psi))
            {
                // Waits up to 30 s for the child to fetch German.xml into the chosen folder. The
                // process is killed in every case so it never outlives the test.
                try { Assert.True(MsgBoxes.Pump(() => File.Exists(P("BriviTia/lang/German.xml")), 30000)); }
                finally { p.Kill(); }
            }
        }

        [Fact]
        public void ChoosingAnInstallationPreparesFoldersAndFetchesVersionAndLanguage()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                string other = TestBackend.NewWot();
                File.WriteAllText(Path.Combine(other, "version.xml"), "<version.xml><version>v.1.25.0.0 #1</version></version.xml>");
                // Add returns the new index, and setting SelectedIndex to it runs the selection
                // handler that prepares the folder.
                f.comboInstalls.SelectedIndex = f.comboInstalls.Items.Add("[1.25.0.0] " + other);
                Assert.Equal(other, Form1.pathString);
                Assert.Equal("1.25.0.0", Form1.wotVER);
                foreach (string d in new[] { "music", "cache", "lang", "preview", "updater", "_CUSTOM_/mods/version", "_CUSTOM_/mods/configs", "_CUSTOM_/res_mods/version", "_CUSTOM_/res_mods/configs" })
                    Assert.True(Directory.Exists(Path.Combine(other, "BriviTia", d)), d);
                // "2.0" is the server version the backend reports.
                Assert.Equal("2.0", f.lblServerVersion.Value1);
                Assert.True(File.Exists(Path.Combine(other, "BriviTia/lang/English.xml")));
                // The recovery title in English confirms that the fetched English.xml was loaded
                // into multiLanguage.
                Assert.Equal("Restore", multiLanguage.MsgBoxRecovery_Title);
                Assert.True(File.Exists(Path.Combine(other, "BriviTia/profile.xml")));
            });
        }

        [Fact]
        public void ServerAndLanguageChoices()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                f.comboDLserver.SelectedIndex = 0;
                // The selected server is taken over only when the combo box is clicked, so the
                // test clicks after choosing index 0.
                Click(f.comboDLserver);
                Assert.Equal(f.comboDLserver.Items[0], Form1.Server);
                f.comboLANG.SelectedItem = "German";
                Assert.Equal("German", Form1.Language);
                Assert.True(File.Exists(P("BriviTia/lang/German.xml")));
                // Choosing German must download German.xml and reload the strings, which changes
                // the title.
                Assert.Equal("Wiederherstellung", multiLanguage.MsgBoxRecovery_Title);
            });
        }

        [Fact]
        public void LicenceTickEnablesInstall()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                // Install stays disabled until the licence box is ticked, and a second click
                // disables it again.
                Assert.False(f.cmdGoForm2.Enabled);
                Click(f.chkLicense);
                Assert.True(f.cmdGoForm2.Enabled);
                Click(f.chkLicense);
                Assert.False(f.cmdGoForm2.Enabled);
            });
        }

        [Fact]
        public void InstallAppliesOptionsSavesProfileAndOpensForm2()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                // These files let each option show an effect: a file to back up and remove, a log
                // to delete, and a cache folder to clear.
                File.WriteAllText(P("mods/1.24.1.0/old.txt"), "");
                File.WriteAllText(P("python.log"), "");
                Directory.CreateDirectory(Path.Combine(appData, "Wargaming.net/WorldOfTanks/custom_data_cache"));
                // Ticks clean install, cache clearing, backup, log deletion and the licence box,
                // in one pass through Click.
                foreach (NSCheckBox c in new[] { f.chkcleaninstall, f.chkwotcache, f.chkBackupBriviTia, f.chkDeletePython, f.chkLicense })
                    Click(c);
                f.comboDLserver.SelectedIndex = 0;
                Click(f.cmdGoForm2);
                // The clean install is expected to move the old mod file into BriviTia/backup,
                // keeping its relative path, and to leave an empty res_mods version folder.
                Assert.True(File.Exists(P("BriviTia/backup/mods/1.24.1.0/old.txt")));
                Assert.False(File.Exists(P("mods/1.24.1.0/old.txt")));
                Assert.True(Directory.Exists(P("res_mods/1.24.1.0")));
                Assert.False(File.Exists(P("python.log")));
                Assert.False(Directory.Exists(Path.Combine(appData, "Wargaming.net/WorldOfTanks/custom_data_cache")));
                Assert.True(File.Exists(P("BriviTia/bass.dll")));
                XElement profile = XElement.Load(P("BriviTia/profile.xml"));
                Assert.Equal(wot, (string)profile.Element("wotPath"));
                Assert.Equal(f.comboDLserver.Items[0], (string)profile.Element("server"));
                // A successful install hides Form1 and opens Form2.
                Assert.False(f.Visible);
                Assert.True(MyProject.Forms.Form2.Visible);
            });
        }

        [Fact]
        public void UninstallRemovesModsAfterConfirmation()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                File.WriteAllText(P("mods/1.24.1.0/old.txt"), "");
                File.WriteAllText(P("res_mods/1.24.1.0/old.txt"), "");
                // Answering No must leave everything in place; Yes empties the version folders but
                // keeps the folders.
                MsgBoxes.Answer = DialogResult.No;
                Click(f.cmdRemove);
                Assert.True(File.Exists(P("mods/1.24.1.0/old.txt")));
                MsgBoxes.Answer = DialogResult.Yes;
                Click(f.cmdRemove);
                Assert.False(File.Exists(P("mods/1.24.1.0/old.txt")) || File.Exists(P("res_mods/1.24.1.0/old.txt")));
                Assert.True(Directory.Exists(P("mods/1.24.1.0")) && Directory.Exists(P("res_mods/1.24.1.0")));
                Assert.Contains("BriviTia: BriviTia was removed.", MsgBoxes.Shown);
            });
        }

        [Fact]
        public void RestorePutsBackupBack()
        {
            // The backup is created before Open, since the test expects the restore button to be
            // visible once the form opens.
            Directory.CreateDirectory(P("BriviTia/backup/mods/1.24.1.0"));
            Directory.CreateDirectory(P("BriviTia/backup/res_mods/1.24.1.0"));
            File.WriteAllText(P("BriviTia/backup/mods/1.24.1.0/saved.txt"), "");
            File.WriteAllText(P("mods/1.24.1.0/new.txt"), "");
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                Assert.True(f.cmdRestore.Visible);
                MsgBoxes.Answer = DialogResult.No;
                Click(f.cmdRestore);
                Assert.False(File.Exists(P("mods/1.24.1.0/saved.txt")));
                MsgBoxes.Answer = DialogResult.Yes;
                // A backup file that cannot be read: the restore says so and the program stays open.
                using (File.Open(P("BriviTia/backup/mods/1.24.1.0/saved.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
                    Click(f.cmdRestore);
                Assert.Contains(MsgBoxes.Shown, s => s.StartsWith("Error: Error while restoring the backup"));
                // A failed restore shows an error and leaves the form open; the test expects the
                // successful retry below to dispose it.
                Assert.False(f.IsDisposed);
                Click(f.cmdRestore);
                Assert.True(File.Exists(P("mods/1.24.1.0/saved.txt")));
                // Restoring replaces the current mods folder, so the file that is not in the
                // backup is gone afterwards.
                Assert.False(File.Exists(P("mods/1.24.1.0/new.txt")));
                Assert.Contains("BriviTia: The backup has been restored.", MsgBoxes.Shown);
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void LogButtonAndF12ToggleLogWindow()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                frmLOG log = MyProject.Forms.frmLOG;
                Click(f.cmdLog);
                Assert.True(log.Visible);
                Click(f.cmdLog);
                Assert.False(log.Visible);
                // 0x100 is WM_KEYDOWN. Passing F12 through PreProcessMessage copies what the
                // message loop does before dispatch, and the test expects true, meaning the form
                // handled the key.
                Message key = Message.Create(f.Handle, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
                Assert.True(f.PreProcessMessage(ref key));
                Assert.True(log.Visible);
                f.PreProcessMessage(ref key);
                Assert.False(log.Visible);
            });
        }

        [Fact]
        public void ShownWindowIsVisibleAndChecksServerForNewerInstaller()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form1 f = Open();
                Assert.True(f.ShowInTaskbar);
                // With the backend's default manifest the update check logs that no update is
                // needed, and the request log shows the manifest URL was fetched.
                Assert.True(MsgBoxes.Pump(() => Log.Contains("Kein Update nötig")));
                Assert.Contains("/brivitia/update/installer.json", backend.Requests);
            });
            // A newer installer is downloaded; a wrong checksum discards it, and no late progress report
            // reaches the closed frmUpdate (OnOwnThread fails on such an exception).
            backend.Files["/brivitia/update/installer.json"] = Encoding.UTF8.GetBytes("{\"version\":\"69\",\"url\":\"https://downloads.example/brivitia/update/new.exe\",\"sha256\":\"00\"}");
            // A 4,000,000-byte installer with the checksum "00" makes the download run long enough
            // to report progress before the check fails.
            backend.Files["/brivitia/update/new.exe"] = new byte[4000000];
            try
            {
                MsgBoxes.OnOwnThread(() =>
                {
                    Form1 f = Open();
                    Assert.True(MsgBoxes.Pump(() => Log.Contains("[Error] Update check failed: SHA256")));
                    // A further 300 ms of pumping gives any late progress callback time to arrive,
                    // so a report to the closed update window would surface here.
                    MsgBoxes.Pump(() => false, 300);
                    // The test expects the downloaded file to stay in the temp folder at full size
                    // after the checksum check fails.
                    Assert.Equal(4000000, new FileInfo(Path.Combine(Path.GetTempPath(), "BriviTia_0069.exe")).Length);
                    Assert.False(f.IsDisposed);
                    Assert.Empty(Application.OpenForms.OfType<frmUpdate>());
                });
            }
            finally { backend.Files.Clear(); }
        }
    }
}
