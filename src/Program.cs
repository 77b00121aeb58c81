using System;
using System.Windows.Forms;

namespace MotionControlInterface
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            FormMain fm = new FormMain();
            // FormMain can set closeApp while it is being constructed; in that case the program
            // exits without starting the message loop.
            if (fm.closeApp)
                return;
			Application.Run(fm);
		}
	}
}
