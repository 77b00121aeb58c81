/*
 * Polls and shows the drive's fault and warning state. Each timer tick sends SDO upload requests
 * for the two group words. receiveMessage runs on the driver's thread and queues only replies for
 * indices 0x3D00 and 0x3D01; update runs on the UI thread and drains that queue into the labels
 * and lists. When communication is active, start requests both group words and all sixteen list
 * entries with their time stamps, then starts the one-second timer. A list is requested again when
 * its group word differs from the last value seen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.Drive.Control.Functions.FaultsAndWarnings
{
    /// <summary>
    /// Tool screen of the drive's faults and warnings (0x3D00/0x3D01): the group error and warning
    /// words as text, and the eight entries of each list with their time stamps. The group words are
    /// read on every timer tick; a list is read again when its group word changes.
    /// </summary>
    public class ControlFaultsAndWarnings : ControlTemplate, CANListenerItf
    {
        private const int TIMER_INTERVAL = 1000;
        /// <summary>
        /// Entry k (1..8) of a list is at sub-index 2k + 1, its time stamp at 2k + 2.
        /// </summary>
        private const int LIST_ENTRIES = 8;

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;
        private Label labelErrors;
        private Label labelGroupErrors;
        private Label labelWarnings;
        private Label labelGroupWarnings;
        private ListView listViewErrors;
        private ListView listViewWarnings;
        /// <summary>
        /// A Windows Forms timer, so timerUpdate_Tick and update run on the UI thread and can touch
        /// the controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdate = new System.Windows.Forms.Timer();
        /// <summary>
        /// Carries replies from the driver's thread to the UI thread, where update reads them.
        /// </summary>
        private ThreadSafeQueue<CommMessage> commMessageQueue = new ThreadSafeQueue<CommMessage>();
        /// <summary>
        /// -1 means no group word has arrived yet; the first reply only records the value, because
        /// start has already requested the lists.
        /// </summary>
        private int groupErrors = -1;
        private int groupWarnings = -1;

        public ControlFaultsAndWarnings(CommInterface dr, DriveParameter dp)
        {
            commDriver = dr;
            drvParam = dp;
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconErrorsAndWarnings1, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            labelErrors = new Label { Location = new Point(10, 115), AutoSize = true, Font = new Font("Arial", 9F, FontStyle.Bold) };
            labelGroupErrors = new Label { Location = new Point(120, 112), Size = new Size(380, 20), TextAlign = ContentAlignment.MiddleLeft };
            listViewErrors = createList(new Point(10, 140));
            labelWarnings = new Label { Location = new Point(10, 365), AutoSize = true, Font = new Font("Arial", 9F, FontStyle.Bold) };
            labelGroupWarnings = new Label { Location = new Point(120, 362), Size = new Size(380, 20), TextAlign = ContentAlignment.MiddleLeft };
            listViewWarnings = createList(new Point(10, 390));
            timerUpdate.Tick += timerUpdate_Tick;
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, labelErrors, labelGroupErrors, listViewErrors, labelWarnings, labelGroupWarnings, listViewWarnings });
            Dock = DockStyle.Fill;
            Localize();
        }

        private static ListView createList(Point location)
        {
            ListView list = new ListView { Location = location, Size = new Size(500, 210), View = View.Details, FullRowSelect = true, GridLines = true };
            // Four columns: number, code, message and time stamp; the header texts are set by
            // Localize.
            list.Columns.Add("", 35);
            list.Columns.Add("", 85);
            list.Columns.Add("", 230);
            list.Columns.Add("", 85);
            // All eight rows exist from the start with blank cells, so update can write into
            // Items[0..7] and SubItems[1..3] without adding rows.
            for (int k = 1; k <= LIST_ENTRIES; k++)
                list.Items.Add(new ListViewItem(new string[] { k.ToString(), "", "", "" }));
            return list;
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemFaultsWarnings;
            buttonBack.Text = LocalizedText.Button_Txt_MainMenu;
            labelErrors.Text = LocalizedText.Label_Txt_Faults_GroupErrors;
            labelWarnings.Text = LocalizedText.Label_Txt_Faults_GroupWarnings;
            foreach (ListView list in new ListView[] { listViewErrors, listViewWarnings })
            {
                list.Columns[0].Text = LocalizedText.Column_Txt_Faults_Number;
                list.Columns[1].Text = LocalizedText.Column_Txt_Faults_Code;
                list.Columns[2].Text = LocalizedText.Column_Txt_Faults_Message;
                list.Columns[3].Text = LocalizedText.Column_Txt_Faults_Timestamp;
            }
        }

        public override void start()
        {
            // Removing the handler before adding it keeps it attached exactly once, however often
            // start is called.
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;
            if (IsCommunicationActive)
                requestAll();
            timerUpdate.Interval = TIMER_INTERVAL;
            timerUpdate.Start();
        }

        public override void stop()
        {
            // receiveMessage still queues replies while stopped; they are shown by the first tick
            // after the next start.
            timerUpdate.Stop();
        }

        private void requestAll()
        {
            read(ObjDictMacros.OD_ERROR_LIST_GROUP_ERROR);
            read(ObjDictMacros.OD_WARNING_LIST_GROUP_WARNING);
            requestList(ObjDictMacros.OD_ERROR_LIST_NUMBER_OF_ENTRIES);
            requestList(ObjDictMacros.OD_WARNING_LIST_NUMBER_OF_ENTRIES);
        }

        private void requestList(int listKey)
        {
            // Example: for k = 1 the entry is requested at base key + 3 and its time stamp at + 4;
            // for k = 8 at + 17 and + 18, the range update accepts.
            for (int k = 1; k <= LIST_ENTRIES; k++)
            {
                read(listKey + 2 * k + 1);
                read(listKey + 2 * k + 2);
            }
        }

        private void read(int key)
        {
            // Sends an SDO upload request with zero data to the node id from getCANopenSDOID(0);
            // the reply arrives later through receiveMessage.
            commDriver.write(drvParam.getCANopenSDOID(0), CANopenCommands.CMD_UPLOAD_REQUEST, key, 0);
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Polling pauses while communication is down or FormMain.StopCyclicRequests is set,
            // but the queue is still drained below.
            if (IsCommunicationActive && !FormMain.StopCyclicRequests)
            {
                read(ObjDictMacros.OD_ERROR_LIST_GROUP_ERROR);
                read(ObjDictMacros.OD_WARNING_LIST_GROUP_WARNING);
            }
            update();
        }

        /// <summary>
        /// Called on the driver's thread: the replies of this screen's objects are queued and shown
        /// by update.
        /// </summary>
        public void receiveMessage(CommMessage msg)
        {
            // The key holds the object index in its upper 16 bits and the sub-index in the lower
            // 16, e.g. 0x3D000002 is index 0x3D00, sub-index 2.
            int index = msg.key >> 16;
            if (index == 0x3D00 || index == 0x3D01)
                commMessageQueue.push(msg);
        }

        private void update()
        {
            while (!commMessageQueue.empty())
            {
                CommMessage msg = commMessageQueue.pop();
                int sub = msg.key & 0xFFFF;
                bool isError = (msg.key >> 16) == 0x3D00;
                // Sub-index 2 is the group word and 3 to 18 are the list entries and time stamps;
                // any other sub-index is dropped.
                if (sub == 2)
                {
                    if (isError)
                    {
                        labelGroupErrors.Text = DriveErrors.getGroupErrorMsg(msg.data).Trim();
                        // Zero means no group bit is set and shows green; any other value shows
                        // red.
                        labelGroupErrors.BackColor = msg.data == 0 ? Color.LightGreen : Color.Red;
                        // The list is re-read only on a change after the first value: 0 followed
                        // by 0x10 triggers a request, while 0x10 followed by 0x10 does not.
                        if (groupErrors != -1 && groupErrors != msg.data && IsCommunicationActive)
                            requestList(ObjDictMacros.OD_ERROR_LIST_NUMBER_OF_ENTRIES);
                        groupErrors = msg.data;
                    }
                    else
                    {
                        labelGroupWarnings.Text = DriveErrors.getGroupWarningMsg(msg.data).Trim();
                        labelGroupWarnings.BackColor = msg.data == 0 ? Color.LightGreen : Color.Red;
                        if (groupWarnings != -1 && groupWarnings != msg.data && IsCommunicationActive)
                            requestList(ObjDictMacros.OD_WARNING_LIST_NUMBER_OF_ENTRIES);
                        groupWarnings = msg.data;
                    }
                }
                else if (sub >= 3 && sub <= 2 * LIST_ENTRIES + 2)
                {
                    // Maps sub-index to row: 3 and 4 go to row 0, 5 and 6 to row 1, and 17 and 18
                    // to row 7.
                    ListViewItem item = (isError ? listViewErrors : listViewWarnings).Items[(sub - 3) / 2];
                    if (sub % 2 == 1)
                    {
                        // Odd sub-indices carry codes, shown as eight hex digits, e.g. 0x1234
                        // becomes "0x00001234"; a zero code empties the code cell.
                        item.SubItems[1].Text = msg.data == 0 ? "" : "0x" + msg.data.ToString("X8");
                        item.SubItems[2].Text = DriveErrors.getDetailMsg(msg.data).Trim();
                    }
                    else
                    {
                        // Even sub-indices carry time stamps; the cast shows the raw 32 bits as
                        // unsigned, so -1 reads 4294967295.
                        item.SubItems[3].Text = ((uint)msg.data).ToString();
                    }
                }
            }
        }
    }
}
