/*
 * Provides a panel for sending and resetting a low and a high alarm through a CommInterface
 * driver, with the alarm type chosen from a drop-down. InitialiseControl must be called first: it
 * supplies the driver and starts a 50 ms timer, and every click handler and tick writes through
 * that driver. Each tick writes a request to the two status keys, ReceiveMessage stores any
 * message carrying those keys, and the ticks enable, disable or colour the buttons from the stored
 * values. DeInitialiseControl stops the timer.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;

#endregion

namespace MotionControlInterface.Drive.Settings
{
    public class ControlAlarmsDiagnosis : UserControl
    {
        /// <summary>
        /// The integer value of each member, not its position, is what the send buttons write as
        /// the alarm type; the values are neither contiguous nor in declaration order.
        /// </summary>
        public enum Alarmtypes
        {
            [EnumUtils.EnumDescription("Select an Alarm Type...")] ALARM_TYPE_NO = 0,
            [EnumUtils.EnumDescription("Diagnosis Alarm")] ALARM_TYPE_DIAGNOSIS = 1,
            [EnumUtils.EnumDescription("Diagnosis Disappears Alarm")] ALARM_TYPE_DIAGNOSIS_DISAPPEARS = 12,
            [EnumUtils.EnumDescription("Process Alarm")] ALARM_TYPE_PROCESS = 2,
            [EnumUtils.EnumDescription("Pull Alarm")] ALARM_TYPE_PULL = 3,
            [EnumUtils.EnumDescription("Plug Alarm")] ALARM_TYPE_PLUG = 4,
            [EnumUtils.EnumDescription("Update Alarm")] ALARM_TYPE_UPDATE = 6,
            [EnumUtils.EnumDescription("Return of Submodule Alarm")] ALARM_TYPE_RETURN_OF_SUBMODULE = 11,
        }

        /// <summary>
        /// Codes expected in the data of a status message; the tick compares alarmLowStatus and
        /// alarmHighStatus against them.
        /// </summary>
        public enum AlarmStatus

        {
            ALARM_STATUS_UNUSED = 0x00,
            ALARM_STATUS_WAIT = 0x01,
            ALARM_STATUS_SENT = 0x02,
        }

        private const int TIMER_INTERVAL = 50; //the timer is 20 Hz
        /// <summary>
        /// Written by ReceiveMessage and read on each tick; starting at 0, the unused code, means
        /// the tick disables both buttons of an alarm until a status message arrives for it.
        /// </summary>
        private int alarmHighStatus;
        private int alarmLowStatus;
        /// <summary>
        /// Written by the send buttons; starts as the update type (6) and changes only in the
        /// drop-down handler.
        /// </summary>
        private int alarmType;

        private CommInterface commDriver;

        private Label label1;
        private ComboBox comboBoxAlarmTypes;
        private Button buttonSendLowAlarm;
        private Button buttonResetHighAlarm;
        private Button buttonSendHighAlarm;
        private Button buttonResetLowAlarm;
        private GroupBox groupBoxAlarms;
        private Timer timerAlarmData;
        private System.ComponentModel.IContainer components = null;

        public ControlAlarmsDiagnosis()
        {
            InitializeComponent();

            timerAlarmData.Interval = TIMER_INTERVAL;
            alarmHighStatus = 0;
            alarmLowStatus = 0;
            alarmType = (int) Alarmtypes.ALARM_TYPE_UPDATE;

            // The selection handler maps by SelectedIndex, so the order EnumHelper.ToList produces
            // decides which type each entry sends.
            comboBoxAlarmTypes.DataSource = EnumHelper.ToList(typeof (Alarmtypes));
            comboBoxAlarmTypes.DisplayMember = "Value";
            comboBoxAlarmTypes.ValueMember = "Key";
        }

        public void InitialiseControl(CommInterface commDrv)
        {
            // Set before the timer starts, since every tick writes through it.
            commDriver = commDrv;

            //start polling the board
            timerAlarmData.Start();
        }

        public void DeInitialiseControl()
        {
            //stop polling the board
            timerAlarmData.Stop();
        }

        //send low alarm
        private void buttonSendLowAlarm_Click(object sender, EventArgs e)
        {
            // The type goes to the low alarm's own key, then command 0x2 to the key shared by all
            // four buttons; the high alarm uses 0x1 there, and the resets use 0x20 (low) and 0x10
            // (high).
            commDriver.write(0, 0x2B, 0x03F00008, alarmType);
            commDriver.write(0, 0x2B, 0x03EF0000, 0x2);
        }

        //send high alarm
        private void buttonSendHighAlarm_Click(object sender, EventArgs e)
        {
            commDriver.write(0, 0x2B, 0x03F20008, alarmType);
            commDriver.write(0, 0x2B, 0x03EF0000, 0x1);
        }

        //reset low alarm
        private void buttonResetLowAlarm_Click(object sender, EventArgs e)
        {
            commDriver.write(0, 0x2B, 0x03EF0000, 0x20);
        }

        //reset high alarm
        private void buttonResetHighAlarm_Click(object sender, EventArgs e)
        {
            commDriver.write(0, 0x2B, 0x03EF0000, 0x10);
        }

        private void timerAlarmData_Tick(object sender, EventArgs e)
        {
            // Command 0x40 on the same two keys ReceiveMessage matches; the switches below read
            // whatever status was last stored, which need not be the answer to these writes.
            commDriver.write(0, 0x40, 0x03F00001, 0);
            commDriver.write(0, 0x40, 0x03F20001, 0);

            // A status outside the three codes matches no case and leaves the buttons as an
            // earlier tick set them.
            switch (alarmLowStatus)
            {
                case ((int) AlarmStatus.ALARM_STATUS_UNUSED):
                    buttonSendLowAlarm.Enabled = false;
                    buttonResetLowAlarm.Enabled = false;
                    break;
                case ((int) AlarmStatus.ALARM_STATUS_WAIT):
                    buttonSendLowAlarm.Enabled = true;
                    buttonResetLowAlarm.Enabled = true;
                    buttonSendLowAlarm.BackColor = Color.Transparent;
                    break;
                case ((int) AlarmStatus.ALARM_STATUS_SENT):
                    buttonSendLowAlarm.Enabled = true;
                    buttonResetLowAlarm.Enabled = true;
                    buttonSendLowAlarm.BackColor = Color.Red;
                    break;
            }

            switch (alarmHighStatus)
            {
                case ((int) AlarmStatus.ALARM_STATUS_UNUSED):
                    buttonSendHighAlarm.Enabled = false;
                    buttonResetHighAlarm.Enabled = false;
                    break;
                case ((int) AlarmStatus.ALARM_STATUS_WAIT):
                    buttonSendHighAlarm.Enabled = true;
                    buttonResetHighAlarm.Enabled = true;
                    buttonSendHighAlarm.BackColor = Color.Transparent;
                    break;
                case ((int) AlarmStatus.ALARM_STATUS_SENT):
                    buttonSendHighAlarm.Enabled = true;
                    buttonResetHighAlarm.Enabled = true;
                    buttonSendHighAlarm.BackColor = Color.Red;
                    break;
            }
        }

        private void comboBoxAlarmTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps by position, not by the entry's Key: index 2 gives the process type (2), index
            // 7 the disappears type (12); index 0, -1 for no selection and anything above 7 fall
            // back to the update type (6).
            switch (comboBoxAlarmTypes.SelectedIndex)
            {
                case (1):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_DIAGNOSIS;
                    break;
                case (2):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_PROCESS;
                    break;
                case (3):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_PULL;
                    break;
                case (4):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_PLUG;
                    break;
                case (5):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_UPDATE;
                    break;
				case (6):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_RETURN_OF_SUBMODULE;
                    break;
				case (7):
                    alarmType = (int) Alarmtypes.ALARM_TYPE_DIAGNOSIS_DISAPPEARS;
                    break;
				default:
                    alarmType = (int) Alarmtypes.ALARM_TYPE_UPDATE;
                    break;
            }
        }

        public void ReceiveMessage(CommMessage msg)
        {
            // Messages with any other key are ignored, and the data is stored without checking it
            // against AlarmStatus.
            if (msg.key == 0x03F00001)
            {
                alarmLowStatus = msg.data;
            }
            else if (msg.key == 0x03F20001)
            {
                alarmHighStatus = msg.data;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer was created inside components, so this also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box holding the label, drop-down and four buttons and wires the click,
        /// selection and tick handlers, with layout suspended while children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.comboBoxAlarmTypes = new ComboBox();
            this.buttonSendLowAlarm = new Button();
            this.buttonResetHighAlarm = new Button();
            this.buttonSendHighAlarm = new Button();
            this.buttonResetLowAlarm = new Button();
            this.groupBoxAlarms = new GroupBox();
            this.timerAlarmData = new Timer(this.components);
            this.groupBoxAlarms.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.label1.Location = new Point(7, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 16);
            this.label1.TabIndex = 87;
            this.label1.Text = "Alarm Type";
            // 
            // comboBoxAlarmTypes
            // 
            this.comboBoxAlarmTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAlarmTypes.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxAlarmTypes.FormattingEnabled = true;
            this.comboBoxAlarmTypes.Location = new Point(101, 37);
            this.comboBoxAlarmTypes.Name = "comboBoxAlarmTypes";
            this.comboBoxAlarmTypes.Size = new Size(154, 21);
            this.comboBoxAlarmTypes.TabIndex = 86;
            this.comboBoxAlarmTypes.SelectedIndexChanged += new EventHandler(this.comboBoxAlarmTypes_SelectedIndexChanged);
            // 
            // buttonSendLowAlarm
            // 
            this.buttonSendLowAlarm.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonSendLowAlarm.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonSendLowAlarm.Location = new Point(261, 30);
            this.buttonSendLowAlarm.Name = "buttonSendLowAlarm";
            this.buttonSendLowAlarm.Size = new Size(114, 36);
            this.buttonSendLowAlarm.TabIndex = 82;
            this.buttonSendLowAlarm.Text = "Send Low Alarm";
            this.buttonSendLowAlarm.UseVisualStyleBackColor = true;
            this.buttonSendLowAlarm.Click += new EventHandler(this.buttonSendLowAlarm_Click);
            // 
            // buttonResetHighAlarm
            // 
            this.buttonResetHighAlarm.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonResetHighAlarm.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonResetHighAlarm.Location = new Point(381, 83);
            this.buttonResetHighAlarm.Name = "buttonResetHighAlarm";
            this.buttonResetHighAlarm.Size = new Size(114, 36);
            this.buttonResetHighAlarm.TabIndex = 85;
            this.buttonResetHighAlarm.Text = "Reset High Alarm";
            this.buttonResetHighAlarm.UseVisualStyleBackColor = true;
            this.buttonResetHighAlarm.Click += new EventHandler(this.buttonResetHighAlarm_Click);
            // 
            // buttonSendHighAlarm
            // 
            this.buttonSendHighAlarm.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonSendHighAlarm.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonSendHighAlarm.Location = new Point(381, 30);
            this.buttonSendHighAlarm.Name = "buttonSendHighAlarm";
            this.buttonSendHighAlarm.Size = new Size(114, 36);
            this.buttonSendHighAlarm.TabIndex = 83;
            this.buttonSendHighAlarm.Text = "Send High Alarm";
            this.buttonSendHighAlarm.UseVisualStyleBackColor = true;
            this.buttonSendHighAlarm.Click += new EventHandler(this.buttonSendHighAlarm_Click);
            // 
            // buttonResetLowAlarm
            // 
            this.buttonResetLowAlarm.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonResetLowAlarm.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.buttonResetLowAlarm.Location = new Point(261, 83);
            this.buttonResetLowAlarm.Name = "buttonResetLowAlarm";
            this.buttonResetLowAlarm.Size = new Size(114, 36);
            this.buttonResetLowAlarm.TabIndex = 84;
            this.buttonResetLowAlarm.Text = "Reset Low Alarm";
            this.buttonResetLowAlarm.UseVisualStyleBackColor = true;
            this.buttonResetLowAlarm.Click += new EventHandler(this.buttonResetLowAlarm_Click);
            // 
            // groupBoxAlarms
            // 
            this.groupBoxAlarms.Controls.Add(this.buttonSendLowAlarm);
            this.groupBoxAlarms.Controls.Add(this.label1);
            this.groupBoxAlarms.Controls.Add(this.buttonResetLowAlarm);
            this.groupBoxAlarms.Controls.Add(this.comboBoxAlarmTypes);
            this.groupBoxAlarms.Controls.Add(this.buttonSendHighAlarm);
            this.groupBoxAlarms.Controls.Add(this.buttonResetHighAlarm);
            this.groupBoxAlarms.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.groupBoxAlarms.Location = new Point(3, 3);
            this.groupBoxAlarms.Name = "groupBoxAlarms";
            this.groupBoxAlarms.Size = new Size(506, 140);
            this.groupBoxAlarms.TabIndex = 88;
            this.groupBoxAlarms.TabStop = false;
            this.groupBoxAlarms.Text = "Alarms";
            // 
            // timerAlarmData
            // 
            this.timerAlarmData.Tick += new EventHandler(this.timerAlarmData_Tick);
            // 
            // ControlAlarmsDiagnosis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAlarms);
            this.Name = "ControlPNAlarmsDiagnosis";
            this.Size = new Size(513, 146);
            this.groupBoxAlarms.ResumeLayout(false);
            this.groupBoxAlarms.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
