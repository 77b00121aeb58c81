/*
 * Shows a standard message box on a newly started thread, so the caller returns at once without
 * waiting for the user.
 */
using System.Threading;
using System.Windows.Forms;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    class NonModalMessageBox
    {
        public static void Show(string message, string msgType, MessageBoxButtons button, MessageBoxIcon icon)
        {
            Thread t = new Thread(() => MessageBox.Show(message, msgType, button, icon));
            t.Start();
        }
    }
}
