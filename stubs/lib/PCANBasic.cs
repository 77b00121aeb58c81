// Stand-in for PEAK-System's PCANBasic .NET wrapper (Peak.Can.Basic.PCANBasic, TPCANStatus,
// TPCANBaudrate) and the PCAN-USB adapter behind it. Only the members DriverPCANUsbBasic calls.
// A virtual CAN adapter: frames go over a loopback TCP socket to the drive stand-in
// (stubs/DriveStandIn), 127.0.0.1 at port DRIVE_STANDIN_CAN_PORT (default 29010), each frame as
// 14 bytes: ID (4, little-endian), MSGTYPE, LEN, DATA[8].
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Peak.Can.Basic
{
    public enum TPCANStatus : uint
    {
        PCAN_ERROR_OK = 0x00000,
        PCAN_ERROR_BUSOFF = 0x00010,
        PCAN_ERROR_QRCVEMPTY = 0x00020,
        PCAN_ERROR_ILLHW = 0x01400,
        PCAN_ERROR_INITIALIZE = 0x40000,
    }

    public enum TPCANBaudrate : ushort
    {
        PCAN_BAUD_1M = 0x0014,
        PCAN_BAUD_500K = 0x001C,
        PCAN_BAUD_250K = 0x011C,
        PCAN_BAUD_125K = 0x031C,
        PCAN_BAUD_100K = 0x432F,
    }

    public static class PCANBasic
    {
        public const byte PCAN_USBBUS1 = 0x51;
        public const int DEFAULT_PORT = 29010;
        private const int FRAME_SIZE = 14;

        private static readonly Dictionary<byte, Channel> channels = new Dictionary<byte, Channel>();

        private class Channel
        {
            public TcpClient client;
            public Queue<TPCANMsg> received = new Queue<TPCANMsg>();
            public bool busOff;
        }

        /// <summary>
        /// The baudrate argument is ignored, unlike PCANBasic, which sets the adapter's bit rate.
        /// Frames go over a TCP socket and arrive whatever rate is chosen, and a failed connection
        /// is reported as PCAN_ERROR_ILLHW.
        /// </summary>
        public static TPCANStatus Initialize(byte channel, TPCANBaudrate baudrate)
        {
            Uninitialize(channel);
            string env = Environment.GetEnvironmentVariable("DRIVE_STANDIN_CAN_PORT");
            Channel ch = new Channel();
            try
            {
                ch.client = new TcpClient("127.0.0.1", string.IsNullOrEmpty(env) ? DEFAULT_PORT : Convert.ToInt32(env));
                ch.client.NoDelay = true;
            }
            catch (SocketException)
            {
                return TPCANStatus.PCAN_ERROR_ILLHW;
            }
            lock (channels) channels[channel] = ch;
            new Thread(() => receive(ch)) { IsBackground = true, Name = "PCANBasic stand-in" }.Start();
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Uninitialize(byte channel)
        {
            Channel ch;
            lock (channels)
            {
                if (!channels.TryGetValue(channel, out ch)) return TPCANStatus.PCAN_ERROR_INITIALIZE;
                channels.Remove(channel);
            }
            ch.client.Close();
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Write(byte channel, ref TPCANMsg msg)
        {
            Channel ch = get(channel);
            if (ch == null) return TPCANStatus.PCAN_ERROR_INITIALIZE;
            if (ch.busOff) return TPCANStatus.PCAN_ERROR_BUSOFF;
            byte[] frame = new byte[FRAME_SIZE];
            BitConverter.GetBytes(msg.ID).CopyTo(frame, 0);
            frame[4] = (byte)msg.MSGTYPE;
            frame[5] = msg.LEN;
            Array.Copy(msg.DATA, 0, frame, 6, Math.Min(8, (int)msg.LEN));
            try
            {
                ch.client.GetStream().Write(frame, 0, FRAME_SIZE);
            }
            catch (Exception)
            {
                ch.busOff = true;
                return TPCANStatus.PCAN_ERROR_BUSOFF;
            }
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus Read(byte channel, out TPCANMsg msg, out TPCANTimestamp timestamp)
        {
            msg = new TPCANMsg();
            timestamp = new TPCANTimestamp();
            Channel ch = get(channel);
            if (ch == null) return TPCANStatus.PCAN_ERROR_INITIALIZE;
            lock (ch.received)
            {
                if (ch.received.Count == 0) return TPCANStatus.PCAN_ERROR_QRCVEMPTY;
                msg = ch.received.Dequeue();
            }
            // The timestamp is taken when Read dequeues a frame, not when it arrived, and only
            // millis is set. PCANBasic stamps the reception time and also fills millis_overflow
            // and micros.
            uint ms = (uint)Environment.TickCount;
            timestamp.millis = ms;
            return TPCANStatus.PCAN_ERROR_OK;
        }

        public static TPCANStatus GetStatus(byte channel)
        {
            Channel ch = get(channel);
            if (ch == null) return TPCANStatus.PCAN_ERROR_INITIALIZE;
            return ch.busOff ? TPCANStatus.PCAN_ERROR_BUSOFF : TPCANStatus.PCAN_ERROR_OK;
        }

        private static Channel get(byte channel)
        {
            Channel ch;
            lock (channels) channels.TryGetValue(channel, out ch);
            return ch;
        }

        private static void receive(Channel ch)
        {
            byte[] frame = new byte[FRAME_SIZE];
            try
            {
                NetworkStream stream = ch.client.GetStream();
                while (true)
                {
                    int got = 0;
                    while (got < FRAME_SIZE)
                    {
                        int n = stream.Read(frame, got, FRAME_SIZE - got);
                        if (n <= 0) throw new SocketException();
                        got += n;
                    }
                    TPCANMsg msg = new TPCANMsg();
                    msg.ID = BitConverter.ToUInt32(frame, 0);
                    msg.MSGTYPE = (TPCANMessageType)frame[4];
                    msg.LEN = frame[5];
                    msg.DATA = new byte[8];
                    Array.Copy(frame, 6, msg.DATA, 0, 8);
                    lock (ch.received) ch.received.Enqueue(msg);
                }
            }
            catch (Exception)
            {
                ch.busOff = true;
            }
        }
    }
}
