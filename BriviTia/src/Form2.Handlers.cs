/*
 * Connects this form's controls to their handlers and plays installer music through the BASS
 * library. Each control property's setter moves event subscriptions from the old control to the
 * new one, so assigning a control is what wires its handlers. Form2_Load fills the crosshair and
 * hangar lists and sets the gain slider from Form1.Trackgain. If the music box is checked, it then
 * starts BASS and plays a random module track. The musicAvailable flag and the stream handle are
 * set by the load and random-play handlers and read by the slider, music toggle and close
 * handlers. Other buttons open or switch to sibling forms.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Un4seen.Bass;

namespace BriviTia;

public partial class Form2 : Form
{
    internal virtual NSOnOffBox boxMusic
    {
        get
        {
            return _boxMusic;
        }
        // MethodImplOptions.Synchronized locks on the form instance, so two threads cannot
        // interleave the swap of the field and its subscriptions; every setter below uses the same
        // lock.
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Each -= and += builds its own delegate. Method-group delegates
            // compare equal by target and method, so the old control's subscription is really
            // removed.
            NSOnOffBox boxMusic = _boxMusic;
            // A null old control (the first assignment) has nothing to unsubscribe, and a null new
            // value leaves the button with no handler at all.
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

    internal virtual NSTrackBar trackGain
    {
        get
        {
            return _trackGain;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Both lambdas forward to trackGain_Scroll and both are added below, so each Scroll
            // raise calls trackGain_Scroll twice with the same slider value.
            NSTrackBar.ScrollEventHandler onScroll = (object a0) => trackGain_Scroll();
            NSTrackBar.ScrollEventHandler scroll = (object a0) => trackGain_Scroll();
            NSTrackBar trackGain = _trackGain;
            if (trackGain != null)
            {
                trackGain.Scroll -= onScroll;
                trackGain.Scroll -= scroll;
            }
            _trackGain = value;
            trackGain = _trackGain;
            if (trackGain != null)
            {
                trackGain.Scroll += onScroll;
                trackGain.Scroll += scroll;
            }
        }
    }

    internal virtual NSButton cmdSmartTweaker
    {
        get
        {
            return _cmdSmartTweaker;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdSmartTweaker = _cmdSmartTweaker;
            if (cmdSmartTweaker != null)
            {
                cmdSmartTweaker.Click -= cmdSmartTweaker_Click;
            }
            _cmdSmartTweaker = value;
            cmdSmartTweaker = _cmdSmartTweaker;
            if (cmdSmartTweaker != null)
            {
                cmdSmartTweaker.Click += cmdSmartTweaker_Click;
            }
        }
    }

    internal virtual NSButton cmdtweaker
    {
        get
        {
            return _cmdtweaker;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdtweaker = _cmdtweaker;
            if (cmdtweaker != null)
            {
                cmdtweaker.Click -= cmdTweaker_Click;
            }
            _cmdtweaker = value;
            cmdtweaker = _cmdtweaker;
            if (cmdtweaker != null)
            {
                cmdtweaker.Click += cmdTweaker_Click;
            }
        }
    }

    internal virtual NSOnOffBox boxUnanomyzer
    {
        get
        {
            return _boxUnanomyzer;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // This and the other plain setters that follow only store the control; no events are
            // attached to it here.
            _boxUnanomyzer = value;
        }
    }

    internal virtual NSButton cmdUnanomyzer
    {
        get
        {
            return _cmdUnanomyzer;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdUnanomyzer = _cmdUnanomyzer;
            if (cmdUnanomyzer != null)
            {
                // Hover handlers are swapped as a pair so the new button gets both the enter and
                // leave reactions.
                cmdUnanomyzer.MouseEnter -= cmdUnanomyzer_MouseEnter;
                cmdUnanomyzer.MouseLeave -= cmdUnanomyzer_MouseLeave;
            }
            _cmdUnanomyzer = value;
            cmdUnanomyzer = _cmdUnanomyzer;
            if (cmdUnanomyzer != null)
            {
                cmdUnanomyzer.MouseEnter += cmdUnanomyzer_MouseEnter;
                cmdUnanomyzer.MouseLeave += cmdUnanomyzer_MouseLeave;
            }
        }
    }

    internal virtual NSLabel NsLabel13
    {
        get
        {
            return _NsLabel13;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _NsLabel13 = value;
        }
    }

    internal virtual NSButton cmdTomatoGG
    {
        get
        {
            return _cmdTomatoGG;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdTomatoGG = _cmdTomatoGG;
            if (cmdTomatoGG != null)
            {
                cmdTomatoGG.MouseEnter -= cmdTomatoGG_MouseEnter;
                cmdTomatoGG.MouseLeave -= cmdTomatoGG_MouseLeave;
            }
            _cmdTomatoGG = value;
            cmdTomatoGG = _cmdTomatoGG;
            if (cmdTomatoGG != null)
            {
                cmdTomatoGG.MouseEnter += cmdTomatoGG_MouseEnter;
                cmdTomatoGG.MouseLeave += cmdTomatoGG_MouseLeave;
            }
        }
    }

    internal virtual NSOnOffBox boxTomatoGG
    {
        get
        {
            return _boxTomatoGG;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _boxTomatoGG = value;
        }
    }

    internal virtual NSLabel NsLabel11
    {
        get
        {
            return _NsLabel11;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _NsLabel11 = value;
        }
    }

    internal virtual NSOnOffBox boxDM
    {
        get
        {
            return _boxDM;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _boxDM = value;
        }
    }

    internal virtual NSButton cmdDM
    {
        get
        {
            return _cmdDM;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdDM = _cmdDM;
            if (cmdDM != null)
            {
                cmdDM.MouseEnter -= cmdDM_MouseEnter;
                cmdDM.MouseLeave -= cmdDM_MouseLeave;
            }
            _cmdDM = value;
            cmdDM = _cmdDM;
            if (cmdDM != null)
            {
                cmdDM.MouseEnter += cmdDM_MouseEnter;
                cmdDM.MouseLeave += cmdDM_MouseLeave;
            }
        }
    }

    internal virtual NSLabel lblDM
    {
        get
        {
            return _lblDM;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblDM = value;
        }
    }

    internal virtual System.ComponentModel.BackgroundWorker BackgroundWorkerEntpacker
    {
        get
        {
            return _BackgroundWorkerEntpacker;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _BackgroundWorkerEntpacker = value;
        }
    }

    internal virtual NSLabel NsLabel25
    {
        get
        {
            return _NsLabel25;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _NsLabel25 = value;
        }
    }

    internal virtual NSButton cmdScaling
    {
        get
        {
            return _cmdScaling;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdScaling = _cmdScaling;
            if (cmdScaling != null)
            {
                cmdScaling.MouseEnter -= cmdScaling_MouseEnter;
                cmdScaling.MouseLeave -= cmdScaling_MouseLeave;
            }
            _cmdScaling = value;
            cmdScaling = _cmdScaling;
            if (cmdScaling != null)
            {
                cmdScaling.MouseEnter += cmdScaling_MouseEnter;
                cmdScaling.MouseLeave += cmdScaling_MouseLeave;
            }
        }
    }

    internal virtual NSOnOffBox boxScaling
    {
        get
        {
            return _boxScaling;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _boxScaling = value;
        }
    }

    internal virtual NSButton cmdWN8
    {
        get
        {
            return _cmdWN8;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdWN8 = _cmdWN8;
            if (cmdWN8 != null)
            {
                cmdWN8.MouseEnter -= cmdWN8_MouseEnter;
                cmdWN8.MouseLeave -= cmdWN8_MouseLeave;
            }
            _cmdWN8 = value;
            cmdWN8 = _cmdWN8;
            if (cmdWN8 != null)
            {
                cmdWN8.MouseEnter += cmdWN8_MouseEnter;
                cmdWN8.MouseLeave += cmdWN8_MouseLeave;
            }
        }
    }

    internal virtual NSOnOffBox boxIngameWN8
    {
        get
        {
            return _boxIngameWN8;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _boxIngameWN8 = value;
        }
    }

    internal virtual NSLabel NsLabel15
    {
        get
        {
            return _NsLabel15;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _NsLabel15 = value;
        }
    }

    internal virtual NSButton cmdSafeShot
    {
        get
        {
            return _cmdSafeShot;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            NSButton cmdSafeShot = _cmdSafeShot;
            if (cmdSafeShot != null)
            {
                // Only MouseLeave is wired for this button; it has no MouseEnter handler here.
                cmdSafeShot.MouseLeave -= cmdSafeShot_MouseLeave;
            }
            _cmdSafeShot = value;
            cmdSafeShot = _cmdSafeShot;
            if (cmdSafeShot != null)
            {
                cmdSafeShot.MouseLeave += cmdSafeShot_MouseLeave;
            }
        }
    }

    internal virtual NSOnOffBox boxSafeShot
    {
        get
        {
            return _boxSafeShot;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _boxSafeShot = value;
        }
    }

    internal virtual NSLabel NsLabel3
    {
        get
        {
            return _NsLabel3;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _NsLabel3 = value;
        }
    }

    /// <summary>
    /// The base OnShown runs first, so Shown subscribers finish before the layout is rescaled.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        PerformAutoScale();
    }

    /// <summary>
    /// Runs the list setup and volume setup before any music starts, because playback reads
    /// trackGain.Value for its initial volume.
    /// </summary>
    private void Form2_Load(object sender, EventArgs e)
    {
        onLoadForm();
        trackGain.Minimum = 0;
        trackGain.Maximum = 100;
        // A stored gain of 0 is treated as unset and replaced by 20, so a saved gain of exactly 0
        // comes back as 20.
        if (Form1.Trackgain == 0)
        {
            trackGain.Value = 20;
        }
        else
        {
            trackGain.Value = Form1.Trackgain;
        }

        // With the music box unchecked, BASS is never initialised here and musicAvailable keeps
        // its prior value.
        if (!boxMusic.Checked)
            return;
        try
        {
            string bassDll = Path.Combine(Form1.pathString, "BriviTia", "bass.dll");
            // BASS_Init is only attempted when bass.dll is present beside the program. It uses -1
            // for the default output device at 44100 Hz, and musicAvailable becomes true only if
            // the init succeeds.
            if (File.Exists(bassDll) && Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero))
            {
                BriviTia.My.MyProject.Forms.frmLOG.AddLine("[Info] bass.dll found. Music can be played.");
                musicAvailable = true;
            }
        }
        catch (Exception ex)
        {
            // The VB runtime error state is recorded and then cleared, so the exception is
            // swallowed and music is simply marked unavailable.
            ProjectData.SetProjectError(ex);
            musicAvailable = false;
            ProjectData.ClearProjectError();
        }

        // This branch is also taken when bass.dll exists but BASS_Init returned false, since that
        // leaves musicAvailable unset.
        if (musicAvailable)
        {
            try
            {
                // The 0–100 slider maps linearly to BASS's 0–1 volume; for example, a value of 20
                // gives 0.2f.
                float vol = (float)((double)trackGain.Value / 100.0);
                Random random = new Random();
                // The upper bound is exclusive, so track is 1 to 5. Track 1 is the only .s3m file;
                // for example, 3 becomes "track3.xm".
                int track = random.Next(1, 6);
                string fileName = ((track != 1) ? $"track{track}.xm" : "track1.s3m");
                // The second segment already contains a backslash, so the file resolves under
                // Form1.pathString\BriviTia\music.
                string trackPath = Path.Combine(Form1.pathString, "BriviTia\\music", fileName);
                if (File.Exists(trackPath))
                {
                    stream = Bass.BASS_MusicLoad(trackPath, 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    // BASS_MusicLoad returns 0 on failure, so playback and the volume change are
                    // skipped for an unreadable file.
                    if (stream != 0)
                    {
                        Bass.BASS_ChannelPlay(stream, false);
                        Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
                        boxMusic.Checked = true;
                    }
                }
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                ProjectData.ClearProjectError();
            }
        }
        else
        {
            BriviTia.My.MyProject.Forms.frmLOG.AddLine("[Error] bass.dll not found. Skipping installer music.");
        }
    }

    private void cmdTweaker_Click(object sender, EventArgs e)
    {
        // Places the tweaker window 568 pixels to the right of this form's left edge at the same
        // top. The checked addition throws OverflowException instead of wrapping near
        // int.MaxValue.
        Point location = base.Location;
        location.X = checked(location.X + 568);
        BriviTia.My.MyProject.Forms.frmTweaker.Location = new Point(location.X, location.Y);
        BriviTia.My.MyProject.Forms.frmTweaker.Show();
    }

    /// <summary>
    /// Fills the crosshair and hangar lists with the names the previews and the stats file
    /// compare, and selects the standard entries.
    /// </summary>
    private void onLoadForm()
    {
        // List positions matter because selection is by index; index 0 here is "Standard
        // Crosshair".
        comboCrosshair.Items.AddRange(new object[] { "Standard Crosshair", "Standard Crosshair Plus", "Meltys Math Mod", "OldSkools Minimalistic", "OldSkools Minimalistic White", "OldSkools Minimalistic Blue", "CircleCross Standard", "CircleCross White", "Damokles Sword", "Deegies Crosshair", "Jimbos Crosshair", "Overcross Crosshair", "Lebwa Crosshair", "Taipan Crosshair", "White Crosshair (WGL)", "Hardscope Sights", "Minimalistic (Normal)", "Minimalistic (Stl1te)" });
        comboHANGAR.Items.AddRange(new object[] { "Standard Hangar", "BriviTia Hangar" });
        comboCrosshair.SelectedIndex = 0;
        // Index 0 preselects the first entry in each list.
        comboHANGAR.SelectedIndex = 0;
    }

    private void cmdGoForm5_Click(object sender, EventArgs e)
    {
        // No BASS call is made before switching, so music already playing keeps playing while
        // Form5 is shown.
        PreviewService.Hide(true);
        Hide();
        BriviTia.My.MyProject.Forms.Form5.Show();
    }

    private void cmdSmartTweaker_Click(object sender, EventArgs e)
    {
        BriviTia.My.MyProject.Forms.frmSmartTweaker.Show();
    }

    /// <summary>
    /// Called from the slider's Scroll event. It changes only the volume of the current stream, and
    /// does nothing when the box is unchecked or BASS never started.
    /// </summary>
    public void trackGain_Scroll()
    {
        if (boxMusic.Checked && musicAvailable)
        {
            float vol = (float)((double)trackGain.Value / 100.0);
            Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
        }

    }

    private void cmdrandomplay_Click(object sender, EventArgs e)
    {
        // When the box is checked, initialisation is retried the same way as in Form2_Load, which
        // lets a click start music that failed or was skipped at load.
        if (boxMusic.Checked)
        {
            try 
            {
                string bassDll = Path.Combine(Form1.pathString, "BriviTia", "bass.dll");
                if (File.Exists(bassDll) && Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero))
                {
                    BriviTia.My.MyProject.Forms.frmLOG.AddLine("[Info] bass.dll found. Music can be played.");
                    musicAvailable = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                musicAvailable = false;
                ProjectData.ClearProjectError();
            }
        }

        try
        {
            // All playback below depends on a successful BASS start at some point, either here or
            // in Form2_Load.
            if (!musicAvailable)
                return;
            // Stopping and freeing release every channel BASS holds, including the old stream.
            // BASS is then reinitialised so a new track can be loaded.
            Bass.BASS_Stop();
            Bass.BASS_Free();
            Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_CPSPEAKERS, IntPtr.Zero);
            Random random = new Random();
            int track = random.Next(1, 6);
            // Picks one of the same five files as Form2_Load (track1.s3m or track2–5.xm). A
            // missing file leaves stream unchanged for that pick.
            switch (track)
            {
                case 1:
                    if (File.Exists(Form1.pathString + "\\BriviTia\\music\\track1.s3m"))
                    {
                        stream = Bass.BASS_MusicLoad(Form1.pathString + "\\BriviTia\\music\\track1.s3m", 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    }

                    break;
                case 2:
                    if (File.Exists(Form1.pathString + "\\BriviTia\\music\\track2.xm"))
                    {
                        stream = Bass.BASS_MusicLoad(Form1.pathString + "\\BriviTia\\music\\track2.xm", 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    }

                    break;
                case 3:
                    if (File.Exists(Form1.pathString + "\\BriviTia\\music\\track3.xm"))
                    {
                        stream = Bass.BASS_MusicLoad(Form1.pathString + "\\BriviTia\\music\\track3.xm", 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    }

                    break;
                case 4:
                    if (File.Exists(Form1.pathString + "\\BriviTia\\music\\track4.xm"))
                    {
                        stream = Bass.BASS_MusicLoad(Form1.pathString + "\\BriviTia\\music\\track4.xm", 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    }

                    break;
                case 5:
                    if (File.Exists(Form1.pathString + "\\BriviTia\\music\\track5.xm"))
                    {
                        stream = Bass.BASS_MusicLoad(Form1.pathString + "\\BriviTia\\music\\track5.xm", 0L, 0, BASSFlag.BASS_AC3_DOWNMIX_2);
                    }

                    break;
            }

            // Starting random play turns the music box on even when it was unchecked.
            if (!boxMusic.Checked)
            {
                boxMusic.Checked = true;
            }

            // Volume is set before BASS_ChannelPlay, so the track starts at the slider level
            // rather than at full volume.
            float vol = (float)((double)trackGain.Value / 100.0);
            Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
            Bass.BASS_ChannelPlay(stream, false);
        }
        catch (Exception ex3)
        {
            ProjectData.SetProjectError(ex3);
            ProjectData.ClearProjectError();
        }
    }

    private void NsControlButton1_Click(object sender, EventArgs e)
    {
        try
        {
            // BASS is only shut down when it was started. Any exception is swallowed, so
            // Application.Exit is always reached.
            if (musicAvailable)
            {
                Bass.BASS_Stop();
                Bass.BASS_Free();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
        }

        Application.Exit();
    }

    private void boxMusic_Click(object sender, EventArgs e)
    {
        // Muting sets the volume to 0 instead of stopping the channel, so rechecking the box
        // resumes at the slider volume from the current playback position.
        if (musicAvailable)
        {
            if (boxMusic.Checked)
            {
                float vol = (float)((double)trackGain.Value / 100.0);
                Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, vol);
                // Mirrors the music state onto Form5's box so both forms show the same setting.
                BriviTia.My.MyProject.Forms.Form5.boxMusic.Checked = true;
            }

            if (!boxMusic.Checked)
            {
                Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, 0f);
                BriviTia.My.MyProject.Forms.Form5.boxMusic.Checked = false;
            }
        }
    }
}
