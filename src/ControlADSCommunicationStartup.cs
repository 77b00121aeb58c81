/*
 * Shows the ADS AmsNetID and port as read-only text taken from ApplicationSettings, and changes
 * them only through the edit dialog. A confirmed dialog copies both values into the boxes and
 * saves them back to ApplicationSettings at once. The two properties then build the connection
 * text and a readable description from whatever the boxes hold at the time they are read.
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
    /// Start-up screen of the ADS link (TwinCAT router): AmsNetID and port, edited through
    /// FormADSConnectionParameters; DriverADS parses "netid_port".
    /// </summary>
    public class ControlADSCommunicationStartup : ControlCommunicationStartup
    {
        private Label labelAmsNetID = new Label();
        /// <summary>
        /// Read-only, so the pair can change only through buttonEdit's dialog, which sets both
        /// values together.
        /// </summary>
        private TextBox textBoxAmsNetID = new TextBox { Name = "textBoxAmsNetID", ReadOnly = true };
        private Label labelPort = new Label();
        private TextBox textBoxPort = new TextBox { Name = "textBoxPort", ReadOnly = true };
        private Button buttonEdit = new Button { Name = "buttonEdit", Text = "..." };

        public ControlADSCommunicationStartup(CommInterface commDrv, CANopenObjectDictionary dict)
            : base(commDrv, dict)
        {
            textBoxAmsNetID.Text = ApplicationSettings.AmsNetID;
            textBoxPort.Text = ApplicationSettings.AmsPort;
            AddParameterRow(labelAmsNetID, textBoxAmsNetID);
            AddParameterRow(labelPort, textBoxPort);
            // The edit button goes into column 2 of row 0 of the parameter table, beside the first
            // row added above.
            tableLayoutPanelParameters.Controls.Add(buttonEdit, 2, 0);
            buttonEdit.Click += buttonEdit_Click;
            Localize();
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.Label_Txt_ADS_ADSComm;
            labelAmsNetID.Text = LocalizedText.Label_Txt_ADSConnection_AmsNetID;
            labelPort.Text = LocalizedText.Label_Txt_ADSConnection_Port;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            using (FormADSConnectionParameters form = new FormADSConnectionParameters())
            {
                // A cancelled dialog changes nothing, neither the boxes nor the settings.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    textBoxAmsNetID.Text = form.getAmsNetID();
                    textBoxPort.Text = form.getPort();
                    // Saved at once, so the settings hold the new values even if no connection is
                    // started afterwards.
                    SaveParameters();
                }
            }
        }

        protected override string ConnectionString
        {
            // Joins the two box texts with an underscore; a port text of 851 gives the AmsNetID
            // text followed by "_851", and an empty port still leaves the trailing underscore.
            get { return textBoxAmsNetID.Text + "_" + textBoxPort.Text; }
        }

        protected override string ConnectionDescription
        {
            get { return "ADS:" + textBoxAmsNetID.Text + " Port:" + textBoxPort.Text; }
        }

        protected override void SaveParameters()
        {
            ApplicationSettings.AmsNetID = textBoxAmsNetID.Text;
            ApplicationSettings.AmsPort = textBoxPort.Text;
        }
    }
}
