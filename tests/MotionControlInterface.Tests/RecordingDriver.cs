using System;
using System.Collections.Generic;
using System.Linq;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;

namespace MotionControlInterface.Tests
{
    /// <summary>
    /// Records what a screen sends; the test answers through Reply (as the driver's receive thread
    /// would), or through Answer as soon as a read is written. Lock it to read its lists while a
    /// screen's thread writes.
    /// </summary>
    class RecordingDriver : CommInterface
    {
        public readonly List<int[]> Sent = new List<int[]>();       // command, key, value (byte-array writes: their length)
        public readonly List<byte> Data = new List<byte>();         // the bytes of the byte-array writes
        public readonly List<KeyValuePair<int, byte[]>> Frames = new List<KeyValuePair<int, byte[]>>();
        public readonly List<string> Connections = new List<string>();
        public Func<int, CommMessage> Answer = key => null;
        private readonly List<CANListenerItf> listeners = new List<CANListenerItf>();

        public CommPortState connect(string connection, bool log, ref string error) { Connections.Add(connection); return CommPortState.OPEN_SUCCESS; }
        public void close() { }
        public void registerListener(CANListenerItf l) { listeners.Add(l); }
        public void write(int id, int len, byte[] data) { lock (this) Frames.Add(new KeyValuePair<int, byte[]>(id, data)); }
        public void write(int id, int command, int key, int val)
        {
            lock (this) Sent.Add(new[] { command, key, val });
            if (command == 0x40) Reply(Answer(key));
        }
        public void write(int id, int command, int key, byte[] values) { lock (this) { Sent.Add(new[] { command, key, values.Length }); Data.AddRange(values); } }
        public void clearMessageQueue() { }
        public void setTimeout(int to) { }
        public void resetPacketCounter() { }
        public int getPacketCounter() { return 0; }
        public bool getCommStatus(ref CommBufferState state) { return true; }

        public List<int> Reads { get { lock (this) return Sent.Where(s => s[0] == 0x40).Select(s => s[1]).ToList(); } }
        public int[] Writes(int key) { lock (this) return Sent.Where(s => s[1] == key && s[0] != 0x40).Select(s => s[2]).ToArray(); }
        public int Count { get { lock (this) return Sent.Count + Frames.Count; } }

        /// <summary>A read reply: the value's bytes, or the given bytes with their length as data.</summary>
        public static CommMessage Message(int key, int data, byte[] bytes = null)
        {
            return new CommMessage { command = 0x40, key = key, data = bytes == null ? data : bytes.Length, bytes = new List<byte>(bytes ?? BitConverter.GetBytes(data)) };
        }

        public void Reply(int key, int data, byte[] bytes = null) { Reply(Message(key, data, bytes)); }

        public void Reply(CommMessage msg)
        {
            if (msg != null)
                foreach (CANListenerItf l in listeners.ToList()) l.receiveMessage(msg);
        }
    }
}
