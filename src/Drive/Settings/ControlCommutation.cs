/*
 * Polls a drive over CAN once a second and shows two values from it: a phase offset in counts and
 * in electrical degrees, and a status text. Each timer tick first shows the values held in mPhase
 * and status, then sends two requests; receiveMessage matches the replies by key and stores them
 * in those fields, so the values shown always come from the previous round. start must be called
 * before any polling happens, and stop halts it. The offset button sends a text command to the
 * drive only after the user confirms a dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface.Drive.Settings
{
    /// <summary>
    /// User control to generate offset directly within the actual location
    /// </summary>
    public partial class ControlCommutation : ControlTemplate, CANListenerItf
    {
        //----------------------------------------------------------------------------
        // MEMBER VARIABLES SETUP
        //----------------------------------------------------------------------------
        #region Member Variables Setup

        /// <summary>
        /// Timer interval for communication
        /// </summary>
        private const int TIMER_INTERVAL = 1000;

        private DriveParameter driveParam;

        private CommInterface commDriver;

        /// <summary>
        /// Raw phase in counts, written by receiveMessage for key 0x39010000 and read on each tick.
        /// </summary>
        private int mPhase = 0;

        /// <summary>
        /// Last reply for key 0x10230003 as text, with zero bytes turned into spaces.
        /// </summary>
        string status = string.Empty;

        #endregion //Member Variables Setup

        //----------------------------------------------------------------------------
        // CONSTRUCTION / INITIALIZE
        //----------------------------------------------------------------------------
        #region Construction / Initialize
        /// <summary>
        /// Main constructor
        /// </summary>
        public ControlCommutation(CommInterface dr, DriveParameter drvParam)
        {
            driveParam = drvParam;
            commDriver = dr;
            // Created before InitializeComponent because Localize sets its HelpNamespace.
            this.helpProvider = new HelpProvider();

            InitializeComponent();
        }

        public override void Localize()
        {
            //Assign the right text
            this.labelOffset.Text = "Offset";
            this.labelCommutation.Text = LocalizedText.Label_Txt_Commutation;
            this.buttonGenerateOffset.Text = LocalizedText.Button_Txt_Generate_Offset;
            this.buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;

            //Localize Help
            this.helpProvider.HelpNamespace = HelpSupport.GetLanguageBasedHelp();
        }
        #endregion // Construction / Initialize

        //----------------------------------------------------------------------------
        // START / STOP FUNCTIONS
        //---------------------------------------------------------------------------- 		
        #region Start / Stop functions
        /// <summary>
        /// Start Control
        /// </summary>
        public override void start()
        {
            timerControlSystem.Interval = TIMER_INTERVAL;
            timerControlSystem.Start();

            // Removing the handler before adding it keeps repeated start calls from adding
            // duplicate Click handlers.
            buttonBack.Click -= this.backButtonClick;
            buttonBack.Click += this.backButtonClick;
        }

        /// <summary>
        /// Stop Control
        /// </summary>
        public override void stop()
        {
            // Only polling stops; the back button handler stays attached.
            timerControlSystem.Stop();
        }
        #endregion //Start / Stop functions

        //----------------------------------------------------------------------------
        // UPDATE INFO
        //----------------------------------------------------------------------------
        /// <summary>
        /// Periodic Timer
        /// </summary>
        private void timerControlSystem_Tick(object sender, EventArgs e)
        {
            textBoxOffsetCnt.Text = mPhase.ToString();
            // Scales 65536 counts to 360 degrees: 16384 gives 90.0, shown as "90". With the
            // "####.##" format a phase of 0 gives an empty string.
            textBoxOffsetDegElec.Text = (mPhase * 360.0 / 65536.0).ToString("####.##");
            textBoxStatus.Text = status;
            if (IsCommunicationActive)
            {
                // Replies come back through receiveMessage under these same keys, so they only
                // appear on the next tick, about TIMER_INTERVAL ms later.
                commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x39010000, 0);
                commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x10230003, 0);
            }
        }

        private void buttonGenerateOffset_Click(object sender, EventArgs e)
        {
            if (IsCommunicationActive)
            {
                string offsetCommand = "zero\n";

                DialogResult res = MessageBox.Show(
                                   LocalizedText.MsgBox_Commutation,
                                   "Commutation offset calculation",
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Asterisk);
                if (res == DialogResult.OK)
                {
                    // Sends the ASCII bytes of "zero\n" under key 0x10230001, but only after OK.
                    // Any reply text is read by the 0x10230003 poll on later ticks.
                    commDriver.write(driveParam.getCANopenSDOID(0), 0x21, 0x10230001, new System.Text.ASCIIEncoding().GetBytes(offsetCommand));
                }

            }
            else
            {
                // The dialog is not shown while communication is inactive.
                ShowCommError();
            }

        }


        #region Receive Message Handler
        /// <summary>Receive CAN message</summary>
        public void receiveMessage(CommMessage msg)
        {
            // Any key other than these two is ignored.
            switch (msg.key)
            {
                case 0x39010000:
                    mPhase = msg.data;
                    break;
                case 0x10230003:
                    String response = "";
                    for (int i = 0; i < msg.bytes.Count; i++)
                    {
                        // Zero bytes are replaced in msg.bytes itself, so the caller's list is
                        // changed too. For example, "OK\0\0" becomes "OK  ".
                        if (msg.bytes[i] == 0)
                        {
                            msg.bytes[i] = 32;
                        }
                        response += Convert.ToChar(msg.bytes[i]);
                    }
                    status = response;
                    break;
            }
        }

        #endregion
    }
}
