/*
 * Builds the serial-link start-up panel with two editable combo boxes, each seeded from the saved
 * application settings. The port box is prefilled with the port names the system reports, and the
 * baud-rate box offers five fixed rates. The base class receives the connection string as
 * "port_baud" and a readable description. SaveParameters copies the two texts back to
 * ApplicationSettings.
 */
using System;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Start-up screen of the serial link: port (editable, with the ports the system lists) and
    /// baud rate; SerialCom parses "port_baud".
    /// </summary>
    public class ControlSerialCommunicationStartup : ControlCommunicationStartup
    {
        private static readonly string[] BAUDRATES = { "9600", "19200", "38400", "57600", "115200" };

        private Label labelPort = new Label();
        /// <summary>
        /// DropDown style lets the user type a port that is not in the list, so the Text property,
        /// not the selected item, is what gets used.
        /// </summary>
        private ComboBox comboBoxPort = new ComboBox { Name = "comboBoxPort", DropDownStyle = ComboBoxStyle.DropDown };
        private Label labelBaudrate = new Label();
        private ComboBox comboBoxBaudrate = new ComboBox { Name = "comboBoxBaudrate", DropDownStyle = ComboBoxStyle.DropDown };

        public ControlSerialCommunicationStartup(CommInterface commDrv, CANopenObjectDictionary dict)
            : base(commDrv, dict)
        {
            // Items are added first, then the saved value goes into Text, which is shown even when
            // that port is not currently reported.
            comboBoxPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            comboBoxPort.Text = ApplicationSettings.SerialPort;
            comboBoxBaudrate.Items.AddRange(BAUDRATES);
            comboBoxBaudrate.Text = ApplicationSettings.SerialBaudrate;
            AddParameterRow(labelPort, comboBoxPort);
            AddParameterRow(labelBaudrate, comboBoxBaudrate);
            Localize();
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.Label_Txt_Serial_SerialComm;
            labelPort.Text = LocalizedText.Label_Txt_Serial_Port;
            labelBaudrate.Text = LocalizedText.Label_Txt_Serial_Baudrate;
        }

        protected override string ConnectionString
        {
            // The two texts are joined with an underscore, e.g. port "COM3" and baud "115200" give
            // "COM3_115200"; neither text is checked here, so an empty port yields "_115200".
            get { return comboBoxPort.Text + "_" + comboBoxBaudrate.Text; }
        }

        protected override string ConnectionDescription
        {
            get { return "Serial:" + comboBoxPort.Text + " Baud:" + comboBoxBaudrate.Text; }
        }

        protected override void SaveParameters()
        {
            ApplicationSettings.SerialPort = comboBoxPort.Text;
            ApplicationSettings.SerialBaudrate = comboBoxBaudrate.Text;
        }
    }
}
