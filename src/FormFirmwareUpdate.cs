using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// Firmware update: sends a firmware file to the drive (0x3B05 data, 0x3B06 control) and
    /// restarts the drive once it has received the whole file.
    /// </summary>
    public class FormFirmwareUpdate : Form, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private FormMain formMain;
        private DriveUpdateTransfer transfer;

        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonBrowse;
        private Button buttonGenerator;
        private Button buttonStart;
        private ProgressBar progressBar;
        private Label labelState;
        private Timer timerUpdate;

        public FormFirmwareUpdate(CommInterface dr, DriveParameter dp, FormMain fm)
        {
            commDriver = dr;
            drvParam = dp;
            formMain = fm;
            // The high 16 bits carry the 0x3B05 data and 0x3B06 control objects; the low 16 bits
            // are zero.
            transfer = new DriveUpdateTransfer(dr, dp, 0x3B050000, 0x3B060000);
            Icon = Properties.Resources.iconTALVIDEXLogo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(500, 200);

            labelFile = new Label { Location = new Point(10, 15), AutoSize = true };
            textBoxFile = new TextBox { Location = new Point(10, 35), Size = new Size(300, 20), Text = ApplicationSettings.pathFirmware };
            buttonBrowse = new Button { Location = new Point(315, 33), Size = new Size(75, 24) };
            buttonGenerator = new Button { Location = new Point(395, 33), Size = new Size(80, 24) };
            buttonStart = new Button { Location = new Point(10, 65), Size = new Size(120, 28) };
            progressBar = new ProgressBar { Location = new Point(140, 68), Size = new Size(335, 22) };
            labelState = new Label { Location = new Point(10, 105), AutoSize = true };
            // One block per tick, so at most 20 blocks per second.
            timerUpdate = new Timer { Interval = 50 };
            Controls.AddRange(new Control[] { labelFile, textBoxFile, buttonBrowse, buttonGenerator, buttonStart, progressBar, labelState });

            buttonBrowse.Click += buttonBrowse_Click;
            buttonGenerator.Click += buttonGenerator_Click;
            buttonStart.Click += buttonStart_Click;
            timerUpdate.Tick += timerUpdate_Tick;
            // Stops ticks once the form closes so none touch its controls or the transfer
            // afterwards.
            FormClosing += (s, e) => timerUpdate.Stop();
            Localize();
        }

        public void Localize()
        {
            Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemFirmwareUpdate;
            labelFile.Text = LocalizedText.Label_Txt_FirmwareUpdate_File;
            buttonBrowse.Text = LocalizedText.Button_Txt_Update_Browse;
            buttonGenerator.Text = LocalizedText.Button_Txt_FirmwareUpdate_Generator;
            buttonStart.Text = LocalizedText.Button_Txt_Update_Start;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.FileName = textBoxFile.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxFile.Text = dialog.FileName;
                }
            }
        }

        private void buttonGenerator_Click(object sender, EventArgs e)
        {
            using (FormFirmwareGenerator generator = new FormFirmwareGenerator())
            {
                generator.ShowDialog();
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // With no active connection the click does nothing and shows no message.
            if (!FormMain.CommConnectionActive)
            {
                return;
            }
            if (!File.Exists(textBoxFile.Text))
            {
                MessageBox.Show(LocalizedText.MsgBox_Update_FileNotFound + "\n" + textBoxFile.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The path is remembered only after the file is confirmed to exist.
            ApplicationSettings.pathFirmware = textBoxFile.Text;
            transfer.Start(File.ReadAllBytes(textBoxFile.Text));
            // Maximum is kept at 1 or more, so even an empty file leaves the bar with a range;
            // Value set from Sent must stay within it.
            progressBar.Maximum = Math.Max(1, transfer.Size);
            progressBar.Value = 0;
            labelState.Text = "";
            // Start stays disabled while the timer runs, so a second transfer cannot begin
            // mid-update; it is re-enabled only when the transfer ends.
            buttonStart.Enabled = false;
            timerUpdate.Start();
        }

        /// <summary>
        /// One data block and one state request per tick; ends when the drive reports the whole
        /// file received (then the drive is restarted) or the update aborted.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // The end check comes before Tick, so no further block or request is sent once the
            // transfer has finished or aborted.
            if (transfer.Finished || transfer.Aborted)
            {
                timerUpdate.Stop();
                buttonStart.Enabled = true;
                // The drive is restarted only when the whole file arrived; an aborted update
                // leaves the drive running.
                if (transfer.Finished)
                {
                    formMain.buttonRestartDrive_Click(null, null);
                }
            }
            else
            {
                transfer.Tick();
            }
            // Runs after the final tick as well, so the bar and state text show the last reported
            // progress or the abort.
            progressBar.Value = transfer.Sent;
            labelState.Text = transfer.StateText();
        }

        public void receiveMessage(CommMessage msg)
        {
            transfer.Receive(msg);
        }
    }
}
