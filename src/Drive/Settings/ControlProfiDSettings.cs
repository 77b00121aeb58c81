using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.Drive.Settings
{
    /// <summary>
    /// PROFIdrive settings: hosts the alarm and fault-buffer panels and forwards driver messages
    /// to them, as ControlPNSettings does with its device identification.
    /// </summary>
    public class ControlProfiDSettings : ControlTemplate, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;
        private GroupBox groupBoxFaultBuffer;
        private ControlAlarmsDiagnosis controlAlarmsDiagnosis;
        private ControlFaultMechanism controlFaultMechanism;

        public ControlProfiDSettings(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
        {
            commDriver = dr;
            drvParam = dp;
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconSettings, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            controlAlarmsDiagnosis = new ControlAlarmsDiagnosis();
            controlFaultMechanism = new ControlFaultMechanism { Location = new Point(6, 20) };
            groupBoxFaultBuffer = new GroupBox { AutoSize = true };
            groupBoxFaultBuffer.Controls.Add(controlFaultMechanism);
            // The panels scale with their fonts: the flow panel keeps the fault buffer below the alarms.
            FlowLayoutPanel panels = new FlowLayoutPanel { Location = new Point(10, 65), AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            panels.Controls.AddRange(new System.Windows.Forms.Control[] { controlAlarmsDiagnosis, groupBoxFaultBuffer });
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, panels });
            AutoScroll = true;
            Dock = DockStyle.Fill;
            Localize();
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.Button_Txt_Menu_ProfiDSettings;
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
            groupBoxFaultBuffer.Text = LocalizedText.GroupBox_Txt_ProfiD_FaultBuffer;
        }

        public override void start()
        {
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;

            // The panels get the driver here and poll only between start and stop.
            controlAlarmsDiagnosis.InitialiseControl(commDriver);
            controlFaultMechanism.InitialiseControl(commDriver);
        }

        public override void stop()
        {
            controlAlarmsDiagnosis.DeInitialiseControl();
            controlFaultMechanism.DeInitialiseControl();
        }

        public void receiveMessage(CommMessage msg)
        {
            // Every reply goes to both panels; each picks its own keys.
            controlAlarmsDiagnosis.ReceiveMessage(msg);
            controlFaultMechanism.ReceiveMessage(msg);
        }
    }
}
