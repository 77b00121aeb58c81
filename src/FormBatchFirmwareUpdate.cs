using System;
using System.Data;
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
    /// Batch firmware update: the firmware update for each device the TCP/IP start-up screen found,
    /// one after the other. Each device is connected through the start-up screen, updated,
    /// restarted and disconnected; the result of each is listed.
    /// </summary>
    public class FormBatchFirmwareUpdate : Form, CANListenerItf
    {
        private enum Phase { IDLE, UPDATING, WAITING };

        /// <summary>
        /// Ticks of 50 ms: the restart request gets 1 s before the link is closed (as FormMain's
        /// restart handler waits), and a closed link 200 ms before the next device is connected.
        /// </summary>
        private const int TICKS_RESTART = 24;
        private const int TICKS_DISCONNECTED = 4;

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private FormMain formMain;
        private DriveUpdateTransfer transfer;
        private Phase phase = Phase.IDLE;
        private int device;
        private int waitTicks;
        private byte[] firmware;

        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonBrowse;
        private Button buttonStart;
        private ProgressBar progressBar;
        private ListBox listBoxResults;
        private Timer timerUpdate;

        public FormBatchFirmwareUpdate(CommInterface dr, DriveParameter dp, FormMain fm)
        {
            commDriver = dr;
            drvParam = dp;
            formMain = fm;
            transfer = new DriveUpdateTransfer(dr, dp, 0x3B050000, 0x3B060000);
            Icon = Properties.Resources.iconTALVIDEXLogo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(500, 320);

            labelFile = new Label { Location = new Point(10, 15), AutoSize = true };
            textBoxFile = new TextBox { Location = new Point(10, 35), Size = new Size(380, 20), Text = ApplicationSettings.pathFirmware };
            buttonBrowse = new Button { Location = new Point(395, 33), Size = new Size(80, 24) };
            buttonStart = new Button { Location = new Point(10, 65), Size = new Size(120, 28) };
            progressBar = new ProgressBar { Location = new Point(140, 68), Size = new Size(335, 22) };
            listBoxResults = new ListBox { Location = new Point(10, 105), Size = new Size(465, 160) };
            timerUpdate = new Timer { Interval = 50 };
            Controls.AddRange(new Control[] { labelFile, textBoxFile, buttonBrowse, buttonStart, progressBar, listBoxResults });

            buttonBrowse.Click += buttonBrowse_Click;
            buttonStart.Click += buttonStart_Click;
            timerUpdate.Tick += timerUpdate_Tick;
            FormClosing += (s, e) => timerUpdate.Stop();
            Localize();
        }

        public void Localize()
        {
            Text = LocalizedText.Txt_BatchUpdate_Title;
            labelFile.Text = LocalizedText.Label_Txt_FirmwareUpdate_File;
            buttonBrowse.Text = LocalizedText.Button_Txt_Update_Browse;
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

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (!File.Exists(textBoxFile.Text))
            {
                MessageBox.Show(LocalizedText.MsgBox_Update_FileNotFound + "\n" + textBoxFile.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ApplicationSettings.pathFirmware = textBoxFile.Text;
            firmware = File.ReadAllBytes(textBoxFile.Text);
            listBoxResults.Items.Clear();
            buttonStart.Enabled = false;
            // A link that is open now is closed first; the first device follows.
            device = -1;
            waitTicks = TICKS_DISCONNECTED + 1;
            phase = Phase.WAITING;
            timerUpdate.Start();
        }

        /// <summary>
        /// Connects the next device of the table through the start-up screen and starts its update;
        /// a device that cannot be reached is reported and skipped.
        /// </summary>
        private void nextDevice()
        {
            ControlTCPIPCommunicationStartup startup = formMain.controlTCPIPCommunicationStartup;
            while (++device < startup.deviceTable.Rows.Count)
            {
                startup.ipAddressChanged(startup.deviceTable.Rows[device][3].ToString());
                startup.buttonConnect_Click(null, null);
                if (FormMain.CommConnectionActive)
                {
                    transfer.Start(firmware);
                    progressBar.Maximum = Math.Max(1, transfer.Size);
                    phase = Phase.UPDATING;
                    return;
                }
                report(LocalizedText.Txt_BatchUpdate_NoConnection);
            }
            phase = Phase.IDLE;
            timerUpdate.Stop();
            buttonStart.Enabled = true;
        }

        private void report(string result)
        {
            DataRow row = formMain.controlTCPIPCommunicationStartup.deviceTable.Rows[device];
            listBoxResults.Items.Add(row[0] + " (" + row[3] + "): " + result);
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            switch (phase)
            {
                case Phase.UPDATING:
                    if (transfer.Finished)
                    {
                        commDriver.write(drvParam.getCANopenSDOID(0), 0x22, 0x3B030001, 10); // restart drive
                        report(transfer.StateText());
                        waitTicks = TICKS_RESTART;
                        phase = Phase.WAITING;
                    }
                    else if (transfer.Aborted)
                    {
                        report(transfer.StateText());
                        waitTicks = TICKS_DISCONNECTED + 1;
                        phase = Phase.WAITING;
                    }
                    else
                    {
                        transfer.Tick();
                    }
                    progressBar.Value = transfer.Sent;
                    break;
                case Phase.WAITING:
                    waitTicks--;
                    if (waitTicks == TICKS_DISCONNECTED && FormMain.CommConnectionActive)
                    {
                        formMain.controlTCPIPCommunicationStartup.buttonDisconnect_Click(null, null);
                    }
                    if (waitTicks == 0)
                    {
                        nextDevice();
                    }
                    break;
            }
        }

        public void receiveMessage(CommMessage msg)
        {
            transfer.Receive(msg);
        }
    }
}
