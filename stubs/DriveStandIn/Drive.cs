// Stand-in for the servo drive (a device): its object dictionary and the few reactions the
// program waits on. The objects come from the program's own dictionary file (XDD); reads answer
// the stored value, writes store it. Not a rebuilt drive: no motion, no control loops.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DriveStandIn
{
    public class Drive
    {
        public const int TYPE_STRING = 0x9;
        public const int TYPE_DOMAIN = 0xF;

        private class Entry
        {
            public int dataType;
            public byte[] value;
        }

        private readonly Dictionary<int, Entry> objects = new Dictionary<int, Entry>();
        private readonly Dictionary<int, List<byte>> updateData = new Dictionary<int, List<byte>>();
        private readonly List<uint[]> faults = new List<uint[]>();
        private readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        public readonly object Sync = new object();

        /// <summary>
        /// Scope source numbers (ControlScope's list) that name an object of the dictionary.
        /// </summary>
        private static readonly Dictionary<int, int> scopeSources = new Dictionary<int, int>
        {
            { 1, 0x60620000 }, { 2, 0x60640000 }, { 5, 0x606B0000 }, { 6, 0x606C0000 },
            { 7, 0x60710000 }, { 8, 0x60770000 }, { 17, 0x60790000 }, { 29, 0x3D000002 },
            { 30, 0x3D010002 }, { 31, 0x60400000 }, { 32, 0x60410000 }, { 33, 0x60F40000 },
        };

        /// <summary>
        /// Loads every CANopenObject and CANopenSubObject of the XDD file; the key is
        /// index &lt;&lt; 16 | subIndex.
        /// </summary>
        public Drive(string xddFile)
        {
            foreach (XElement obj in XDocument.Load(xddFile).Descendants().Where(x => x.Name.LocalName == "CANopenObject"))
            {
                int index = Convert.ToInt32((string)obj.Attribute("index"), 16);
                List<XElement> subs = obj.Elements().Where(x => x.Name.LocalName == "CANopenSubObject").ToList();
                if (subs.Count == 0)
                    add(index << 16, obj);
                foreach (XElement sub in subs)
                    add(index << 16 | Convert.ToInt32((string)sub.Attribute("subIndex"), 16), sub);
            }
        }

        private void add(int key, XElement e)
        {
            Entry entry = new Entry { dataType = Convert.ToInt32((string)e.Attribute("dataType") ?? "7", 16) };
            string text = (string)e.Attribute("defaultValue") ?? "0";
            if (entry.dataType == TYPE_DOMAIN)
                entry.value = new byte[0];
            else if (entry.dataType == TYPE_STRING)
                entry.value = Encoding.ASCII.GetBytes(text);
            else
            {
                long v = 0;
                if (text.StartsWith("$NODEID+0x")) v = Convert.ToInt64(text.Substring(10), 16);
                else if (text.StartsWith("0x")) v = Convert.ToInt64(text.Substring(2), 16);
                else if (text != "NULL" && text != "") v = Convert.ToInt64(text);
                entry.value = BitConverter.GetBytes(v).Take(size(entry.dataType)).ToArray();
            }
            objects[key] = entry;
        }

        public int Count { get { return objects.Count; } }

        private static bool isBytes(int dataType)
        {
            return dataType == TYPE_STRING || dataType == TYPE_DOMAIN;
        }

        private static int size(int dataType)
        {
            switch (dataType)
            {
                case 0x1: case 0x2: case 0x5: return 1;
                case 0x3: case 0x6: return 2;
                default: return 4;
            }
        }

        public bool Exists(int key)
        {
            lock (Sync) return objects.ContainsKey(key);
        }

        /// <summary>
        /// True for string and domain objects: their value is a byte block of any length.
        /// </summary>
        public bool IsBytes(int key)
        {
            lock (Sync) return objects.ContainsKey(key) && isBytes(objects[key].dataType);
        }

        /// <summary>
        /// The stored value, or null when the dictionary has no such object.
        /// </summary>
        public byte[] Read(int key)
        {
            lock (Sync)
            {
                Entry e;
                return objects.TryGetValue(key, out e) ? (byte[])e.value.Clone() : null;
            }
        }

        /// <summary>
        /// The stored value as a number; INTEGER8 and INTEGER16 objects are sign-extended, as the
        /// drive's firmware answers them.
        /// </summary>
        public int ReadInt(int key)
        {
            lock (Sync)
            {
                Entry e;
                if (!objects.TryGetValue(key, out e)) return 0;
                byte[] b = (byte[])e.value.Clone();
                Array.Resize(ref b, 4);
                int v = BitConverter.ToInt32(b, 0);
                return e.dataType == 0x2 ? (sbyte)v : e.dataType == 0x3 ? (short)v : v;
            }
        }

        /// <summary>
        /// Stores a value (numbers take as many bytes as their type holds) and lets the drive react.
        /// False when the dictionary has no such object.
        /// </summary>
        public bool Write(int key, byte[] data)
        {
            lock (Sync)
            {
                Entry e;
                if (!objects.TryGetValue(key, out e)) return false;
                if (isBytes(e.dataType))
                    e.value = (byte[])data.Clone();
                else
                {
                    byte[] v = new byte[size(e.dataType)];
                    Array.Copy(data, v, Math.Min(v.Length, data.Length));
                    e.value = v;
                }
                react(key, ReadInt(key), data);
                return true;
            }
        }

        public void WriteInt(int key, int value)
        {
            lock (Sync)
            {
                Entry e;
                if (objects.TryGetValue(key, out e))
                    e.value = isBytes(e.dataType) ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Take(size(e.dataType)).ToArray();
            }
        }

        private void react(int key, int value, byte[] data)
        {
            switch (key)
            {
                case 0x60400000:
                    WriteInt(0x60410000, nextStatusword(ReadInt(0x60410000), value));
                    // Homing (mode 6): the start bit (4) while the operation is enabled homes at
                    // once: the position becomes the home offset, homing attained (bit 12) and
                    // target reached (bit 10) are set.
                    if (ReadInt(0x60610000) == 6 && (value & 0x10) != 0 && (ReadInt(0x60410000) & 0x6F) == 0x27)
                    {
                        WriteInt(0x60640000, ReadInt(0x607C0000));
                        WriteInt(0x60410000, ReadInt(0x60410000) | 0x1400);
                    }
                    break;
                case 0x60600000:
                    WriteInt(0x60610000, value);
                    break;
                case 0x3B030001:
                    // EEPROM: write 0..3 saves (done bit 0x02), read 4..7 loads (0x08), 8 erases
                    // (0x20), 9 clears the status.
                    int status = ReadInt(0x3B030002);
                    if (value >= 0 && value <= 3) status |= 0x02;
                    else if (value >= 4 && value <= 7) status |= 0x08;
                    else if (value == 8) status |= 0x20;
                    else if (value == 9) status = 0;
                    WriteInt(0x3B030002, status);
                    break;
                case 0x10230001:
                    // Terminal: the state-machine commands the main window sends on ADS (sd, so,
                    // eo) act as the matching controlword; every command is echoed as its reply.
                    int command = Array.IndexOf(new[] { "sd", "so", "eo" }, Encoding.ASCII.GetString(data).Trim('\0', '\n', '\r', ' '));
                    if (command >= 0)
                        react(0x60400000, new[] { 0x06, 0x07, 0x0F }[command], null);
                    if (objects.ContainsKey(0x10230003))
                        objects[0x10230003].value = (byte[])data.Clone();
                    WriteInt(0x10230002, ReadInt(0x10230002) + 1);
                    break;
                case 0x3C030006:
                    if (value != 0) recordScope();
                    break;
                case 0x3B050000:
                case 0x3B080000:
                    updateReceive(key, data);
                    break;
                case 0x3B060001:
                case 0x3B090001:
                    updateCommand(key, value);
                    break;
                case 0x03EF0000:
                    alarmControl(value);
                    break;
                case 0x03F40000:
                    faultBufferControl(value);
                    break;
            }
        }

        /// <summary>
        /// CiA 402 state machine: the statusword follows the controlword command (bits 0..3 and
        /// 7); the halt bit (8) shows as target reached (bit 10) while the operation is enabled.
        /// </summary>
        public static int nextStatusword(int statusword, int controlword)
        {
            int state = statusword & 0x6F;
            if ((statusword & 0x4F) == 0x08 || (statusword & 0x4F) == 0x0F)
                state = (controlword & 0x80) != 0 ? 0x40 : 0x08;
            else if ((controlword & 0x02) == 0)
                state = 0x40;                                       // disable voltage
            else if ((controlword & 0x06) == 0x02)
                state = state == 0x27 ? 0x07 : 0x40;                // quick stop
            else if ((controlword & 0x07) == 0x06)
                state = 0x21;                                       // shutdown
            else if ((controlword & 0x0F) == 0x07 && state != 0x40 && state != 0x07)
                state = 0x23;                                       // switch on, disable operation
            else if ((controlword & 0x0F) == 0x0F && state != 0x40)
                state = 0x27;                                       // enable operation
            if (state == 0x21 || state == 0x23 || state == 0x27 || state == 0x07)
                state |= 0x10;                                      // voltage enabled
            if (state == 0x37 && (controlword & 0x100) != 0)
                state |= 0x400;
            return state;
        }

        /// <summary>
        /// Single recording: channel n (0x3C04000n names the source in its low 16 bits) gets
        /// 0x3C030005 samples of that source's present value, then the state 0x3C030007 is 6.
        /// </summary>
        private void recordScope()
        {
            int samples = Math.Max(0, Math.Min(1000, ReadInt(0x3C030005)));
            for (int ch = 1; ch <= 5; ch++)
            {
                int source;
                int value = scopeSources.TryGetValue(ReadInt(0x3C040000 + ch) & 0xFFFF, out source) ? ReadInt(source) : 0;
                byte[] rec = new byte[samples * 4];
                for (int i = 0; i < samples; i++)
                    BitConverter.GetBytes(value).CopyTo(rec, i * 4);
                if (objects.ContainsKey(0x3C050000 + ch))
                    objects[0x3C050000 + ch].value = rec;
            }
            WriteInt(0x3C030007, 6);
        }

        /// <summary>
        /// Firmware (0x3B05 data, 0x3B06 control) and motor database (0x3B08, 0x3B09) update:
        /// command 1 starts (state 1), data blocks are collected, state 2 once the size in
        /// control sub 2 has arrived; command 0 aborts (state 0).
        /// </summary>
        private void updateReceive(int dataKey, byte[] data)
        {
            int control = dataKey + 0x10000;
            List<byte> received;
            if (ReadInt(control + 3) != 1 || !updateData.TryGetValue(control, out received)) return;
            received.AddRange(data);
            if (received.Count >= ReadInt(control + 2)) WriteInt(control + 3, 2);
        }

        private void updateCommand(int commandKey, int command)
        {
            int control = commandKey - 1;
            updateData[control] = new List<byte>();
            WriteInt(control + 3, command == 1 ? 1 : 0);
        }
    
        /// <summary>
        /// PROFIdrive alarms: command 1 / 2 on 0x03EF0000 sends the high / low alarm (its status
        /// 0x03F20001 / 0x03F00001 becomes 2, sent), 0x10 / 0x20 resets it (status 1, waiting).
        /// Each sent alarm is logged in the fault buffer with its type (sub 8) as fault code.
        /// </summary>
        private void alarmControl(int command)
        {
            int settings = (command == 1 || command == 0x10) ? 0x03F20000 : (command == 2 || command == 0x20) ? 0x03F00000 : 0;
            if (settings == 0) return;
            bool send = command < 0x10;
            WriteInt(settings + 1, send ? 2 : 1);
            if (send && faults.Count < 64)
                faults.Add(new uint[] { (uint)faults.Count + 1, (uint)ReadInt(settings + 8), (uint)command, (uint)clock.ElapsedMilliseconds });
        }

        /// <summary>
        /// Fault buffer: command 1 on 0x03F40000 copies the log into 0x03B30000 (64 fault numbers
        /// and 64 codes of 16 bit, 64 values and 64 times of 32 bit, little-endian), command 2
        /// clears the log.
        /// </summary>
        private void faultBufferControl(int command)
        {
            if (command == 2) faults.Clear();
            if (command != 1 || !objects.ContainsKey(0x03B30000)) return;
            byte[] buffer = new byte[64 * 12];
            for (int i = 0; i < faults.Count; i++)
            {
                BitConverter.GetBytes((ushort)faults[i][0]).CopyTo(buffer, i * 2);
                BitConverter.GetBytes((ushort)faults[i][1]).CopyTo(buffer, 128 + i * 2);
                BitConverter.GetBytes(faults[i][2]).CopyTo(buffer, 256 + i * 4);
                BitConverter.GetBytes(faults[i][3]).CopyTo(buffer, 512 + i * 4);
            }
            objects[0x03B30000].value = buffer;
        }
    }
}
