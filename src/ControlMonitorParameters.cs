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
    /// Tool screen listing every object of the loaded dictionary with its value.
    /// </summary>
    public class ControlMonitorParameters : ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Whether all values were read from the drive since connecting; the main window clears
        /// it when the link drops.
        /// </summary>
        public static bool isDataReadOnce = false;

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;

        public ControlMonitorParameters(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
        {
            commDriver = dr;
            drvParam = dp;
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconParameter, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack });
            Dock = DockStyle.Fill;
            Localize();
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemParameters;
            buttonBack.Text = LocalizedText.Button_Txt_MainMenu;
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
