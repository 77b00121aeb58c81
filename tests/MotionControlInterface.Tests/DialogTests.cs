/*
 * Drives the update dialogs, the firmware generator and the PROFIdrive panels without a user. Each
 * test builds the form or control, registers it as a listener of a RecordingDriver and sets
 * comm.Answer to choose which keys get a reply. It then raises private click and tick handlers
 * through reflection and reads private controls back. The assertions compare the recorded
 * requests, the bytes sent and the texts shown. The constructor and Dispose set and reset the
 * static FormMain.CommConnectionActive flag and create and delete a temporary folder for the files
 * each test writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    /// <summary>
    /// The update dialogs of the Tools menu, the firmware generator and the PROFIdrive settings,
    /// each built as FormMain builds it, with a driver that records the requests and lets the test
    /// answer them.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Formats each recorded request as the command in two hex digits, the key in eight hex
        /// digits and the value in decimal; for example, command 0x22 to key 0x3B060002 with value
        /// 900 gives "22 3B060002 900".
        /// </summary>
        IEnumerable<string> Requests => comm.Sent.Select(s => string.Format("{0:X2} {1:X8} {2}", s[0], s[1], s[2]));

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, so the
        /// GetValue call throws.
        /// </summary>
        static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Calls a private event handler with a null sender and EventArgs.Empty, as if the control
        /// had raised the event; this fits only handlers that take those two parameters.
        /// </summary>
        static void Call(object o, string method)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mci_dialogs_" + Guid.NewGuid().ToString("N"));
        readonly RecordingDriver comm = new RecordingDriver();
        readonly DriveParameter drive = new DriveParameter();

        public DialogTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths such as GlobalResources/Files/syvevan.xdd resolve from the test's
            // output folder.
            Environment.CurrentDirectory = StandIn.Bin;
            FormMain.CommConnectionActive = true;
        }

        public void Dispose()
        {
            FormMain.CommConnectionActive = false;
            Directory.Delete(dir, true);
        }

        string file(string name, byte[] content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void FirmwareUpdateSendsTheFileBlockByBlockAndShowsTheDriveState()
        {
            // The bytes 0 to 255 repeat, so comm.Data shows any block sent out of order or twice.
            byte[] firmware = Enumerable.Range(0, 900).Select(i => (byte)i).ToArray();
            ApplicationSettings.pathFirmware = file("fw.flash", firmware);
            FormFirmwareUpdate form = new FormFirmwareUpdate(comm, drive, null);
            comm.registerListener(form);
            int state = 1;
            // The lambda captures state, so changing it below changes the answers to later polls;
            // keys other than 0x3B060003 get no answer.
            comm.Answer = key => key == 0x3B060003 ? RecordingDriver.Message(key, state) : null;

            Call(form, "buttonStart_Click");
            // With the drive answering 1, three ticks have sent the three blocks and polled after
            // each one.
            for (int i = 0; i < 3; i++) Call(form, "timerUpdate_Tick");
            Assert.Equal(LocalizedText.Txt_Update_State_Receiving, Get<Label>(form, "labelState").Text);
            state = 0;
            // After the drive answers 0 once the whole file has gone out, the label reads Aborted,
            // as asserted below.
            Call(form, "timerUpdate_Tick");
            Call(form, "timerUpdate_Tick");

            // The 900 bytes go out after a size request and a start request, as blocks of 400, 400
            // and 100, each followed by a state poll, plus one more poll on the last tick.
            Assert.Equal(new[] { "22 3B060002 900", "22 3B060001 1",
                "21 3B050000 400", "40 3B060003 0", "21 3B050000 400", "40 3B060003 0", "21 3B050000 100", "40 3B060003 0",
                "40 3B060003 0" }, Requests);
            Assert.Equal(firmware, comm.Data);
            Assert.Equal(900, Get<ProgressBar>(form, "progressBar").Value);
            Assert.Equal(LocalizedText.Txt_Update_State_Aborted, Get<Label>(form, "labelState").Text);
        }

        [Fact]
        public void BatchUpdateConnectsUpdatesAndRestartsEachDeviceOfTheStartupScreen()
        {
            ApplicationSettings.pathFirmware = file("fw.flash", new byte[500]);
            ApplicationSettings.TCPPort = "30999";
            // Creates FormMain without running its constructor, so no window or designer code
            // exists; SuppressFinalize keeps the finalizer from running on that half-built object.
            FormMain main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
            GC.SuppressFinalize(main);
            // Without a network adapter the start-up screen's scan shows a message: close it.
            Timer closer = new Timer { Interval = 200, Enabled = true };
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            main.controlTCPIPCommunicationStartup = new ControlTCPIPCommunicationStartup(comm, new CANopenObjectDictionary());
            closer.Dispose();
            // Replaces the scan's results with two known rows: name, type, an empty third column
            // and the IP address.
            main.controlTCPIPCommunicationStartup.deviceTable.Rows.Clear();
            main.controlTCPIPCommunicationStartup.deviceTable.Rows.Add("axis-1", "SYVEVAN", "", "127.0.0.1");
            main.controlTCPIPCommunicationStartup.deviceTable.Rows.Add("axis-2", "SYVEVAN", "", "127.0.0.3");
            FormMain.CommConnectionActive = false;
            FormBatchFirmwareUpdate form = new FormBatchFirmwareUpdate(comm, drive, main);
            comm.registerListener(form);
            // The state answer is 2 whenever comm.Data.Count is a multiple of 500, otherwise 1;
            // for example, 0 bytes gives 2, 400 gives 1 and 500 gives 2.
            comm.Answer = key => key == 0x3B060003 ? RecordingDriver.Message(key, comm.Data.Count % 500 == 0 ? 2 : 1) : null;

            Call(form, "buttonStart_Click");
            ListBox results = Get<ListBox>(form, "listBoxResults");
            // At most 200 ticks, stopping as soon as both devices have a result line.
            for (int i = 0; i < 200 && results.Items.Count < 2; i++) Call(form, "timerUpdate_Tick");
            Get<Timer>(form, "timerUpdate").Stop();     // its last wait would close a later test's link

            // Each connection string joins a row's IP address and the TCPPort setting with an
            // underscore.
            Assert.Equal(new[] { "127.0.0.1_30999", "127.0.0.3_30999" }, comm.Connections);
            // This request goes out once for each device.
            Assert.Equal(2, Requests.Count(r => r == "22 3B030001 10"));
            // Two devices at 500 bytes each make 1000 bytes.
            Assert.Equal(1000, comm.Data.Count);
            Assert.Equal(new[] { "axis-1 (127.0.0.1): " + LocalizedText.Txt_Update_State_Complete,
                "axis-2 (127.0.0.3): " + LocalizedText.Txt_Update_State_Complete }, results.Items.Cast<string>());
        }

        [Fact]
        public void MotorDatabaseUpdateListsTheMotorsOfTheDatabaseAndSendsIt()
        {
            // The file ElNameplate reads (Application.CompanyName there is the program's company).
            string company = typeof(FormMain).Assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            // Keeps any existing database file, so the finally block can put it back.
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), company, "MotionGUI", "MotorDatabase.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            byte[] old = File.Exists(db) ? File.ReadAllBytes(db) : null;
            // Two motors, each with an id and an mname attribute, which the list view shows in its
            // first two columns.
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<MotorDatabase><M id=\"7\" mname=\"TPM-050\"/><M id=\"9\" mname=\"TAS-100\"/></MotorDatabase>");
            File.WriteAllBytes(db, xml);
            try
            {
                FormElNameplateUpdate form = new FormElNameplateUpdate(comm, drive, null);
                comm.registerListener(form);
                // Answering 2 to the first poll makes the form report Complete after a single
                // block.
                comm.Answer = key => key == 0x3B090003 ? RecordingDriver.Message(key, 2) : null;

                // showMotors takes no parameters, so it is invoked with a null argument array.
                form.GetType().GetMethod("showMotors", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Call(form, "buttonStart_Click");
                Call(form, "timerUpdate_Tick");
                Call(form, "timerUpdate_Tick");

                Assert.Equal(new[] { "7 TPM-050", "9 TAS-100" },
                    Get<ListView>(form, "listViewMotors").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));
                // The database is far shorter than one block, so it goes out whole in one 0x21
                // request of xml.Length bytes, after the size and start requests and before a
                // single poll.
                Assert.Equal(new[] { "22 3B090002 " + xml.Length, "22 3B090001 1", "21 3B080000 " + xml.Length, "40 3B090003 0" }, Requests);
                Assert.Equal(xml, comm.Data);
                Assert.Equal(LocalizedText.Txt_Update_State_Complete, Get<Label>(form, "labelState").Text);
            }
            finally
            {
                // Restores the earlier file or, if there was none, removes the one this test
                // wrote.
                if (old != null) File.WriteAllBytes(db, old); else File.Delete(db);
            }
        }

        [Fact]
        public void FirmwareGeneratorWritesTheScriptAndStartsTheShellWithIt()
        {
            ApplicationSettings.FIRMWAREUPDATE_SOF_FILE = file("hw.sof", new byte[1]);
            ApplicationSettings.FIRMWAREUPDATE_ELF_FILE = file("sw.elf", new byte[1]);
            // Despite the .bat name, the content is a sh script: it echoes its first argument and
            // then a fixed line with both tools marked Done.
            ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE = file("shell.bat", System.Text.Encoding.ASCII.GetBytes("#!/bin/sh\necho \"script $1\"\necho \"sof2flash: Done elf2flash: Done\"\n"));
            // chmod has to succeed for the form to start the script, which ties this test to a
            // Unix host.
            Process.Start("chmod", "+x \"" + ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE + "\"").WaitForExit();
            // A space in the output folder must keep each path one argument of the script and the shell.
            string o = ApplicationSettings.FIRMWAREUPDATE_OUTPUT_PATH = dir + "/out put";
            FormFirmwareGenerator form = new FormFirmwareGenerator();

            Call(form, "buttonGenerate_Click");

            // Blank lines and comment lines are dropped, so only the commands are compared.
            string[] script = File.ReadAllLines(o + "/GenerationScript.sh").Where(l => l.Trim() != "" && !l.StartsWith("#")).ToArray();
            Assert.Equal(new[] {
                "$SOPC_KIT_NIOS2/bin/sof2flash --input=\"" + dir + "/hw.sof\" --output=\"" + o + "/WIDriveHardware.flash\" --epcs --verbose",
                "$SOPC_KIT_NIOS2/bin/elf2flash --input=\"" + dir + "/sw.elf\" --output=\"" + o + "/WIDriveSoftware.flash\" --after=\"" + o + "/WIDriveHardware.flash\" --epcs --verbose",
                "$SOPC_KIT_NIOS2/bin/gnu/H-i686-mingw32/bin/nios2-elf-objcopy -I srec -O binary \"" + o + "/WIDriveHardware.flash\" \"" + o + "/HardwareBinary.bin\"",
                "$SOPC_KIT_NIOS2/bin/gnu/H-i686-mingw32/bin/nios2-elf-objcopy -I srec -O binary \"" + o + "/WIDriveSoftware.flash\" \"" + o + "/SoftwareBinary.bin\"",
                "cat \"" + o + "/HardwareBinary.bin\" \"" + o + "/SoftwareBinary.bin\" > \"" + o + "/FirmwareBinary.bin\"",
                "rm \"" + o + "/HardwareBinary.bin\"",
                "rm \"" + o + "/SoftwareBinary.bin\"",
                "$SOPC_KIT_NIOS2/bin/bin2flash --input=\"" + o + "/FirmwareBinary.bin\" --output=\"" + o + "/FirmwareFlash.flash\" --location=0x0 --verbose" }, script);
            // The shell's $1 is the whole script path, space included, which shows the path
            // reached it as one argument.
            Assert.StartsWith("script " + o + "/GenerationScript.sh", Get<TextBox>(form, "textBoxOutput").Text);
        }

        /// <summary>
        /// Loads the dictionary from the xdd file relative to the current directory, then adds the
        /// control to a host form and shows it before starting the control, so its window handles
        /// exist when start runs.
        /// </summary>
        ControlProfiDSettings profiDrive(Form host)
        {
            CANopenObjectDictionary dict = new CANopenObjectDictionary();
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            ControlProfiDSettings control = new ControlProfiDSettings(comm, drive, dict);
            comm.registerListener(control);
            host.Controls.Add(control);
            host.Show();
            control.Localize();
            control.start();
            return control;
        }

        [Fact]
        public void ProfiDriveOperationModeShowsTheDrivesModeAndWritesTheChoice()
        {
            using (Form host = new Form())
            {
                // Every read of 0x3E030000 is answered with 3, so the combo box shows mode 3.
                comm.Answer = key => key == 0x3E030000 ? RecordingDriver.Message(key, 3) : null;
                ControlProfiDSettings control = profiDrive(host);
                ComboBox modes = Get<ComboBox>(control, "comboBoxOperationMode");
                // SelectedItem is compared as a boxed int, so it must hold the value 3 itself, not
                // a text.
                Assert.Equal(3, modes.SelectedItem);

                modes.SelectedIndex = 2;
                Call(control, "comboBoxOperationMode_SelectionChangeCommitted");
                control.stop();
                // Leaving out keys that begin with 03 leaves only the mode read, the 0x2F write of
                // the chosen index 2 and the read of 0x60610000.
                Assert.Equal(new[] { "40 3E030000 0", "2F 3E030000 2", "40 60610000 0" }, Requests.Where(r => !r.Contains(" 03")));
            }
        }

        [Fact]
        public void ProfiDriveAlarmPanelSendsAndResetsAlarms()
        {
            using (Form host = new Form())
            {
                ControlProfiDSettings control = profiDrive(host);
                ControlAlarmsDiagnosis alarms = Get<ControlAlarmsDiagnosis>(control, "controlAlarmsDiagnosis");
                comm.Answer = key => key == 0x03F00001 ? RecordingDriver.Message(key, 2) : null;

                // With alarm type index 1, sending the low alarm writes 1 to 0x03F00008 and 2 to
                // 0x03EF0000, and resetting the high alarm writes 16 to 0x03EF0000, as the first
                // three expected requests show.
                Get<ComboBox>(alarms, "comboBoxAlarmTypes").SelectedIndex = 1;
                Call(alarms, "buttonSendLowAlarm_Click");
                Call(alarms, "buttonResetHighAlarm_Click");
                // Each tick reads 0x03F00001 and then 0x03F20001; only the first is answered, with
                // 2, and the assertions below expect the low-alarm button to turn red and the
                // high-alarm send button to be disabled.
                Call(alarms, "timerAlarmData_Tick");
                Call(alarms, "timerAlarmData_Tick");
                control.stop();

                Assert.Equal(new[] { "2B 03F00008 1", "2B 03EF0000 2", "2B 03EF0000 16", "40 03F00001 0", "40 03F20001 0" }, Requests.Where(r => r.Contains(" 03")).Take(5));
                Assert.Equal(Color.Red, Get<Button>(alarms, "buttonSendLowAlarm").BackColor);
                Assert.False(Get<Button>(alarms, "buttonSendHighAlarm").Enabled);
            }
        }

        [Fact]
        public void ProfiDriveFaultPanelFillsItsGridFromAFastFaultBufferReply()
        {
            using (Form host = new Form())
            {
                ControlProfiDSettings control = profiDrive(host);
                ControlFaultMechanism faults = Get<ControlFaultMechanism>(control, "controlFaultMechanism");
                // Four arrays of 64 entries each: ushort fault numbers in bytes 0 to 127, ushort
                // codes in 128 to 255, uint values in 256 to 511, and uint times in milliseconds
                // in 512 to 767.
                byte[] buffer = new byte[768];
                BitConverter.GetBytes((ushort)3).CopyTo(buffer, 0);                // fault number
                BitConverter.GetBytes((ushort)0x7E10).CopyTo(buffer, 128);         // fault code
                BitConverter.GetBytes(0x1234ABCDu).CopyTo(buffer, 256);            // fault value
                // 3723000 ms is 3723 s, which is 1 h 2 min 3 s, shown as "01:02:03".
                BitConverter.GetBytes(3723000u).CopyTo(buffer, 512);               // fault time [ms]
                comm.Answer = key => key == 0x03B30000 ? RecordingDriver.Message(key, 768, buffer) : null;

                Call(faults, "buttonReadFaultBuffer_Click");
                Call(faults, "timerFaultData_Tick");
                Call(faults, "buttonResetFaultBuffer_Click");
                control.stop();

                DataGridView grid = Get<DataGridView>(faults, "dataGridViewFaultBuffer");
                // 64 entries give 64 rows, not counting the grid's empty new row.
                Assert.Equal(64, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // The first row shows its index 1, the number 3, the code and the value in hex,
                // and the time as hh:mm:ss.
                Assert.Equal(new[] { "1", "3", "0x7E10", "01:02:03", "0x1234ABCD" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue.ToString()));
                // Reading the buffer writes 1 to 0x03F40000, the tick reads the 768-byte buffer at
                // 0x03B30000, and resetting writes 2 to 0x03F40000.
                Assert.Equal(new[] { "22 03F40000 1", "40 03B30000 0", "22 03F40000 2" }, Requests.Where(r => r.Contains(" 03F4") || r.Contains(" 03B3")));
            }
        }
    }
}
