using System.Windows.Forms;

namespace MotionControlInterface.utils.gui.ExtendedForms
{
	/// <summary>
	/// A TextBox for running logs.
	/// </summary>
	public class TextBoxEx : TextBox
	{
		/// <summary>
		/// Appends text and then drops the oldest characters, so the box never holds more than
		/// limit characters.
		/// </summary>
		public void AppendTextWithLimit(string text, int limit)
		{
			AppendText(text);
			if (TextLength > limit)
			{
				Text = Text.Substring(TextLength - limit);
				SelectionStart = TextLength;
				ScrollToCaret();
			}
		}
	}
}
