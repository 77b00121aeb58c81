using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// Batch firmware update: the firmware update for each device the TCP/IP start-up screen found.
    /// </summary>
    public class FormBatchFirmwareUpdate : Form, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private FormMain formMain;

        public FormBatchFirmwareUpdate(CommInterface dr, DriveParameter dp, FormMain fm)
        {
            commDriver = dr;
            drvParam = dp;
            formMain = fm;
            Icon = Properties.Resources.iconTALVIDEXLogo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(500, 300);
            Localize();
        }

        public void Localize()
        {
            Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemFirmwareUpdate;
        }

        public void receiveMessage(CommMessage msg)
        {
        }
    }
}
