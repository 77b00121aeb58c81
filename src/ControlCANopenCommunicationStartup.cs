/*
 * Lets the user pick a CAN baud rate from a fixed list and a node id from 1 to 127, both started
 * from ApplicationSettings and written back there by SaveParameters. Reading ConnectionString also
 * pushes the node id into the shared DriveParameter before it returns the baud-rate text.
 * RequestId then derives the SDO id from that DriveParameter, so it follows the id chosen on
 * screen only after ConnectionString has been read. connect_Click and disconnect_Click expose the
 * inherited button handlers to callers outside the class.
 */
using System;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Start-up screen of the CANopen link (PCAN adapter): baud rate and node id of the drive.
    /// </summary>
    public class ControlCANopenCommunicationStartup : ControlCommunicationStartup
    {
        /// <summary>
        /// The baud rates DriverPCANUsbBasic.connect accepts, as it spells them.
        /// </summary>
        private static readonly string[] BAUDRATES = { "1 MBaud", "500 kBaud", "250 kBaud", "125 kBaud", "100 kBaud" };

        private DriveParameter driveParameter;
        private Label labelBaudrate = new Label();
        private ComboBox comboBoxBaudrate = new ComboBox { Name = "comboBoxBaudrate", DropDownStyle = ComboBoxStyle.DropDownList };
        private Label labelNodeID = new Label();
        private NumericUpDown numericUpDownNodeID = new NumericUpDown { Name = "numericUpDownNodeID", Minimum = 1, Maximum = 127 };

        public ControlCANopenCommunicationStartup(CommInterface commDrv, DriveParameter dp, CANopenObjectDictionary dict)
            : base(commDrv, dict)
        {
            driveParameter = dp;
            comboBoxBaudrate.Items.AddRange(BAUDRATES);
            // A stored value that is not in BAUDRATES leaves no item selected, so the check below
            // falls back to index 1, "500 kBaud".
            comboBoxBaudrate.SelectedItem = ApplicationSettings.CANBaudrate;
            if (comboBoxBaudrate.SelectedIndex < 0)
                comboBoxBaudrate.SelectedIndex = 1;
            // Clamped first, because assigning a value outside Minimum..Maximum to a NumericUpDown
            // throws; a stored 0 becomes 1 and 200 becomes 127.
            numericUpDownNodeID.Value = Math.Max(1, Math.Min(127, ApplicationSettings.CANopenNodeID));
            AddParameterRow(labelBaudrate, comboBoxBaudrate);
            AddParameterRow(labelNodeID, numericUpDownNodeID);
            Localize();
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.Label_Txt_CAN_CanopenCommunication;
            labelBaudrate.Text = LocalizedText.Label_Txt_CAN_Baudrate;
            labelNodeID.Text = LocalizedText.Label_Txt_CAN_NodeID;
        }

        protected override string ConnectionString
        {
            get
            {
                // This getter has a side effect: in this class the node id reaches driveParameter
                // only here, so a changed id counts for RequestId only once ConnectionString has
                // been read.
                driveParameter.setCANopenID((int)numericUpDownNodeID.Value);
                // Not null after construction, since the item list is fixed and the constructor
                // always leaves an item selected.
                return (string)comboBoxBaudrate.SelectedItem;
            }
        }

        protected override string ConnectionDescription
        {
            get { return "CANopen:" + comboBoxBaudrate.SelectedItem + " Node:" + numericUpDownNodeID.Value; }
        }

        /// <summary>
        /// The first reads go to the drive's SDO request id, 0x600 plus the node id.
        /// </summary>
        protected override int RequestId
        {
            get { return driveParameter.getCANopenSDOID(0); }
        }

        protected override void SaveParameters()
        {
            ApplicationSettings.CANBaudrate = (string)comboBoxBaudrate.SelectedItem;
            ApplicationSettings.CANopenNodeID = (int)numericUpDownNodeID.Value;
        }

        /// <summary>
        /// Public wrappers, so code outside the class can trigger the inherited connect and
        /// disconnect handlers.
        /// </summary>
        public void connect_Click(object sender, EventArgs e)
        {
            buttonConnect_Click(sender, e);
        }

        public void disconnect_Click(object sender, EventArgs e)
        {
            buttonDisconnect_Click(sender, e);
        }
    }
}
