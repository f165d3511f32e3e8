/*
 * Shows crew-related previews on Form5: a fixed add-on preview when Button15 is clicked, and a
 * per-voice preview when the crew combo box selection changes. Both go through ShowPreviewAsync,
 * which here takes an image, a sound file, a title and a subtitle in that order. The combo handler
 * picks the image, sound and credit by matching the selected text against fixed labels, and
 * returns without a preview for any unlisted text.
 */
#pragma warning disable
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace BriviTia
{
    public partial class Form5 : Form
    {
        private async void Button15_Click(object sender, EventArgs e)
        {
            // The second argument leaves the sound slot empty, the add-on description goes in the
            // title slot, and the author credit goes in the subtitle slot.
            await ShowPreviewAsync("m_autoequip.gif", "", multiLanguage.previewAutoEquipMod, " .. ModderOne");
        }

        private async void ComboCrews_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the image name starts null. Every case sets it and the default returns, so
            // ShowPreviewAsync never receives a null image from this handler.
            string previewImageName = null;
            string previewSoundName = "";
            // No case reassigns previewTitle, so every crew voice preview shows this same title
            // and differs only in picture, sound and credit.
            string previewTitle = "Nothing here.. ;)";  // You're not here for the joking, right? Go away. :-)
            string previewSubTitle = "";
            string selectedCrewName = comboCrews.Text;

            // The null-coalescing turns a null Text into an empty string, which matches no label
            // and falls through to default.
            switch (selectedCrewName ?? "")
            {

                #region Voices
                case "Allahu Akbar":
                    {
                        previewImageName = "crewVoices_allah.png";
                        previewSoundName = "crewVoices_allah.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "Chuck Norris":
                    {
                        previewImageName = "crewVoices_chuck.png";
                        // This entry and the Bud Spencer & Terrence Hill entry set an empty sound
                        // name, so they pass "" in the sound slot just as Button15 does.
                        previewSoundName = "";
                        previewSubTitle = " .. Wargaming";
                        break;
                    }

                case "Bud Spencer & Terrence Hill":
                    {
                        previewImageName = "crewVoices_budspencer.png";
                        previewSoundName = "";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "Duke Nukem (GER)":
                    {
                        previewImageName = "crewVoices_duke.png";
                        previewSoundName = "crewVoices_duke.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                // The GER and ENG entries use identical image and sound files, so the two
                // selections produce the same preview.
                case "Duke Nukem (ENG)":
                    {
                        previewImageName = "crewVoices_duke.png";
                        previewSoundName = "crewVoices_duke.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "Miss Jacky":
                    {
                        previewImageName = "crewVoices_jacky.png";
                        previewSoundName = "crewVoices_jacky.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "German Crew":
                    {
                        previewImageName = "crewVoices_germanCrew.png";
                        previewSoundName = "crewVoices_germanCrew.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "Minions":
                    {
                        previewImageName = "crewVoices_minions.png";
                        previewSoundName = "crewVoices_minions.wav";
                        previewSubTitle = " .. ModderOne";
                        break;
                    }

                case "Julie Voices":
                    {
                        previewImageName = "crewVoices_Julie.png";
                        previewSoundName = "crewVoices_Julie.wav";
                        previewSubTitle = " .. ModderTwo";
                        break;
                    }

                case "WWIIHWA":
                    {
                        previewImageName = "crewVoices_wwiihwa.png";
                        previewSoundName = "crewVoices_wwiihwa.wav";
                        previewSubTitle = " .. ModderThree";
                        break;
                    }
                    #endregion

                default:
                    {
                        return;
                    }
            }

            // Reached only after a case has set the image. The handler runs on every selection
            // change, including changes made to SelectedIndex in code.
            await ShowPreviewAsync(previewImageName, previewSoundName, previewTitle, previewSubTitle);
        }
    }
}
