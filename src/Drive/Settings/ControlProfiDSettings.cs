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
    /// PROFIdrive settings: the PROFINET operation mode (0x3E03, where the main window sends
    /// PROFINET users to change it), and the alarm and fault-buffer panels, which get the driver
    /// messages as ControlPNSettings' device identification does.
    /// </summary>
    public class ControlProfiDSettings : ControlTemplate, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;
        private Label labelOperationMode;
        private ComboBox comboBoxOperationMode;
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
            labelOperationMode = new Label { Location = new Point(10, 73), AutoSize = true, Font = new Font("Arial", 9F, FontStyle.Bold) };
            comboBoxOperationMode = new ComboBox { Name = "comboBoxOperationMode", Location = new Point(150, 70), Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (ControlSystem.PNOpModes mode in Enum.GetValues(typeof(ControlSystem.PNOpModes)))
                comboBoxOperationMode.Items.Add((int)mode);
            comboBoxOperationMode.SelectionChangeCommitted += comboBoxOperationMode_SelectionChangeCommitted;
            controlAlarmsDiagnosis = new ControlAlarmsDiagnosis();
            controlFaultMechanism = new ControlFaultMechanism { Location = new Point(6, 20) };
            groupBoxFaultBuffer = new GroupBox { AutoSize = true };
            groupBoxFaultBuffer.Controls.Add(controlFaultMechanism);
            // The panels scale with their fonts: the flow panel keeps the fault buffer below the alarms.
            FlowLayoutPanel panels = new FlowLayoutPanel { Location = new Point(10, 100), AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            panels.Controls.AddRange(new System.Windows.Forms.Control[] { controlAlarmsDiagnosis, groupBoxFaultBuffer });
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, labelOperationMode, comboBoxOperationMode, panels });
            AutoScroll = true;
            Dock = DockStyle.Fill;
            Localize();
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.Button_Txt_Menu_ProfiDSettings;
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
            groupBoxFaultBuffer.Text = LocalizedText.GroupBox_Txt_ProfiD_FaultBuffer;
            labelOperationMode.Text = LocalizedText.Label_Txt_ProfiD_OperationMode;
        }

        public override void start()
        {
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;

            if (IsCommunicationActive)
                commDriver.write(drvParam.getCANopenSDOID(0), 0x40, ObjDictMacros.OD_PN_OPERATION_MODE, 0);

            // The panels get the driver here and poll only between start and stop.
            controlAlarmsDiagnosis.InitialiseControl(commDriver);
            controlFaultMechanism.InitialiseControl(commDriver);
        }

        public override void stop()
        {
            controlAlarmsDiagnosis.DeInitialiseControl();
            controlFaultMechanism.DeInitialiseControl();
        }

        /// <summary>
        /// Writes the chosen mode as the main window does with its mode box on PROFINET, and reads
        /// the actual mode (0x6061) for the status bar.
        /// </summary>
        private void comboBoxOperationMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!IsCommunicationActive)
            {
                ShowCommError();
                return;
            }
            int id = drvParam.getCANopenSDOID(0);
            commDriver.write(id, 0x2F, ObjDictMacros.OD_PN_OPERATION_MODE, (int)comboBoxOperationMode.SelectedItem);
            commDriver.write(id, 0x40, 0x60610000, 0);
        }

        public void receiveMessage(CommMessage msg)
        {
            if (msg.key == ObjDictMacros.OD_PN_OPERATION_MODE)
            {
                // The reply comes on the driver's thread; a mode not in the list shows none.
                MethodInvoker show = delegate { comboBoxOperationMode.SelectedIndex = comboBoxOperationMode.Items.IndexOf(msg.data); };
                if (comboBoxOperationMode.InvokeRequired)
                    comboBoxOperationMode.BeginInvoke(show);
                else
                    show();
            }
            // Every reply goes to both panels; each picks its own keys.
            controlAlarmsDiagnosis.ReceiveMessage(msg);
            controlFaultMechanism.ReceiveMessage(msg);
        }
    }
}
