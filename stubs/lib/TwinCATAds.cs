// Stand-in for Beckhoff's TwinCAT.Ads library (TcAdsClient, AdsStream, AdsBinaryReader,
// AdsBinaryWriter, AdsErrorException, AdsErrorCode, StateInfo) and the TwinCAT router behind it.
// Only the members DriverADS uses. Reads and writes go over a loopback TCP socket to the drive
// stand-in (stubs/DriveStandIn): 127.0.0.1 at port DRIVE_STANDIN_ADS_PORT, or else at the AMS
// port given to Connect (the AMS net id names no IP host and is not used). Request: command
// (2 read, 3 write, 9 read-write), index group, index offset, read length, write length (each 4
// bytes little-endian), write data. Reply: ADS error code, data length, data.
using System;
using System.IO;
using System.Net.Sockets;

namespace TwinCAT.Ads
{
    public enum AdsErrorCode
    {
        NoError = 0,
        TargetPortNotFound = 6,
        ClientSyncTimeOut = 0x745,
    }

    /// <summary>
    /// Empty in this stub; TwinCAT's StateInfo carries the ADS state and the device state.
    /// </summary>
    public struct StateInfo
    {
    }

    public class AdsErrorException : Exception
    {
        public AdsErrorCode ErrorCode { get; private set; }

        public AdsErrorException(string message, AdsErrorCode errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }
    }

    public class AdsStream : MemoryStream
    {
        public AdsStream(int length) : base(new byte[length], 0, length, true, true)
        {
        }
    }

    public class AdsBinaryReader : BinaryReader
    {
        public AdsBinaryReader(AdsStream stream) : base(stream)
        {
        }
    }

    public class AdsBinaryWriter : BinaryWriter
    {
        public AdsBinaryWriter(AdsStream stream) : base(stream)
        {
        }
    }

    public class TcAdsClient : IDisposable
    {
        private const int TIMEOUT_MS = 5000;
        private TcpClient client;
        private int tcpPort;
        private readonly object sync = new object();

        public void Connect(string netId, int srvPort)
        {
            string env = Environment.GetEnvironmentVariable("DRIVE_STANDIN_ADS_PORT");
            tcpPort = string.IsNullOrEmpty(env) ? srvPort : Convert.ToInt32(env);
        }

        public object ReadAny(long indexGroup, long indexOffset, Type type)
        {
            // Only int is read here, and any other type throws NotSupportedException; TwinCAT's
            // ReadAny also reads other primitive types.
            if (type != typeof(int))
                throw new NotSupportedException(type.Name);
            AdsStream stream = new AdsStream(4);
            if (Read(indexGroup, indexOffset, stream) < 4)
                throw new AdsErrorException("short read", AdsErrorCode.ClientSyncTimeOut);
            return BitConverter.ToInt32(stream.GetBuffer(), 0);
        }

        public int Read(long indexGroup, long indexOffset, AdsStream dataStream)
        {
            return request(2, indexGroup, indexOffset, dataStream, null);
        }

        public void Write(long indexGroup, long indexOffset, AdsStream dataStream)
        {
            request(3, indexGroup, indexOffset, null, dataStream);
        }

        public int ReadWrite(long indexGroup, long indexOffset, AdsStream rdDataStream, AdsStream wrDataStream)
        {
            return request(9, indexGroup, indexOffset, rdDataStream, wrDataStream);
        }

        public void Dispose()
        {
            lock (sync)
            {
                if (client != null) client.Close();
                client = null;
            }
        }

        private int request(int command, long group, long offset, AdsStream rd, AdsStream wr)
        {
            lock (sync)
            {
                try
                {
                    if (client == null)
                    {
                        client = new TcpClient("127.0.0.1", tcpPort);
                        client.NoDelay = true;
                        client.ReceiveTimeout = TIMEOUT_MS;
                    }
                    int wrLen = wr == null ? 0 : (int)wr.Length;
                    MemoryStream req = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(req);
                    w.Write(command);
                    w.Write((uint)group);
                    w.Write((uint)offset);
                    w.Write(rd == null ? 0 : (int)rd.Length);
                    w.Write(wrLen);
                    if (wrLen > 0) w.Write(wr.GetBuffer(), 0, wrLen);
                    NetworkStream ns = client.GetStream();
                    ns.Write(req.GetBuffer(), 0, (int)req.Length);

                    BinaryReader r = new BinaryReader(ns);
                    int error = r.ReadInt32();
                    int len = r.ReadInt32();
                    byte[] data = r.ReadBytes(len);
                    if (data.Length < len)
                        throw new IOException("connection closed");
                    if (error != 0)
                        throw new AdsErrorException("Ads-Error 0x" + error.ToString("X"), (AdsErrorCode)error);
                    if (rd == null) return 0;
                    int n = Math.Min(len, (int)rd.Length);
                    rd.Position = 0;
                    rd.Write(data, 0, n);
                    return n;
                }
                catch (SocketException e)
                {
                    Dispose();
                    throw new AdsErrorException(e.Message, AdsErrorCode.TargetPortNotFound);
                }
                catch (IOException e)
                {
                    Dispose();
                    throw new AdsErrorException(e.Message, AdsErrorCode.ClientSyncTimeOut);
                }
            }
        }
    }
}
