/*
 * A fixed modal dialog that collects one connection string: OK and Cancel close it with their
 * DialogResult, and ConnectionString then returns the typed text.
 */
using System.Windows.Forms;

namespace MotionControlInterface.Drive.Functions.Test
{
    /// <summary>
    /// Asks for the connection the EEPROM test opens itself, in the form the active driver's
    /// connect takes ("&lt;port&gt;_&lt;baud&gt;" for serial, "&lt;ip&gt;_&lt;port&gt;" for TCP/IP).
    /// </summary>
    public class FormTestCommSettings : Form
    {
        private Label labelConnection;
        private TextBox textBoxConnection;
        private Button buttonOK;
        private Button buttonCancel;

        public FormTestCommSettings()
        {
            InitializeComponent();
        }

        public string ConnectionString
        {
            // Trimmed, so surrounding spaces are dropped and an entry of only spaces gives an
            // empty string.
            get { return textBoxConnection.Text.Trim(); }
        }

        private void InitializeComponent()
        {
            this.labelConnection = new Label();
            this.textBoxConnection = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelConnection
            // 
            this.labelConnection.AutoSize = true;
            this.labelConnection.Location = new System.Drawing.Point(12, 15);
            this.labelConnection.Name = "labelConnection";
            this.labelConnection.Text = "Connection (e.g. COM3_115200):";
            // 
            // textBoxConnection
            // 
            this.textBoxConnection.Location = new System.Drawing.Point(12, 35);
            this.textBoxConnection.Name = "textBoxConnection";
            this.textBoxConnection.Size = new System.Drawing.Size(260, 20);
            this.textBoxConnection.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(116, 70);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormTestCommSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.labelConnection);
            this.Controls.Add(this.textBoxConnection);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTestCommSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Test Communication Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
