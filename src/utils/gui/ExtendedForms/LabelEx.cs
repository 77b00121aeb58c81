/*
 * Auto-sizing Label built from text, name and four margins, carrying three untyped fields for
 * whatever the caller attaches.
 */
using System.Windows.Forms;

namespace MotionControlInterface.utils.gui.ExtendedForms
{
	class LabelEx : Label
	{
		public object data1, data2, data3;
		public LabelEx(string text, string name, int left, int top, int right, int bottom)
		{
			Anchor = AnchorStyles.None;
			Text = text;
			Name = name;
			AutoSize = true;
			Margin = new Padding(left, top, right, bottom);
		}
	}
}
