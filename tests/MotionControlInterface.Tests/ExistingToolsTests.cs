/*
 * Drives existing tool screens the way a user would: move to fixed stop, acceleration sensor,
 * interpolated motion, sync motion and the test form. It uses reflection to reach their private
 * controls, timers and click handlers. Most tests put a RecordingDriver in place of the
 * communication driver: they check the object keys it was asked to read or write, feed replies
 * with Reply, and pump the WinForms message loop so timers and marshalled calls run. The last test
 * connects a real EthernetComm to the StandIn drive and runs several test-bench sequences on one
 * form, in order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet;
using MotionControlInterface.Drive.Functions.SyncronizedMotion;
using MotionControlInterface.Drive.Functions.Test;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class ExistingToolsTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name throws a NullReferenceException, so
        /// a renamed control fails the test at once.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a private instance method with the given arguments. Exceptions from the method
        /// arrive wrapped in a TargetInvocationException.
        /// </summary>
        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Calls an event handler as a click would: null sender and EventArgs.Empty.
        /// </summary>
        static void Click(object o, string method) { Call(o, method, null, EventArgs.Empty); }

        static CANopenObjectDictionary Dictionary()
        {
            Environment.CurrentDirectory = StandIn.Bin;
            CANopenObjectDictionary dict = new CANopenObjectDictionary();
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            return dict;
        }

        /// <summary>
        /// Keeps the message loop turning in 10 ms steps until done holds or ms elapse. It returns
        /// done() once more, so a condition met on the last step still counts.
        /// </summary>
        static bool Pump(Func<bool> done, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
            return done();
        }

        [Fact]
        public void MoveFixedStopShowsValuesStartsAndStops()
        {
            RecordingDriver comm = new RecordingDriver();
            ControlMoveFixedStop screen = new ControlMoveFixedStop(comm, new DriveParameter(), Dictionary());
            screen.backButtonClick = (s, e) => { };     // as FormMain sets it
            comm.registerListener(screen);
            screen.Localize();
            screen.start();
            // start must request the target position, the stop-current object 0x3C0A and the
            // status word at once.
            Assert.True(comm.Reads.Contains(0x607A0000) && comm.Reads.Contains(0x3C0A0000) && comm.Reads.Contains(0x60410000));

            comm.Reply(0x607A0000, 5000);
            // The timer tick below turns these replies into the text boxes: 5000 as the target and
            // "completed" as the state.
            comm.Reply(0x60410000, 0x1437);     // set-point acknowledged and target reached
            Click(screen, "timerMoveFixedStop_Tick");
            Assert.Equal("5000", Get<TextBox>(screen, "textBoxTargetPosition").Text);
            Assert.Equal("completed", Get<TextBox>(screen, "textBoxMoveFixedStopState").Text);

            Get<TextBox>(screen, "textBoxStopCurrent").Text = "700";
            Click(screen, "buttonStartHoming_Click");
            // The typed 700 is written through the same current conversion the screen uses, so the
            // check holds for whatever current unit is set.
            Assert.Equal(new[] { Units.UnitManager.ConvertSourceToDriveUnits(700, Units.UnitType.Current) }, comm.Writes(0x3C0A0000));
            Assert.Equal(0x801F, comm.Sent.Last()[2]);
            Click(screen, "buttonStopHoming_Click");
            Assert.Equal(Controlword.CONTROLWORD_QUICK_STOP_CMD, comm.Writes(0x60400000).Last());
            // After stop the screen's timer must be off, so no further polls reach the driver.
            screen.stop();
            Assert.False(Get<System.Windows.Forms.Timer>(screen, "timerMoveFixedStop").Enabled);
        }

        [Fact]
        public void AccelerationSensorShowsAxesAndWritesSettings()
        {
            // Set before start and cleared at the end, because the screen's polling depends on
            // this static flag.
            FormMain.CommConnectionActive = true;
            RecordingDriver comm = new RecordingDriver();
            ControlAccelerationSensor screen = new ControlAccelerationSensor(comm, new DriveParameter(), Dictionary());
            screen.backButtonClick = (s, e) => { };     // as FormMain sets it
            comm.registerListener(screen);
            screen.start();
            PictureBox picture = Get<PictureBox>(screen, "pictureBoxDeviceAxes");
            System.Drawing.Image ip20 = picture.BackgroundImage;

            // Sub-index 5 holds the data-rate code and 4 the range code. The device name string is
            // expected to swap the IP20 picture set at start.
            comm.Reply(0x3A120005, 9);
            comm.Reply(0x3A120004, 2);
            comm.Reply(0x65030000, 0, Encoding.ASCII.GetBytes("SYV-0310-F"));
            comm.Reply(0x3A120001, 1500000);
            comm.Reply(0x3A120007, 2000000);
            comm.Reply(0x3A120008, 86400);
            Click(screen, "updateTimer_Tick");

            // Code 9 shows as 50.0 Hz and code 2 as ±8g. The range is written back once, as 2.
            Assert.Equal("50.0 Hz", Get<ComboBox>(screen, "comboBoxOutputDataRate").Text);
            Assert.Equal("± 8g", Get<ComboBox>(screen, "comboBoxRangeSettings").Text);
            Assert.Equal(new[] { 2 }, comm.Writes(0x3A120004));
            Assert.NotSame(ip20, picture.BackgroundImage);
            ControlAccSensorAxis x = Get<ControlAccSensorAxis>(screen, "controlAccSensorAxisX");
            // 1500000 shows as 1.5g, so one g is 1000000 in the drive's value. The timestamp 86400
            // s is one day after the Unix epoch, shown as dd.MM.yyyy.
            Assert.Equal("1.5g", Get<RichTextBox>(x, "richTextBoxAccelerationValue").Text);
            Assert.Equal("2000000", Get<TextBox>(x, "textBoxMaxValue").Text);
            Assert.Equal("02.01.1970 00:00:00", Get<TextBox>(x, "textBoxTimestamp").Text);
            Assert.Equal("8g", Get<Label>(x, "labelHighestLimit").Text);

            TextBox warning = Get<TextBox>(x, "textBoxWarningValue");
            warning.Text = "500000";
            // The warning value is written only on a Return key-up, here 500000 to sub-index 0x0D.
            Call(x, "textBox_KeyUp", warning, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { 500000 }, comm.Writes(0x3A12000D));
            Click(screen, "buttonResetMaximumValue_Click");
            // Resetting the maximum writes 1 to sub-index 6.
            Assert.Equal(new[] { 1 }, comm.Writes(0x3A120006));
            screen.stop();
            FormMain.CommConnectionActive = false;
            Assert.False(Get<System.Windows.Forms.Timer>(screen, "updateTimer").Enabled);
        }

        [Fact]
        public void InterpolatedMotionStreamsSineSetPoints()
        {
            RecordingDriver comm = new RecordingDriver();
            DriveParameter param = new DriveParameter();
            ControlInterpolatedMotion screen = new ControlInterpolatedMotion(comm, param, Dictionary());
            comm.registerListener(screen);
            // Reading Handle creates the window handle, which the screen needs to marshal calls
            // from its sending loop to the UI thread.
            IntPtr handle = screen.Handle;
            screen.start();
            // Start before Init sends nothing: the loop's log is made by Init.
            Click(screen, "buttonStart_Click");
            Thread.Sleep(100);
            // The loop thread adds frames, so Frames is read under the same lock the driver takes.
            lock (comm) Assert.Empty(comm.Frames);
            Click(screen, "buttonInit_Click");
            // Init maps transmit PDO 2 to this node's COB-ID and sets its transmission type to 1.
            Assert.Equal(new[] { PDOManager.getCANopenTransmitPDOID(2, param.CANopenID, true) }, comm.Writes(0x18020001));
            Assert.Equal(new[] { 1 }, comm.Writes(0x18020002));

            Click(screen, "buttonStart_Click");
            int setPoint = PDOManager.getCANopenReceivePDOID(2, param.CANopenID, true);
            // More than three receive-PDO 2 frames show that the set-point stream keeps running,
            // not just a single frame.
            Assert.True(Pump(() => { lock (comm) return comm.Frames.Count(f => f.Key == setPoint) > 3; }));
            Assert.True(comm.Writes(0x606B0000).Length > 0 && comm.Reads.Contains(0x60640000));

            // The replies come from another thread while Pump turns the message loop, so whatever
            // the screen marshals to the UI thread can run meanwhile. Sub 2 = 1 is shown as
            // PROFILEMNG_STATE_RUNNING.
            Task reply = Task.Run(() => { comm.Reply(0x60640000, 1234); comm.Reply(0x3C080002, 1); });
            Assert.True(Pump(() => reply.IsCompleted));
            Assert.Equal("state:PROFILEMNG_STATE_RUNNING   pos:1234", Get<TextBox>(screen, "textBoxStatus").Text);

            Click(screen, "buttonStop_Click");
            Assert.Equal(0x010F, comm.Writes(0x60400000).Last());
            Thread.Sleep(100);
            // Frames are counted after Stop and compared after screen.stop, so any frame sent by
            // reset or a live loop would show.
            int frames;
            lock (comm) frames = comm.Frames.Count;
            Click(screen, "buttonReset_Click");
            Assert.Equal(new[] { 4 }, comm.Writes(0x3C080001));
            screen.stop();
            Thread.Sleep(100);
            // The driver's count must not change across 100 ms once stop has returned, which shows
            // that the loop thread has ended.
            int count = comm.Count;
            Thread.Sleep(100);
            Assert.Equal(count, comm.Count);
            lock (comm) Assert.Equal(frames, comm.Frames.Count);
        }

        [Fact]
        public void SyncMotionTogglesTargetAndStopStopsItsTimer()
        {
            RecordingDriver comm = new RecordingDriver();
            DriveParameter param = new DriveParameter();
            CANopenObjectDictionary dict = Dictionary();
            ControlSyncMotion screen = new ControlSyncMotion(comm, param, dict);
            screen.backButtonClick = (s, e) => { };     // as FormMain sets it
            comm.registerListener(screen);
            screen.start();
            Click(screen, "buttonInit_Click");
            // Init writes 5000000 as profile velocity and maps transmit PDO 1 to this node.
            Assert.Equal(5000000, comm.Writes(0x60810000).Last());
            Assert.Equal(new[] { PDOManager.getCANopenTransmitPDOID(1, param.CANopenID, true) }, comm.Writes(0x18010001));

            dict.replace(0x60610000, 1);        // the drive reports profile position mode
            Click(screen, "buttonStart_Click");
            int rpdo = PDOManager.getCANopenReceivePDOID(1, param.CANopenID, true);
            // The target sits in bytes 2 to 5 of receive PDO 1. The first start sends +20000.
            Assert.Equal(20000, BitConverter.ToInt32(comm.Frames.Last(f => f.Key == rpdo).Value, 2));
            // Each set-point is followed by a SYNC frame on 0x080.
            Assert.Equal(0x080, comm.Frames.Last().Key);

            // feedback: target reached, set-point not acknowledged
            CommMessage fb = new CommMessage { id = PDOManager.getCANopenTransmitPDOID(1, param.CANopenID, true), bytes = new List<byte> { 0x37, 0x04, 0, 0, 0, 0, 0, 0 } };
            // The bytes form status word 0x0437 (little-endian). The next tick takes target
            // reached without acknowledge as the cue to send the opposite target, -20000.
            screen.receiveMessage(fb);
            Click(screen, "updateTimer_Tick");
            Assert.Equal(-20000, BitConverter.ToInt32(comm.Frames.Last(f => f.Key == rpdo).Value, 2));

            Click(screen, "buttonStop_Click");
            // Stop sends 0x010F and then 0x012F as the last two control words.
            Assert.Equal(new[] { 0x010F, 0x012F }, comm.Writes(0x60400000).Skip(comm.Writes(0x60400000).Length - 2));
            screen.stop();
            Assert.False(Get<System.Windows.Forms.Timer>(screen, "updateTimer").Enabled);
        }

        /// <summary>
        /// The EEPROM test takes an unsigned object's reply as its 32 bits: 0x80000001 (a scope
        /// source after a recording) is written back as 0x80000002 and found stored after the
        /// restart. A string object gets the test string written to it. The test's questions are
        /// answered as a user would (connect: yes, connection: OK, the closing box: OK).
        /// </summary>
        [Fact]
        public void EepromTestWritesAnUnsignedValueWithBit31BackOneHigher()
        {
            const int key = 0x3C040002, text = 0x3F0A0000;
            RecordingDriver comm = new RecordingDriver();
            // The text object answers with the last written bytes, or one byte 0x2D before any
            // write. 0x3B030002 answers 0x22 and other keys answer 0. The key answers its last
            // written value, or 0x80000001 before the first write.
            comm.Answer = k => k == text ? RecordingDriver.Message(k, 0, comm.Writes(text).Any() ? comm.Data.ToArray() : new byte[] { 0x2D })
                : RecordingDriver.Message(k, k == 0x3B030002 ? 0x22 : k != key ? 0 : comm.Writes(key).DefaultIfEmpty(unchecked((int)0x80000001)).Last());
            CANopenObjectDictionary dict = new CANopenObjectDictionary();
            // Only these two objects are in the dictionary, so the EEPROM test handles just them.
            // Each Dictionary() call parses the full XDD again.
            dict.add(key, Dictionary().list[key]);
            dict.add(text, Dictionary().list[text]);
            string dir = Path.Combine(Path.GetTempPath(), "mci_eeprom_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            FormMain.CommConnectionActive = false;
            FormTest form = new FormTest(comm, new DriveParameter(), dict);
            comm.registerListener(form);
            IntPtr handle = form.Handle;
            // Sends EEPROMTests.xml into the temp folder, which is deleted afterwards.
            typeof(FormTest).GetField("resultFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, dir);
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            // Every 200 ms, each other open form gets its DialogResult set on its own thread:
            // FormTestCommSettings gets OK and every other form gets Yes. This closes the test's
            // modal boxes.
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    f.BeginInvoke((MethodInvoker)(() => f.DialogResult = f is FormTestCommSettings ? DialogResult.OK : DialogResult.Yes));
            };
            answer.Start();
            try
            {
                // Index 7 of the test list is the EEPROM test.
                Get<ComboBox>(form, "comboBoxTestType").SelectedIndex = 7;
                Click(form, "buttonStartTest_Click");
                // Waits up to 90 s for the test thread to end and shows the log if it does not.
                Assert.True(Pump(() => !Get<Thread>(form, "testThread").IsAlive, 90000), Get<TextBox>(form, "textBoxTest").Text);

                Assert.Contains(unchecked((int)0x80000002), comm.Writes(key));
                string log = Get<TextBox>(form, "textBoxTest").Text;
                // 2147483650 is 0x80000002 read as unsigned and -2147483646 is the same 32 bits as
                // a signed int.
                Assert.Contains("New Value: 2147483650, Actual Value: -2147483646, Stored in EEPROM: Yes", log);
                Assert.Contains("New Value: TestString, Actual Value: 10, Stored in EEPROM: Yes", log);
                Assert.Contains("Test successfully completed", log);
                Assert.Contains("NewValue=\"2147483650\"", File.ReadAllText(Path.Combine(dir, "EEPROMTests.xml")));
            }
            finally
            {
                // The answer timer is stopped first so it closes no forms while the test form is
                // stopped and disposed.
                answer.Stop();
                Click(form, "buttonStopTest_Click");
                form.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TestBenchRunsAgainstTheStandIn()
        {
            int port = StandIn.FreePort();
            using (new StandIn("text=" + port))
            {
                DriveParameter param = new DriveParameter();
                EthernetComm eth = new EthernetComm(param);
                string error = "";
                Assert.Equal(CommPortState.OPEN_SUCCESS, eth.connect("127.0.0.1_" + port, false, ref error));
                FormTest form = new FormTest(eth, param, Dictionary());
                eth.registerListener(form);
                IntPtr handle = form.Handle;
                TextBox log = Get<TextBox>(form, "textBoxTest");
                ComboBox type = Get<ComboBox>(form, "comboBoxTestType");
                try
                {
                    // a one-byte reply (a one-letter string of the stand-in) is taken as well
                    form.receiveMessage(new CommMessage { key = 0, data = 1, bytes = new List<byte> { 0x2D } });

                    // the error test runs to its end: it reads the drive's maximum motor speed
                    type.SelectedIndex = 2;
                    Click(form, "buttonStartTest_Click");
                    Assert.True(Pump(() => log.Text.Contains("stopped drive")), log.Text);
                    Assert.Contains("max motor speed:1000", log.Text);
                    Assert.True(Pump(() => !Get<Thread>(form, "testThread").IsAlive));

                    // the general test fails: the stand-in's current stays 0, not 150
                    type.SelectedIndex = 0;
                    Click(form, "buttonStartTest_Click");
                    Assert.True(Pump(() => log.Text.Contains("test value timeout")), log.Text);
                    Click(form, "buttonStopTest_Click");
                    Assert.True(Pump(() => !Get<Thread>(form, "testThread").IsAlive));

                    // the limit switch test waits for the drive's position, not the current of 0
                    // left from the test before
                    eth.write(param.getCANopenSDOID(0), 0x22, 0x60640000, 5000);
                    type.SelectedIndex = 4;
                    Click(form, "buttonStartTest_Click");
                    Assert.False(Pump(() => log.Text.Contains("negative direction"), 1500), log.Text);
                    eth.write(param.getCANopenSDOID(0), 0x22, 0x60640000, 0);
                    Assert.True(Pump(() => log.Text.Contains("negative direction")), log.Text);
                    Click(form, "buttonStopTest_Click");
                    Assert.True(Pump(() => !Get<Thread>(form, "testThread").IsAlive));

                    // homing sets method, speeds and acceleration at their CiA 402 objects
                    Listener listener = new Listener();
                    eth.registerListener(listener);
                    type.SelectedIndex = 1;
                    Click(form, "buttonStartTest_Click");
                    Assert.True(Pump(() => log.Text.Contains("homing M1 started")), log.Text);
                    Click(form, "buttonStopTest_Click");
                    // 0x40 is an SDO upload request. The Listener collects the replies, which must
                    // hold method 1, speed 100000 and acceleration 1000000.
                    foreach (int key in new[] { 0x60980000, 0x60990001, 0x609A0000 })
                        eth.write(param.getCANopenSDOID(0), 0x40, key, 0);
                    Assert.Equal(1, listener.WaitFor(0x60980000).data);
                    Assert.Equal(100000, listener.WaitFor(0x60990001).data);
                    Assert.Equal(1000000, listener.WaitFor(0x609A0000).data);
                }
                finally
                {
                    // Stops any running test before the link closes, so no thread is left writing
                    // to a closed driver.
                    Click(form, "buttonStopTest_Click");
                    eth.close();
                    form.Dispose();
                }
            }
        }
    }
}
