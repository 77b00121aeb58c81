using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Settings screen of the digital inputs and outputs (0x3A13/0x3A14).
    /// </summary>
    public class ControlDigitalIO : ControlTemplate, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;

        public ControlDigitalIO(CommInterface dr, DriveParameter dp)
        {
            commDriver = dr;
            drvParam = dp;
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconSettingsDigitalIO, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack });
            Dock = DockStyle.Fill;
            Localize();
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.Button_Txt_Menu_DigitalIO;
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
        }

        public override void start()
        {
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;
        }

        public void receiveMessage(CommMessage msg)
        {
        }
    }
}
