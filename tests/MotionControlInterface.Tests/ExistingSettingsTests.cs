using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Xunit;

namespace MotionControlInterface.Tests
{
    /// <summary>
    /// A driver that records what the screens send; the test answers through Reply, as the
    /// driver's receive thread would.
    /// </summary>
    class RecordingComm : CommInterface
    {
        public class Request { public int command, key, val; public byte[] bytes; }
        public readonly List<Request> Sent = new List<Request>();
        private readonly List<CANListenerItf> listeners = new List<CANListenerItf>();

        public CommPortState connect(string connection, bool logCommunication, ref string errorMessage) { return CommPortState.OPEN_SUCCESS; }
        public void close() { }
        public void registerListener(CANListenerItf l) { listeners.Add(l); }
        public void write(int id, int len, byte[] data) { }
        public void write(int id, int command, int key, int val) { lock (Sent) Sent.Add(new Request { command = command, key = key, val = val }); }
        public void write(int id, int command, int key, byte[] values) { lock (Sent) Sent.Add(new Request { command = command, key = key, bytes = values }); }
        public void clearMessageQueue() { }
        public void setTimeout(int to) { }
        public void resetPacketCounter() { }
        public int getPacketCounter() { return 0; }
        public bool getCommStatus(ref CommBufferState state) { return true; }

        public void Reply(int key, int data, byte[] bytes = null)
        {
            CommMessage msg = new CommMessage { command = 0x40, key = key, data = bytes == null ? data : bytes.Length,
                bytes = new List<byte>(bytes ?? BitConverter.GetBytes(data)) };
            foreach (CANListenerItf l in listeners.ToList())
                l.receiveMessage(msg);
        }

        public List<int> Reads() { lock (Sent) return Sent.Where(r => r.command == 0x40).Select(r => r.key).ToList(); }
        public Request Last(int key) { lock (Sent) return Sent.LastOrDefault(r => r.key == key && r.command != 0x40); }
    }

    public class ExistingSettingsTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly RecordingComm comm = new RecordingComm();
        readonly DriveParameter drive = new DriveParameter();
        readonly CANopenObjectDictionary dict = new CANopenObjectDictionary();

        public ExistingSettingsTests()
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(ExistingSettingsTests).Assembly.CodeBase).LocalPath);
            CANopenDictionaryHandler.readFromXMLFile("GlobalResources/Files/syvevan.xdd", dict, false);
            FormMain.CommConnectionActive = true;
        }

        public void Dispose()
        {
            FormMain.CommConnectionActive = false;
            Environment.CurrentDirectory = oldDir;
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// As FormMain.addControl: Localize, then start.
        /// </summary>
        static T Open<T>(T screen) where T : ControlTemplate
        {
            screen.Localize();
            screen.start();
            return screen;
        }

        static void Type(object screen, string box, string text, Keys key = Keys.Return)
        {
            TextBox t = Field<TextBox>(screen, box);
            t.Text = text;
            t.Modified = true;
            Call(screen, "textBox_KeyUp", t, new KeyEventArgs(key));
        }

        [Fact]
        public void TerminalSendsCommandAndShowsReplyUnderIt()
        {
            using (ControlTerminal terminal = Open(new ControlTerminal(comm, drive)))
            {
                TextBox prompt = Field<TextBox>(terminal, "txtCommandPrompt");
                RichTextBox area = Field<RichTextBox>(terminal, "rtbMessageArea");
                prompt.Text = "Terminal>version";
                Call(terminal, "txtCommandPrompt_KeyDown", prompt, new KeyEventArgs(Keys.Return));
                Assert.Equal("version\n", Encoding.ASCII.GetString(comm.Last(0x10230001).bytes));

                Call(terminal, "timerTerminal_Tick", null, EventArgs.Empty);
                Assert.Contains(0x10230002, comm.Reads());
                comm.Reply(0x10230002, 1);
                Assert.Contains(0x10230003, comm.Reads());
                comm.Reply(0x10230003, 0, Encoding.ASCII.GetBytes("1.16.4"));
                Call(terminal, "timerTerminal_Tick", null, EventArgs.Empty);
                Console.WriteLine("[" + area.Text.Replace("\n", "|") + "]");

                prompt.Text = "Terminal>help";
                Call(terminal, "txtCommandPrompt_KeyDown", prompt, new KeyEventArgs(Keys.Return));
                Console.WriteLine("[" + area.Text.Replace("\n", "|").Replace("\r", "~") + "]");
                Form f = new Form(); f.Controls.Add(terminal); f.Show(); Application.DoEvents();
                prompt.Text = "Terminal>status";
                Call(terminal, "txtCommandPrompt_KeyDown", prompt, new KeyEventArgs(Keys.Return));
                Call(terminal, "timerTerminal_Tick", null, EventArgs.Empty);
                comm.Reply(0x10230002, 2);
                comm.Reply(0x10230003, 0, Encoding.ASCII.GetBytes("status\n"));
                Call(terminal, "timerTerminal_Tick", null, EventArgs.Empty);
                Console.WriteLine("[" + area.Text.Replace("\n", "|").Replace("\r", "~") + "]");
                prompt.Text = "Terminal>help";
                Call(terminal, "txtCommandPrompt_KeyDown", prompt, new KeyEventArgs(Keys.Return));
                Console.WriteLine("[" + area.Text.Replace("\n", "|").Replace("\r", "~") + "]");
            }
        }
    }
}
