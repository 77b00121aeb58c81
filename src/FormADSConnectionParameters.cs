/*
 * Dialog for a connection name, AMS Net ID and port. A caller that shows it can check for
 * DialogResult.OK, then read the three raw text values through the getters, which do no parsing or
 * checking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.GlobalResources.LocalizedText;


namespace MotionControlInterface


{
    public partial class FormADSConnectionParameters : Form
    {
        public FormADSConnectionParameters()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's
            // captions.
            Localize();
            this.Icon = Properties.Resources.iconTALVIDEXLogo;
        }

        public void Localize()
        {
            buttonCancel.Text = LocalizedText.Button_Txt_ADSConnection_Cancel;
            buttonSave.Text = LocalizedText.Button_Txt_ADSConnection_Save;
            labelAmsNetID.Text = LocalizedText.Label_Txt_ADSConnection_AmsNetID;
            labelConnectionID.Text = LocalizedText.Label_Txt_ADSConnection_ConnectionID;
            labelPort.Text = LocalizedText.Label_Txt_ADSConnection_Port;

            


        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Setting OK before Close is what tells the caller to use the values; Cancel closes
            // without setting it.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string getAmsNetID()
        {
            return textBoxAmsNetID.Text;
        }

        public string getConnectionID()
        {
            return textBoxConnectionID.Text;
        }

        public string getPort()
        {
            return textBoxPort.Text;
        }

    }
}
