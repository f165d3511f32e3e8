/*
 * Holds the click handlers for this form's preview buttons, each passing an image file name, a
 * sound file name, a description and a credit string to ShowPreviewAsync, which shows the preview.
 * The single-mod buttons pass fixed values with an empty sound argument. The sound buttons first
 * read a combo box's text and map it through a switch to one set of arguments, and a selection
 * that isn't listed returns before any preview call. Every handler awaits the call, so control
 * returns to the UI message loop while the preview runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    public partial class Form5 : Form
    {
        /// <summary>
        /// A WinForms event handler must be async void, and awaiting inside it lets the handler
        /// hand control back to the message loop without blocking the UI.
        /// </summary>
        private async void btnPreviewArtyZoomOut_Click(object sender, EventArgs e)
        {
            // The arguments are, in order, the image file name, the sound file name, the
            // description text and a credit string starting with " .. "; "" is passed for the
            // sound here and in the other image-only previews.
            await ShowPreviewAsync(
                "m_artyzoomout.gif",
                "",
                multiLanguage.previewArtyZoom,
                " .. H3XWR1GHT"
            );
        }

        private async void btnPreviewSixthSense_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_sixthSenseTime.gif",
                "",
                multiLanguage.previewSixthSenseDuration,
                " .. H3XWR1GHT"
            );
        }

        private async void btnPreviewDamageStickers_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_damagestickers.gif",
                "",
                multiLanguage.previewDamageStickers,
                " .. WGMODS"
            );
        }

        private async void btnPreviewTeamHPbar_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_teamhp.gif",
                "",
                multiLanguage.previewHPBarMod,
                " .. Hexwright"
            );
        }

        private async void btnPreviewCarouselRows_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "xvm_carousel.gif",
                "",
                multiLanguage.previewTankCarouselRows,
                " .. RetroFox"
            );
        }

        private async void btnGunSound_Click(object sender, EventArgs e)
        {
            // Each named case assigns all four locals and default returns, so the compiler's
            // definite-assignment check ensures they are all set before ShowPreviewAsync runs.
            string image;
            string sound;
            string text;
            string author;
            // A null Text becomes "", which matches no case and falls to default. Matching is
            // exact and case-sensitive, so "echoes of war" in lowercase shows no preview.
            switch (comboGuns.Text ?? "")
            {
                case "Echoes of War":
                    image = "s_thundering.gif";
                    sound = "sound_thundering.wav";
                    text = multiLanguage.previewSoundModThunderingGuns;
                    author = " .. RU Cluster";
                    break;
                case "WWIIHWA":
                    image = "s_wwiihwa.gif";
                    sound = "sound_wwiihwa.wav";
                    text = multiLanguage.previewSoundModWWIIHWAGuns;
                    author = " .. Quillon7";
                    break;
                case "Gnomefather":
                    image = "s_gnomefather.gif";
                    sound = "sound_gnomefather.wav";
                    text = multiLanguage.previewSoundModGnomefather;
                    author = " .. Brannock";
                    break;
                case "War Mod":
                    image = "s_warmod.gif";
                    sound = "sound_warmod.wav";
                    // This case and the next use literal English strings instead of a
                    // multiLanguage entry, so their text does not come from multiLanguage.
                    text = "Very complex and good War Atmosphere Mod.";
                    author = " .. TreadRunner";
                    break;
                case "Big Caliber":
                    image = "s_bigcaliber.gif";
                    sound = "sound_bigcaliber.wav";
                    text = "This mod replaces the current 100-150mm+ sounds with new ones.";
                    author = " .. SkyPilot42";
                    break;
                default:
                    return;
            }

            await ShowPreviewAsync(image, sound, text, author);
        }

        private async void btnEngineSound_Click(object sender, EventArgs e)
        {
            string image;
            string sound;
            string text;
            string author;
            // This follows the same pattern as the gun selector: only two selections are mapped,
            // and null or unmapped text returns without a preview.
            switch (comboEngines.Text ?? "")
            {
                case "Gnomefather":
                    image = "s_agqjengines.gif";
                    sound = "sound_agqjengines.wav";
                    text = multiLanguage.previewSoundModAGQJEngines;
                    author = " .. Brannock";
                    break;
                case "Echoes of War":
                    image = "engineSounds_EoW.gif";
                    sound = "engineSounds_EoW.wav";
                    text = multiLanguage.previewSoundModAGQJEngines;
                    author = " .. RU Cluster";
                    break;
                default:
                    return;
            }

            await ShowPreviewAsync(image, sound, text, author);
        }

        private async void btnReloadSounds_Click(object sender, EventArgs e)
        {
            // Only the image and sound depend on the selection; the description and credit are
            // fixed in the call below.
            string image;
            string sound;
            // This reads ComboGunReloaded, a separate control from comboGuns used by the battle sound
            // preview.
            switch (ComboGunReloaded.Text ?? "")
            {
                case "Ammo UP":
                    image = "reloadedSound_3.png";
                    sound = "reloadedSound_3.wav";
                    break;
                case "Geladen 1":
                    image = "reloadedSound_1.png";
                    sound = "reloadedSound_1.wav";
                    break;
                case "Geladen 2":
                    image = "reloadedSound_2.png";
                    sound = "reloadedSound_2.wav";
                    break;
                default:
                    return;
            }

            // All three reload choices share this same description and credit, so they differ only
            // by image and sound.
            await ShowPreviewAsync(image, sound, "Nothing here.. ;)", " .. RetroFox");
        }

        private async void btnPreviewHPChanges_Click(object sender, EventArgs e)
        {
            // This preview and the next two pass .png files instead of .gif; ShowPreviewAsync gets
            // the name exactly as written, with no sound.
            await ShowPreviewAsync(
                "m_hc.png",
                "",
                multiLanguage.previewHPbarHC,
                " .. RetroFox"
            );
        }

        private async void btnPreviewModAPE_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_advanced_eff.png",
                "",
                multiLanguage.previewAPE,
                " .. Veltrane"
            );
        }

        private async void btnPreviewModHitMarkers_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_hitmarker.png",
                "",
                multiLanguage.previewHitmarker,
                " .. Morwick"
            );
        }

        /// <summary>
        /// Like the other fixed previews, this one reads no form state, so it gives the same call
        /// whatever the combo boxes hold.
        /// </summary>
        private async void btnPreviewModHPPP_Click(object sender, EventArgs e)
        {
            await ShowPreviewAsync(
                "m_hppp.gif",
                "",
                multiLanguage.previewHP_PP,
                " .. RetroFox"
            );
        }
    }
}
