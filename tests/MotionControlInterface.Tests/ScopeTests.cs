/*
 * Runs the scope screen against a RecordingDriver through one recording of three samples on two
 * channels. The test sets the screen's private controls, clicks start, answers one state reply and
 * the sample uploads, and fires the scope timer by hand between steps. It then checks the setup
 * written to the drive, the drawn curves, and a save-and-load round trip through a file dialog
 * answered by a timer. Each test gets a new screen from the constructor, and Dispose stops that
 * screen before disposing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Xunit;
using ZedGraph;

namespace MotionControlInterface.Tests
{
    public class ScopeTests : IDisposable
    {
        readonly RecordingDriver comm = new RecordingDriver();
        readonly ControlScope scope;

        public ScopeTests()
        {
            // The dictionary path below is relative to the build output, so the current directory
            // is moved there first.
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(ScopeTests).Assembly.CodeBase).LocalPath);
            // Creates the directory named by the screen's private static field, so it exists
            // before the screen runs.
            Directory.CreateDirectory((string)typeof(ControlScope).GetField("ScopeSettingsAppDataLocation", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            var dict = new CANopenObjectDictionary();
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            FormMain.CommConnectionActive = true;
            scope = new ControlScope(comm, new DriveParameter(), dict);
            scope.Localize();
            scope.start();
        }

        public void Dispose()
        {
            scope.stop();   // gives the cyclic requests back
            scope.Dispose();
            FormMain.CommConnectionActive = false;
        }

        /// <summary>
        /// F reads a private field of the screen and Call invokes a private handler with a null
        /// sender and empty EventArgs; a wrong name makes either throw a NullReferenceException.
        /// </summary>
        T F<T>(string name) { return (T)typeof(ControlScope).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope); }
        void Call(string name) { typeof(ControlScope).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scope, new object[] { null, EventArgs.Empty }); }
        void Tick() { Call("timerScope_Tick"); }

        void Record()
        {
            F<ComboBox>("comboBoxSourceChannel1").SelectedIndex = 32;   // DRIVE_STATE (no unit)
            F<ComboBox>("comboBoxSourceChannel2").SelectedIndex = 31;   // CONTROLWORD
            F<ComboBox>("comboBoxSampleTime").SelectedIndex = 6;        // 10 ms
            F<NumericUpDown>("numericUpDownNumberOfSamples").Value = 3;
            F<CheckBox>("checkBoxContinuousRecording").Checked = false;
            F<TextBox>("textBoxTriggerLevel").Text = "0.0";
            F<TextBox>("textBoxHorizontalTriggerPosition").Text = "20";
            // Only channels 1 and 2 record, while all five are visible with offset 0.
            for (int i = 1; i <= 5; i++)
            {
                F<CheckBox>("checkBoxChannel" + i + "Active").Checked = i <= 2;
                F<CheckBox>("checkBoxVisible" + i).Checked = true;
                F<TextBox>("textBoxOffset" + i).Text = "0";
            }
            Call("buttonStartRecording_Click");
            // After this reply the screen starts asking for each channel's samples, which the loop
            // below checks one channel at a time.
            scope.receiveMessage(new CommMessage { key = 0x3C030007, data = 6 });
            Tick();
            for (int ch = 1; ch <= 2; ch++)
            {
                Tick();
                // Each upload is requested with a read (command 0x40, value 0) on 0x3C050000 plus
                // the channel number.
                Assert.Equal(new[] { 0x40, 0x3C050000 + ch, 0 }, comm.Sent.Last());
                var msg = new CommMessage { key = 0x3C050000 + ch, bytes = new List<byte>() };
                // The reply packs three ints as BitConverter bytes, so channel 2 gets 20, 40 and
                // -60.
                foreach (int v in new[] { 10 * ch, 20 * ch, -30 * ch }) msg.bytes.AddRange(BitConverter.GetBytes(v));
                scope.receiveMessage(msg);
                Tick();
            }
            // Extra ticks let the screen finish the recording and draw it.
            for (int i = 0; i < 5; i++) Tick();
        }

        [Fact]
        public void SingleRecordingWritesTheSetupAndDrawsTheUploadedSamples()
        {
            Record();

            Assert.Equal("0.03", F<TextBox>("textBoxRecordingTime").Text);    // 3 x 10 ms
            Assert.Contains(comm.Sent, w => w[1] == 0x3C040001 && w[2] == unchecked((int)0x80000020));
            Assert.Contains(comm.Sent, w => w[1] == 0x3C030005 && w[2] == 3);
            Assert.Contains(comm.Sent, w => w[1] == 0x3C030004 && w[2] == 80);
            // The first write to 0x3C030006 uses command 0x22 with value 1.
            Assert.Equal(new[] { 0x22, 0x3C030006, 1 }, comm.Sent.First(w => w[1] == 0x3C030006));
            Assert.Equal("Finished", F<TextBox>("textBoxRecordingStatus").Text);
            CurveList curves = F<ZedGraphControl>("scopeGraph").GraphPane.CurveList;
            Assert.Equal(2, curves.Count);
            // Channel 2 is the second curve; its X values step by the 10 ms sample time, and its Y
            // values are the uploaded ones, unscaled.
            Assert.Equal(new[] { 0.0, 10, 20 }, Enumerable.Range(0, 3).Select(i => curves[1].Points[i].X));
            Assert.Equal(new[] { 20.0, 40, -60 }, Enumerable.Range(0, 3).Select(i => curves[1].Points[i].Y));

            F<CheckBox>("checkBoxVisible2").Checked = false;            // redraws without channel 2
            Assert.Single(F<ZedGraphControl>("scopeGraph").GraphPane.CurveList);
        }

        [Fact]
        public void SavedRecordingLoadsBackWithTheSamePoints()
        {
            Record();
            string file = Path.Combine(Path.GetTempPath(), "scope_" + Guid.NewGuid().ToString("N") + ".xml");
            // Points are turned into X/Y strings so the lists can be compared by value.
            var before = F<PointPairList[]>("pointPairLists").Select(l => l.Select(p => p.X + "/" + p.Y).ToList()).ToList();
            try
            {
                // The timer has to start before the click, since the dialog blocks the handler
                // until it is answered.
                AnswerFileDialog(file);
                Call("buttonSaveToFile_Click");
                // Clearing channel 1's points and switching off channel 2 means the load has to
                // restore both.
                F<PointPairList[]>("pointPairLists")[0].Clear();
                F<CheckBox>("checkBoxChannel2Active").Checked = false;
                AnswerFileDialog(file);
                Call("buttonLoadFromFile_Click");
            }
            finally { File.Delete(file); }

            Assert.True(F<CheckBox>("checkBoxChannel2Active").Checked);
            Assert.Equal(before, F<PointPairList[]>("pointPairLists").Select(l => l.Select(p => p.X + "/" + p.Y).ToList()).ToList());
            Assert.Equal(2, F<ZedGraphControl>("scopeGraph").GraphPane.CurveList.Count);
        }

        /// <summary>Fills the file name into the next file dialog and accepts it.</summary>
        static void AnswerFileDialog(string file)
        {
            // The timer ticks on this thread inside the dialog's modal loop; it stops itself once
            // it finds a form with a file-name box and a Save or Open button, and it is never
            // disposed.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    var all = Controls(f).ToList();
                    // The file-name box is matched as a plain ComboBox with the DropDown style,
                    // which excludes derived combo box types.
                    var name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                    var ok = all.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                    if (name == null || ok == null) continue;
                    timer.Stop();
                    name.Text = file;
                    ok.PerformClick();
                }
            };
            timer.Start();
        }

        static IEnumerable<Control> Controls(Control c)
        {
            // Yields every control under c, depth first, each one before its own children.
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Controls(child)) yield return d;
            }
        }
    }
}
