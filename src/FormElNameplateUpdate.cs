using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Functions.ElNameplate;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// Motor database update (0x3B08 data, 0x3B09 control): sends MotorDatabase.xml, the file
    /// ElNameplate reads, after showing its motor list.
    /// </summary>
    public class FormElNameplateUpdate : Form, CANListenerItf
    {
        private CommInterface commDriver;
        private DriveParameter drvParam;
        private FormMain formMain;
        private DriveUpdateTransfer transfer;

        private ListView listViewMotors;
        private Button buttonStart;
        private ProgressBar progressBar;
        private Label labelState;
        private Timer timerUpdate;

        public FormElNameplateUpdate(CommInterface dr, DriveParameter dp, FormMain fm)
        {
            commDriver = dr;
            drvParam = dp;
            formMain = fm;
            transfer = new DriveUpdateTransfer(dr, dp, 0x3B080000, 0x3B090000);
            Icon = Properties.Resources.iconTALVIDEXLogo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(500, 420);

            listViewMotors = new ListView { Location = new Point(10, 10), Size = new Size(465, 260), View = View.Details, FullRowSelect = true };
            listViewMotors.Columns.Add("", 80);
            listViewMotors.Columns.Add("", 360);
            buttonStart = new Button { Location = new Point(10, 280), Size = new Size(120, 28) };
            progressBar = new ProgressBar { Location = new Point(140, 283), Size = new Size(335, 22) };
            labelState = new Label { Location = new Point(10, 320), AutoSize = true };
            timerUpdate = new Timer { Interval = 50 };
            Controls.AddRange(new Control[] { listViewMotors, buttonStart, progressBar, labelState });

            buttonStart.Click += buttonStart_Click;
            timerUpdate.Tick += timerUpdate_Tick;
            Shown += (s, e) => showMotors();
            FormClosing += (s, e) => timerUpdate.Stop();
            Localize();
        }

        /// <summary>
        /// The file ElNameplate reads.
        /// </summary>
        private static string DatabaseFile
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.CompanyName + @"\MotionGUI\MotorDatabase.xml"; }
        }

        public void Localize()
        {
            Text = LocalizedText.Txt_MotorDatabaseUpdate_Title;
            buttonStart.Text = LocalizedText.Button_Txt_Update_Start;
            listViewMotors.Columns[0].Text = LocalizedText.Txt_MotorDatabaseUpdate_MotorId;
            listViewMotors.Columns[1].Text = LocalizedText.Txt_MotorDatabaseUpdate_MotorName;
        }

        /// <summary>
        /// Lists the motors of the database; ElNameplate tells the user when it cannot load it.
        /// </summary>
        private void showMotors()
        {
            listViewMotors.Items.Clear();
            foreach (MotorID motor in ElNameplate.ReadAllMotors())
            {
                listViewMotors.Items.Add(new ListViewItem(new string[] { motor.MotorId, motor.MotorName }));
            }
            buttonStart.Enabled = listViewMotors.Items.Count > 0;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (!FormMain.CommConnectionActive)
            {
                return;
            }
            transfer.Start(File.ReadAllBytes(DatabaseFile));
            progressBar.Maximum = Math.Max(1, transfer.Size);
            progressBar.Value = 0;
            labelState.Text = "";
            buttonStart.Enabled = false;
            timerUpdate.Start();
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (transfer.Finished || transfer.Aborted)
            {
                timerUpdate.Stop();
                buttonStart.Enabled = true;
            }
            else
            {
                transfer.Tick();
            }
            progressBar.Value = transfer.Sent;
            labelState.Text = transfer.StateText();
        }

        public void receiveMessage(CommMessage msg)
        {
            transfer.Receive(msg);
        }
    }
}
