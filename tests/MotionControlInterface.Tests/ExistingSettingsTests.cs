/*
 * Drives the power, limits, position-loop, units, terminal, system, commutation, PROFINET and
 * EtherNet/IP screens through a RecordingDriver, reaching their private boxes, timers and click
 * handlers by reflection rather than through a running form. Each test opens a screen as FormMain
 * would, checks which keys the screen reads on start, answers with Reply, and fires the screen's
 * timer handler by hand so the received values reach the boxes. It then types or clicks and checks
 * the writes the driver recorded. Unit choices, the gear ratio, the connection flag, the UI
 * culture and the current directory are static or thread-wide, so the constructor sets them and
 * Dispose puts them back. One test talks to a real EthernetComm over a local port instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Units;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.GlobalResources.LocalizedText;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class ExistingSettingsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the directory and
        /// UI culture as they were before the test changed them; xUnit builds a new instance for
        /// each test, so every test also gets a fresh driver, drive and dictionary.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        readonly CultureInfo oldCulture = Thread.CurrentThread.CurrentUICulture;
        readonly RecordingDriver comm = new RecordingDriver();
        readonly DriveParameter drive = new DriveParameter();
        readonly CANopenObjectDictionary dict = new CANopenObjectDictionary();

        public ExistingSettingsTests()
        {
            // Assembly.CodeBase is a file URI; the directory of its LocalPath is the build output,
            // which makes the relative dictionary path on the next line resolve there.
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(ExistingSettingsTests).Assembly.CodeBase).LocalPath);
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            // A static flag the tests need set while screens run; Dispose sets it false again so a
            // later test does not inherit it.
            FormMain.CommConnectionActive = true;
            // Index 0 for position, velocity and acceleration, plus millivolts and milliamperes,
            // make the boxes show raw drive values, so a reply of 560000 appears as 560000 with
            // the label mV.
            SetUnits(0, 0, 0, (int)VoltageUnits.Millivolts, (int)CurrentUnits.MilliAmperes);
        }

        public void Dispose()
        {
            // UnitManager.UManager is one shared instance, so without this reset a test that
            // switched to degrees, volts or another gear ratio would leak that choice into the
            // next test.
            SetUnits(0, 0, 0, (int)VoltageUnits.Millivolts, (int)CurrentUnits.MilliAmperes);
            UnitManager.UManager.GearRatioChanged(1.0, 1.0);
            FormMain.CommConnectionActive = false;
            Thread.CurrentThread.CurrentUICulture = oldCulture;
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>
        /// Sets all five unit kinds at once; each UnitChanged call takes the UnitType as an int and
        /// the index of the chosen unit.
        /// </summary>
        static void SetUnits(int pos, int vel, int acc, int volt, int cur)
        {
            UnitManager m = UnitManager.UManager;
            m.UnitChanged((int)UnitType.Position, pos);
            m.UnitChanged((int)UnitType.Velocity, vel);
            m.UnitChanged((int)UnitType.Acceleration, acc);
            m.UnitChanged((int)UnitType.Voltage, volt);
            m.UnitChanged((int)UnitType.Current, cur);
        }

        static T Field<T>(object o, string name)
        {
            // Looks up a non-public instance field on the object's runtime type; when no field has
            // that name, GetField returns null and GetValue throws a NullReferenceException, and a
            // wrong T throws an InvalidCastException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static string Text(object o, string name)
        {
            return Field<Control>(o, name).Text;
        }

        static void Call(object o, string name, params object[] args)
        {
            // Exceptions thrown inside the invoked method arrive wrapped in a
            // TargetInvocationException, and a name with several overloads makes GetMethod throw
            // an AmbiguousMatchException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static void Tick(object o, string timerHandler)
        {
            // Calling the handler directly with a null sender lets the test decide exactly when a
            // screen copies received values into its controls, instead of waiting for the real
            // timer.
            Call(o, timerHandler, null, EventArgs.Empty);
        }

        /// <summary>
        /// As FormMain: registered with the driver (createControls), then Localize and start
        /// (addControl). The terminal registers itself.
        /// </summary>
        T Open<T>(T screen) where T : ControlTemplate
        {
            // A second registration would put the terminal twice in RecordingDriver's listener
            // list, and Reply would then hand it every message twice.
            if (!(screen is ControlTerminal))
                comm.registerListener((CANListenerItf)screen);
            // Gives the screen a do-nothing back handler where FormMain would attach its own.
            screen.backButtonClick = (s, e) => { };
            screen.Localize();
            screen.start();
            // Several screens have already issued their first reads by the time this returns,
            // which the tests check right after Open.
            return screen;
        }

        /// <summary>
        /// Types into a box and presses Enter, as the screens' KeyUp handlers see it.
        /// </summary>
        static void Type(object screen, string box, string text)
        {
            TextBox t = Field<TextBox>(screen, box);
            t.Text = text;
            // Assigning Text resets Modified to false, so it is set afterwards to look like an
            // edit the user made.
            t.Modified = true;
            // The box itself is passed as sender, and Return is the key the tests rely on to make
            // the screen write the box's value.
            Call(screen, "textBox_KeyUp", t, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Runs the action, answers the message box it shows with the button and returns
        /// "caption|message" of that box (null when none showed).
        /// </summary>
        static string Answer(Action action, string button = "OK")
        {
            // Stays null unless a message box opens while the action runs; if several open, the
            // caption and text of the last one are returned.
            string shown = null;
            // A Windows Forms timer ticks on this thread and keeps ticking inside the modal loop
            // of a message box that blocks action(), which is how the box gets found and closed.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only the application's own message box form is matched, by type name, since
                    // it is listed in Application.OpenForms; ToList copies the list before the
                    // click closes a form and changes it.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown = f.Text + "|" + Field<string>(f, "msgbox_text");
                        // First throws when the box has no button with that caption.
                        f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                    }
                };
                // The timer has to run before action() starts, because the box blocks the action
                // until it is answered; the using block disposes the timer once the action
                // returns.
                timer.Start();
                action();
            }
            return shown;
        }

        [Fact]
        public void PowerShowsDcLinkValuesEditsThresholdAndSwitchesChopper()
        {
            using (ControlPower power = Open(new ControlPower(comm, drive, dict)))
            {
                // The six keys the power screen reads on start, in this order; a key packs the
                // object index into its upper 16 bits and the sub-index into its lower 16.
                Assert.Equal(new[] { 0x3A050000, 0x3A070000, 0x3A060000, 0x3A0B0000, 0x3A180000, 0x3A190000 }, comm.Reads);
                comm.Reply(0x3A050000, 560000);
                comm.Reply(0x3A0B0000, 20000);
                comm.Reply(0x60410000, 7);  // another screen's key: not this screen's business
                // The texts are checked after the tick, which is when the screen copies received
                // values into its boxes.
                Tick(power, "updateTimer_Tick");
                Assert.Equal("560000", Text(power, "textBoxDCLinkVoltageRated"));
                Assert.Equal("20000", Text(power, "textBoxMaxDCBusCurrent"));
                Assert.Equal("mV", Text(power, "labelUnitDCLinkVoltageRated"));

                Type(power, "textBoxChopperThreshold", "700");
                // Enter on the threshold box writes 700 and then reads the same key again, so that
                // read-back is the last read recorded.
                Assert.Equal(700, comm.Writes(0x3A190000).Last());
                Assert.Equal(0x3A190000, comm.Reads.Last());

                // Choosing an entry writes its index straight away, with no separate set button.
                Field<ComboBox>(power, "comboBoxChopperControl").SelectedIndex = 1;
                Assert.Equal(1, comm.Writes(0x3A180000).Last());
            }
        }

        [Fact]
        public void LimitsShowsAndEditsLimitsAndRefusesValueOutOfRange()
        {
            using (ControlLimits limits = Open(new ControlLimits(comm, drive, dict)))
            {
                // Thirteen keys are read on start; their order is not checked here.
                Assert.Equal(13, comm.Reads.Count);
                comm.Reply(0x36110000, 10000);
                comm.Reply(0x607D0002, 500000);
                Tick(limits, "timerLimits_Tick");
                Assert.Equal("10000", Text(limits, "textBoxCurrentControlMax"));
                Assert.Equal("500000", Text(limits, "textBoxPositionLimitMax"));

                // lowLimit of 0x3611 is 0
                string box = Answer(() => Type(limits, "textBoxCurrentControlMax", "-5"));
                // -5 is below that limit, so an error box with the LocalizedText caption and
                // message is answered with OK, nothing is written, and the box turns red.
                Assert.Equal(LocalizedText.Txt_Error_Caption + "|" + LocalizedText.Txt_ErrorMessage_Value_Too_Small, box);
                Assert.Empty(comm.Writes(0x36110000));
                Assert.Equal(System.Drawing.Color.Red, Field<TextBox>(limits, "textBoxCurrentControlMax").BackColor);

                // A valid value is still written after the refused one, so the refusal does not
                // block later input.
                Type(limits, "textBoxCurrentControlMax", "8000");
                Assert.Equal(8000, comm.Writes(0x36110000).Last());

                // Tab: the edited box gets the key-down, the next box the key-up.
                TextBox edited = Field<TextBox>(limits, "textBoxCurrentControlMax");
                edited.Text = "7000";
                edited.Modified = true;
                // OnPreviewKeyDown is a protected Control method, which Call reaches because it
                // searches non-public instance methods.
                Call(edited, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Tab));
                // The key-up comes with the next box as sender, yet 7000 must go to the key of the
                // box that was edited.
                Call(limits, "textBox_KeyUp", Field<TextBox>(limits, "textBoxAmplifierCurrentMax"), new KeyEventArgs(Keys.Tab));
                Assert.Equal(7000, comm.Writes(0x36110000).Last());
            }
        }

        [Fact]
        public void PositionLoopShowsAndEditsGainsAndWindowAndRelabelsUnits()
        {
            using (ControlPositionLoop loop = Open(new ControlPositionLoop(comm, dict, drive)))
            {
                // Four keys are read on start; only two get replies, and those two boxes are the
                // ones checked.
                Assert.Equal(new[] { 0x38070000, 0x38090000, 0x60110000, 0x60120000 }, comm.Reads);
                comm.Reply(0x38070000, 150);
                comm.Reply(0x60110000, 1000);
                Tick(loop, "timerPositionLoop_Tick");
                Assert.Equal("150", Text(loop, "textBoxPositionLoopPGain"));
                Assert.Equal("1000", Text(loop, "textBoxPosWindow"));

                // Enter writes each box's value to its own key: the gain to 0x38070000 and the
                // window time to 0x60120000.
                Type(loop, "textBoxPositionLoopPGain", "200");
                Assert.Equal(200, comm.Writes(0x38070000).Last());
                Type(loop, "textBoxPosWTime", "20");
                Assert.Equal(20, comm.Writes(0x60120000).Last());
                // Tab writes the box it leaves, not the one that gets the key-up.
                Field<TextBox>(loop, "textBoxPosWTime").Text = "30";
                Call(Field<TextBox>(loop, "textBoxPosWTime"), "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Tab));
                Call(loop, "textBox_KeyUp", Field<TextBox>(loop, "textBoxPositionLoopPGain"), new KeyEventArgs(Keys.Tab));
                Assert.Equal(30, comm.Writes(0x60120000).Last());
                // Only the 200 from the earlier Enter reached the gain key, so the key-up on the
                // gain box did not write it again.
                Assert.Single(comm.Writes(0x38070000));

                // Changing the position unit through UnitManager relabels the open screen without
                // any call on the screen itself.
                UnitManager.UManager.UnitChanged((int)UnitType.Position, (int)PositionUnits.Degrees);
                Assert.Equal("deg", Text(loop, "labelPosWindowUnit"));
            }
        }

        [Fact]
        public void UnitsChoicesChangeLabelsAndConversionsAndSetGearRatios()
        {
            // The power screen is built but neither registered nor started, yet its labels still
            // follow the unit choices made on the units screen.
            using (ControlPower power = new ControlPower(comm, drive, dict))
            using (ControlUnits units = Open(new ControlUnits(comm, drive)))
            {
                units.InitUnits();
                // Setting SelectedIndex applies the unit at once through the shared UnitManager;
                // the enum values double as combo box indexes.
                Field<ComboBox>(units, "comboBoxVoltageUnits").SelectedIndex = (int)VoltageUnits.Volts;
                Field<ComboBox>(units, "comboBoxCurrentUnits").SelectedIndex = (int)CurrentUnits.Amperes;
                Assert.Equal("V", Text(power, "labelUnitChopperThreshold"));
                Assert.Equal("A", Text(power, "labelUnitMaxDCBusCurrent"));
                // Conversions follow the same choice: 780000 mV gives 780.0 V and 20000 mA gives
                // 20.0 A.
                Assert.Equal(780.0, UnitManager.ConvertDriveToTargetUnits(780000, UnitType.Voltage));
                Assert.Equal(20.0, UnitManager.ConvertDriveToTargetUnits(20000, UnitType.Current));

                Field<TextBox>(units, "textBoxGearRatioRotative").Text = "2";
                Field<TextBox>(units, "textBoxGearRatioLinear").Text = "4";
                // The set button's handler takes the typed ratios 2 and 4 and stores them in
                // ApplicationSettings.
                Call(units, "buttonSet_Click", null, EventArgs.Empty);
                Assert.Equal(2.0, ApplicationSettings.gearRatioRot);
                Assert.Equal(4.0, ApplicationSettings.gearRatioLin);
            }
        }

        /// <summary>
        /// Puts a command after the "Terminal&gt;" prompt and sends a key to the prompt box: Return
        /// goes to the KeyDown handler and any other key to the KeyUp handler. A null command
        /// leaves the box as it is, which the history steps use.
        /// </summary>
        static void Enter(ControlTerminal terminal, string command, Keys key = Keys.Return)
        {
            TextBox prompt = Field<TextBox>(terminal, "txtCommandPrompt");
            if (command != null)
                prompt.Text = "Terminal>" + command;
            Call(terminal, key == Keys.Return ? "txtCommandPrompt_KeyDown" : "txtCommandPrompt_KeyUp", prompt, new KeyEventArgs(key));
        }

        [Fact]
        public void TerminalSendsCommandShowsReplyUnderItAndKeepsHistory()
        {
            using (ControlTerminal terminal = Open(new ControlTerminal(comm, drive)))
            {
                RichTextBox area = Field<RichTextBox>(terminal, "rtbMessageArea");
                Enter(terminal, "version");
                // The command goes out as a byte-array write with a trailing newline, collected in
                // comm.Data.
                Assert.Equal("version\n", Encoding.ASCII.GetString(comm.Data.ToArray()));
                Tick(terminal, "timerTerminal_Tick");
                // The tick asks for key 0x10230002; replying 1 there makes the terminal read
                // 0x10230003 at once, inside Reply, and the string reply to that read is shown on
                // the next tick.
                Assert.Equal(0x10230002, comm.Reads.Last());
                comm.Reply(0x10230002, 1);
                Assert.Equal(0x10230003, comm.Reads.Last());
                comm.Reply(0x10230003, 0, Encoding.ASCII.GetBytes("1.16.4"));
                Tick(terminal, "timerTerminal_Tick");
                // The reply is printed on its own line under the command it answers.
                Assert.Equal("Terminal>version\n1.16.4\n", area.Text);

                Enter(terminal, "help");
                // Plain help lists commands with one-line descriptions and leaves clear out; help
                // followed by a command name prints that command's usage and description.
                Assert.StartsWith("Terminal>help\nversion : Shows the firmware version of the drive\nstatus : ", area.Text);
                Assert.DoesNotContain("clear :", area.Text);
                Enter(terminal, "help clear");
                Assert.StartsWith("Terminal>help clear\nclear [history]\nClears the terminal\nclear : clears the text of the terminal\n", area.Text);

                Enter(terminal, "status");
                // Up on an empty prompt shows the latest command, a second Up goes one further
                // back, and Down steps forward again.
                Enter(terminal, "", Keys.Up);
                Assert.Equal("Terminal>status", Field<TextBox>(terminal, "txtCommandPrompt").Text);
                Enter(terminal, null, Keys.Up);
                Assert.Equal("Terminal>help clear", Field<TextBox>(terminal, "txtCommandPrompt").Text);
                Enter(terminal, null, Keys.Down);
                Assert.Equal("Terminal>status", Field<TextBox>(terminal, "txtCommandPrompt").Text);

                Enter(terminal, "clear history");
                // After clear history, two Up presses can only reach clear history itself, the one
                // entry left.
                Enter(terminal, "", Keys.Up);
                Enter(terminal, null, Keys.Up);
                Assert.Equal("Terminal>clear history", Field<TextBox>(terminal, "txtCommandPrompt").Text);
                Enter(terminal, "clear");
                // clear without an argument empties the message area, including its own prompt
                // line.
                Assert.Equal("", area.Text);

                // Only the UI culture changes; Localize reloads the terminal's texts, and Dispose
                // restores the culture saved when the test class was built.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                terminal.Localize();
                Enter(terminal, "help version");
                Assert.Contains("Zeigt die Firmware-Version des Antriebs", area.Text);
            }
        }

        [Fact]
        public void SystemReadsDeviceInfoOncePollsClockAndSetsValues()
        {
            using (ControlSystem system = Open(new ControlSystem(comm, drive)))
            {
                // The seven keys read once on start.
                Assert.Equal(new[] { 0x10080000, 0x3B0B0000, 0x100A0000, 0x3B0A0000, 0x3B0C0000, 0x3B010000, 0x3B020000 }, comm.Reads);
                comm.Reply(0x10080000, 0, Encoding.ASCII.GetBytes("SYVEVAN"));
                comm.Reply(0x3B0B0000, 4711);
                comm.Reply(0x100A0000, 0, Encoding.ASCII.GetBytes("1.16.4"));
                comm.Reply(0x3B0C0000, 125);
                comm.Reply(0x3B010000, 0x10);
                comm.Reply(0x3B020000, 500);
                // The clock and runtime keys are answered before the first tick, and Sent is
                // cleared so that the reads afterwards show only what the tick polls.
                comm.Reply(0x3B070002, 2026);
                comm.Reply(0x3B070003, 12);
                comm.Reply(0x3B040002, 0x012C00FA);
                comm.Sent.Clear();
                Tick(system, "timerControlSystem_Tick");
                Assert.Equal("SYVEVAN", Text(system, "textBoxDeviceType"));
                Assert.Equal("4711", Text(system, "textBoxDeviceSerial"));
                Assert.Equal("1.16.4", Text(system, "textBoxSWVersion"));
                // A reply of 125 shows as 2 h 5 min, which is 125 counted in minutes.
                Assert.Equal("2 h 5 min", Text(system, "textBoxDriveOperatingHours"));
                Assert.Equal("0x10", Text(system, "textBoxCANNodeID"));
                Assert.Equal("500", Text(system, "comboBoxCANBaudrate"));
                Assert.StartsWith("00.12.2026", Text(system, "textBoxDriveTime"));
                Assert.Equal("avg:5 max:6", Text(system, "textBoxRuntime"));
                // The tick polls 0x3B070002 through 0x3B070007 and 0x3B040002 but not the device
                // information, which was read only once.
                Assert.Equal(new[] { 0x3B070002, 0x3B070003, 0x3B070004, 0x3B070005, 0x3B070006, 0x3B070007, 0x3B040002 }, comm.Reads);

                Call(system, "buttonDateTimeSet_Click", null, EventArgs.Empty);
                // The set button writes the PC's current date and time, starting with the year on
                // 0x3B070002 and going on to 0x3B070007.
                Assert.Equal(DateTime.Now.Year, comm.Writes(0x3B070002).Last());
                Assert.NotEmpty(comm.Writes(0x3B070007));

                Field<TextBox>(system, "textBoxCANNodeID").Text = "0x0";
                // The node ID text is parsed as hex; zero is refused with an error box and nothing
                // is written, while 0x7 below is written as 7.
                Assert.Equal("Error|CAN Node ID cannot be zero", Answer(() => Call(system, "buttonCANNodeIDSet_Click", null, EventArgs.Empty)));
                Assert.Empty(comm.Writes(0x3B010000));
                Field<TextBox>(system, "textBoxCANNodeID").Text = "0x7";
                Call(system, "buttonCANNodeIDSet_Click", null, EventArgs.Empty);
                Assert.Equal(7, comm.Writes(0x3B010000).Last());

                // Index 3 of the baud-rate list is written as 1000 by its set button, whereas the
                // runtime measurement choice further down is written as soon as it is selected.
                Field<ComboBox>(system, "comboBoxCANBaudrate").SelectedIndex = 3;
                Call(system, "buttonCANBaudrateSet_Click", null, EventArgs.Empty);
                Assert.Equal(1000, comm.Writes(0x3B020000).Last());
                Field<ComboBox>(system, "comboBoxRuntimeMeasurementSelect").SelectedIndex = 2;
                Assert.Equal(2, comm.Writes(0x3B040001).Last());
            }
        }

        [Fact]
        public void CommutationShowsOffsetAndSendsCalculateOnlyAfterConfirmation()
        {
            using (ControlCommutation commutation = Open(new ControlCommutation(comm, drive)))
            {
                Tick(commutation, "timerControlSystem_Tick");
                // Each tick reads 0x39010000 and 0x10230003; a reply is shown only on the tick
                // after it arrives.
                Assert.Equal(new[] { 0x39010000, 0x10230003 }, comm.Reads);
                comm.Reply(0x39010000, 16384);
                Tick(commutation, "timerControlSystem_Tick");
                Assert.Equal("16384", Text(commutation, "textBoxOffsetCnt"));
                // A count of 16384 is expected to show as 90 electrical degrees.
                Assert.Equal("90", Text(commutation, "textBoxOffsetDegElec"));

                // Cancel in the confirmation box sends nothing, while OK sends the zero command as
                // text.
                Answer(() => Call(commutation, "buttonGenerateOffset_Click", null, EventArgs.Empty), "Cancel");
                Assert.Empty(comm.Writes(0x10230001));
                Answer(() => Call(commutation, "buttonGenerateOffset_Click", null, EventArgs.Empty));
                Assert.Equal("zero\n", Encoding.ASCII.GetString(comm.Data.ToArray()));
            }
        }

        [Fact]
        public void ProfinetSettingsShowDeviceIdentificationAndReload()
        {
            using (ControlPNSettings pn = Open(new ControlPNSettings(comm, drive)))
            {
                // The identification panel inside the PROFINET screen does the reading and has its
                // own timer.
                ControlDeviceIdentification id = Field<ControlDeviceIdentification>(pn, "controlDeviceIdentification");
                // The screen's only read on start uses key 1.
                Assert.Equal(new[] { 1 }, comm.Reads);
                comm.Reply(1, 5);  // not a whole block: ignored
                Tick(id, "timerUpdateTimer_Tick");
                Assert.Equal("", Text(id, "labelIPAddress"));

                // Per the asserted labels, bytes 0-3 hold the IP address and 4-7 the subnet mask;
                // after four more address bytes come three 6-byte MAC addresses, the first shown
                // for the interface and the third for port 2, and then the name padded to 240
                // characters.
                byte[] block = new byte[] { 127, 0, 0, 1, 255, 255, 255, 0, 127, 0, 0, 254, 2, 0, 0, 0, 0, 1, 2, 0, 0, 0, 0, 2, 2, 0, 0, 0, 0, 3 }
                    .Concat(Encoding.ASCII.GetBytes("drive-1".PadRight(240))).ToArray();
                comm.Reply(1, 0, block);
                Tick(id, "timerUpdateTimer_Tick");
                Assert.Equal("127.0.0.1", Text(id, "labelIPAddress"));
                Assert.Equal("255.255.255.0", Text(id, "labelSubnetMask"));
                Assert.Equal("02:00:00:00:00:01", Text(id, "labelInterfaceMacAddress"));
                Assert.Equal("02:00:00:00:00:03", Text(id, "labelPort2MacAddress"));
                Assert.Equal("drive-1", Text(id, "labelDeviceName").Trim());

                // Reload repeats the read of key 1.
                Call(id, "buttonReloadInfo_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1, 1 }, comm.Reads);
            }
        }

        [Fact]
        public void EtherNetIPSettingsShowAddressesNamesAndConfigurationAndReload()
        {
            using (ControlEIPSettings eip = Open(new ControlEIPSettings(comm, drive)))
            {
                // On start the screen reads three address keys, the block on key 1, the two name
                // keys and the configuration key.
                Assert.Equal(new[] { 0x3F040000, 0x3F050000, 0x3F060000, 1, 0x3F090000, 0x3F0A0000, 0x3F010000 }, comm.Reads);
                // CreateControl gives the screen and its children window handles, which
                // Control.Invoke and BeginInvoke need; the replies below come from another thread.
                eip.CreateControl();
                // Per the asserted labels, this block is a 6-byte MAC followed by the domain name
                // padded to 49 characters and the host name padded to 65, and no replies are sent
                // on 0x3F09 or 0x3F0A.
                byte[] block = new byte[] { 2, 0, 0, 0, 0, 9 }.Concat(Encoding.ASCII.GetBytes("plant.local".PadRight(49) + "drive-1".PadRight(65))).ToArray();
                // replies come on the driver's receive thread
                Thread rx = new Thread(() =>
                {
                    comm.Reply(0x3F040000, 0x0100007F);
                    comm.Reply(0x3F050000, 0x00FFFFFF);
                    comm.Reply(0x3F060000, unchecked((int)0xFE00007F));
                    comm.Reply(1, 0, block);
                    comm.Reply(0x3F010000, 1);
                });
                rx.Start();
                // Pumping messages until the reply thread ends lets any work the screen posts to
                // this thread run; a plain Join could block while the reply thread waits on this
                // one.
                while (rx.IsAlive)
                    Application.DoEvents();
                Assert.Equal("127.0.0.1", Text(eip, "labelIPAddressValue"));
                Assert.Equal("255.255.255.0", Text(eip, "labelSubnetValue"));
                Assert.Equal("127.0.0.254", Text(eip, "labelGatewayValue"));
                Assert.Equal("02:00:00:00:00:09", Text(eip, "labelInterfaceMacAddress"));
                Assert.Equal("plant.local", Text(eip, "labelDomainNameValue").Trim());
                Assert.Equal("drive-1", Text(eip, "labelHostNameValue").Trim());
                Assert.Equal("DHCP", Text(eip, "labelConfigurationTypeValue"));

                Call(eip, "buttonLoadInfo_Click", null, EventArgs.Empty);
                // Loading again repeats the seven start reads, for 14 in all.
                Assert.Equal(14, comm.Reads.Count);
            }
        }
        /// <summary>
        /// Through the text driver the domain and host name strings (0x3F09, 0x3F0A) come as
        /// numbers, as every object the driver does not read as a data block; the configuration
        /// type reply behind them still arrives.
        /// </summary>
        [Fact]
        public void EtherNetIPSettingsReadThroughTheTextDriverPastTheNameStrings()
        {
            // The local helper answers on a free port, and the driver connects to it as the
            // address, an underscore and the port.
            int port = StandIn.FreePort();
            using (new StandIn("text=" + port))
            {
                // A real EthernetComm replaces the RecordingDriver here and is registered by hand,
                // as Open would do.
                EthernetComm driver = new EthernetComm(drive);
                string error = "";
                Assert.Equal(CommPortState.OPEN_SUCCESS, driver.connect("127.0.0.1_" + port, false, ref error));
                using (ControlEIPSettings eip = new ControlEIPSettings(driver, drive))
                {
                    driver.registerListener(eip);
                    eip.CreateControl();
                    eip.start();
                    // Waits up to 300 rounds of 10 ms, about three seconds, pumping messages so
                    // the screen's updates reach its labels.
                    for (int i = 0; i < 300 && Text(eip, "labelConfigurationTypeValue") != "Stored Value"; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    // The driver is closed before the asserts, so a failing assert does not leave
                    // the connection open.
                    driver.close();
                    Assert.Equal("Stored Value", Text(eip, "labelConfigurationTypeValue"));
                    Assert.Equal("0.0.0.0", Text(eip, "labelGatewayValue"));
                }
            }
        }
    }
}
