/*
 * Two static helpers restyle a RichTextBox log view and its host form with a fixed-width Consolas
 * 9 font, no border, no wrapping and only a vertical scroll bar; the dark and light variants
 * differ only in their colours.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BriviTia
{
    public class LogTheme
    {
        /// <summary>
        /// wendet ein neutrales Dark-Theme an
        /// </summary>
        public static void ApplyDarkTheme(RichTextBox rtb, Form form)
        {
            // Hintergrund & Formen
            form.BackColor = Color.FromArgb(30, 30, 30);
            rtb.BackColor = Color.Black;
            rtb.ForeColor = Color.White;
            rtb.Font = new Font("Consolas", 9);

            // Optik
            rtb.BorderStyle = BorderStyle.None;
            // With wrapping off and no horizontal bar, lines wider than the box run past its right
            // edge instead of breaking.
            rtb.WordWrap = false;
            rtb.ScrollBars = RichTextBoxScrollBars.Vertical;
        }

        /// <summary>
        /// wendet ein neutrales Light-Theme an
        /// </summary>
        public static void ApplyLightTheme(RichTextBox rtb, Form form)
        {
            // Hintergrund & Formen
            form.BackColor = Color.White;
            rtb.BackColor = Color.White;
            rtb.ForeColor = Color.Black;
            rtb.Font = new Font("Consolas", 9);

            // Optik
            rtb.BorderStyle = BorderStyle.None;
            rtb.WordWrap = false;
            rtb.ScrollBars = RichTextBoxScrollBars.Vertical;
        }
    }
}
