/*
 * Event handlers for the mod selection form: callbacks that update the progress window during a
 * download, background music control through the BASS library, a hover preview for each option,
 * and a few small input helpers. The three download callbacks can arrive on a thread other than
 * the UI thread, so each one re-invokes itself on the form's thread before it touches Form4 or
 * switches windows. Music state lives on Form2: its musicAvailable flag, its stream handle and its
 * slider value are read and written here, so both forms act on the same channel. Every hover
 * handler awaits one shared preview helper with a sample image, an optional audio clip and a
 * caption, and the matching leave handler hides the preview again.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BriviTia.My;
using BriviTia.My.Resources;
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Un4seen.Bass;

namespace BriviTia
{
    public partial class Form5 : Form
    {
        /// <summary>
        /// Receives overall download progress. Invoke blocks the calling thread until the UI thread
        /// has run the re-entrant call; on that second pass InvokeRequired is false, so only the
        /// else branch writes to the controls.
        /// </summary>
        private void OnOverallProgressChanged(int percent, string title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => OnOverallProgressChanged(percent, title)));
            }
            else
            {
                // The percent is written to the bar as received, with no clamping in this method,
                // so the sender decides the range.
                My.MyProject.Forms.Form4.progressDL.Value = percent;
                My.MyProject.Forms.Form4.lblprogressAll.Value2 = title;
            }
        }
        /// <summary>
        /// Receives per-file progress and marshals to the UI thread the same way as the overall
        /// handler, passing all three arguments through the closure.
        /// </summary>
        private void OnFileProgressChanged(int percent, string modName, double speedMbps)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => OnFileProgressChanged(percent, modName, speedMbps)));
            }
            else
            {
                My.MyProject.Forms.Form4.progressFile.Value = percent;
                // The speed is formatted with the default double formatting of the current
                // culture. For example, percent 40, modName "Spot Meter" and speed 1.5 give
                // "Downloading Mod -> Spot Meter : 40% @ 1.5 MB/s".
                My.MyProject.Forms.Form4.lblprogressFile.Value2 = $@"Downloading Mod -> {modName} : {percent}% @ {speedMbps} MB/s";
            }
        }
        /// <summary>
        /// Runs once the downloader reports completion, and picks the window that follows the
        /// download.
        /// </summary>
        private void OnDownloadCompleted()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => OnDownloadCompleted()));
            }
            else
            {
                // All four windows are hidden first, so after the branch below exactly one of
                // frmXVM and Form6 is visible, whichever was open before.
                My.MyProject.Forms.Form4.Hide();
                My.MyProject.Forms.frmXVM.Hide();
                My.MyProject.Forms.Form6.Hide();
                Hide();

                // The XVM option on Form1 decides the next window: frmXVM when it is checked,
                // otherwise Form6.
                if (My.MyProject.Forms.Form1.btnXVM.Checked)
                    My.MyProject.Forms.frmXVM.Show();
                else
                    My.MyProject.Forms.Form6.Show();
            }
        }
        /// <summary>
        /// Carries the music settings over from Form2 when this form first appears and centres the
        /// four numeric text boxes.
        /// </summary>
        private void Form5_Shown(object sender, EventArgs e)
        {
            // When Form2 reports no music, the box and slider keep their designer values and no
            // BASS call is made.
            if (My.MyProject.Forms.Form2.musicAvailable)
            {
                // The music box mirrors Form2's box, so muting on one form carries over to this
                // one.
                if (My.MyProject.Forms.Form2.boxMusic.Checked)
                    boxMusic.Checked = true;
                else
                    boxMusic.Checked = false;

                // The range is set before Value is copied, so Form2's slider value is assigned
                // against a 0 to 100 range.
                trackGain.Minimum = 0;
                trackGain.Maximum = 100;
                trackGain.Value = My.MyProject.Forms.Form2.trackGain.Value;
                // The slider's 0 to 100 scale maps onto BASS's 0.0 to 1.0 volume; for example, a
                // value of 40 gives 0.4.
                float gainLevel = (float)(My.MyProject.Forms.Form2.trackGain.Value / 100.0);

                // An unchecked box sets the volume to 0 instead of stopping the channel, so the
                // module keeps its place and becomes audible again when the box is ticked.
                if (boxMusic.Checked)
                    Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, gainLevel);
                else
                    Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, 0);
            }
            // Centring the text of these boxes is done here at run time, after the designer layout
            // has been applied.
            txtzoomsteps.TextAlign = HorizontalAlignment.Center;
            txtarcade.TextAlign = HorizontalAlignment.Center;
            txtsstime.TextAlign = HorizontalAlignment.Center;
            txtarty.TextAlign = HorizontalAlignment.Center;
        }
        /// <summary>
        /// Recomputes the channel volume from this form's slider. With the box unchecked nothing
        /// happens, so a muted channel stays at 0 while the slider moves.
        /// </summary>
        public void trackGain_Scroll()
        {
            if (My.MyProject.Forms.Form2.musicAvailable)
                if (boxMusic.Checked)
                    if (My.MyProject.Forms.Form2.musicAvailable)
                    {
                        // Same scaling as in Form5_Shown: a slider value of 75 becomes a volume of
                        // 0.75.
                        var gainLevel = (float)(trackGain.Value / 100.0);
                        Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, gainLevel);
                    }
        }
        /// <summary>
        /// Starts a random background track. If music was not yet available, a checked box makes
        /// this click try to bring BASS up first.
        /// </summary>
        private void cmdrandomplay_Click(object sender, EventArgs e)
        {
            // The probe runs only while the box is checked; with it unchecked, an unavailable
            // music setup stays unavailable and the second block is skipped.
            if (boxMusic.Checked)
            {
                try
                {
                    // The library is expected under the BriviTia folder below Form1.pathString.
                    string path = Path.Combine(Form1.pathString, "BriviTia", "bass.dll");
                    // In BASS_Init, -1 selects the default output device and 44100 is the output
                    // rate in Hz. A missing file or a false return leaves musicAvailable as it
                    // was.
                    if (File.Exists(path))
                        if (Un4seen.Bass.Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero, Guid.Empty))
                        {
                            My.MyProject.Forms.frmLOG.AddLine("[Info] bass.dll found. Music can be played.");
                            My.MyProject.Forms.Form2.musicAvailable = true;
                        }
                }
                catch (Exception ex)
                {
                    // Any exception, for example the native library failing to load, marks music
                    // as unavailable. The VB ProjectData calls record and then clear the error, so
                    // nothing propagates to the caller.
                    ProjectData.SetProjectError(ex);
                    My.MyProject.Forms.Form2.musicAvailable = false;
                    ProjectData.ClearProjectError();
                }
            }
            if (My.MyProject.Forms.Form2.musicAvailable)
            {
                try
                {
                    // Stop, Free and Init release any running device and stream and reopen the
                    // device, so the new module replaces whatever was playing. The return value of
                    // this Init is not checked.
                    Bass.BASS_Stop();
                    Bass.BASS_Free();
                    Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero, Guid.Empty);

                    System.Random rnd = new System.Random();
                    // The upper bound of Random.Next is exclusive, so track is 1 through 5.
                    var track = rnd.Next(1, 6);
                    // Track 1 is the only .s3m module; the others are .xm. For example, a roll of
                    // 4 gives "track4.xm".
                    var fileExtension = track == 1 ? "s3m" : "xm";
                    var musicFile = $"track{track}.{fileExtension}";
                    // The music folder is BriviTia\music under Form1.pathString, so the file for a
                    // roll of 1 is BriviTia\music\track1.s3m there.
                    var musicPath = Path.Combine(Form1.pathString, @"BriviTia\music", musicFile);
                    if (File.Exists(musicPath))
                    {
                        // An offset of 0 and a length of 0 load the whole file; the handle is
                        // stored on Form2 so every volume change on either form targets this
                        // stream.
                        My.MyProject.Forms.Form2.stream = Bass.BASS_MusicLoad(musicPath, 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2, 0);
                        var gainLevel = (float)(trackGain.Value / 100.0);
                        // The volume is applied before playback starts, so the track begins at the
                        // slider level instead of full volume.
                        Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, gainLevel);
                        Bass.BASS_ChannelPlay(My.MyProject.Forms.Form2.stream, false);
                        // The box is ticked after playback starts, so the on/off control matches
                        // the audible state.
                        if (!boxMusic.Checked) boxMusic.Checked = true;
                    }
                    else
                        My.MyProject.Forms.frmLOG.AddLine("[Warn] music file not found.");
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // Failures while loading or playing are written to the log window as two
                    // lines, the second carrying the exception message, and are not rethrown.
                    My.MyProject.Forms.frmLOG.AddLine("[Error] Error playing music file:");
                    My.MyProject.Forms.frmLOG.AddLine("[Error] " + ex.Message);
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Ends the whole application from this form, releasing BASS first when music is in use.
        /// </summary>
        private void cmdExitForm5_Click(object sender, EventArgs e)
        {
            if (My.MyProject.Forms.Form2.musicAvailable)
            {
                try
                {
                    // Stop and Free release the output device and stream before exit; any
                    // exception from them is swallowed, so Application.Exit is always reached.
                    Bass.BASS_Stop();
                    Bass.BASS_Free();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            Application.Exit();
        }
        /// <summary>
        /// Applies the box's current state to the channel: the slider level when checked, silence
        /// when unchecked. The two ifs test opposite conditions, so exactly one of them runs.
        /// </summary>
        private void boxMusic_Click(object sender, EventArgs e)
        {
            if (My.MyProject.Forms.Form2.musicAvailable)
            {
                if (boxMusic.Checked)
                {
                    var gainLevel = (float)(trackGain.Value / 100.0);
                    Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, gainLevel);
                }
                if (!boxMusic.Checked)
                    Bass.BASS_ChannelSetAttribute(My.MyProject.Forms.Form2.stream, BASSAttribute.BASS_ATTRIB_VOL, 0);
            }
        }
        /// <summary>
        /// Every hover handler goes through this helper, so the 570 argument and the owner form are
        /// the same for all previews.
        /// </summary>
        private async Task ShowPreviewAsync(string image, string audio, string text, string author)
        {
            await PreviewService.ShowAsync(this, 570, image, audio, text, author);
        }
        /// <summary>
        /// Every leave handler goes through this helper, so all previews are hidden the same way
        /// with the same argument.
        /// </summary>
        private void HidePreview()
        {
            PreviewService.Hide(true);
        }
        /// <summary>
        /// The hover handlers are async void: the await hands control back to the message loop
        /// while the preview loads, and an exception from ShowAsync is rethrown on the UI thread's
        /// synchronization context.
        /// </summary>
        private async void comboHPbar_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/HP.gif",
                null,
                "comboHPbar-sample",
                "fensanor"
            );
        }
        /// <summary>
        /// Leaving the control hides the preview, including one still loading from the hover above.
        /// </summary>
        private void comboHPbar_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void ComboKillshots_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/killshot.gif",
            null,
            "ComboKillshots-sample",
            "fensanor"
            );
        }
        private void ComboKillshots_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdRETICLEFIX_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/cl.gif",
            null,
            "cmdRETICLEFIX-sample",
            "fensanor"
            );
        }
        private void cmdRETICLEFIX_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdSpotMeter_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/na.gif",
            null,
            "cmdSpotMeter-sample",
            "fensanor"
            );
        }
        private void cmdSpotMeter_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdBEQUIP_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/esl.png",
            null,
            "cmdBEQUIP-sample",
            "fensanor"
            );
        }
        private void cmdBEQUIP_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void ComboContour_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/contour.gif",
            null,
            "ComboContour-sample",
            "fensanor"
            );
        }
        private void ComboContour_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdAutoClaim_MouseHover(object sender, EventArgs e)
        {
            // This handler and cmdAutoClaimPet's are the only ones that pass an audio clip; every
            // other preview passes null for audio.
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/newspaper.gif",
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/autoclaim.mp3",
            "cmdAutoClaim-sample",
            "fensanor"
            );
        }
        private void cmdAutoClaim_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdAutoClaimPet_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/newspaper_gold.gif",
                "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/autoclaim_pet.mp3",
                "cmdAutoClaimPet-sample",
                "fensanor"
            );
        }
        private void cmdAutoClaimPet_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdTDAngles_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/camera_angle_tutorial.gif",
            null,
            "cmdTDAngles-sample",
            "fensanor"
            );
        }
        private void cmdTDAngles_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        /// <summary>
        /// cmdzoomsteps, cmdarcadezoomout, cmdartyzoomout and cmdsstime all show the same image and
        /// differ only in the caption text.
        /// </summary>
        private async void cmdzoomsteps_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/settings.gif",
            null,
            "cmdzoomsteps-sample",
            "fensanor"
            );
        }
        private void cmdzoomsteps_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdTCrows_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/tc_config.gif",
            null,
            "cmdTCrows-sample",
            "fensanor"
            );
        }
        private void cmdTCrows_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdarcadezoomout_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/settings.gif",
            null,
            "cmdarcadezoomout-sample",
            "fensanor"
            );
        }
        private void cmdarcadezoomout_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdartyzoomout_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/settings.gif",
            null,
            "cmdartyzoomout-sample",
            "fensanor"
            );
        }
        private void cmdartyzoomout_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdsstime_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/settings.gif",
            null,
            "cmdsstime-sample",
            "fensanor"
            );
        }
        private void cmdsstime_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdDamageStickers_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/swoosh.gif",
            null,
            "cmdDamageStickers-sample",
            "fensanor"
            );
        }
        private void cmdDamageStickers_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdHPbar_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/hp_bar.gif",
            null,
            "cmdHPbar-sample",
            "fensanor"
            );
        }
        private void cmdHPbar_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdRows_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/tardinessv20.gif",
            null,
            "cmdRows-sample",
            "fensanor"
            );
        }
        private void cmdRows_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void comboGuns_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/guns.gif",
            null,
            "comboGuns-sample",
            "fensanor"
            );
        }
        private void comboGuns_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void comboEngines_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/engines.gif",
            null,
            "comboEngines-sample",
            "fensanor"
            );
        }
        private void comboEngines_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        /// <summary>
        /// The caption here is "comboGun-sample", which does not follow this handler's name the way
        /// the other captions do.
        /// </summary>
        private async void ComboGunReloaded_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/hitstop.gif",
            null,
            "comboGun-sample",
            "fensanor"
            );
        }
        private void ComboGunReloaded_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdHC_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/reticle.gif",
            null,
            "cmdHC-sample",
            "fensanor"
            );
        }
        private void cmdHC_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdAPE_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/capfix.gif",
            null,
            "cmdAPE-sample",
            "fensanor"
            );
        }
        private void cmdAPE_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdHitmarker_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/hit1.gif",
            null,
            "cmdHitmarker-sample",
            "fensanor"
            );
        }
        private void cmdHitmarker_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdHPPP_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/hp_predictor.gif",
            null,
            "cmdHPPP-sample",
            "fensanor"
            );
        }
        private void cmdHPPP_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void cmdEQUIP_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/outfit.gif",
            null,
            "cmdEQUIP-sample",
            "fensanor"
            );
        }
        private void cmdEQUIP_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        private async void comboCrews_MouseHover(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
            "https://raw.githubusercontent.com/renverio/renverio.github.io/refs/heads/main/test_frames/crew.gif",
            null,
            "comboCrews-sample",
            "fensanor"
            );
        }
        private void comboCrews_MouseLeave(object sender, EventArgs e)
        {
            HidePreview();
        }
        /// <summary>
        /// Returns the last nLen characters of sText, or the whole string when nLen is larger. For
        /// example, ("BriviTia", 3) gives "Tia" and ("Tia", 10) gives "Tia". A null sText throws,
        /// and a negative nLen puts the start index past the end, which makes Substring throw.
        /// </summary>
        public string RightCheck(string sText, int nLen)
        {
            if (nLen > sText.Length)
                nLen = sText.Length;
            return sText.Substring(sText.Length - nLen);
        }
        /// <summary>
        /// Drops every character that Char.IsWhiteSpace accepts, including tabs and line breaks, so
        /// "a b\tc" becomes "abc". Enumerating a null string throws.
        /// </summary>
        public string RemoveSpace(string fullString)
        {
            return new string(fullString.Where(x => !Char.IsWhiteSpace(x)).ToArray());
        }
        /// <summary>
        /// Lets only backspace (code 8) and the digits '0' to '9' (codes 48 to 57) through; setting
        /// Handled suppresses any other key. Pasted text does not pass through KeyPress, so it is
        /// not filtered here.
        /// </summary>
        private void txtRows_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.Asc(e.KeyChar) != 8)
                if (Strings.Asc(e.KeyChar) < 48 | Strings.Asc(e.KeyChar) > 57)
                    e.Handled = true;
        }
        private void trackGain_Scroll(object sender)
        {
        }
        /// <summary>
        /// Opens the tank carousel form beside this one: its top matches this form's top and its
        /// left edge is 568 pixels to the right. For example, a form at (200, 100) places frmTC at
        /// (768, 100).
        /// </summary>
        private void CmdTCConfig_Click(object sender, EventArgs e)
        {
            Point gPoint = Location;

            gPoint.X += 568;

            My.MyProject.Forms.frmTC.Location = gPoint;
            My.MyProject.Forms.frmTC.Show();
        }
    }
}
