using System.Drawing;
using System.Windows.Forms;

namespace MotionControlInterface.Drive.Utilities.GUI.ExtendedForms
{
    /// <summary>
    /// A borderless, read-only RichTextBox on a given background, for text made of runs in
    /// different fonts.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx(Color backColor)
        {
            BackColor = backColor;
            BorderStyle = BorderStyle.None;
            ReadOnly = true;
            ScrollBars = RichTextBoxScrollBars.None;
            TabStop = false;
        }

        /// <summary>
        /// Adds text at the end in the given font.
        /// </summary>
        public void Append(string text, Font font)
        {
            int start = TextLength;
            AppendText(text);
            Select(start, text.Length);
            SelectionFont = font;
            Select(TextLength, 0);
        }
    }
}
