/*
 * Base form that gives derived forms the shared connection state from FormMain and a localized
 * communication error box.
 */
using System.Windows.Forms;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface.Drive.Utilities.GUI
{
  public class FormTemplate : Form
  {
    public bool IsCommunicationActive
    {
      get
      {
        return FormMain.CommConnectionActive;
      }
    }

    public void ShowCommError()
    {
      MessageBox.Show(LocalizedText.Txt_ErrorMessage_Communication, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
