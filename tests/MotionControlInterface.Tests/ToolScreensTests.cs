/*
 * Starts the tool screens as the main form does and checks, through a recording driver, which keys
 * they read and write and how replies appear after a timer tick. Private fields and handlers are
 * reached with Member, which walks the type hierarchy, and text boxes are found by their
 * key-derived names. Most tests clear the sent list after start, so later indexes count only the
 * traffic the test itself causes. FormMain's static flags are set per instance, and Dispose resets
 * only CommConnectionActive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.Drive.Control.Functions.FaultsAndWarnings;
using MotionControlInterface.Drive.Functions.CAM;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class ToolScreensTests : IDisposable
    {
        private readonly RecordingDriver driver = new RecordingDriver();
        private readonly CANopenObjectDictionary dict = new CANopenObjectDictionary();

        public ToolScreensTests()
        {
            // The relative .xdd path below is resolved against this directory.
            Environment.CurrentDirectory = StandIn.Bin;
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            FormMain.CommConnectionActive = true;
            // A static flag that Dispose does not restore, so it is set explicitly for every test.
            FormMain.StopCyclicRequests = false;
        }

        public void Dispose()
        {
            FormMain.CommConnectionActive = false;
        }

        /// <summary>
        /// As FormMain.addControl starts a screen.
        /// </summary>
        private static T Started<T>(T screen) where T : ControlTemplate
        {
            screen.backButtonClick = (sender, e) => { };
            screen.Localize();
            screen.start();
            return screen;
        }

        private static object Member(object o, string name, params object[] args)
        {
            // Each level is searched separately because private members of a base type are not
            // returned from a derived type. At each level a non-public instance field wins over a
            // method of the same name. A field yields its value and ignores args; a method yields
            // its return value, null for void. Public members are never found.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (m != null) return m.Invoke(o, args);
            }
            // Thrown when no level declares a non-public instance field or method by that name.
            throw new MissingMemberException(name);
        }

        private static void Tick(object screen)
        {
            // Runs the timer handler once, with a null sender, so received values are copied to
            // the controls.
            Member(screen, "timerUpdate_Tick", null, EventArgs.Empty);
        }

        private static void Enter(Control screen, int key, string text)
        {
            TextBox box = (TextBox)screen.Controls.Find("textBox" + key.ToString("X8"), true)[0];
            box.Text = text;
            // OnKeyUp is taken from Control and invoked on the TextBox; reflection dispatches to
            // any override, as a real Enter key would.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static string Shown(Control screen, int key)
        {
            return screen.Controls.Find("textBox" + key.ToString("X8"), true)[0].Text;
        }

        [Fact]
        public void DriveMonitorReadsActualValuesOnEveryTickAndNeverWritesThem()
        {
            ControlDriveMonitor monitor = Started(new ControlDriveMonitor(driver, new DriveParameter(), dict));
            // A second start after Started; the sent list is cleared next so only traffic from the
            // receive, the tick and the Enter below is counted.
            monitor.start();
            driver.Sent.Clear();

            monitor.receiveMessage(new CommMessage { key = ObjDictMacros.OD_TORQUE_ACTUAL_VALUE, data = 250 });
            Tick(monitor);
            Assert.Equal("250", Shown(monitor, ObjDictMacros.OD_TORQUE_ACTUAL_VALUE));
            // Enter in an actual value's box writes nothing.
            Enter(monitor, ObjDictMacros.OD_TORQUE_ACTUAL_VALUE, "7");

            Assert.Equal(new[] { 0x60640000, 0x606C0000, 0x60770000, 0x60780000, 0x60790000, 0x3A000000, 0x390D0000 }, driver.Reads);
            // Seven sent entries for the seven read keys above, in that order, leave no entry for
            // a write from the Enter.
            Assert.Equal(7, driver.Sent.Count);
        }

        [Fact]
        public void MotionTaskIndexIsWrittenAndTaskStartedThroughCommand()
        {
            ControlMotionTasks tasks = Started(new ControlMotionTasks(driver, new DriveParameter(), dict));
            // Starting reads the motion task parameter sets, including the jerk of set 5.
            Assert.Contains(ObjDictMacros.OD_MOTIONTASK_PARAMETER_SET_5_JERK, driver.Reads);
            driver.Sent.Clear();

            Enter(tasks, ObjDictMacros.OD_MOTION_TASK_INDEX, "3");
            ((Button)tasks.Controls.Find("buttonStart", true)[0]).PerformClick();
            tasks.receiveMessage(new CommMessage { key = ObjDictMacros.OD_MOTION_TASK_STATE, data = 2 });
            Tick(tasks);

            Assert.Equal(new[] { CANopenCommands.CMD_DOWNLOAD_EXPEDITED_16BIT, ObjDictMacros.OD_MOTION_TASK_INDEX, 3 }, driver.Sent[0]);
            // Sent[1], between the index write and the task command, is not checked.
            Assert.Equal(new[] { CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT, ObjDictMacros.OD_MOTION_TASK_COMMAND, 1 }, driver.Sent[2]);
            Assert.Equal("2", Shown(tasks, ObjDictMacros.OD_MOTION_TASK_STATE));
        }

        [Fact]
        public void CamOffsetIsWrittenAndStatusShown()
        {
            ControlCAM cam = Started(new ControlCAM(driver, new DriveParameter(), dict));
            Assert.Equal(new[] { 0x3C060001, 0x3C060002, 0x3C060003 }, driver.Reads);
            driver.Sent.Clear();

            Enter(cam, ObjDictMacros.OD_CAMDISK_OFFSET, "-500");
            cam.receiveMessage(new CommMessage { key = ObjDictMacros.OD_CAMDISK_STATUS, data = 4 });
            Tick(cam);

            // The offset goes out with the plain expedited command and the negative value
            // unchanged.
            Assert.Equal(new[] { CANopenCommands.CMD_DOWNLOAD_EXPEDITED, ObjDictMacros.OD_CAMDISK_OFFSET, -500 }, driver.Sent[0]);
            Assert.Equal("4", Shown(cam, ObjDictMacros.OD_CAMDISK_STATUS));
        }

        [Fact]
        public void ParameterListReadsAllOnceShowsRepliesSortsAndWritesAnEditedValue()
        {
            // Static flag shared across instances; reset so this start does the full read.
            ControlMonitorParameters.isDataReadOnce = false;
            ControlMonitorParameters parameters = Started(new ControlMonitorParameters(driver, new DriveParameter(), dict));
            parameters.start();
            ListView list = (ListView)Member(parameters, "listViewParameters");
            TextBox edit = (TextBox)Member(parameters, "textBoxEdit");
            Func<int, ListViewItem> item = key => ((Dictionary<int, ListViewItem>)Member(parameters, "items"))[key];

            Assert.True(ControlMonitorParameters.isDataReadOnce);
            // Two starts but one read per dictionary entry: the flag set by the first start keeps
            // the second from reading again.
            Assert.Equal(dict.list.Count, driver.Reads.Count);
            Assert.Equal(dict.list.Count, list.Items.Count);
            driver.Sent.Clear();

            // Strings arrive in bytes rather than data and are shown as their ASCII text.
            parameters.receiveMessage(new CommMessage { key = ObjDictMacros.OD_MANUFACTURER_DEVICE_NAME, bytes = Encoding.ASCII.GetBytes("DRIVE7").ToList() });
            parameters.receiveMessage(new CommMessage { key = ObjDictMacros.OD_DEVICE_TYPE, data = unchecked((int)0xFFFF0192) });
            Tick(parameters);
            Assert.Equal("DRIVE7", item(ObjDictMacros.OD_MANUFACTURER_DEVICE_NAME).SubItems[2].Text);
            // 0xFFFF0192 does not fit an int, so it is cast unchecked and arrives negative; the
            // screen shows it unsigned: 0xFFFF0000 is 4294901760, plus 0x192 (402) gives
            // 4294902162.
            Assert.Equal("4294902162", item(ObjDictMacros.OD_DEVICE_TYPE).SubItems[2].Text);

            // Mono's ListView sorts only once it has a window.
            IntPtr window = list.Handle;
            // Column 1 holds the names; after sorting, the first row's name is checked.
            Member(parameters, "listViewParameters_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal("Abort connection option code", list.Items[0].SubItems[1].Text);

            // A read-only object opens no editor; a writable one is written with its width.
            Member(parameters, "beginEdit", item(ObjDictMacros.OD_DEVICE_TYPE));
            // The device type object is read-only, so no item becomes the one being edited.
            Assert.Null(Member(parameters, "editedItem"));
            Member(parameters, "beginEdit", item(ObjDictMacros.OD_LIFE_TIME_FACTOR));
            edit.Text = "7";
            Member(parameters, "textBoxEdit_KeyUp", edit, new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT, ObjDictMacros.OD_LIFE_TIME_FACTOR, 7 }, driver.Sent[0]);
            // After the write the edited key is read back, and it is the only read since the
            // clear.
            Assert.Equal(ObjDictMacros.OD_LIFE_TIME_FACTOR, driver.Reads.Single());
        }

        [Fact]
        public void FaultsShowGroupsAndListAsText()
        {
            ControlFaultsAndWarnings faults = Started(new ControlFaultsAndWarnings(driver, new DriveParameter()));
            // 34 reads on start, written as 2 + 2 * 16; 0x3D010012 is among them.
            Assert.Equal(2 + 2 * 16, driver.Reads.Count);
            Assert.Contains(0x3D010012, driver.Reads);

            faults.receiveMessage(new CommMessage { key = ObjDictMacros.OD_ERROR_LIST_GROUP_ERROR, data = 0x4 });
            faults.receiveMessage(new CommMessage { key = ObjDictMacros.OD_ERROR_LIST_ERROR_1, data = 0x18000002 });
            faults.receiveMessage(new CommMessage { key = ObjDictMacros.OD_ERROR_LIST_TIMESTAMP_1, data = 7200 });
            faults.receiveMessage(new CommMessage { key = ObjDictMacros.OD_WARNING_LIST_GROUP_WARNING, data = 0 });
            Tick(faults);
            ListViewItem first = ((ListView)Member(faults, "listViewErrors")).Items[0];

            // Group value 0x4 is shown as the encoder group name, and a warning group of 0 as no
            // warnings.
            Assert.Equal("error_encoder", ((Label)Member(faults, "labelGroupErrors")).Text);
            Assert.Equal("no warnings", ((Label)Member(faults, "labelGroupWarnings")).Text);
            // Error row: entry number, code as 0x plus eight hex digits, its text name, and the
            // timestamp as received.
            Assert.Equal(new[] { "1", "0x18000002", "error_encoder_comm_error", "7200" }, first.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        }
    }
}
