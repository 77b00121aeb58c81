using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.driver;
using MotionControlInterface.driver.ads;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    /// <summary>
    /// The main window as Program starts it: the splash screen picks TCP/IP, the settings point
    /// at the drive stand-in on 127.0.0.1.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// Owned by the fixture and disposed after the form.
        /// </summary>
        internal readonly StandIn Drive;
        public readonly FormMain Form;

        public MainWindow()
        {
            int port = StandIn.FreePort();
            Drive = new StandIn("text=" + port);
            // These settings are read when the form connects, so they must be set before FormMain
            // is created.
            Properties.Settings.Default.IPAddress = "127.0.0.1";
            Properties.Settings.Default.TCPPort = port.ToString();
            Properties.Settings.Default.CurrentUILanguage = "en-US";
            FormMain.CommConnectionActive = false;

            // Runs every 100 ms while the form is built. As soon as a splash screen is among the
            // open forms, the timer stops itself, so it presses TCP/IP only once.
            System.Windows.Forms.Timer pickLink = new System.Windows.Forms.Timer { Interval = 100 };
            pickLink.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    if (open is FormSplashScreen)
                    {
                        pickLink.Stop();
                        Call(open, "buttonTCPIPComm_Click", null, EventArgs.Empty);
                        return;
                    }
            };
            pickLink.Start();
            // Built only after the timer is running, so the splash screen this opens can be
            // answered.
            Form = new FormMain();
            Form.Show();
        }

        public static object Get(object target, string field)
        {
            // Unlike the helpers in the tool tests, this also finds public fields, such as
            // controls the form exposes.
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        public string Text(string field)
        {
            object item = Get(Form, field);
            // Reads Text by reflection because ToolStrip items and controls share no base type
            // with a Text property.
            return (string)item.GetType().GetProperty("Text").GetValue(item);
        }

        /// <summary>
        /// Runs the message loop (the 250 ms status poll among it) until condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, string what)
        {
            // The 20 s deadline covers connect and restart. A timeout fails the test with the name
            // of the awaited state.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Connect()
        {
            // A test's constructor calls this each time, so it is a no-op while the link is up.
            if (FormMain.CommConnectionActive)
                return;
            // The connect button doubles as disconnect, so it is clicked only while it reads
            // "Connect".
            WaitFor(() => Text("buttonConnect") == "Connect", "the start state");
            Call(Form, "buttonConnect_Click", null, EventArgs.Empty);
            // Waits until the poll has shown a drive state, so tests start with filled status
            // labels.
            WaitFor(() => FormMain.CommConnectionActive && Text("statusLabelDriveState") != "", "the drive state");
        }

        public void Dispose()
        {
            if (FormMain.CommConnectionActive)
                Call(Form, "buttonConnect_Click", null, EventArgs.Empty);
            Form.Dispose();
            Drive.Dispose();
        }
    }

    public class MainWindowTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow main;

        public MainWindowTests(MainWindow main)
        {
            // Reconnects after a test such as the restart one, which leaves the link down.
            this.main = main;
            main.Connect();
        }

        [Fact]
        public void ConnectShowsStateFaultsWarningsModeAndControlPriority()
        {
            MainWindow.WaitFor(() => main.Text("statusLabelFaults") == "No Faults" && main.Text("statusLabelWarnings") == "No Warnings", "faults and warnings");
            Assert.Equal("Switch on disabled", main.Text("statusLabelDriveState").Trim());
            Assert.StartsWith("0: ", main.Text("textBoxActualOpMode").Trim());
            Assert.Equal("Local control", main.Text("statusLabelControlPrio"));
            Assert.Contains("127.0.0.1", main.Text("statusLabelConnectionStatus"));
            MainWindow.WaitFor(() => main.Text("buttonConnect") == "Disconnect", "Disconnect on the toolbar");
        }

        [Fact]
        public void OperationModeChosenIsShownFromTheDrive()
        {
            ComboBox modes = (ComboBox)MainWindow.Get(main.Form, "comboBoxRequestedDriveModes");
            // Selects the entry starting with " 1:" and calls the change handler directly, so the
            // mode is written to the drive.
            modes.SelectedIndex = modes.FindString(" 1:");
            MainWindow.Call(main.Form, "comboBoxDriveModes_SelectedIndexChanged", null, EventArgs.Empty);
            MainWindow.WaitFor(() => main.Text("textBoxActualOpMode").Trim().StartsWith("1: "), "operation mode 1");
            string modeOne = main.Text("textBoxActualOpMode");

            // a maker's own mode is negative: the poll keeps running and the text stays as it was
            CommInterface driver = (CommInterface)MainWindow.Get(main.Form, "commDriver");
            CANopenObjectDictionary dict = (CANopenObjectDictionary)MainWindow.Get(main.Form, "objectDict");
            // 0x2F is an SDO download of one byte to node 1. The poll must take -3 into the
            // dictionary without changing the shown mode text.
            driver.write(1, 0x2F, 0x60600000, -3);
            MainWindow.WaitFor(() => Equals(dict.list[0x60610000].value, -3), "actual mode -3 from the poll");
            Assert.Equal(modeOne, main.Text("textBoxActualOpMode"));
            driver.write(1, 0x2F, 0x60600000, 1);
            MainWindow.WaitFor(() => Equals(dict.list[0x60610000].value, 1), "actual mode 1 again");

            // on PROFINET the new torque mode leaves the service motion's velocities locked; the
            // stand-in keeps 0x6061 to a byte, so the mode comes in as the driver hands it on,
            // again until a tick has just taken it (the drive's own reply of 1 follows it)
            CommMessage torque = new CommMessage { key = 0x60610000, data = (int)OperationModes.PDOperationModes.PD_OPMODE_TORQUE_MODE };
            TextBox velocity = (TextBox)MainWindow.Get(MainWindow.Get(MainWindow.Get(main.Form, "controlServiceMotion"), "rowVelocity1"), "TextBox");
            ApplicationSettings.DEVICE_COMM_TYPE commType = ApplicationSettings.DeviceCommType;
            ApplicationSettings.DeviceCommType = ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET;
            try
            {
                // Each round feeds the torque mode again, because the poll's reply of 1 can
                // overwrite it. The condition is checked right after the feed, in the same round.
                MainWindow.WaitFor(() =>
                {
                    main.Form.receiveMessage(torque);
                    return Equals(dict.list[0x60610000].value, torque.data) && !velocity.Enabled;
                }, "velocities locked in torque mode");
            }
            finally
            {
                // Restores the communication type even when the wait times out.
                ApplicationSettings.DeviceCommType = commType;
            }
            MainWindow.WaitFor(() => Equals(dict.list[0x60610000].value, 1), "actual mode 1 again");
        }

        [Fact]
        public void EnableHaltAndStopDriveTheStateMachine()
        {
            MainWindow.Call(main.Form, "buttonDriveEnable_Click", null, EventArgs.Empty);
            MainWindow.WaitFor(() => main.Text("statusLabelDriveState").Trim() == "Operation enabled", "operation enabled");
            Assert.Equal("Enabled", main.Text("buttonDriveEnable"));

            MainWindow.Call(main.Form, "buttonHalt_Click", null, EventArgs.Empty);
            // Halt toggles: the first click turns the button red and the second turns it back to
            // the system colour.
            Assert.Equal(Color.Red, ((Button)MainWindow.Get(main.Form, "buttonHalt")).BackColor);
            MainWindow.Call(main.Form, "buttonHalt_Click", null, EventArgs.Empty);
            Assert.Equal(SystemColors.Control, ((Button)MainWindow.Get(main.Form, "buttonHalt")).BackColor);

            MainWindow.Call(main.Form, "buttonDriveStop_Click", null, EventArgs.Empty);
            // After a quick stop the enable button reads "Quick Stop". The next click must disable
            // the drive.
            MainWindow.WaitFor(() => main.Text("buttonDriveEnable") == "Quick Stop", "quick stop");

            // the green quick stop button disables the drive, as the enabled one does
            MainWindow.Call(main.Form, "buttonDriveEnable_Click", null, EventArgs.Empty);
            MainWindow.WaitFor(() => main.Text("statusLabelDriveState").Trim() == "Switch on disabled", "disabled");
        }

        [Fact]
        public void SaveAndEraseEepromReportDone()
        {
            Button save = (Button)MainWindow.Get(main.Form, "buttonSaveToEEPROM");
            MainWindow.Call(main.Form, "buttonSaveToEEPROM_Click", null, EventArgs.Empty);
            // The button stays red while the save is pending and turns back to the system colour
            // when the drive reports it done.
            Assert.Equal(Color.Red, save.BackColor);
            MainWindow.WaitFor(() => save.BackColor == SystemColors.Control, "EEPROM saved");

            Button erase = (Button)MainWindow.Get(main.Form, "buttonEraseEEPROM");
            // This handler is reachable without reflection, so it is called directly.
            main.Form.buttonEraseEEPROM_Click(null, EventArgs.Empty);
            Assert.Equal(Color.Red, erase.BackColor);
            MainWindow.WaitFor(() => erase.BackColor == SystemColors.Control, "EEPROM erased");
        }

        [Fact]
        public void RestartDriveDropsTheLinkAndConnectBringsItBack()
        {
            // the motor spindle pitch (5 mm) is read on connect: 65535 counts, one turn, are 5 mm
            CommInterface driver = (CommInterface)MainWindow.Get(main.Form, "commDriver");
            driver.write(1, 0x22, 0x39100000, 5);
            main.Form.buttonRestartDrive_Click(null, EventArgs.Empty);
            MainWindow.WaitFor(() => !FormMain.CommConnectionActive && main.Text("buttonConnect") == "Connect", "link down");
            main.Connect();
            Assert.True(FormMain.CommConnectionActive);
            try
            {
                // After reconnecting, 65535 counts must convert to 5 mm, which shows the pitch was
                // read.
                MainWindow.WaitFor(() => Units.UnitManager.ConvertDriveToTargetUnits(65535, Units.UnitType.Position, (int)Units.PositionUnits.Millimeter) == 5, "the spindle pitch");
            }
            finally
            {
                driver.write(1, 0x22, 0x39100000, 0);
                Units.UnitManager.LinearSpindlePitch = 0;
            }
        }

        [Fact]
        public void LanguageMenuSwitchesBetweenEnglishAndGerman()
        {
            ToolStripMenuItem languages = (ToolStripMenuItem)MainWindow.Get(main.Form, "languageToolStripMenuItem");
            try
            {
                // Item 1 is German and item 0 English. The handler reads the language from the
                // sender.
                MainWindow.Call(main.Form, "LanguageToolStringMenuItem_Click", languages.DropDownItems[1], EventArgs.Empty);
                Assert.Equal("de-DE", ApplicationSettings.CurrentUILanguage.shortName);
                Assert.Equal("Im EEPROM speichern", main.Text("buttonSaveToEEPROM"));
                Assert.Equal("Fehler löschen", main.Text("buttonClearFaults"));
            }
            finally
            {
                // Switches back to English even if an assertion failed, since the other tests
                // compare English texts.
                MainWindow.Call(main.Form, "LanguageToolStringMenuItem_Click", languages.DropDownItems[0], EventArgs.Empty);
            }
            Assert.Equal("Save to EEPROM", main.Text("buttonSaveToEEPROM"));
        }

        [Fact]
        public void SettingsMenuAndStartScreenOpenTheirScreens()
        {
            SplitContainer split = (SplitContainer)MainWindow.Get(main.Form, "splitContainer");
            // Reads the Text of a named field on the first control in a split panel, the screen
            // shown there.
            Func<SplitterPanel, string, string> shown = (panel, field) => ((Control)MainWindow.Get(panel.Controls[0], field)).Text;
            // The handler picks the screen from the sender's Name, so a new button with only that
            // name is enough.
            MainWindow.Call(main.Form, "settingsButtonPressed", new Button { Name = "buttonUnits" }, EventArgs.Empty);
            Assert.Equal("Units", shown(split.Panel1, "labelUnits"));
            MainWindow.Call(main.Form, "backButtonPressed", null, EventArgs.Empty);
            Assert.Equal("Selection Menu", shown(split.Panel1, "labelTitle"));

            MainWindow.Call(main.Form, "menuItemExpert_Click", null, EventArgs.Empty);
            Assert.Equal("Expert", shown(split.Panel1, "labelTitle"));
            // The main-menu screens open in Panel2, while settings and expert screens use Panel1.
            MainWindow.Call(main.Form, "mainMenuButtonPressed", new Button { Name = "buttonScope" }, EventArgs.Empty);
            Assert.Equal("Scope", shown(split.Panel2, "labelScope"));
            MainWindow.Call(main.Form, "mainMenuBackButtonPressed", null, EventArgs.Empty);
            Assert.Equal("Main Menu", shown(split.Panel2, "labelTitle"));
        }
    }

    /// <summary>
    /// Each start-up screen's connect with a parameter that reaches no drive: the error is shown
    /// and the program stays disconnected.
    /// </summary>
    public class StartupScreenTests
    {
        /// <summary>
        /// Clears the static flag first, so a stale connection from another test cannot make the
        /// check pass.
        /// </summary>
        private static void connectFails(Drive.Utilities.GUI.ControlCommunicationStartup screen, string error)
        {
            FormMain.CommConnectionActive = false;
            screen.buttonConnect_Click(null, EventArgs.Empty);
            Assert.False(FormMain.CommConnectionActive);
            TextBox messages = (TextBox)MainWindow.Get(screen, "textBoxStatusMessages");
            Assert.Equal(error, messages.Text.Trim());
        }

        [Fact]
        public void CanopenSerialAndAdsConnectWithWrongParametersReportTheError()
        {
            Environment.SetEnvironmentVariable("DRIVE_STANDIN_CAN_PORT", StandIn.FreePort().ToString());
            DriveParameter drive = new DriveParameter();
            CANopenObjectDictionary dict = new CANopenObjectDictionary();
            connectFails(new ControlCANopenCommunicationStartup(new DriverPCANUsbBasic(drive), drive, dict), "PCAN error PCAN_ERROR_ILLHW");

            // A device path that does not exist, so opening the port fails with the OS error.
            ApplicationSettings.SerialPort = "/dev/ttyUSB97";
            connectFails(new ControlSerialCommunicationStartup(new SerialCom(drive), dict), "No such file or directory");

            // A free port as AMS port, so the ADS connection is refused.
            ApplicationSettings.AmsPort = StandIn.FreePort().ToString();
            connectFails(new ControlADSCommunicationStartup(new DriverADS(), dict), "ADS message:Connection refused code:TargetPortNotFound");
        }
    }
}
