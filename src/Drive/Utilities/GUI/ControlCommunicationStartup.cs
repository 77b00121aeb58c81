/*
 * Base class for connection start-up screens. A subclass adds its rows through AddParameterRow and
 * supplies the connection string, the description, the request id and the saving of its fields.
 * Connect opens the driver, publishes the state to FormMain, sends four read requests and locks
 * the fields; Disconnect closes the driver and unlocks them. Replies come in through
 * receiveMessage, which only queues them while the timer runs, so start() must have been called
 * for them to be kept. Each timer tick drains the queue and applies the four known keys to
 * ApplicationSettings, the version check and UnitManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Units;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    /// <summary>
    /// What the CANopen, serial and ADS start-up screens share with the TCP/IP one: the link's
    /// parameter fields (added by each screen), Connect / Disconnect, the status messages, and
    /// the first reads after connecting (device communication type 0x3E000000, software version
    /// 0x100A0000, motor spindle pitch 0x39100000 and maximum stroke 0x39110000)
    /// handled on the update timer.
    /// </summary>
    public abstract class ControlCommunicationStartup : ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Milliseconds between queue drains, so an applied reply lags its arrival by up to about
        /// this long.
        /// </summary>
        private const int TIMER_INTERVAL = 50;

        protected CommInterface commDriver;
        protected CANopenObjectDictionary objectDict;

        protected Label labelTitle;
        protected Button buttonBack;
        protected Button buttonConnect;
        protected Button buttonDisconnect;
        protected TableLayoutPanel tableLayoutPanelParameters;
        protected TextBox textBoxStatusMessages;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and may touch controls and show
        /// message boxes.
        /// </summary>
        private Timer updateTimer;
        /// <summary>
        /// Hands replies from receiveMessage, which can be called on the driver's thread, to the
        /// UI-thread timer tick.
        /// </summary>
        private ThreadSafeQueue<CommMessage> recMsgQueue = new ThreadSafeQueue<CommMessage>();

        /// <summary>
        /// Raised with a null sender, and only when a reply reports a communication type different
        /// from the stored one.
        /// </summary>
        public event EventHandler DeviceCommTypeChanged;

        protected ControlCommunicationStartup(CommInterface commDrv, CANopenObjectDictionary dict)
        {
            commDriver = commDrv;
            objectDict = dict;

            labelTitle = new Label { Location = new Point(65, 25), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconCommunication, BackgroundImageLayout = ImageLayout.Zoom };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(400, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            tableLayoutPanelParameters = new TableLayoutPanel { Location = new Point(10, 70), Size = new Size(530, 100), ColumnCount = 3 };
            tableLayoutPanelParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanelParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tableLayoutPanelParameters.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            buttonConnect = new Button { Name = "buttonConnect", Location = new Point(10, 180), Size = new Size(120, 30) };
            // Stays disabled until a connect succeeds.
            buttonDisconnect = new Button { Name = "buttonDisconnect", Location = new Point(140, 180), Size = new Size(120, 30), Enabled = false };
            textBoxStatusMessages = new TextBox { Location = new Point(10, 220), Size = new Size(530, 300), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            updateTimer = new Timer();
            updateTimer.Tick += updateTimer_Tick;
            buttonConnect.Click += (s, e) => buttonConnect_Click(s, e);
            buttonDisconnect.Click += (s, e) => buttonDisconnect_Click(s, e);

            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, tableLayoutPanelParameters, buttonConnect, buttonDisconnect, textBoxStatusMessages });
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Adds a row "label, field" to the parameter table.
        /// </summary>
        protected void AddParameterRow(Label label, System.Windows.Forms.Control field)
        {
            label.Anchor = AnchorStyles.Left;
            label.AutoSize = true;
            field.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Each row holds two controls, so half the control count is the next free row: after
            // two rows (four controls) the new pair goes to row 2. Controls added to the table by
            // other means would shift this count.
            int row = tableLayoutPanelParameters.Controls.Count / 2;
            tableLayoutPanelParameters.Controls.Add(label, 0, row);
            tableLayoutPanelParameters.Controls.Add(field, 1, row);
        }

        /// <summary>
        /// The connection string the link's driver parses.
        /// </summary>
        protected abstract string ConnectionString { get; }

        /// <summary>
        /// The link's parameters in words, for FormMain.connectionData and the status messages.
        /// </summary>
        protected abstract string ConnectionDescription { get; }

        /// <summary>
        /// The recipient id of the first reads: 0, which the text and ADS links ignore.
        /// </summary>
        protected virtual int RequestId
        {
            get { return 0; }
        }

        /// <summary>
        /// Stores the fields into ApplicationSettings (done after every connect attempt).
        /// </summary>
        protected abstract void SaveParameters();

        /// <summary>
        /// Locks or unlocks the parameter fields.
        /// </summary>
        protected virtual void SetParametersEditable(bool editable)
        {
            // Disabling the table disables every field inside it at once.
            tableLayoutPanelParameters.Enabled = editable;
        }

        public override void start()
        {
            // Removing before adding keeps exactly one handler however often start runs.
            buttonBack.Click -= this.backButtonClick;
            buttonBack.Click += this.backButtonClick;

            updateTimer.Interval = TIMER_INTERVAL;
            updateTimer.Start();
        }

        public override void stop()
        {
            // After this, receiveMessage drops new replies, while any still queued wait for the
            // next start.
            updateTimer.Stop();
        }

        public override void Localize()
        {
            buttonConnect.Text = LocalizedText.Button_Txt_CAN_Connect;
            buttonDisconnect.Text = LocalizedText.Button_Txt_CAN_Disconnect;
            buttonBack.Text = LocalizedText.Button_Txt_MainMenu;
        }

        public void receiveMessage(CommMessage msg)
        {
            // Replies arriving while the screen is stopped are discarded, so the queue does not
            // grow while it is hidden.
            if (updateTimer.Enabled)
                recMsgQueue.push(msg);
        }

        public void buttonConnect_Click(object sender, EventArgs e)
        {
            // Disabled first, so a second click cannot start another connect while this one is
            // pending.
            buttonConnect.Enabled = false;
            string comErrString = string.Empty;
            CommPortState commResult = commDriver.connect(ConnectionString, false, ref comErrString);
            if (commResult != CommPortState.OPEN_SUCCESS)
            {
                // The driver's error text is shown, and the global state is reset so other screens
                // see no connection.
                textBoxStatusMessages.AppendText(comErrString + "\r\n");
                buttonConnect.Enabled = true;
                FormMain.CommConnectionActive = false;
                FormMain.connectionData = "";
            }
            else
            {
                // The driver's message queue is cleared before the first requests go out.
                commDriver.clearMessageQueue();
                FormMain.CommConnectionActive = true;
                FormMain.connectionData = ConnectionDescription;
                textBoxStatusMessages.AppendText("Connected: " + ConnectionDescription + "\r\n");
                buttonDisconnect.Enabled = true;
                // 0x40 is the CANopen SDO upload (read) request; each key packs the object index
                // in the upper 16 bits and the subindex in the lower, e.g. 0x100A0000 is object
                // 0x100A, subindex 0. Replies are applied in updateTimer_Tick.
                commDriver.write(RequestId, 0x40, 0x3E000000, 0);
                commDriver.write(RequestId, 0x40, 0x100A0000, 0);
                commDriver.write(RequestId, 0x40, 0x39100000, 0);
                commDriver.write(RequestId, 0x40, 0x39110000, 0);
                // The fields are locked only after a successful connect, so a failed attempt
                // leaves them editable.
                SetParametersEditable(false);
            }
            // Runs on both outcomes, so the fields are saved even when the connect fails.
            SaveParameters();
        }

        public void buttonDisconnect_Click(object sender, EventArgs e)
        {
            commDriver.close();
            buttonConnect.Enabled = true;
            buttonDisconnect.Enabled = false;
            textBoxStatusMessages.AppendText("Disconnected.\r\n");
            // Other screens check this flag before sending, so it is cleared together with the
            // close.
            FormMain.CommConnectionActive = false;
            FormMain.connectionData = "";
            SetParametersEditable(true);
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // Drains everything queued since the last tick; keys other than the four requested
            // ones fall to the default case and are dropped.
            while (recMsgQueue.size() > 0)
            {
                CommMessage msg = recMsgQueue.pop();
                switch (msg.key)
                {
                    case 0x3E000000: // device communication type
                        // Compared as int, so a repeated reply with the same type neither rewrites
                        // the setting nor raises the event again.
                        if ((int)ApplicationSettings.DeviceCommType != msg.data)
                        {
                            ApplicationSettings.DeviceCommType = (ApplicationSettings.DEVICE_COMM_TYPE)msg.data;
                            if (DeviceCommTypeChanged != null)
                                DeviceCommTypeChanged(null, EventArgs.Empty);
                        }
                        break;
                    case 0x100A0000: // software version
                        // The version arrives as raw bytes decoded as ASCII; an incompatible
                        // version only shows a warning, and the connection stays open.
                        if (!SoftwareVersion.CheckSoftwareCompatibility(System.Text.Encoding.ASCII.GetString(msg.bytes.ToArray())))
                            MessageBox.Show(LocalizedText.MsgBox_Software_Not_Compatible, LocalizedText.MsgBox_Caption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 0x39100000: // motor spindle pitch
                        // The received value is stored as it is, with no conversion here.
                        UnitManager.LinearSpindlePitch = msg.data;
                        break;
                    case 0x39110000: // motor maximum stroke
                        UnitManager.LinearMaximumStroke = msg.data;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
