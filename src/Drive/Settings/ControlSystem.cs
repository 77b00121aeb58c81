/*
 * A Windows Forms settings page that shows a drive's identity, clock, operating time, CAN settings
 * and task runtime figures, and lets the user set the drive clock, CAN node ID, CAN baud rate and
 * which runtime measurement the drive reports. start() sends one-time read requests and starts a
 * 500 ms timer, and each tick sends further read requests for the drive clock and runtime.
 * receiveMessage only stores each reply in a field, sometimes raising a "received" flag. The next
 * timer tick copies those fields into the controls and clears the flags, so a reply appears on
 * screen at the first tick after it arrives. Set buttons colour their control yellow, write the
 * value and usually request it back, and the reply's flag turns the control white again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;

namespace MotionControlInterface.Drive.Settings
{
    /// <summary>
    /// This class is used to access drive's system status and settings.
    /// It allows the user to to check drive's general information and set certain parameters.
    /// Also shows CPU usage statistics for different tasks that take place inside the the drive.
    /// (Control loop, CAN communication, PROFINET Communication, Ethernet Communication etc.) 
    /// </summary>
    public class ControlSystem : ControlTemplate, MotionControlInterface.driver.can.CANListenerItf
    {
        #region Constants
        /// <summary>
        /// Interval for timerControlSystem, in milliseconds as Windows Forms timers use. It sets
        /// how often the displayed fields refresh and how often the drive clock and runtime are
        /// re-requested.
        /// </summary>
        private const int TIMER_INTERVAL = 500;
        #endregion Constants

        #region Enums
        /// <summary>
        /// The numeric values match the entries of PNTelegramList, with an added zero member.
        /// </summary>
        public enum PNTelegrams
        {
            PN_TELEGRAM_0 = 0,
            PN_TELEGRAM_1 = 1,
            PN_TELEGRAM_2 = 2,
            PN_TELEGRAM_3 = 3,
            PN_TELEGRAM_5 = 5,
            PN_TELEGRAM_9 = 9,
            PN_TELEGRAM_105 = 105,
        }

        public enum PNOpModes
        {
            PN_OPMODE_NOMODE = 0,
            PN_OPMODE_1 = 1,
            PN_OPMODE_2 = 2,
            PN_OPMODE_3 = 3
        }
        #endregion Enums

        #region Attributes
        /// <summary>
        /// The order must stay 125, 250, 500, 1000, because the baud-rate switch in the timer tick
        /// maps a reported rate to indexes 0 to 3 of this list.
        /// </summary>
        private string[] CANBaudrate = new String[4] {"125", "250", "500", "1000"};
        private string[] PNTelegramList = new String[6] {"1", "2", "3", "5", "9", "105"};
        private string[] PNOperationMode = new String[3] {"1", "2", "3"};
        /// <summary>
        /// The position of each entry is the number written to the drive when the runtime selection
        /// changes, so reordering changes which measurement is requested.
        /// </summary>
        private string[] RuntimeMeasurement = new String[6] {"MAIN", "DRIVE_IRQ", "CAN", "ETHERCAT", "PROFINET", "LWIP"};

        //date attributes
        private System.DateTime date;

        //deviceInfo attributes
        private System.String deviceType = null;
        /// <summary>
        /// Stays null until the drive replies, and a null Text leaves the matching text box empty.
        /// </summary>
        private System.String swVersion = null;
        private System.String motorDatabaseVersion = null;
        /// <summary>
        /// Total minutes as reported by the drive. The timer tick splits it into operatingHours and
        /// operatingMinutes for display.
        /// </summary>
        private int operatingMinutesTotal = 0;
        private int operatingHours = 0;
        private int operatingMinutes = 0;

        //settings attributes
        private int canNodeID = 0;
        private int canBaudrate = 0;

        //drive time attributes
        private int year = 0;
        private int month = 0;
        private int day = 0;
        private int hour = 0;
        private int min = 0;
        private int sec = 0;
        
        /// <summary>
        /// Shown with Convert.ToString, so it reads 0 until the serial reply arrives.
        /// </summary>
        private int deviceSerial = 0;
        /// <summary>
        /// runtimeAvg and runtimeMax are the low and high 16-bit halves of one runtime reply.
        /// </summary>
        private int runtimeAvg = 0;
        private int runtimeMax = 0;

        /// <summary>
        /// receiveMessage raises these flags and the timer tick clears them. They make the tick
        /// overwrite the editable node-ID box and baud-rate list only when a fresh reply has
        /// arrived, so user edits survive ticks in between.
        /// </summary>
        private bool canNodeIDReceived = false;
        private bool canBaudrateReceived = false;
        private bool runtimeReceived = false;

        private System.ComponentModel.IContainer components = null;

        //control system elements
        private System.Windows.Forms.Label labelDeviceSerial;
        private System.Windows.Forms.Label labelSWVersion;
        private System.Windows.Forms.Label labelDriveTime;
        private System.Windows.Forms.Timer timerControlSystem;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.TextBox textBoxSWVersion;
        private System.Windows.Forms.TextBox textBoxDeviceSerial;
        private System.Windows.Forms.Button buttonDateTimeSet;
        private System.Windows.Forms.TextBox textBoxPCTime;
        private System.Windows.Forms.Label labelPCTime;

        /// <summary>
        /// Supplies the identifier passed as the first argument of every write on commDriver.
        /// </summary>
        private DriveParameter driveParam;
        private CommInterface commDriver;
        private System.Windows.Forms.Label labelSystem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBoxDriveTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Label labelCANNodeID;
        private Label labelCANBaudRate;
        private TextBox textBoxCANNodeID;
        private ComboBox comboBoxCANBaudrate;
        private Button buttonCANNodeIDSet;
        private Button buttonCANBaudrateSet;
        private TextBox textBoxRuntime;
        private Label labelRuntime;
        private Label labelMotorDatabaseVersionDate;
        private TextBox textBoxMotorDatabaseVersion;
        private ComboBox comboBoxRuntimeMeasurementSelect;
        private Label labelDeviceType;
        private TextBox textBoxDeviceType;
        private Label labelDriveOperatingHours;
        private TextBox textBoxDriveOperatingHours;
        #endregion Attributes

        #region Methods
        /// <summary>
        /// Stores the driver and parameter source before InitializeComponent, because the
        /// SelectedIndex assignment at the end can fire the runtime-selection handler, and that
        /// handler uses both.
        /// </summary>
        public ControlSystem(CommInterface dr, DriveParameter drvParam)
        {
            driveParam = drvParam;
            commDriver = dr;

            // Gives buttonDateTimeSet a time to send even if it is clicked before the first timer
            // tick.
            this.date = System.DateTime.Now;

            InitializeComponent();

            helpProvider = new HelpProvider();
            comboBoxCANBaudrate.Items.AddRange(CANBaudrate);
            comboBoxRuntimeMeasurementSelect.Items.AddRange(RuntimeMeasurement);
            // Setting the index raises SelectedIndexChanged, which writes this first measurement
            // selection to the drive if communication is already active.
            comboBoxRuntimeMeasurementSelect.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the designer's fixed label and button texts with localized strings and links
        /// controls to the language-specific help file.
        /// </summary>
        public override void Localize()
        {
            labelDeviceType.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_DeviceType;
            labelDeviceSerial.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_DeviceSerial;
            labelSWVersion.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_SoftwareVersion;
            labelMotorDatabaseVersionDate.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_MotorDatabaseVersionDate;
            labelDriveTime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_DriveTime;
            labelPCTime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_PCTime;
            labelSystem.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_System;
            labelRuntime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Runtime;
            buttonDateTimeSet.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_System_DataTimeSet;
            labelDriveOperatingHours.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_System_OperatingHours;
            buttonCANBaudrateSet.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_System_DataTimeSet;
            buttonCANNodeIDSet.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_System_DataTimeSet;
            buttonBack.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_SelectionMenu;

            // The help namespace is set before SetControlHelp attaches entries to individual
            // controls.
            helpProvider.HelpNamespace = Utilities.GUI.HelpSupport.GetLanguageBasedHelp();
            this.SetControlHelp(textBoxDeviceSerial, 0x10090000);
            this.SetControlHelp(textBoxSWVersion, 0x100A0000);
            this.SetControlHelp(textBoxRuntime, 0x3B040002);
            this.SetControlHelp(textBoxMotorDatabaseVersion, 0x3B0A0000);
            this.SetControlHelp(comboBoxCANBaudrate, 0x3B020000);
            // The tooltip describes the format buttonCANNodeIDSet_Click parses: optional lowercase
            // "0x" followed by hex digits.
            this.SetToolTip(this.textBoxCANNodeID, "Hexadecimal Format - " + "0x####" + "\n" +
                "Valid CAN Node ID: 0x00 - 0x7F");
        }

        /// <summary>
        /// Called when the page becomes active. The identity, operating-time and CAN-setting reads
        /// are sent only here, so those fields keep their first reply until start runs again. The
        /// drive clock and runtime are re-read on every tick.
        /// </summary>
        public override void start()
        {
            this.timerControlSystem.Interval = TIMER_INTERVAL;
            this.timerControlSystem.Start();

            // Removing before adding keeps exactly one back-button handler attached even if start
            // is called several times.
            this.buttonBack.Click -= this.backButtonClick;
            this.buttonBack.Click += this.backButtonClick;
            // With no active link, nothing is requested and the fields keep their defaults: empty
            // text, 0, or the last values received.
            if (IsCommunicationActive)
            {
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_SWID, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_SERIAL, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_SW_VERSION, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DB_VERSION, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DURATION, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_PARAM_CAN_NODE_ID, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_PARAM_CAN_BAUDRATE, 0);

            }
        }

        public override void stop()
        {
            // Only the timer stops, so no more periodic requests are sent. Replies already in
            // flight can still update the fields.
            this.timerControlSystem.Stop();
        }

        /// <summary>
        /// Runs every TIMER_INTERVAL. It first shows values already received, then sends new
        /// requests, so the drive time shown lags the request by at least one tick.
        /// </summary>
        private void timerControlSystem_Tick(object sender, EventArgs e)
        {
            // Refreshes the PC time that buttonDateTimeSet_Click sends, so the sent time can be up
            // to one interval old.
            this.date = System.DateTime.Now;

            //display drive time
            this.textBoxDriveTime.Text = day.ToString().PadLeft(2, '0') + "." + month.ToString().PadLeft(2, '0') + "." + year.ToString().PadLeft(4, '0')
                + " " + hour.ToString().PadLeft(2, '0') + ":" + min.ToString().PadLeft(2, '0') + ":" + sec.ToString().PadLeft(2, '0');
            //display pc time
            this.textBoxPCTime.Text = date.Day.ToString().PadLeft(2, '0') + "." + date.Month.ToString().PadLeft(2, '0') + "." + date.Year.ToString().PadLeft(4, '0')
                + " " + date.Hour.ToString().PadLeft(2, '0') + ":" + date.Minute.ToString().PadLeft(2, '0') + ":" + date.Second.ToString().PadLeft(2, '0');
            //display deviceType
            this.textBoxDeviceType.Text = deviceType;
                    //display deviceSerial
            this.textBoxDeviceSerial.Text = System.Convert.ToString(deviceSerial);
                    //display swVersion
            this.textBoxSWVersion.Text = swVersion;
            this.textBoxMotorDatabaseVersion.Text = motorDatabaseVersion;

            // Integer division splits total minutes. For example, 125 gives 2 hours and 125 - 120
            // = 5, shown as "2 h 5 min".
            operatingHours = operatingMinutesTotal / 60;
            operatingMinutes = operatingMinutesTotal - operatingHours * 60;

            this.textBoxDriveOperatingHours.Text = System.Convert.ToString(operatingHours) + " h " + System.Convert.ToString(operatingMinutes) + " min";
                   
            if (canNodeIDReceived)
            {
                this.textBoxCANNodeID.BackColor = System.Drawing.Color.White;
                // Shows the node ID in uppercase hex with a 0x prefix. For example, 26 becomes
                // "0x1A", which buttonCANNodeIDSet_Click can parse back unchanged.
                this.textBoxCANNodeID.Text = "0x" + canNodeID.ToString("X");
                canNodeIDReceived = false;
            }
            if (canBaudrateReceived)
            {
                this.comboBoxCANBaudrate.BackColor = System.Drawing.Color.White;
                canBaudrateReceived = false;
                // A reported rate of 500 selects index 2. Any value outside the list sets index
                // -1, which clears the selection.
                switch (canBaudrate)
                {
                    case 125:
                        comboBoxCANBaudrate.SelectedIndex = 0;
                        break;
                    case 250:
                        comboBoxCANBaudrate.SelectedIndex = 1;
                        break;
                    case 500:
                        comboBoxCANBaudrate.SelectedIndex = 2;
                        break;
                    case 1000:
                        comboBoxCANBaudrate.SelectedIndex = 3;
                        break;
                    default:
                        comboBoxCANBaudrate.SelectedIndex = -1;
                        break;
                }
            }

            if (runtimeReceived)
            {
                // Both raw values are divided by 50 before display. For example, a raw average of
                // 100 and a raw maximum of 250 show as "avg:2 max:5".
                double avr = ((double)runtimeAvg / 50);
                double max = ((double)runtimeMax / 50);

                textBoxRuntime.Text = "avg:" + avr.ToString() + " max:" + max.ToString();

                runtimeReceived = false;
            }

            //requesting fields
            if (IsCommunicationActive)
            {
                // These reads are sent on every tick. Their replies reach receiveMessage and are
                // shown on the following tick.
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_YEAR,0x0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_MONTH, 0x0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_DAY, 0x0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_HOUR, 0x0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_MIN, 0x0);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_DRIVE_TIME_SEC, 0x0);

                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_RUNTIME, 0x0);
            }

        }

        /// <summary>
        /// Writes the six PC time fields held in date as separate messages, from year down to
        /// second. No read-back follows, so the new drive time only appears through the periodic
        /// clock reads.
        /// </summary>
        private void buttonDateTimeSet_Click(object sender, EventArgs e)
        {
            if (IsCommunicationActive)
            {
                //send the PC time
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_YEAR, date.Year);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_MONTH, date.Month);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_DAY, date.Day);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_HOUR, date.Hour);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_MIN, date.Minute);
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_DRIVE_TIME_SEC, date.Second);
            }
            else
            {
                ShowCommError();
            }
        }

        /// <summary>
        /// Checks the node-ID text as hexadecimal, rejects zero, marks the box yellow and writes
        /// the value, then requests it back. The reply turns the box white and shows the ID in 0x
        /// form.
        /// </summary>
        private void buttonCANNodeIDSet_Click(object sender, EventArgs e)
        {
            int newNode = -1;
            string hexString = string.Empty;
            // Only a lowercase "0x" is removed here, because HexNumber parsing does not accept a
            // prefix. An uppercase "0X1A" or an empty box fails TryParse and shows the format
            // error.
            if (textBoxCANNodeID.Text.StartsWith("0x"))
            {
                hexString = textBoxCANNodeID.Text.Substring(2);
            }
            else
            {
                hexString = textBoxCANNodeID.Text;
            }
            bool result = Int32.TryParse(hexString, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out newNode);
            if (result == false)
            {
                MessageBox.Show("CAN Node ID - Incorrect Format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Zero parses as valid hex, so it needs this separate check. The return leaves the
                // box colour unchanged.
                if (newNode == 0)
                {
                    MessageBox.Show("CAN Node ID cannot be zero", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.textBoxCANNodeID.BackColor = System.Drawing.Color.Yellow;
                if (IsCommunicationActive)
                {
                    try
                    {
                        // The value written is parsed again from the text with Convert.ToInt32 in
                        // base 16, which itself accepts an optional 0x prefix. The read that
                        // follows makes the drive report the stored ID back.
                        commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_PARAM_CAN_NODE_ID, System.Convert.ToInt32(textBoxCANNodeID.Text, 16));
                        commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_READ, (int) CanParIDType.ID_CUR_PARAM_CAN_NODE_ID, 0);
                    }
                    catch (FormatException exc)
                    {
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ShowCommError();
                }
            }
        }

        private void buttonCANBaudrateSet_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click does nothing and shows no message.
            if (comboBoxCANBaudrate.SelectedIndex != -1)
            {
                if (IsCommunicationActive)
                {
                    try
                    {
                        this.comboBoxCANBaudrate.BackColor = System.Drawing.Color.Yellow;
                        // Items are the strings from CANBaudrate, so "500" converts to the integer
                        // 500 that is written.
                        int temp = System.Convert.ToInt32(comboBoxCANBaudrate.SelectedItem);
                        commDriver.write(driveParam.getCANopenSDOID(0), 0x22, (int) CanParIDType.ID_CUR_PARAM_CAN_BAUDRATE, temp);
                        // The read-back reply sets canBaudrateReceived, and the next tick resets
                        // the yellow background and reselects the reported rate.
                        commDriver.write(driveParam.getCANopenSDOID(0), 0x40, (int) CanParIDType.ID_CUR_PARAM_CAN_BAUDRATE, 0);
                    }
                    catch (FormatException exc)
                    {
                        MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ShowCommError();
                }
            }
        }

        /// <summary>
        /// Sends the selected index in RuntimeMeasurement order, for example 2 for "CAN". Later
        /// runtime replies then refer to that choice.
        /// </summary>
        private void comboBoxRuntimeMeasurementSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsCommunicationActive)
            {
                int selected = this.comboBoxRuntimeMeasurementSelect.SelectedIndex;
                commDriver.write(driveParam.getCANopenSDOID(0), (int) CanMsgType.MSG_WRITE, (int) CanParIDType.ID_CUR_RUNTIME_IRQ_MEAS, selected);
            }
        }

        /// <summary>
        /// Callback from the CAN listener interface. It matches the reply by key, stores the data
        /// in the matching field, and ignores unknown keys. No control is touched here; the timer
        /// tick shows the stored values later.
        /// </summary>
        public void receiveMessage(CommMessage msg)
        {
            switch (msg.key)
            {
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_YEAR:
                    year = msg.data;
                    break;
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_MONTH:
                    month = msg.data;
                    break;
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_DAY:
                    day = msg.data;
                    break;
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_HOUR:
                    hour = msg.data;
                    break;
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_MIN:
                    min = msg.data;
                    break;
                case (int) CanParIDType.ID_CUR_DRIVE_TIME_SEC:
                    sec = msg.data;
                    break;
                case (int)CanParIDType.ID_CUR_SWID:
                    // All received bytes are decoded as ASCII text, so any padding bytes end up in
                    // the displayed string.
                    deviceType = System.Text.Encoding.ASCII.GetString(msg.bytes.ToArray());
                    break;
                case (int)CanParIDType.ID_CUR_SW_VERSION:
                    swVersion = System.Text.Encoding.ASCII.GetString(msg.bytes.ToArray());
                    break;
                case (int) CanParIDType.ID_CUR_SERIAL:
                    deviceSerial = msg.data;
                    break;
                case (int)CanParIDType.ID_CUR_DB_VERSION:
                    // The first four bytes are read as an unsigned seconds count in the machine's
                    // byte order and formatted as a date and time.
                    motorDatabaseVersion = fromUnixTime(BitConverter.ToUInt32(msg.bytes.ToArray(), 0));
                    break;
                case (int) CanParIDType.ID_CUR_DURATION:
                    operatingMinutesTotal = msg.data;
                    break;
                case (int)CanParIDType.ID_CUR_PARAM_CAN_NODE_ID:
                    canNodeID = msg.data;
                    canNodeIDReceived = true;
                    break;
                case (int)CanParIDType.ID_CUR_PARAM_CAN_BAUDRATE:
                    canBaudrate = msg.data;
                    this.canBaudrateReceived = true;
                    break;
                case (int) CanParIDType.ID_CUR_RUNTIME:
                    // The masked low half becomes the average and the shifted high half the
                    // maximum. For example, 0x00FA0064 gives 100 and 250.
                    runtimeAvg = (msg.data) & 0xFFFF;
                    runtimeMax = (msg.data) >> 16;
                    this.runtimeReceived = true;
                    break;
                default: break;
            }
        }

        //convert UNIX time to string representation
        //from http://stackoverflow.com/a/5070832
        private string fromUnixTime(uint s)
        {
            // Counts from the Unix epoch with an unspecified DateTime kind, so no time-zone
            // conversion is applied. For example, 86400 lands exactly one day later.
            DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0); //root date
            epoch = epoch.AddSeconds(s); //add so many seconds

            //format DateTime
            //from http://www.dotnetperls.com/datetime-format
            return epoch.ToShortDateString() + " " + epoch.ToLongTimeString();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it here also releases timerControlSystem.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelDeviceSerial = new System.Windows.Forms.Label();
            this.labelSWVersion = new System.Windows.Forms.Label();
            this.labelDriveTime = new System.Windows.Forms.Label();
            this.timerControlSystem = new System.Windows.Forms.Timer(this.components);
            this.buttonBack = new System.Windows.Forms.Button();
            this.textBoxSWVersion = new System.Windows.Forms.TextBox();
            this.textBoxDeviceSerial = new System.Windows.Forms.TextBox();
            this.buttonDateTimeSet = new System.Windows.Forms.Button();
            this.textBoxPCTime = new System.Windows.Forms.TextBox();
            this.labelPCTime = new System.Windows.Forms.Label();
            this.labelSystem = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBoxDriveTime = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelRuntime = new System.Windows.Forms.Label();
            this.textBoxRuntime = new System.Windows.Forms.TextBox();
            this.labelCANBaudRate = new System.Windows.Forms.Label();
            this.comboBoxCANBaudrate = new System.Windows.Forms.ComboBox();
            this.buttonCANBaudrateSet = new System.Windows.Forms.Button();
            this.labelCANNodeID = new System.Windows.Forms.Label();
            this.textBoxCANNodeID = new System.Windows.Forms.TextBox();
            this.buttonCANNodeIDSet = new System.Windows.Forms.Button();
            this.labelMotorDatabaseVersionDate = new System.Windows.Forms.Label();
            this.textBoxMotorDatabaseVersion = new System.Windows.Forms.TextBox();
            this.comboBoxRuntimeMeasurementSelect = new System.Windows.Forms.ComboBox();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.textBoxDeviceType = new System.Windows.Forms.TextBox();
            this.labelDriveOperatingHours = new System.Windows.Forms.Label();
            this.textBoxDriveOperatingHours = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDeviceSerial
            // 
            this.labelDeviceSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDeviceSerial.AutoSize = true;
            this.labelDeviceSerial.Location = new System.Drawing.Point(3, 38);
            this.labelDeviceSerial.Name = "labelDeviceSerial";
            this.labelDeviceSerial.Size = new System.Drawing.Size(70, 14);
            this.labelDeviceSerial.TabIndex = 0;
            this.labelDeviceSerial.Text = "Device Serial";
            // 
            // labelSWVersion
            // 
            this.labelSWVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSWVersion.AutoSize = true;
            this.labelSWVersion.Location = new System.Drawing.Point(3, 68);
            this.labelSWVersion.Name = "labelSWVersion";
            this.labelSWVersion.Size = new System.Drawing.Size(93, 14);
            this.labelSWVersion.TabIndex = 1;
            this.labelSWVersion.Text = "Software Version";
            // 
            // labelDriveTime
            // 
            this.labelDriveTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDriveTime.AutoSize = true;
            this.labelDriveTime.Location = new System.Drawing.Point(3, 128);
            this.labelDriveTime.Name = "labelDriveTime";
            this.labelDriveTime.Size = new System.Drawing.Size(54, 14);
            this.labelDriveTime.TabIndex = 2;
            this.labelDriveTime.Text = "Drive time";
            // 
            // timerControlSystem
            // 
            this.timerControlSystem.Tick += new System.EventHandler(this.timerControlSystem_Tick);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(173, 13);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 13;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // textBoxSWVersion
            // 
            this.textBoxSWVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxSWVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSWVersion.Location = new System.Drawing.Point(126, 65);
            this.textBoxSWVersion.Name = "textBoxSWVersion";
            this.textBoxSWVersion.ReadOnly = true;
            this.textBoxSWVersion.Size = new System.Drawing.Size(176, 20);
            this.textBoxSWVersion.TabIndex = 4;
            // 
            // textBoxDeviceSerial
            // 
            this.textBoxDeviceSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDeviceSerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceSerial.Location = new System.Drawing.Point(126, 35);
            this.textBoxDeviceSerial.Name = "textBoxDeviceSerial";
            this.textBoxDeviceSerial.ReadOnly = true;
            this.textBoxDeviceSerial.Size = new System.Drawing.Size(176, 20);
            this.textBoxDeviceSerial.TabIndex = 3;
            // 
            // buttonDateTimeSet
            // 
            this.buttonDateTimeSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonDateTimeSet.Location = new System.Drawing.Point(311, 124);
            this.buttonDateTimeSet.Name = "buttonDateTimeSet";
            this.buttonDateTimeSet.Size = new System.Drawing.Size(54, 22);
            this.buttonDateTimeSet.TabIndex = 6;
            this.buttonDateTimeSet.Text = "Set";
            this.buttonDateTimeSet.UseVisualStyleBackColor = true;
            this.buttonDateTimeSet.Click += new System.EventHandler(this.buttonDateTimeSet_Click);
            // 
            // textBoxPCTime
            // 
            this.textBoxPCTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPCTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPCTime.Location = new System.Drawing.Point(126, 155);
            this.textBoxPCTime.Name = "textBoxPCTime";
            this.textBoxPCTime.ReadOnly = true;
            this.textBoxPCTime.Size = new System.Drawing.Size(176, 20);
            this.textBoxPCTime.TabIndex = 7;
            // 
            // labelPCTime
            // 
            this.labelPCTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPCTime.AutoSize = true;
            this.labelPCTime.Location = new System.Drawing.Point(3, 158);
            this.labelPCTime.Name = "labelPCTime";
            this.labelPCTime.Size = new System.Drawing.Size(42, 14);
            this.labelPCTime.TabIndex = 16;
            this.labelPCTime.Text = "PC time";
            // 
            // labelSystem
            // 
            this.labelSystem.AutoSize = true;
            this.labelSystem.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSystem.Location = new System.Drawing.Point(70, 22);
            this.labelSystem.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelSystem.Name = "labelSystem";
            this.labelSystem.Size = new System.Drawing.Size(60, 18);
            this.labelSystem.TabIndex = 17;
            this.labelSystem.Text = "System";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsSystem;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // textBoxDriveTime
            // 
            this.textBoxDriveTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDriveTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDriveTime.Location = new System.Drawing.Point(126, 125);
            this.textBoxDriveTime.Name = "textBoxDriveTime";
            this.textBoxDriveTime.ReadOnly = true;
            this.textBoxDriveTime.Size = new System.Drawing.Size(176, 20);
            this.textBoxDriveTime.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceSerial, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSWVersion, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxSWVersion, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDeviceSerial, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRuntime, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRuntime, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelCANBaudRate, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCANBaudrate, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonCANBaudrateSet, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelCANNodeID, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCANNodeID, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonCANNodeIDSet, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDriveTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriveTime, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonDateTimeSet, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMotorDatabaseVersionDate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMotorDatabaseVersion, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxRuntimeMeasurementSelect, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceType, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDeviceType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDriveOperatingHours, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPCTime, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDriveOperatingHours, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelPCTime, 0, 5);
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 68);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(406, 304);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // labelRuntime
            // 
            this.labelRuntime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRuntime.AutoSize = true;
            this.labelRuntime.Location = new System.Drawing.Point(3, 280);
            this.labelRuntime.Name = "labelRuntime";
            this.labelRuntime.Size = new System.Drawing.Size(93, 14);
            this.labelRuntime.TabIndex = 21;
            this.labelRuntime.Text = "CPU IRQ Time [us]";
            // 
            // textBoxRuntime
            // 
            this.textBoxRuntime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRuntime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRuntime.Location = new System.Drawing.Point(126, 277);
            this.textBoxRuntime.Name = "textBoxRuntime";
            this.textBoxRuntime.ReadOnly = true;
            this.textBoxRuntime.Size = new System.Drawing.Size(176, 20);
            this.textBoxRuntime.TabIndex = 12;
            // 
            // labelCANBaudRate
            // 
            this.labelCANBaudRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCANBaudRate.AutoSize = true;
            this.labelCANBaudRate.Location = new System.Drawing.Point(3, 248);
            this.labelCANBaudRate.Name = "labelCANBaudRate";
            this.labelCANBaudRate.Size = new System.Drawing.Size(117, 14);
            this.labelCANBaudRate.TabIndex = 16;
            this.labelCANBaudRate.Text = "CAN Baudrate [kBits/s]";
            // 
            // comboBoxCANBaudrate
            // 
            this.comboBoxCANBaudrate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCANBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCANBaudrate.FormattingEnabled = true;
            this.comboBoxCANBaudrate.Location = new System.Drawing.Point(126, 244);
            this.comboBoxCANBaudrate.Name = "comboBoxCANBaudrate";
            this.comboBoxCANBaudrate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxCANBaudrate.Size = new System.Drawing.Size(94, 22);
            this.comboBoxCANBaudrate.TabIndex = 10;
            // 
            // buttonCANBaudrateSet
            // 
            this.buttonCANBaudrateSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCANBaudrateSet.Location = new System.Drawing.Point(311, 245);
            this.buttonCANBaudrateSet.Name = "buttonCANBaudrateSet";
            this.buttonCANBaudrateSet.Size = new System.Drawing.Size(54, 20);
            this.buttonCANBaudrateSet.TabIndex = 11;
            this.buttonCANBaudrateSet.Text = "Set";
            this.buttonCANBaudrateSet.UseVisualStyleBackColor = true;
            this.buttonCANBaudrateSet.Click += new System.EventHandler(this.buttonCANBaudrateSet_Click);
            // 
            // labelCANNodeID
            // 
            this.labelCANNodeID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCANNodeID.AutoSize = true;
            this.labelCANNodeID.Location = new System.Drawing.Point(3, 218);
            this.labelCANNodeID.Name = "labelCANNodeID";
            this.labelCANNodeID.Size = new System.Drawing.Size(69, 14);
            this.labelCANNodeID.TabIndex = 16;
            this.labelCANNodeID.Text = "CAN Node ID";
            // 
            // textBoxCANNodeID
            // 
            this.textBoxCANNodeID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCANNodeID.Location = new System.Drawing.Point(126, 215);
            this.textBoxCANNodeID.Name = "textBoxCANNodeID";
            this.textBoxCANNodeID.Size = new System.Drawing.Size(94, 20);
            this.textBoxCANNodeID.TabIndex = 8;
            // 
            // buttonCANNodeIDSet
            // 
            this.buttonCANNodeIDSet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCANNodeIDSet.Location = new System.Drawing.Point(311, 214);
            this.buttonCANNodeIDSet.Name = "buttonCANNodeIDSet";
            this.buttonCANNodeIDSet.Size = new System.Drawing.Size(54, 22);
            this.buttonCANNodeIDSet.TabIndex = 9;
            this.buttonCANNodeIDSet.Text = "Set";
            this.buttonCANNodeIDSet.UseVisualStyleBackColor = true;
            this.buttonCANNodeIDSet.Click += new System.EventHandler(this.buttonCANNodeIDSet_Click);
            // 
            // labelMotorDatabaseVersionDate
            // 
            this.labelMotorDatabaseVersionDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMotorDatabaseVersionDate.AutoSize = true;
            this.labelMotorDatabaseVersionDate.Location = new System.Drawing.Point(3, 91);
            this.labelMotorDatabaseVersionDate.Name = "labelMotorDatabaseVersionDate";
            this.labelMotorDatabaseVersionDate.Size = new System.Drawing.Size(86, 28);
            this.labelMotorDatabaseVersionDate.TabIndex = 22;
            this.labelMotorDatabaseVersionDate.Text = "Motor Database Version Date";
            // 
            // textBoxMotorDatabaseVersion
            // 
            this.textBoxMotorDatabaseVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxMotorDatabaseVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMotorDatabaseVersion.Location = new System.Drawing.Point(126, 95);
            this.textBoxMotorDatabaseVersion.Name = "textBoxMotorDatabaseVersion";
            this.textBoxMotorDatabaseVersion.ReadOnly = true;
            this.textBoxMotorDatabaseVersion.Size = new System.Drawing.Size(176, 20);
            this.textBoxMotorDatabaseVersion.TabIndex = 23;
            // 
            // comboBoxRuntimeMeasurementSelect
            // 
            this.comboBoxRuntimeMeasurementSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxRuntimeMeasurementSelect.FormattingEnabled = true;
            this.comboBoxRuntimeMeasurementSelect.Location = new System.Drawing.Point(311, 276);
            this.comboBoxRuntimeMeasurementSelect.Name = "comboBoxRuntimeMeasurementSelect";
            this.comboBoxRuntimeMeasurementSelect.Size = new System.Drawing.Size(90, 22);
            this.comboBoxRuntimeMeasurementSelect.TabIndex = 24;
            this.comboBoxRuntimeMeasurementSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxRuntimeMeasurementSelect_SelectedIndexChanged);
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDeviceType.AutoSize = true;
            this.labelDeviceType.Location = new System.Drawing.Point(3, 8);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(66, 14);
            this.labelDeviceType.TabIndex = 25;
            this.labelDeviceType.Text = "Device Type";
            // 
            // textBoxDeviceType
            // 
            this.textBoxDeviceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDeviceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDeviceType.Location = new System.Drawing.Point(126, 5);
            this.textBoxDeviceType.Name = "textBoxDeviceType";
            this.textBoxDeviceType.ReadOnly = true;
            this.textBoxDeviceType.Size = new System.Drawing.Size(176, 20);
            this.textBoxDeviceType.TabIndex = 3;
            // 
            // labelDriveOperatingHours
            // 
            this.labelDriveOperatingHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDriveOperatingHours.AutoSize = true;
            this.labelDriveOperatingHours.Location = new System.Drawing.Point(3, 188);
            this.labelDriveOperatingHours.Name = "labelDriveOperatingHours";
            this.labelDriveOperatingHours.Size = new System.Drawing.Size(85, 14);
            this.labelDriveOperatingHours.TabIndex = 2;
            this.labelDriveOperatingHours.Text = "Operating hours";
            // 
            // textBoxDriveOperatingHours
            // 
            this.textBoxDriveOperatingHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDriveOperatingHours.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxDriveOperatingHours.Location = new System.Drawing.Point(126, 185);
            this.textBoxDriveOperatingHours.Name = "textBoxDriveOperatingHours";
            this.textBoxDriveOperatingHours.ReadOnly = true;
            this.textBoxDriveOperatingHours.Size = new System.Drawing.Size(176, 20);
            this.textBoxDriveOperatingHours.TabIndex = 5;
            // 
            // ControlSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelSystem);
            this.Controls.Add(this.buttonBack);
            this.Name = "ControlSystem";
            this.Size = new System.Drawing.Size(429, 401);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion Methods

    }
}
