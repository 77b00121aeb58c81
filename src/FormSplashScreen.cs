/*
 * Startup form where the user picks how the program talks to the drive. A choice is written into
 * the static ApplicationSettings.CommType and the form closes, so whoever showed it reads the
 * choice from there afterwards. The close button instead sets DialogResult to Abort. The
 * constructor focuses the button for the previously stored type, localizes the texts and adds a
 * two-font title to the info panel.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface
{
    public partial class FormSplashScreen : Form
    {      
        public FormSplashScreen()
        {
            InitializeComponent();

            // There is no case for TCPIP or any other value, so then no button gets focus here.
            switch (Drive.Utilities.ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    this.buttonADSCommunication.Focus();
                    break;

                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    this.buttonCANopenComm.Focus();
                    break;

                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    this.buttonSerialComm.Focus();
                    break;
            }

            Icon = Properties.Resources.iconTALVIDEXLogo;
            // The TCPIP button is not set in Localize and keeps its designer text.
            Localize();
            screenTitle = new MotionControlInterface.Drive.Utilities.GUI.ExtendedForms.RichTextBoxEx(this.panelInfo.BackColor);
            screenTitle.Location = new Point(14, 50);
            screenTitle.ForeColor = System.Drawing.Color.White;

            Font italicSectionFont = new Font("Arial", 30, FontStyle.Italic);
            Font boldSectionFont = new Font("Arial", 30, FontStyle.Bold);

            screenTitle.Append("Motion", new Font("Arial", 30, FontStyle.Italic));
            screenTitle.Append("GUI", new Font("Arial", 30, FontStyle.Bold));

            // Sized to fit both words side by side: the width is the sum of the two measured
            // widths and the height is the larger of the two. The measuring fonts match those
            // passed to Append.
            screenTitle.Width = System.Windows.Forms.TextRenderer.MeasureText("Motion", italicSectionFont).Width + System.Windows.Forms.TextRenderer.MeasureText("GUI", boldSectionFont).Width;
            screenTitle.Height = Math.Max(System.Windows.Forms.TextRenderer.MeasureText("Motion", italicSectionFont).Height, System.Windows.Forms.TextRenderer.MeasureText("GUI", boldSectionFont).Height);

            this.panelInfo.Controls.Add(screenTitle);
        }

        private void Localize()
        {
            this.labelVersion.Text = "Build " + MotionControlInterface.Drive.SoftwareVersion.VERSION_STRING;
            this.labelSelectComm.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_SplashScreen_SelectCommunication;
            this.buttonADSCommunication.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_ADS_ADSComm;
            this.buttonCANopenComm.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_CAN_CanopenCommunication;
            this.buttonSerialComm.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Serial_SerialComm;
            this.buttonClose.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_SplashScreen_CloseApplication;
        }

        private void panelInfo_Paint(object sender, PaintEventArgs e)
        {
            // Draws through a Graphics created for the panel rather than through e.Graphics. The
            // second word starts a fixed 120 pixels right of the first, whatever its measured
            // width, and every GDI object created here is disposed before returning.
            Graphics g = this.panelInfo.CreateGraphics();
            string strTemp1 = "Motion";
            string strTemp2 = "GUI";
            Font italicSectionFont = new Font("Arial", 30, FontStyle.Italic);
            Font boldSectionFont = new Font("Arial", 30, FontStyle.Bold);
            SolidBrush brush = new SolidBrush(Color.White);
            float dimX = 8;
            float dimY = 50;
            g.DrawString(strTemp1, italicSectionFont, brush, dimX, dimY);
            g.DrawString(strTemp2, boldSectionFont, brush, dimX + 120, dimY);
            italicSectionFont.Dispose();
            boldSectionFont.Dispose();
            brush.Dispose();
            g.Dispose();
        }

        private void buttonADSCommunication_Click(object sender, EventArgs e)
        {
            // Only the static setting is changed here; nothing else in this handler acts on the
            // choice.
            ApplicationSettings.CommType = ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS;
            this.Close();
        }

        private void buttonCANopenComm_Click(object sender, EventArgs e)
        {
            ApplicationSettings.CommType = ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen;
            this.Close();
        }

        private void buttonSerialComm_Click(object sender, EventArgs e)
        {
            ApplicationSettings.CommType = ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial;
            this.Close();
        }

        private void buttonTCPIPComm_Click(object sender, EventArgs e)
        {
            ApplicationSettings.CommType = ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The form is not closed explicitly. When it is shown with ShowDialog, setting
            // DialogResult closes it and the caller receives Abort, not the Cancel that Close
            // gives a modal form.
            this.DialogResult = DialogResult.Abort;
        }        
    }
}
