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
		/// limit characters. It drops down to half the limit, so the whole text is set again
		/// only once in a while rather than on every line of a busy log.
		/// </summary>
		public void AppendTextWithLimit(string text, int limit)
		{
			AppendText(text);
			if (TextLength > limit)
			{
				Text = Text.Substring(TextLength - limit / 2);
				SelectionStart = TextLength;
				ScrollToCaret();
			}
		}
	}
}
