/*
 * Shows a preview whenever the user changes one of the mod options on the form. Each combo box or
 * check box handler picks a preview image, an optional sound file, a caption and a credit line,
 * then awaits ShowPreviewAsync with them in that order. The combo box handlers match the control's
 * exact displayed text to a file name. When the text matches none of their cases, they skip the
 * call, so an empty or unknown selection shows nothing. The check box handlers pass fixed values,
 * mostly with captions from multiLanguage. No state is shared between the handlers; each reads
 * only its own control.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace BriviTia;

public partial class Form5 : System.Windows.Forms.Form
{
    /// <summary>
    /// The void return is required by the event handler signature. The awaited preview runs after
    /// the handler has already returned to the WinForms event loop.
    /// </summary>
    private async void comboHPbar_SelectedIndexChanged(object sender, EventArgs e)
    {
        string previewFileName = null;
        string selectedStyle = comboHPbar.Text;
        // A C# string switch compares ordinally and is case-sensitive. For example, "default"
        // matches no case, previewFileName stays null, and no preview is shown.
        switch (selectedStyle)
        {
            case "Default":
                previewFileName = "hpbar_default.png";
                break;
            case "Marrowdale":
                previewFileName = "hpbar_locastan.png";
                break;
            case "Minimal":
                previewFileName = "hpbar_minimal.png";
                break;
            case "WG League":
                previewFileName = "hpbar_wgl.png";
                break;
            case "Quenor Varian 1":
                previewFileName = "hpbar_lebwa1.png";
                break;
            case "Quenor Varian 2":
                previewFileName = "hpbar_lebwa2.png";
                break;
            case "Quenor Varian 3":
                previewFileName = "hpbar_lebwa3.png";
                break;
            case "Quenor Varian 4":
                previewFileName = "hpbar_lebwa4.png";
                break;
            case "Quenor Varian 5":
                previewFileName = "hpbar_lebwa5.png";
                break;
        }

        if (previewFileName != null)
        {
            // The second argument is the sound file name; an empty string passes no sound for HP
            // bar styles.
            await ShowPreviewAsync(previewFileName, "", "PMOD HPbar Style", " .. Brightleaf");
        }
    }

    private async void ComboKillshots_SelectedIndexChanged(object sender, EventArgs e)
    {
        string soundFileName = null;
        string selectedSound = ComboKillshots.Text;
        // With TextCompare false, CompareString does a binary, case-sensitive comparison and
        // returns 0 only on an exact match. For example, "Windows" selects ks_windows.wav, but
        // "windows" selects nothing. CompareString treats null and "" as equal, so an empty Text
        // just falls through every branch.
        if (Operators.CompareString(selectedSound, "Tourette", TextCompare: false) == 0)
        {
            soundFileName = "ks_arschloch.wav";
        }
        else if (Operators.CompareString(selectedSound, "Vanessa Mai", TextCompare: false) == 0)
        {
            soundFileName = "ks_vanessa.wav";
        }
        else if (Operators.CompareString(selectedSound, "Viecher", TextCompare: false) == 0)
        {
            soundFileName = "ks_viecher.wav";
        }
        else if (Operators.CompareString(selectedSound, "Windows", TextCompare: false) == 0)
        {
            soundFileName = "ks_windows.wav";
        }

        if (soundFileName != null)
        {
            // These options have only a sound, so a placeholder image file is passed with the
            // chosen sound.
            await ShowPreviewAsync("nopreview.png", soundFileName, "Funny Killshot Sounds :)", " .. TelbeNix");
        }
    }

    private async void CheckBoxReticleFix_CheckedChanged(object sender, EventArgs e)
    {
        // CheckedChanged fires both when the box is checked and when it is unchecked, so the
        // preview appears in either case.
        await ShowPreviewAsync("m_reticlefix.png", "", multiLanguage.previewReticleFix, " .. Tallmarsh");
    }

    private async void CheckBoxSpotMeter_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_spotmeter.gif", "", multiLanguage.previewSpotMeter, " .. Reedcrest_M");
    }

    private async void CheckBoxBattleEquip_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_bequip.png", "", multiLanguage.previewBattleEquip, " .. Stonebrook");
    }

    private async void ComboContour_SelectedIndexChanged(object sender, EventArgs e)
    {
        string imageFileName = null;
        // authorText is set together with imageFileName in every branch, so the call below never
        // uses its empty start value.
        string authorText = "";
        string selectedContour = ComboContour.Text;
        if (Operators.CompareString(selectedContour, "Tallpines Style", TextCompare: false) == 0)
        {
            imageFileName = "c_jimbo.png";
            authorText = " ..  Fenwick / Harlow";
        }
        else if (Operators.CompareString(selectedContour, "Brightwing Compact", TextCompare: false) == 0)
        {
            imageFileName = "c_witblitz_compact.png";
            authorText = " ..  Larkmoor";
        }
        else if (Operators.CompareString(selectedContour, "Brightwing Compact (Vibrant)", TextCompare: false) == 0)
        {
            imageFileName = "c_witblitz_compact_vibrant.png";
            authorText = " ..  Larkmoor";
        }
        else if (Operators.CompareString(selectedContour, "Brightwing Neon", TextCompare: false) == 0)
        {
            imageFileName = "c_witblitz_neon.png";
            authorText = " ..  Larkmoor";
        }
        else if (Operators.CompareString(selectedContour, "Brightwing Supermini", TextCompare: false) == 0)
        {
            imageFileName = "c_witblitz_supermini.png";
            authorText = " ..  Larkmoor";
        }

        if (imageFileName != null)
        {
            // This caption is a fixed English string, unlike the check box captions, which come
            // from multiLanguage.
            await ShowPreviewAsync(imageFileName, "", "Replace the default vehicle icons.", authorText);
        }
    }

    private async void checkBoxAutoClaim_CheckedChanged(object sender, EventArgs e)
    {
        // No image exists for this option, so the same placeholder image as the killshot sounds is
        // passed with no sound.
        await ShowPreviewAsync("nopreview.png", "", multiLanguage.previewAutoClaim, " .. TelbeNix");
    }

    private async void CheckBoxAutoClaimPet_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_pet.gif", "", multiLanguage.previewAutoClaimPet, " .. Cloud_Runner");
    }

    private async void CheckBoxTdAngles_CheckedChanged(object sender, EventArgs e)
    {
        // The credit line for this preview is given as unknown.
        await ShowPreviewAsync("m_tdangles.gif", "", multiLanguage.previewTdAnglesMod, " .. Unknown");
    }

    private async void CheckBoxZoomX_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_zoomx.gif", "", multiLanguage.previewZoomSteps, " .. Brightleaf");
    }

    private async void CheckBoxTCrows_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_tcrows.gif", "", multiLanguage.previewTCrows, " .. Stonebrook");
    }

    private async void CheckBoxArcadeZoom_CheckedChanged(object sender, EventArgs e)
    {
        await ShowPreviewAsync("m_zoomout.gif", "", multiLanguage.previewArcadeZoom, " .. Brightleaf");
    }
}
