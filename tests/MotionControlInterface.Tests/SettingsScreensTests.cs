/*
 * Drives each settings screen the way the main form does and checks, through a recording driver,
 * the CAN traffic it produces. Typing into a row's box and pressing Enter sends a write, which is
 * checked as the second-last sent entry. A reply fed to the screen appears only after a timer
 * tick. Key-up, selection-commit and timer handlers are invoked through reflection instead of real
 * input. Tests share static state in FormMain and UnitManager, so unit changes are undone in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class SettingsScreensTests : IDisposable
    {
        /// <summary>
        /// Records the commands the screens send; each entry is an int array of command, key and
        /// data, read back through Last.
        /// </summary>
        private readonly RecordingDriver driver = new RecordingDriver();
        private readonly DriveParameter drive = new DriveParameter();
        private readonly CANopenObjectDictionary dict = new CANopenObjectDictionary();

        public SettingsScreensTests()
        {
            // CodeBase gives the test assembly's location as a URI; its folder becomes the working
            // directory so the relative .xdd path below resolves wherever the runner starts.
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(SettingsScreensTests).Assembly.CodeBase).LocalPath);
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            // Static flag shared by all screens and tests; set here and reset in Dispose.
            FormMain.CommConnectionActive = true;
        }

        public void Dispose()
        {
            FormMain.CommConnectionActive = false;
        }

        /// <summary>As FormMain: the back button's handler, then (addControl) Localize and start.</summary>
        private static T Show<T>(T screen) where T : ControlTemplate
        {
            // A no-op handler gives the screen something to call on back; Localize comes before
            // start to match the main form's order.
            screen.backButtonClick = delegate { };
            screen.Localize();
            screen.start();
            return screen;
        }

        private static void Call(object target, string method, params object[] args)
        {
            // Walks from the runtime type up through each base, looking only at members declared
            // at that level, so the most derived declaration of the name is invoked; invoking a
            // virtual method this way still dispatches to its override.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) { m.Invoke(target, args); return; }
            }
            // Reached only when no type in the chain declares the name.
            throw new MissingMethodException(method);
        }

        private static T Find<T>(System.Windows.Forms.Control screen, string name) where T : System.Windows.Forms.Control
        {
            // Searches all descendants and takes the first match; a missing name throws
            // IndexOutOfRangeException from the empty array.
            return (T)screen.Controls.Find(name, true)[0];
        }

        /// <summary>Types text into the row's box and presses Enter; returns the box.</summary>
        private static TextBox Enter(System.Windows.Forms.Control screen, int key, string text)
        {
            // Boxes are named by key in eight uppercase hex digits, e.g. 0x39000000 gives
            // textBox39000000.
            TextBox box = Find<TextBox>(screen, "textBox" + key.ToString("X8"));
            box.Text = text;
            // Raises the key-up handler directly with Enter, the path the screens use to commit an
            // edit, since there is no keyboard input here.
            Call(box, "OnKeyUp", new KeyEventArgs(Keys.Enter));
            return box;
        }

        /// <summary>The drive answers a read; the screen's timer shows it.</summary>
        private static void Reply(ControlTemplate screen, int key, int value)
        {
            ((CANListenerItf)screen).receiveMessage(new CommMessage { key = key, data = value, bytes = new List<byte>() });
            // Receiving only stores the value; the box changes when the timer handler runs, so
            // both steps are needed before asserting. The sender argument is null.
            Call(screen, "timerUpdate_Tick", null, EventArgs.Empty);
        }

        private int[] Last(int offset = 1)
        {
            // Offset 1 is the most recent entry and 2 the one before it; fewer sent entries than
            // the offset throws.
            return driver.Sent[driver.Sent.Count - offset];
        }

        [Fact]
        public void MotorWritesPolePairsAndFollowsTemperatureUnit()
        {
            using (ControlMotorParameter screen = Show(new ControlMotorParameter(dict, driver, drive)))
            {
                // Registered so the UnitChanged call below reaches this screen.
                UnitManager.UManager.RegisterListener(screen);
                // The screen reads the pole-pair key as soon as it starts.
                Assert.Contains(driver.Sent, w => w[0] == 0x40 && w[1] == 0x39000000);
                TextBox box = Enter(screen, 0x39000000, "5");
                // Enter sends the write and then a read of the same key, so the write is
                // second-last.
                Assert.Equal(new[] { 0x2F, 0x39000000, 5 }, Last(2));
                Assert.Equal(new[] { 0x40, 0x39000000, 0 }, Last());
                Reply(screen, 0x39000000, 5);
                Assert.Equal("5", box.Text);

                try
                {
                    // Fahrenheit: the unit label changes and the limit is read again and converted.
                    UnitManager.UManager.UnitChanged((int)UnitType.Temperature, (int)TemperatureUnits.Fahrenheit);
                    Assert.Equal(new[] { 0x40, 0x390E0000, 0 }, Last());
                    Reply(screen, 0x390E0000, 100);
                    // 100 °C in Fahrenheit: 100 × 9 / 5 + 32 = 212.
                    Assert.Equal("212", Find<TextBox>(screen, "textBox390E0000").Text);
                    Assert.Contains(Controls(screen), c => c is Label && c.Text == "°F");
                }
                finally
                {
                    // UnitManager.UManager is shared by every test, so Celsius is restored even
                    // when an assert fails.
                    UnitManager.UManager.UnitChanged((int)UnitType.Temperature, (int)TemperatureUnits.Celsius);
                }
            }
        }

        /// <summary>
        /// Depth-first, each parent before its children, covering every nested control; a control's
        /// Controls holds only its direct children.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        [Fact]
        public void FeedbackWritesEncoderType()
        {
            using (ControlFeedback screen = Show(new ControlFeedback(driver, drive, dict)))
            {
                TextBox box = Enter(screen, 0x35000000, "2");
                Assert.Equal(new[] { 0x2F, 0x35000000, 2 }, Last(2));
                Reply(screen, 0x35000000, 2);
                Assert.Equal("2", box.Text);
            }
        }

        [Fact]
        public void CurrentLoopWritesCurrentLimitInDriveUnits()
        {
            // Saved so the finally block can put the shared unit back as it was.
            CurrentUnits unit = UnitManager.UManager.ActualCurrentUnit;
            UnitManager.UManager.UnitChanged((int)UnitType.Current, (int)CurrentUnits.Amperes);
            try
            {
                using (ControlCurrentLoop screen = Show(new ControlCurrentLoop(driver, dict, drive)))
                {
                    TextBox box = Enter(screen, 0x36110000, "1.5");
                    // 1.5 A is sent as 1500, a factor of 1000 between shown and sent values; the
                    // reply 2500 below shows as 2.5 by the same factor.
                    Assert.Equal(new[] { 0x22, 0x36110000, 1500 }, Last(2));
                    Reply(screen, 0x36110000, 2500);
                    Assert.Equal("2.5", box.Text);
                }
            }
            finally
            {
                UnitManager.UManager.UnitChanged((int)UnitType.Current, (int)unit);
            }
        }

        [Fact]
        public void VelocityLoopWritesGain()
        {
            using (ControlVelocityLoop screen = Show(new ControlVelocityLoop(driver, dict, drive)))
            {
                TextBox box = Enter(screen, 0x37000000, "250");
                Assert.Equal(new[] { 0x22, 0x37000000, 250 }, Last(2));
                Reply(screen, 0x37000000, 250);
                Assert.Equal("250", box.Text);
            }
        }

        [Fact]
        public void HomingWritesMethodStartsAndShowsState()
        {
            using (ControlHoming screen = Show(new ControlHoming(driver, drive, dict)))
            {
                TextBox box = Enter(screen, 0x60980000, "35");
                Assert.Equal(new[] { 0x2F, 0x60980000, 35 }, Last(2));
                Reply(screen, 0x60980000, 35);
                Assert.Equal("35", box.Text);

                Find<Button>(screen, "buttonStartHoming").PerformClick();
                // Start homing sends three writes in order; the last two go to the same key, 0x0F
                // then 0x1F, which differ only in bit 4.
                Assert.Equal(new[] { 0x2F, 0x60600000, 6 }, Last(3));
                Assert.Equal(new[] { 0x2B, 0x60400000, 0x0F }, Last(2));
                Assert.Equal(new[] { 0x2B, 0x60400000, 0x1F }, Last());
                // Statusword with homing attained and target reached.
                Reply(screen, 0x60410000, 0x1437);
                Assert.Equal(GlobalResources.LocalizedText.LocalizedText.Txt_HomingState_HOMING_STATE_SUCCESS, Find<Label>(screen, "labelHomingStateValue").Text);
            }
        }

        [Fact]
        public void DigitalIOWritesConfigurationWordAndShowsValues()
        {
            using (ControlDigitalIO screen = Show(new ControlDigitalIO(driver, drive)))
            {
                ComboBox mode2 = Find<ComboBox>(screen, "comboBoxMode2");
                ComboBox polarity2 = Find<ComboBox>(screen, "comboBoxPolarity2");
                mode2.SelectedIndex = (int)DigitalIO.DigitalIOModes._3_Homing_Switch;
                polarity2.SelectedIndex = (int)DigitalIO.DigitalIOPolarities._1_Active_Low;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // commit handler is called directly to trigger the write.
                Call(polarity2, "OnSelectionChangeCommitted", EventArgs.Empty);
                // Input 2 in the second byte: mode 3, active low (bit 5).
                Assert.Equal(new[] { 0x22, 0x3A130001, 0x2300 }, Last(2));
                Assert.Equal(new[] { 0x40, 0x3A130001, 0 }, Last());

                // One byte per input, lowest byte first: 0x02 gives input 1 mode index 2, 0x00
                // gives input 2 index 0, and the top byte 0x01 gives input 4 index 1.
                Reply(screen, 0x3A130001, 0x01000002);
                Assert.Equal(2, Find<ComboBox>(screen, "comboBoxMode1").SelectedIndex);
                Assert.Equal(0, mode2.SelectedIndex);
                Assert.Equal(1, Find<ComboBox>(screen, "comboBoxMode4").SelectedIndex);
                Reply(screen, 0x3A130005, 5);
                Assert.Equal("5", Find<TextBox>(screen, "textBoxInputValues").Text);
            }
        }

        [Fact]
        public void ServiceMotionFollowsOperationModeAndStarts()
        {
            using (ControlServiceMotion screen = Show(new ControlServiceMotion(driver, drive, dict)))
            {
                TextBox start = Find<TextBox>(screen, "textBox3C000006");
                // Changing the mode only enables or disables boxes: profile position disables the
                // start box, and profile velocity enables it along with the 0x3C000002 box.
                screen.RefreshServiceMotionMode(OperationModes.OpModes.PROFILE_POSITION);
                Assert.False(start.Enabled);
                screen.RefreshServiceMotionMode(OperationModes.OpModes.PROFILE_VELOCITY);
                Assert.True(start.Enabled && Find<TextBox>(screen, "textBox3C000002").Enabled);

                Enter(screen, 0x3C000006, "1");
                Assert.Equal(new[] { 0x2F, 0x3C000006, 1 }, Last(2));
                Reply(screen, 0x3C000006, 1);
                Assert.Equal("1", start.Text);
            }
        }
    }
}
