/*
 * Keeps one shared Form3 preview popup that is placed beside an owner form, filled with text and
 * loaded with an image and audio, then hidden and optionally cleared. The class cannot be
 * instantiated, and every call reuses the same form object, which Instance also exposes.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriviTia
{
    public sealed class PreviewService
    {
        private static readonly Form3 _preview = new Form3();
        private PreviewService() { }

        /// <summary>
        /// Startet das Laden (Bild+Audio) und zeigt das Popup an.
        /// </summary>
        public static async Task ShowAsync(
            Form owner,
            int offsetX,
            string image,
            string audio,
            string previewText,
            string authorText)
        {
            var p = owner.Location;
            // The popup sits offsetX pixels to the right of the owner's top-left corner at the
            // same height; an owner at (100,50) with offset 400 gives (500,50).
            p.X += offsetX;
            _preview.Location = new Point(p.X, p.Y);
            _preview.txtpreview.Text = previewText;
            _preview.labelPreviewAuthor.Value2 = authorText;
            if (!_preview.Visible)
                _preview.Show(owner);
            await _preview.LoadPreviewAsync(image, audio);
        }

        public static void Hide(bool clearText)
        {
            if (clearText)
            {
                try
                {
                    // Errors while clearing these texts are swallowed, so the popup is still
                    // hidden.
                    _preview.previewTEXT.Value1 = "";
                    _preview.previewTEXT2.Value1 = "";
                    _preview.labelPreviewAuthor.Value2 = "";

                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            _preview.Hide();
        }

        public static Form3 Instance => _preview;
    }
}
