/*
 * Shows every entry of the CANopen object dictionary as a row of index, name and value, and keeps
 * the values in step with drive replies. start fills the list when its row count differs from the
 * dictionary's, sends one SDO read per readable object the first time after connecting, and starts
 * the update timer; stop halts the timer. receiveMessage only queues replies, and timerUpdate_Tick
 * drains the queue on the UI thread, stores each value in the dictionary and finds the row through
 * the items map. An edit sends the write and then a read, so the cell shows what the drive returns
 * rather than what was typed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.driver.options;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.utils.gui;

namespace MotionControlInterface
{
    /// <summary>
    /// Tool screen listing every object of the loaded dictionary with its value. The list sorts by
    /// the clicked column; a double click on a writable value opens an edit box over the value
    /// cell, Enter writes the value and reads it back, Escape or scrolling closes the box.
    /// </summary>
    public class ControlMonitorParameters : ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Whether all values were read from the drive since connecting; the main window clears
        /// it when the link drops.
        /// </summary>
        public static bool isDataReadOnce = false;

        /// <summary>
        /// Update timer period in milliseconds, so queued replies reach the list about a quarter
        /// second after they arrive at most.
        /// </summary>
        private const int TIMER_INTERVAL = 250;
        /// <summary>
        /// Sub-item index of the value cell: fillList builds each row as index, name, value,
        /// matching the column order added in the constructor.
        /// </summary>
        private const int COLUMN_VALUE = 2;

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private CANopenObjectDictionary objectDict;
        private Label labelTitle;
        private Button buttonBack;
        private Button buttonReadAll;
        private ListViewEx listViewParameters;
        private ColumnHeader columnIndex;
        private ColumnHeader columnName;
        private ColumnHeader columnValue;
        private TextBox textBoxEdit;
        /// <summary>
        /// Row under the open edit box, set by beginEdit and read when Enter is pressed; hiding the
        /// box does not clear it.
        /// </summary>
        private ListViewItem editedItem;
        private ListViewColumnSorter columnSorter = new ListViewColumnSorter();
        private Timer timerUpdate = new Timer();
        /// <summary>
        /// Row for each dictionary key, rebuilt together with the list by fillList, so a reply can
        /// update its cell without searching the list.
        /// </summary>
        private Dictionary<int, ListViewItem> items = new Dictionary<int, ListViewItem>();
        /// <summary>
        /// Hand-off between the driver thread, which pushes in receiveMessage, and the UI thread,
        /// which pops in the timer tick.
        /// </summary>
        private ThreadSafeQueue<CommMessage> commMessageQueue = new ThreadSafeQueue<CommMessage>();

        public ControlMonitorParameters(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
        {
            commDriver = dr;
            drvParam = dp;
            objectDict = od;
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconParameter, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };
            buttonReadAll = new Button { Name = "buttonReadAll", Location = new Point(10, 70), Size = new Size(140, 30) };
            buttonReadAll.Click += buttonReadAll_Click;
            columnIndex = new ColumnHeader { Width = 70 };
            columnName = new ColumnHeader { Width = 270 };
            columnValue = new ColumnHeader { Width = 110 };
            listViewParameters = new ListViewEx { Location = new Point(10, 110), Size = new Size(500, 520), View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            listViewParameters.Columns.AddRange(new ColumnHeader[] { columnIndex, columnName, columnValue });
            listViewParameters.ListViewItemSorter = columnSorter;
            listViewParameters.ColumnClick += listViewParameters_ColumnClick;
            listViewParameters.MouseDoubleClick += listViewParameters_MouseDoubleClick;
            listViewParameters.Scroll += listViewParameters_Scroll;
            textBoxEdit = new TextBox { Visible = false };
            textBoxEdit.KeyUp += textBoxEdit_KeyUp;
            // Losing focus hides the box without writing, so clicking elsewhere discards the typed
            // text.
            textBoxEdit.LostFocus += (sender, e) => textBoxEdit.Visible = false;
            // As a child of the list, the box is placed in the list's client coordinates, the same
            // ones the value cell's Bounds use.
            listViewParameters.Controls.Add(textBoxEdit);
            timerUpdate.Tick += timerUpdate_Tick;
            // The list sorts by index until a column is clicked.
            columnSorter.Order = SortOrder.Ascending;
            // The size the list's anchors keep: it fills the screen down to 10 pixels above the bottom.
            Size = new Size(520, 640);
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, buttonReadAll, listViewParameters });
            Dock = DockStyle.Fill;
            Localize();
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemParameters;
            buttonBack.Text = LocalizedText.Button_Txt_MainMenu;
            buttonReadAll.Text = LocalizedText.Button_Txt_Parameters_ReadAll;
            columnIndex.Text = LocalizedText.Column_Txt_Parameters_Index;
            columnName.Text = LocalizedText.Column_Txt_Parameters_Name;
            columnValue.Text = LocalizedText.Column_Txt_Parameters_Value;
        }

        /// <summary>
        /// Lists the dictionary (once it is loaded) and, the first time after connecting, reads
        /// every value from the drive.
        /// </summary>
        public override void start()
        {
            // Removing before adding keeps a single handler however often start runs; otherwise
            // each visit would add another backButtonClick call per click.
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;
            // Rebuilds only when the counts differ, for example when the dictionary was empty as
            // the screen was created and has since been loaded; otherwise rows and sort order
            // stay.
            if (items.Count != objectDict.list.Count)
                fillList();
            // The automatic read happens once per connection, since readAllValues sets
            // isDataReadOnce; later reads come from the Read All button.
            if (IsCommunicationActive && !isDataReadOnce)
                readAllValues();
            timerUpdate.Interval = TIMER_INTERVAL;
            timerUpdate.Start();
        }

        public override void stop()
        {
            // Replies that reach the queue while the timer is stopped are applied on the first
            // tick after the next start.
            timerUpdate.Stop();
            textBoxEdit.Visible = false;
        }

        private void fillList()
        {
            listViewParameters.BeginUpdate();
            listViewParameters.Items.Clear();
            items.Clear();
            foreach (CANopenObjectDictionary.CANopenDictEntry entry in objectDict.list.Values)
            {
                string name = entry.subObjName == String.Empty ? entry.objName : entry.objName + " - " + entry.subObjName;
                // The key holds the index in its upper 16 bits and the sub-index in its lower 16,
                // so key 0x3C010002 shows as "3C01:02"; sub-indices above 0xFF show more than two
                // digits.
                ListViewItem item = new ListViewItem(new string[] { (entry.key >> 16).ToString("X4") + ":" + (entry.key & 0xFFFF).ToString("X2"), name, valueText(entry) });
                item.Tag = entry;
                // The indexer, unlike Add, replaces an earlier row with the same key instead of
                // throwing.
                items[entry.key] = item;
                listViewParameters.Items.Add(item);
            }
            listViewParameters.EndUpdate();
        }

        private static string valueText(CANopenObjectDictionary.CANopenDictEntry entry)
        {
            // An UNSIGNED32 value held as int is shown unsigned, so int -1 becomes "4294967295".
            // Anything else uses the invariant culture, and a null value gives an empty string.
            if (entry.value is int && entry.dataType == (ushort)CANopenObjectDictionary.ObjectDataType.DATATYPE_UNSIGNED_INTEGER32)
                return ((uint)(int)entry.value).ToString();
            return Convert.ToString(entry.value, CultureInfo.InvariantCulture);
        }

        private void readAllValues()
        {
            int sdoIndex = drvParam.getCANopenSDOID(0);
            // Only requests are sent here; values come back later through receiveMessage and
            // appear over the following timer ticks.
            foreach (CANopenObjectDictionary.CANopenDictEntry entry in objectDict.list.Values)
            {
                // Write-only objects have no value to read.
                if (entry.accessType != (ushort)CANopenObjectDictionary.ObjectAccess.WRITE_ONLY)
                    commDriver.write(sdoIndex, CAN_OPTIONS.RW.REQUEST_SDO_READ, entry.key, 0);
            }
            // The flag is set once the requests are sent, not when replies arrive, so start does
            // not repeat a read that got no reply.
            isDataReadOnce = true;
        }

        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            if (!IsCommunicationActive)
            {
                ShowCommError();
                return;
            }
            readAllValues();
        }

        private void listViewParameters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the ascending sort column turns it descending; any other click, on
            // a new column or on a descending one, sorts ascending.
            if (e.Column == columnSorter.SortColumn && columnSorter.Order == SortOrder.Ascending)
                columnSorter.Order = SortOrder.Descending;
            else
                columnSorter.Order = SortOrder.Ascending;
            columnSorter.SortColumn = e.Column;
            // Sorting moves rows, and the box would otherwise stay over whichever row took the
            // edited one's place.
            textBoxEdit.Visible = false;
            listViewParameters.Sort();
        }

        private void listViewParameters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With full-row select, a double click anywhere on a row, name or index included,
            // edits that row's value.
            ListViewItem item = listViewParameters.GetItemAt(e.X, e.Y);
            if (item != null)
                beginEdit(item);
        }

        /// <summary>
        /// Opens the edit box over the value of a writable number; read-only objects, texts and
        /// domains are not edited.
        /// </summary>
        private void beginEdit(ListViewItem item)
        {
            CANopenObjectDictionary.CANopenDictEntry entry = (CANopenObjectDictionary.CANopenDictEntry)item.Tag;
            // Write-only objects pass this check and can be edited.
            if (entry.accessType == (ushort)CANopenObjectDictionary.ObjectAccess.READ_ONLY
                || entry.dataType == (ushort)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING
                || entry.dataType == (ushort)CANopenObjectDictionary.ObjectDataType.DATATYPE_DOMAIN)
                return;
            editedItem = item;
            textBoxEdit.Bounds = item.SubItems[COLUMN_VALUE].Bounds;
            textBoxEdit.Text = item.SubItems[COLUMN_VALUE].Text;
            // A failed Enter leaves the box red, so each new edit starts white again.
            textBoxEdit.BackColor = Color.White;
            textBoxEdit.Visible = true;
            textBoxEdit.Focus();
            textBoxEdit.SelectAll();
        }

        /// <summary>
        /// The edit box does not move with the rows, so scrolling ends the edit.
        /// </summary>
        private bool listViewParameters_Scroll(object sender, BetterListBoxScrollArgs e)
        {
            textBoxEdit.Visible = false;
            return true;
        }

        private void textBoxEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                textBoxEdit.Visible = false;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // On failure the box stays open with the text kept, so the value can be corrected
                // and Enter pressed again.
                if (writeValue((CANopenObjectDictionary.CANopenDictEntry)editedItem.Tag, textBoxEdit.Text))
                    textBoxEdit.Visible = false;
                else
                    textBoxEdit.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Writes a value in drive units within the object's limits, with the width of its data
        /// type, and reads it back.
        /// </summary>
        private bool writeValue(CANopenObjectDictionary.CANopenDictEntry entry, string text)
        {
            // Returns true as soon as the requests are sent; whether the drive accepts the value
            // shows only in the read-back.
            long value;
            if (!IsCommunicationActive)
            {
                ShowCommError();
                return false;
            }
            // Only whole numbers in the application number format pass, with an optional sign and
            // surrounding spaces; "1.5", hex text or a number outside the long range fails.
            if (!long.TryParse(text, NumberStyles.Integer, ApplicationSettings.ApplicationNumberFormat, out value))
            {
                MessageBox.Show("Invalid Number Format", "Format error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Limits are compared as long before narrowing, so with lowLimit 0 the text "-1" is
            // rejected here.
            if (value < entry.lowLimit)
            {
                MessageBox.Show(LocalizedText.Txt_ErrorMessage_Value_Too_Small, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (value > entry.highLimit)
            {
                MessageBox.Show(LocalizedText.Txt_ErrorMessage_Value_Too_Large, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            int command;
            // The write width follows the data type: 8 bits for INT8 and UINT8, 16 for INT16 and
            // UINT16, 32 for every other type.
            switch (entry.dataType)
            {
                case CAN_OPTIONS.DICT_DATA_TYPE.INT8:
                case CAN_OPTIONS.DICT_DATA_TYPE.UINT8:
                    command = CAN_OPTIONS.RW.REQUEST_SDO_WRITE_8BIT;
                    break;
                case CAN_OPTIONS.DICT_DATA_TYPE.INT16:
                case CAN_OPTIONS.DICT_DATA_TYPE.UINT16:
                    command = CAN_OPTIONS.RW.REQUEST_SDO_WRITE_16BIT;
                    break;
                default:
                    command = CAN_OPTIONS.RW.REQUEST_SDO_WRITE_32BIT;
                    break;
            }
            int sdoIndex = drvParam.getCANopenSDOID(0);
            // unchecked keeps the low 32 bits, so 4294967295 is sent as int -1, the same bit
            // pattern an UNSIGNED32 object holds.
            commDriver.write(sdoIndex, command, entry.key, unchecked((int)value));
            commDriver.write(sdoIndex, CAN_OPTIONS.RW.REQUEST_SDO_READ, entry.key, 0);
            return true;
        }

        /// <summary>
        /// Called on the driver's thread: replies are queued and shown by the timer.
        /// </summary>
        public void receiveMessage(CommMessage msg)
        {
            // Replies for keys the dictionary does not contain are dropped here, so the timer's
            // lookup by key cannot fail.
            if (objectDict.list.ContainsKey((uint)msg.key))
                commMessageQueue.push(msg);
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (commMessageQueue.empty())
                return;
            listViewParameters.BeginUpdate();
            // Every queued reply is applied in one tick, inside a single BeginUpdate/EndUpdate
            // pair.
            while (!commMessageQueue.empty())
            {
                CommMessage msg = commMessageQueue.pop();
                CANopenObjectDictionary.CANopenDictEntry entry = objectDict.list[(uint)msg.key];
                // String objects arrive as bytes and are stored decoded as ASCII; any other reply,
                // or a string reply without bytes, stores msg.data.
                if (entry.dataType == (ushort)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING && msg.bytes != null)
                    objectDict.replace(msg.key, ASCIIEncoding.ASCII.GetString(msg.bytes.ToArray()));
                else
                    objectDict.replace(msg.key, msg.data);
                ListViewItem item;
                // A key with no row only updates the dictionary.
                if (items.TryGetValue(msg.key, out item))
                    item.SubItems[COLUMN_VALUE].Text = valueText(entry);
            }
            listViewParameters.EndUpdate();
        }
    }
}
