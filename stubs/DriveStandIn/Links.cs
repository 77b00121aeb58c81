// Stand-in for the servo drive's communication links: the text protocol of SerialCom and
// EthernetComm (TCP and a pseudo-terminal), CANopen SDO frames for the PCANBasic stand-in, ADS
// requests for the TwinCAT.Ads stand-in and PROFINET DCP frames for the PcapDotNet stand-in, all
// on 127.0.0.1. Wire formats of the stand-ins: see the head of each file in stubs/lib.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DriveStandIn
{
    static class Links
    {
        public static void Serve(int port, Action<Stream> session)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() =>
                    {
                        try { session(client.GetStream()); }
                        catch (IOException) { }
                        catch (ObjectDisposedException) { }
                        client.Close();
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private static byte[] readFully(Stream s, int count)
        {
            byte[] b = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = s.Read(b, got, count - got);
                if (n <= 0) throw new EndOfStreamException();
                got += n;
            }
            return b;
        }

        // ---- text protocol: "sdoup K CC", "sdodn K V CC" (+ V bytes for string/domain objects)

        private static string checksummed(string text)
        {
            int sum = text.Sum(c => (int)(byte)c);
            return text + (sum & 0xFF).ToString("X2") + "\n";
        }

        /// <summary>
        /// The keys the program's text drivers read as a data block (the byte count, then the
        /// bytes); every other object is answered as a number.
        /// </summary>
        private static readonly HashSet<int> blockKeys = new HashSet<int>
        {
            0x00000001, 0x000003C5, 0x03B30000, 0x10080000, 0x10090000, 0x100A0000, 0x10230003,
            0x35090000, 0x3B000000, 0x3C020000, 0x3C050001, 0x3C050002, 0x3C050003, 0x3C050004,
            0x3C050005, 0x3D020000, 0x64030000, 0x64040000, 0x65030000,
        };

        public static void TextSession(Drive drive, Stream s)
        {
            StringBuilder line = new StringBuilder();
            byte[] one = new byte[1];
            while (s.Read(one, 0, 1) == 1)
            {
                if (one[0] != '\n')
                {
                    line.Append((char)one[0]);
                    continue;
                }
                string text = line.ToString().TrimEnd('\r');
                line.Clear();
                string[] f = text.Split(' ');
                if (f.Length < 3 || checksummed(text.Substring(0, text.Length - 2)) != text + "\n")
                    continue;
                int key = Convert.ToInt32(f[1], 16);
                if (f[0] == "sdoup" && drive.Exists(key))
                {
                    byte[] value = drive.Read(key);
                    bool bytes = blockKeys.Contains(key);
                    string head = checksummed(string.Format("su {0:X8} {1:X8} ", key, bytes ? value.Length : drive.ReadInt(key)));
                    byte[] reply = Encoding.ASCII.GetBytes(head);
                    if (bytes) reply = reply.Concat(value).ToArray();
                    s.Write(reply, 0, reply.Length);
                }
                else if (f[0] == "sdodn" && f.Length == 4)
                {
                    int v = Convert.ToInt32(f[2], 16);
                    drive.Write(key, drive.IsBytes(key) ? readFully(s, v) : BitConverter.GetBytes(v));
                }
            }
        }

        // ---- CANopen SDO server on 0x600 + node, answers on 0x580 + node

        private class SdoTransfer
        {
            public int key;
            public List<byte> data = new List<byte>();
            public int size;
            public int position;
        }

        public static void CanSession(Drive drive, int node, Stream s)
        {
            SdoTransfer download = null, upload = null;
            while (true)
            {
                byte[] frame = readFully(s, 14);
                if (BitConverter.ToUInt32(frame, 0) != 0x600 + node || frame[5] != 8)
                    continue;
                byte[] d = frame.Skip(6).Take(8).ToArray();
                byte[] r = new byte[8];
                int key = (d[2] << 8 | d[1]) << 16 | d[3];
                Array.Copy(d, 1, r, 1, 3);
                switch (d[0] >> 5)
                {
                    case 1: // initiate download
                        if (!drive.Exists(key)) { abort(r, 0x06020000); break; }
                        if ((d[0] & 0x02) != 0)
                        {
                            int n = (d[0] & 0x01) != 0 ? 4 - ((d[0] >> 2) & 3) : 4;
                            drive.Write(key, d.Skip(4).Take(n).ToArray());
                        }
                        else
                            download = new SdoTransfer { key = key, size = BitConverter.ToInt32(d, 4) };
                        r[0] = 0x60;
                        break;
                    case 0: // download segment
                        if (download == null) { abort(r, 0x05040001); break; }
                        download.data.AddRange(d.Skip(1).Take(7 - ((d[0] >> 1) & 7)));
                        r = new byte[8];
                        r[0] = (byte)(0x20 | (d[0] & 0x10));
                        if ((d[0] & 0x01) != 0)
                        {
                            drive.Write(download.key, download.data.ToArray());
                            download = null;
                        }
                        break;
                    case 2: // initiate upload
                        byte[] value = drive.Read(key);
                        if (value == null) { abort(r, 0x06020000); break; }
                        if (value.Length <= 4)
                        {
                            r[0] = (byte)(0x43 | (4 - value.Length) << 2);
                            value.CopyTo(r, 4);
                        }
                        else
                        {
                            upload = new SdoTransfer { key = key, size = value.Length };
                            upload.data.AddRange(value);
                            r[0] = 0x41;
                            BitConverter.GetBytes(value.Length).CopyTo(r, 4);
                        }
                        break;
                    case 3: // upload segment
                        if (upload == null) { abort(r, 0x05040001); break; }
                        // Only one upload and one download are held per session, and an abort
                        // frame from the client clears both without any reply. This matches the
                        // CANopen rule that an abort is not answered.
                        int count = Math.Min(7, upload.size - upload.position);
                        r = new byte[8];
                        upload.data.CopyTo(upload.position, r, 1, count);
                        upload.position += count;
                        bool last = upload.position >= upload.size;
                        r[0] = (byte)((d[0] & 0x10) | (7 - count) << 1 | (last ? 1 : 0));
                        if (last) upload = null;
                        break;
                    case 4: // abort
                        download = upload = null;
                        continue;
                    default:
                        abort(r, 0x05040001);
                        break;
                }
                byte[] reply = new byte[14];
                BitConverter.GetBytes(0x580 + node).CopyTo(reply, 0);
                reply[5] = 8;
                r.CopyTo(reply, 6);
                s.Write(reply, 0, reply.Length);
            }
        }

        private static void abort(byte[] r, int code)
        {
            r[0] = 0x80;
            BitConverter.GetBytes(code).CopyTo(r, 4);
        }

        // ---- ADS: index group 0xF302 (CANopen SDO), index offset = key

        public const int ADSIGRP_CANOPEN_SDO = 0xF302;

        public static void AdsSession(Drive drive, Stream s)
        {
            while (true)
            {
                byte[] head = readFully(s, 20);
                int command = BitConverter.ToInt32(head, 0);
                int group = BitConverter.ToInt32(head, 4);
                int offset = BitConverter.ToInt32(head, 8);
                int readLength = BitConverter.ToInt32(head, 12);
                byte[] data = readFully(s, BitConverter.ToInt32(head, 16));
                int error = 0;
                byte[] answer = new byte[0];
                if (group != ADSIGRP_CANOPEN_SDO)
                    error = 0x702;                                  // invalid index group
                else if (!drive.Exists(offset))
                    error = 0x703;                                  // invalid index offset
                else if (command == 2)
                    answer = drive.Read(offset).Take(readLength).ToArray();
                else if (command == 3)
                    drive.Write(offset, data);
                else
                    error = 0x701;                                  // service not supported
                byte[] reply = BitConverter.GetBytes(error).Concat(BitConverter.GetBytes(answer.Length)).Concat(answer).ToArray();
                s.Write(reply, 0, reply.Length);
            }
        }

        // ---- PROFINET DCP: identify, set IP / name, signal

        public class Station
        {
            public byte[] mac;
            public string name;
            public string type;
            public byte[] ip = new byte[4], mask = new byte[4], gateway = new byte[4];
        }

        public static void ServeDcp(int port, Station st)
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] reply = dcpFrame(udp.Receive(ref from), st);
                    if (reply != null) udp.Send(reply, reply.Length, from);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A DCP block: option, suboption, length (block info and data), block info, data, and a
        /// padding byte after an odd length.
        /// </summary>
        private static byte[] block(int option, int suboption, int info, byte[] data)
        {
            int len = 2 + data.Length;
            return new byte[] { (byte)option, (byte)suboption, (byte)(len >> 8), (byte)len, (byte)(info >> 8), (byte)info }
                .Concat(data).Concat(new byte[len % 2]).ToArray();
        }

        private static byte[] dcpFrame(byte[] f, Station st)
        {
            int p = 12;
            if (f.Length > 16 && f[12] == 0x81 && f[13] == 0x00) p = 16;    // VLAN tag
            if (f.Length < p + 14 || f[p] != 0x88 || f[p + 1] != 0x92) return null;
            int frameId = f[p + 2] << 8 | f[p + 3];
            int service = f[p + 4];
            int dataLength = f[p + 12] << 8 | f[p + 13];
            int b = p + 14, end = Math.Min(f.Length, b + dataLength);
            bool toMe = f.Take(6).SequenceEqual(st.mac);
            List<byte[]> blocks = new List<byte[]>();
            if (frameId == 0xFEFE && service == 5)
            {
                // Identify: all-selector, or a name filter that matches
                for (; b + 4 <= end; b += 4 + (f[b + 2] << 8 | f[b + 3]))
                    if (f[b] == 2 && f[b + 1] == 2 && Encoding.ASCII.GetString(f, b + 4, f[b + 2] << 8 | f[b + 3]) != st.name)
                        return null;
                blocks.Add(block(1, 2, 1, st.ip.Concat(st.mask).Concat(st.gateway).ToArray()));
                blocks.Add(block(2, 1, 0, Encoding.ASCII.GetBytes(st.type)));
                blocks.Add(block(2, 2, 0, Encoding.ASCII.GetBytes(st.name)));
                frameId = 0xFEFF;
            }
            else if (frameId == 0xFEFD && service == 4 && toMe)
            {
                while (b + 4 <= end)
                {
                    if (f[b] == 0) { b++; continue; }                          // padding
                    int option = f[b], sub = f[b + 1], len = f[b + 2] << 8 | f[b + 3];
                    if (option == 1 && sub == 2 && len >= 14)
                    {
                        st.ip = f.Skip(b + 6).Take(4).ToArray();
                        st.mask = f.Skip(b + 10).Take(4).ToArray();
                        st.gateway = f.Skip(b + 14).Take(4).ToArray();
                        Console.WriteLine("DCP: IP set to " + new IPAddress(st.ip));
                    }
                    else if (option == 2 && sub == 2)
                    {
                        st.name = Encoding.ASCII.GetString(f, b + 6, len - 2);
                        Console.WriteLine("DCP: name set to " + st.name);
                    }
                    else if (option == 5 && sub == 3)
                        Console.WriteLine("DCP: signal (the station's LED flashes)");
                    blocks.Add(block(5, 4, option << 8 | sub, new byte[] { 0 }));
                    b += 4 + len + (len % 2);
                }
            }
            else
                return null;
            List<byte> reply = new List<byte>();
            reply.AddRange(f.Skip(6).Take(6));
            reply.AddRange(st.mac);
            reply.AddRange(new byte[] { 0x88, 0x92, (byte)(frameId >> 8), (byte)frameId, (byte)service, 1 });
            reply.AddRange(f.Skip(p + 6).Take(4));                             // Xid
            reply.AddRange(new byte[2]);
            byte[] all = blocks.SelectMany(x => x).ToArray();
            reply.Add((byte)(all.Length >> 8));
            reply.Add((byte)all.Length);
            reply.AddRange(all);
            return reply.ToArray();
        }

        // ---- pseudo-terminal for SerialCom

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);

        private class FdStream : Stream
        {
            private readonly int fd;
            public FdStream(int fd) { this.fd = fd; }
            public override int Read(byte[] buffer, int offset, int count)
            {
                byte[] b = new byte[count];
                int n = (int)read(fd, b, (IntPtr)count);
                if (n > 0) Array.Copy(b, 0, buffer, offset, n);
                return n;
            }
            public override void Write(byte[] buffer, int offset, int count)
            {
                byte[] b = buffer.Skip(offset).Take(count).ToArray();
                for (int done = 0; done < count;)
                {
                    int n = (int)write(fd, b.Skip(done).ToArray(), (IntPtr)(count - done));
                    if (n <= 0) throw new IOException("pty write failed");
                    done += n;
                }
            }
            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Opens a pseudo-terminal, links its device to 'link' and serves the text protocol on it.
        /// The stand-in keeps the terminal side open too, so a closing program does not end it.
        /// </summary>
        public static void ServePty(string link, Drive drive)
        {
            const int O_RDWR = 2, O_NOCTTY = 0x100;
            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            int keep = open(slave, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(keep, termios);
            cfmakeraw(termios);
            tcsetattr(keep, 0, termios);
            try
            {
                if ((File.GetAttributes(link) & FileAttributes.ReparsePoint) != 0)
                    File.Delete(link);                              // a link of an earlier run
            }
            catch (FileNotFoundException) { }
            if (symlink(slave, link) != 0)
                throw new IOException("cannot link " + link + " to " + slave);
            Console.WriteLine("serial: " + link + " -> " + slave);
            new Thread(() => { try { TextSession(drive, new FdStream(master)); } catch (IOException) { } }) { IsBackground = true }.Start();
        }
    }
}
