/*
 * Shows and hides a shared hover preview for the add-on controls on Form2. Every MouseEnter
 * handler, and one GotFocus handler, goes through ShowPreviewAsync with a picture file, a
 * description and an author credit. Every MouseLeave handler goes through HidePreview. The form
 * keeps no preview state of its own, so the shown preview depends only on which handler ran last.
 * The crosshair combo box is the only control whose picture and description depend on its current
 * selection. The hangar combo box shows its own text as the description instead.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriviTia
{
    // --[ Preview picturebox ]-- //
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Forwards to PreviewService.ShowAsync with this form as the first argument, the fixed
        /// value 570 and an empty string ahead of the description, so no caller in this file can
        /// set that fourth argument. The image name, description and author are passed through
        /// unchanged and in that order.
        /// </summary>
        private async Task ShowPreviewAsync(string image, string text, string author)
        {
            await PreviewService.ShowAsync(this, 570, image, "", text, author);
        }

        /// <summary>
        /// Always passes true to PreviewService.Hide; every MouseLeave handler below calls this, so
        /// changing the argument here changes the call for all of them at once.
        /// </summary>
        private void HidePreview()
        {
            PreviewService.Hide(true);
        }

        // Leaving a "?" button or a combo box hides the preview again.
        private void cmdARTYLOG_MouseLeave(object sender, EventArgs e) => HidePreview();
        /// <summary>
        /// Each control gets its own one-line leave handler that ends in the same HidePreview call,
        /// so a new add-on button needs both an enter handler and a leave handler here to behave
        /// like the others.
        /// </summary>
        private void cmdAutoIgnore_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdBRS_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdBattlehits_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdCamoRemover_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdDM_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdDarkMode_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdMARKS_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdMEDALS_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdREPLAY_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdSafeShot_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdScaling_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdSexy_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdSpotted_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdTomatoGG_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdUT_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdUnanomyzer_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdWN8_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdcrew_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdfriendmarker_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void cmdspotindicator_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void comboCrosshair_MouseLeave(object sender, EventArgs e) => HidePreview();
        private void comboHANGAR_MouseLeave(object sender, EventArgs e) => HidePreview();

        /// <summary>
        /// Each MouseEnter handler is async void, so an exception from ShowPreviewAsync is raised on
        /// the UI synchronization context rather than returned to whoever raised the event.
        /// </summary>
        private async void cmdBattlehits_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Shows the hits you dealt and received in battle.", "");
        /// <summary>
        /// These one-line handlers pass literal English descriptions and an empty author. The
        /// block-bodied handlers further down read their text from multiLanguage and pass an author
        /// credit.
        /// </summary>
        private async void cmdARTYLOG_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Logs the artillery shots fired at you and their damage.", "");
        private async void cmdDarkMode_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Darker colours for the game's menus and garage.", "");
        private async void cmdBRS_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Removes the fog in battle and shows the time on the battle screen.", "");
        private async void cmdREPLAY_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Browse, sort and play your replays from the garage.", "");
        private async void cmdSexy_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "A clearer, more detailed battle results window.", "");
        private async void cmdCamoRemover_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Removes camouflage paint from the vehicles in battle.", "");
        private async void cmdUT_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Announces kill streaks with arena shooter voices.", "");
        private async void cmdTomatoGG_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Shows player statistics from tomato.gg.", "");
        private async void cmdDM_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Shows the damage you dealt in battle.", "");
        private async void cmdWN8_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", "Shows your WN8 rating for the current battle.", "");
        /// <summary>
        /// Uses the combo box's current text as the description, so the preview names whichever
        /// item is showing. If that text is empty, the preview still opens with nopreview.png and
        /// no description.
        /// </summary>
        private async void comboHANGAR_MouseEnter(object sender, EventArgs e) => await ShowPreviewAsync("nopreview.png", comboHANGAR.Text, "");

        private async void cmdUnanomyzer_MouseEnter(object sender, EventArgs e)
        {
            // The author credit already carries its leading space and two dots and is passed on
            // verbatim, so any change to how credits look has to be made in each of these strings.
            await ShowPreviewAsync("m_unanomyzer.gif", multiLanguage.previewUnanomyzer, " .. Orbit_Sam");
        }

        private async void cmdcrew_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_crewextended.gif", multiLanguage.previewcrewExtendedMod, " .. Scout_Dan");
        }

        /// <summary>
        /// Runs when the control receives focus rather than when the mouse enters it, so this
        /// preview appears on focus changes, including ones made with the keyboard.
        /// </summary>
        private async void trashContainerSeller_GotFocus(object sender, EventArgs e)
        {
            // Add-ons without their own picture pass nopreview.png, so a description and author
            // credit are still shown.
            await ShowPreviewAsync("nopreview.png", multiLanguage.previewTrashseller, " .. WG Mod Essentials");
        }

        private async void cmdMARKS_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_lebwa_gm_preview.gif", multiLanguage.previewModGunmarks, " .. Lebwa Team");
        }

        private async void cmdAutoIgnore_MouseEnter(object sender, EventArgs e)
        {
            // Uses nopreview.png like the literal-text handlers above, but still takes its
            // description from multiLanguage and credits an author.
            await ShowPreviewAsync("nopreview.png", multiLanguage.previewAutoIgnore, " .. Retro_Fox");
        }

        private async void cmdspotindicator_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_spotindicator.gif", multiLanguage.spotIndicatorMod_Description, " .. Retro_Fox");
        }

        private async void cmdScaling_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_scaling.gif", multiLanguage.previewInterfaceScaling, " .. Scale_Mike");
        }

        private async void cmdfriendmarker_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_friendmarker.gif", multiLanguage.friendMarkerMod_Description, " .. Retro_Fox");
        }

        private async void cmdSpotted_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_spotted.gif", multiLanguage.previewSpottedMod, " .. Retro_Fox");
        }

        private async void cmdMEDALS_MouseEnter(object sender, EventArgs e)
        {
            await ShowPreviewAsync("m_awardsinbattle.gif", multiLanguage.previewModAwardsInBattle, " .. ProTanki");
        }

        /// <summary>
        /// Picks the preview from the combo box's current display text, so each case label must
        /// match an item's text exactly, including case and spacing.
        /// </summary>
        private async void comboCrosshair_MouseEnter(object sender, EventArgs e)
        {
            // Every case either assigns file or returns, so ShowPreviewAsync is never called with
            // null from this handler.
            string file = null;
            // Description and author start empty so they are defined on every path, although the
            // default case returns before either one is used.
            string description = "";
            string author = "";
            // Reads Text rather than SelectedItem, so the match is made against what the combo box
            // displays at the moment the mouse enters.
            string text = this.comboCrosshair.Text;
            // A C# switch on a null string matches no case label and goes to default, so a null
            // Text also returns without showing a preview.
            switch (text)
            {
                case "Meltys Math Mod":
                    // Example: with "Meltys Math Mod" showing, the handler ends in
                    // ShowPreviewAsync("crosshair_melty.gif",
                    // multiLanguage.previewMeltysCrosshair, ".. Nick_R").
                    file = "crosshair_melty.gif";
                    description = multiLanguage.previewMeltysCrosshair;
                    // Most crosshair credits here begin with two dots and no leading space, while
                    // the Standard Crosshair credit below starts with a space; each string is
                    // passed verbatim either way.
                    author = ".. Nick_R";
                    break;
                case "Standard Crosshair":
                    file = "crosshair_default.gif";
                    description = multiLanguage.previewStandardCrosshair;
                    // Only this entry credits Wargaming; all other entries except the Lebwa one
                    // credit Nick_R.
                    author = " .. Wargaming";
                    break;
                case "Standard Crosshair Plus":
                    file = "crosshair_plus.gif";
                    description = multiLanguage.previewStandardPlusCrosshair;
                    author = ".. Nick_R";
                    break;
                case "OldSkools Minimalistic":
                    file = "crosshair_brivitia.gif";
                    description = multiLanguage.previewBriviTiaMinimalisticCrosshair;
                    author = ".. Nick_R";
                    break;
                // The three OldSkools variants share one description and differ only in their
                // preview picture.
                case "OldSkools Minimalistic White":
                    file = "crosshair_promodwhite.gif";
                    description = multiLanguage.previewBriviTiaMinimalisticCrosshair;
                    author = ".. Nick_R";
                    break;
                case "OldSkools Minimalistic Blue":
                    file = "crosshair_promodblue.gif";
                    description = multiLanguage.previewBriviTiaMinimalisticCrosshair;
                    author = ".. Nick_R";
                    break;
                // These two descriptions, like the Lebwa and WGL ones below, are literal text
                // rather than multiLanguage entries, so they read the same whatever language is
                // chosen.
                case "CircleCross Standard":
                    file = "crosshair_circlecross_standard.gif";
                    description = "A nice looking crosshair without further description.";
                    author = ".. Nick_R";
                    break;
                case "CircleCross White":
                    file = "crosshair_circlecross_white.gif";
                    description = "A nice looking crosshair without further description.";
                    author = ".. Nick_R";
                    break;
                case "Damokles Sword":
                    file = "crosshair_dm.gif";
                    description = multiLanguage.previewDMCrosshair;
                    author = ".. Nick_R";
                    break;
                case "Deegies Crosshair":
                    file = "crosshair_deegies.gif";
                    description = multiLanguage.previewDeegieCrosshair;
                    author = ".. Nick_R";
                    break;
                case "Jimbos Crosshair":
                    file = "crosshair_jimbo.gif";
                    description = multiLanguage.previewJimbosCrosshair;
                    author = ".. Nick_R";
                    break;
                case "Overcross Crosshair":
                    file = "crosshair_overcross.gif";
                    description = multiLanguage.previewOvercrossCrosshair;
                    author = ".. Nick_R";
                    break;
                case "Lebwa Crosshair":
                    file = "crosshair_lebwa.gif";
                    description = "Beautifull crosshair from team lebwa.";
                    author = ".. Lebwa";
                    break;
                case "Taipan Crosshair":
                    file = "crosshair_taipan.gif";
                    description = multiLanguage.previewTaipanCrosshair;
                    author = ".. Nick_R";
                    break;
                // The label includes the parenthesised suffix, so the item text must end in
                // "(WGL)" exactly for this preview to appear.
                case "White Crosshair (WGL)":
                    file = "crosshair_white.gif";
                    description = "Default crosshair in white color used by WGL.";
                    author = ".. Nick_R";
                    break;
                // Empty or unlisted text returns without calling ShowPreviewAsync, so whatever
                // preview was shown before stays visible.
                default:
                    return;
            }
            // Reached only after a case above has set all three values.
            await ShowPreviewAsync(file, description, author);
        }
    }
}
