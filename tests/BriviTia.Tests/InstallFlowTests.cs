/*
 * Walks the installer's page chain against the backend and a temp game copy: Form1, Form2, Form5,
 * then the download window or the XVM page, then Form6. Each test runs on its own UI thread
 * through MsgBoxes. Start resets the static state a previous test leaves behind: downloader event
 * handlers, the preview pop-up and BASS. It then fills Form1 and clicks through to Form2. Raise
 * calls a control's protected On{Event} method by reflection. Shown<T> pumps messages until a page
 * of that type is visible. Assertions check files written into the game copy, BASS channels and
 * static settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriviTia.My;
using Un4seen.Bass;
using Xunit;

namespace BriviTia.Tests
{
    // The install flow as Form1 joins it: Form1 -> Form2 -> Form5 -> Form4/ModDownloader -> frmXVM -> Form6,
    // against the backend stand-in and a temp copy of the game folder.
    [Collection("WinForms")]
    public class InstallFlowTests
    {
        /// <summary>
        /// Set by every Start call to a new game copy; Game builds paths inside it.
        /// </summary>
        private string wot;

        /// <summary>
        /// Finds On{evt} whose single parameter has the runtime type of e. For example, "MouseDown"
        /// with MouseEventArgs finds OnMouseDown(MouseEventArgs). A null e means EventArgs.Empty.
        /// </summary>
        private static void Raise(Control c, string evt, EventArgs e = null) =>
            c.GetType().GetMethod("On" + evt, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { (e ?? EventArgs.Empty).GetType() }, null)
                .Invoke(c, new object[] { e ?? EventArgs.Empty });

        /// <summary>
        /// Pumps up to ms milliseconds for a visible form of type T. Single then throws if none is
        /// visible or more than one is, so a page that never opens fails here.
        /// </summary>
        private static T Shown<T>(int ms = 20000) where T : Form
        {
            MsgBoxes.Pump(() => Application.OpenForms.OfType<T>().Any(f => f.Visible), ms);
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        private string Game(string path) => Path.Combine(wot, path);

        /// <summary>Starts as a new run would (no downloader handlers, a preview pop-up of this thread, BASS free), then Form1 -> Form2.</summary>
        private Form2 Start(bool xvm)
        {
            // The downloader's static events still hold handlers from earlier tests. Setting their
            // backing fields to null means only this run's pages react to progress and completion.
            foreach (string e in new[] { "ProgressChanged", "FileDownloadProgressChanged", "DownloadCompleted" })
                typeof(ModDownloader).GetField(e, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            PreviewService.Instance.Dispose();
            // The preview pop-up is a static singleton. A fresh Form3 created here belongs to this
            // test's UI thread and not to a thread that has already finished.
            typeof(PreviewService).GetField("_preview", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Form3());
            // Freeing BASS lets Form2 initialise audio again, as it would at program start.
            Bass.BASS_Free();
            wot = TestBackend.NewWot();
            Form1 f1 = MyProject.Forms.Form1;
            f1.Show();
            // Add returns the index, so selecting it runs the handler that prepares the new game
            // copy.
            f1.comboInstalls.SelectedIndex = f1.comboInstalls.Items.Add("[1.24.1.0] " + wot);
            f1.comboLANG.SelectedItem = "English";
            Raise(f1.chkLicense, "Click");
            Raise(xvm ? f1.btnXVM : f1.btnNOXVM, "Click");
            Raise(f1.cmdGoForm2, "Click");
            return Shown<Form2>();
        }

        [Fact]
        public void ModPage1_PlaysMusicShowsPreviewsAndTweakersAndGoesOn()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form2 f2 = Start(xvm: false);
                Assert.True(f2.musicAvailable);
                Assert.True(Bass.GetChannel(f2.stream).Playing);
                // A left click at x equal to the track width moves the gain to its maximum, which
                // the test expects to be volume 1.
                Raise(f2.trackGain, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, f2.trackGain.Width, 5, 0));
                Assert.Equal(1f, Bass.GetChannel(f2.stream).Volume);
                Raise(f2.boxMusic, "Click");
                // Unticking music mutes the stream, and the same box on Form5 is expected to
                // follow.
                Assert.Equal(0f, Bass.GetChannel(f2.stream).Volume);
                Assert.False(MyProject.Forms.Form5.boxMusic.Checked);
                Raise(f2.cmdRandomPlay, "Click");
                Assert.True(f2.boxMusic.Checked);
                // Backslashes are replaced so the check also works when the channel reports a
                // Windows-style path.
                Assert.StartsWith(Game("BriviTia"), Bass.GetChannel(f2.stream).File.Replace('\\', '/'));
                Assert.True(Bass.GetChannel(f2.stream).Playing);

                f2.comboCrosshair.SelectedItem = "Damokles Sword";
                Raise(f2.comboCrosshair, "MouseEnter");
                // The preview text appears on MouseEnter and the pop-up hides on MouseLeave.
                Assert.Equal(multiLanguage.previewDMCrosshair, PreviewService.Instance.txtpreview.Text);
                Raise(f2.comboCrosshair, "MouseLeave");
                Assert.False(PreviewService.Instance.Visible);

                Raise(f2.cmdtweaker, "Click");
                Assert.True(MyProject.Forms.frmTweaker.Visible);
                Raise(f2.cmdSmartTweaker, "Click");
                Assert.True(MyProject.Forms.frmSmartTweaker.Visible);
                Raise(f2.cmdGoForm5, "Click");
                Assert.False(f2.Visible);
                Assert.True(MyProject.Forms.Form5.Visible);
            });
        }

        [Fact]
        public void ModPage2_DownloadsEachChoiceIntoCacheAndUnpacksItByMainDir()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Raise(Start(xvm: false).cmdGoForm5, "Click");
                Form5 f5 = Shown<Form5>();
                f5.ComboContour.SelectedItem = "Tallpines Style";
                f5.comboCrews.SelectedItem = "Chuck Norris";
                f5.comboGuns.SelectedItem = "War Mod";
                f5.comboEngines.SelectedItem = "Echoes of War";
                Raise(f5.boxAPE, "Click");
                Raise(MyProject.Forms.frmTweaker.boxremoveclouds, "Click");
                Raise(f5.cmdTCrows, "Click");
                Assert.True(MyProject.Forms.frmTC.Visible);
                Raise(f5.cmdInstall, "Click");
                // The download window must appear within 1 s of clicking install.
                Form4 f4 = Shown<Form4>(1000);
                MsgBoxes.Pump(() => f4.progressDL.Value > 0);
                // The progress label is expected to carry the German "Lade Mod: " prefix even
                // though the page language is English.
                Assert.StartsWith("Lade Mod: ", f4.lblprogressAll.Value2);

                Shown<Form6>();
                Assert.False(f4.Visible || f5.Visible || MyProject.Forms.frmXVM.Visible);
                // Nine archives for these choices: the test expects some choices, such as the gun
                // sounds, to bring in more than one archive.
                foreach (string zip in new[] { "tallpines", "chuck", "echoesofwarEngines", "warmodBanks_Guns", "warmodBanks", "soundInjector", "audioMods_WarMod", "ape", "removeClouds" })
                    Assert.True(File.Exists(Game("BriviTia/cache/" + zip + ".zip")), zip);
                Assert.True(File.Exists(Game("mods/1.24.1.0/brivitia/tallpines.wotmod")));
                Assert.True(File.Exists(Game("mods/1.24.1.0/brivitia/ape.wotmod")));
                Assert.True(File.Exists(Game("res_mods/1.24.1.0/audioww/chuck.bnk")));
                Assert.True(File.Exists(Game("res_mods/1.24.1.0/audioww/echoesofwarEngines.bnk")));
                Assert.True(File.Exists(Game("res_mods/1.24.1.0/particles/removeClouds.xml")));
            });
        }

        [Fact]
        public void ModPage2_ChosenStylesShowTheirPreviewsFromTheServer()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Raise(Start(xvm: false).cmdGoForm5, "Click");
                Form5 f5 = Shown<Form5>();
                Form3 preview = PreviewService.Instance;
                f5.comboHPbar.SelectedItem = "Marrowdale";
                // The backend's preview images are 1 pixel wide, so Width == 1 shows the image was
                // fetched and loaded.
                Assert.True(MsgBoxes.Pump(() => preview.pictureboxPreview.Image?.Width == 1));
                // The download is also kept in BriviTia/preview under the file name the server
                // uses.
                Assert.True(File.Exists(Game("BriviTia/preview/hpbar_locastan.png")));
                f5.ComboContour.SelectedItem = "Brightwing Neon";
                Assert.True(MsgBoxes.Pump(() => preview.pictureboxPreview.Image?.Width == 1));
                Assert.True(File.Exists(Game("BriviTia/preview/c_witblitz_neon.png")));
                f5.ComboKillshots.SelectedItem = "Windows";
                FieldInfo sound = typeof(Form3).GetField("streamPreview", BindingFlags.NonPublic | BindingFlags.Instance);
                // Form3 keeps its preview sound handle in a private field; a non-zero value means
                // a BASS channel was created.
                Assert.True(MsgBoxes.Pump(() => (int)sound.GetValue(preview) != 0));
                Assert.EndsWith("ks_windows.wav", Bass.GetChannel((int)sound.GetValue(preview)).File);
            });
        }

        [Fact]
        public void ModPage2_OpensAtItsTopLeftCorner()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Raise(Start(xvm: false).cmdGoForm5, "Click");
                Form5 f5 = Shown<Form5>();
                // The page's scroll position must start at the origin.
                Assert.Equal(System.Drawing.Point.Empty, f5.NsTheme1.AutoScrollPosition);
            });
        }

        [Fact]
        public void XvmPage_InstallsXvmAndSwitchesOnTheChosenConfigLines()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Raise(Start(xvm: true).cmdGoForm5, "Click");
                Raise(Shown<Form5>().cmdInstall, "Click");
                frmXVM xvm = Shown<frmXVM>();
                // The WN8/Flags option is expected to fetch wn8flagsPP.zip into the cache.
                xvm.comboPP.SelectedItem = "WN8/Flags";
                Raise(xvm.boxClock, "Click");
                Raise(xvm.boxShowTier, "Click");
                Raise(xvm.cmdInstall, "Click");

                Shown<Form6>();
                Assert.False(xvm.Visible);
                Assert.True(File.Exists(Game("res_mods/configs/xvm/xvm.xc")));
                Assert.True(File.Exists(Game("BriviTia/cache/wn8flagsPP.zip")));
                string widgets = File.ReadAllText(Game("res_mods/configs/xvm/TelbeNix/widgets.xc"));
                // Ticking the clock removes the "//HL1**" markers, switching those lines on, while
                // the "//HL2**" lines of the option not chosen stay commented out.
                Assert.DoesNotContain("//HL1**", widgets);
                Assert.Contains("//HL2**", widgets);
                // Show tier switches its marker lines on in the same way.
                Assert.DoesNotContain("//VEHTIER", File.ReadAllText(Game("res_mods/configs/xvm/TelbeNix/markersAliveNormal.xc")));
            });
        }

        [Fact]
        public void LastPage_KeepsSettingsShowsAboutAndEndsWithTheModList()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form2 f2 = Start(xvm: false);
                Raise(f2.boxDarkMode, "Click");
                f2.comboCrosshair.SelectedItem = "Damokles Sword";
                // Hovering the marks button opens the preview pop-up, which the final assertion
                // expects Application.Exit to close as well.
                Raise(f2.cmdMARKS, "MouseEnter");
                Raise(f2.cmdGoForm5, "Click");
                Form5 f5 = Shown<Form5>();
                f5.ComboContour.SelectedItem = "Brightwing Neon";
                Raise(f5.cmdInstall, "Click");
                Form6 f6 = Shown<Form6>();

                f6.comboZoomsteps.SelectedItem = "4";
                // Choosing "4" in the combo box is expected to move the numeric control to 4.
                Assert.Equal(4, f6.cmdzoomsteps.Value);
                Raise(f6.boxMusic, "Click");
                // Turning music off changes the static setting at once and disables random play.
                Assert.False(Main_mods.ApplicationSettings.Music);
                Assert.False(f6.cmdRandomPlay.Enabled);
                string about = null;
                // Clicking the picture opens the About box modally, so Raise does not return while
                // it is open. The timer ticks inside that modal loop, records the name label and
                // clicks OK.
                var closer = new Timer { Interval = 100, Enabled = true };
                closer.Tick += (s, e) =>
                {
                    foreach (AboutBriviTia a in Application.OpenForms.OfType<AboutBriviTia>().ToList()) { about = a.lblName.Value2; Raise(a.cmdOK, "Click"); }
                };
                Raise(f6.PictureBox4, "Click");
                closer.Dispose();
                Assert.Equal("2.0", about);

                Raise(f6.cmdEndInstallation, "Click");
                // Ending the installation writes the chosen mods' ids into mods.dat, one per line.
                // The test expects the dark mode, crosshair and contour entries and no "hangar"
                // entry.
                string[] modList = File.ReadAllLines(Game("mods.dat"));
                Assert.Contains("darkMode", modList);
                Assert.Contains("crosshair_dm", modList);
                Assert.Contains("contour_icons_witblitz_neon", modList);
                Assert.DoesNotContain("hangar", modList);
                // The download cache is deleted when the installation ends.
                Assert.False(Directory.Exists(Game("BriviTia/cache")));
                // Application.Exit closes every window of the run, the preview pop-up (cmdMARKS) too.
                Assert.True(f6.IsDisposed && f2.IsDisposed);
            });
        }

        [Fact]
        public void LastPage_SaveAndQuitKeepsTheChoicesForTheNextRun()
        {
            // A fresh appData folder means the saved settings can only come from this run.
            Form1.appData = Path.Combine(Path.GetTempPath(), "appdata_" + Guid.NewGuid().ToString("N"));
            MsgBoxes.OnOwnThread(() =>
            {
                // The walk runs in Form1.Main's message loop, as in the program; "Speichern und beenden" ends it.
                var walk = new Timer { Interval = 1, Enabled = true };
                walk.Tick += (s, e) =>
                {
                    // Disposing on the first tick makes the walk run once, inside the message loop
                    // Form1.Main starts below.
                    walk.Dispose();
                    Raise(Start(xvm: false).cmdGoForm5, "Click");
                    Raise(Shown<Form5>().cmdInstall, "Click");
                    Form6 f6 = Shown<Form6>();
                    Raise(f6.boxMusic, "Click");
                    f6.comboZoomsteps.SelectedItem = "4";
                    // Save and quit ends Form1.Main, so the line after it returns.
                    Raise(f6.cmdSaveAndExit, "Click");
                };
                Form1.Main();
            });
            // The in-memory values are set to the opposite of what was saved, so only a re-read of
            // the file can restore them.
            Main_mods.ApplicationSettings.Music = true;
            Main_mods.ApplicationSettings.Zoomsteps = 0;
            // The next run's first use reads the file.
            typeof(Main_mods.ApplicationSettings).TypeInitializer.Invoke(null, null);
            Assert.False(Main_mods.ApplicationSettings.Music);
            Assert.Equal(4, Main_mods.ApplicationSettings.Zoomsteps);
        }

        [Fact]
        public void Previews_LoadImageTextAndSoundIntoThePreviewCache()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form2 f2 = Start(xvm: false);
                Form3 preview = PreviewService.Instance;
                Raise(f2.cmdUnanomyzer, "MouseEnter");
                MsgBoxes.Pump(() => preview.pictureboxPreview.Image?.Width == 1);
                Assert.True(File.Exists(Game("BriviTia/preview/m_unanomyzer.gif")));
                Assert.Equal(multiLanguage.previewUnanomyzer, preview.txtpreview.Text);
                // The author label is filled from the preview data along with the image and text.
                Assert.Equal(" .. Orbit_Sam", preview.labelPreviewAuthor.Value2);

                Raise(f2.cmdGoForm5, "Click");
                // MouseHover, not MouseEnter, starts the sound preview for this button, and the
                // same hover also fetches its image.
                Raise(Shown<Form5>().cmdAutoClaimPet, "MouseHover");
                FieldInfo sound = typeof(Form3).GetField("streamPreview", BindingFlags.NonPublic | BindingFlags.Instance);
                MsgBoxes.Pump(() => (int)sound.GetValue(preview) != 0);
                Assert.True(File.Exists(Game("BriviTia/preview/newspaper_gold.gif")));
                Assert.True(Bass.GetChannel((int)sound.GetValue(preview)).Playing);
                Assert.EndsWith("autoclaim_pet.mp3", Bass.GetChannel((int)sound.GetValue(preview)).File);
                Raise(MyProject.Forms.Form5.cmdAutoClaimPet, "MouseLeave");
                // MouseLeave stops the sound and sets the handle back to 0.
                Assert.Equal(0, (int)sound.GetValue(preview));
            });
        }

        [Fact]
        public void Language_TheChosenFileIsReadAlsoBySmartTweaker()
        {
            MsgBoxes.OnOwnThread(() =>
            {
                Form2 f2 = Start(xvm: false);
                string english = "Reveals anonymised players.";  // English.xml; German.xml (the first choice, read first) differs
                // Clearing the string means a match below can only come from a fresh read of the
                // chosen language file.
                multiLanguage.previewUnanomyzer = "";
                Raise(f2.cmdSmartTweaker, "Click");
                // Opening the smart tweaker must re-read English.xml, the language chosen in
                // Start, and not German.xml.
                Assert.Equal(english, multiLanguage.previewUnanomyzer);
            });
        }
    }
}
