// Stand-in for the Pcap.Net library (PcapDotNet.Core over WinPcap, PcapDotNet.Packets): only the
// members ControlTCPIPCommunicationStartup and the DCP classes use. The device list holds this
// machine's Ethernet adapters that are up; a communicator does not put frames on the adapter's
// wire but exchanges them with the drive stand-in (stubs/DriveStandIn), one frame per UDP
// datagram to 127.0.0.1 at port DRIVE_STANDIN_DCP_PORT (default 29013).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using PcapDotNet.Packets;

namespace PcapDotNet.Packets
{
    public enum DataLinkKind
    {
        Ethernet = 1,
    }

    public class Packet
    {
        private readonly byte[] data;

        public Packet(byte[] data, DateTime timestamp, DataLinkKind dataLink)
        {
            this.data = data;
            Timestamp = timestamp;
            DataLink = dataLink;
        }

        public DateTime Timestamp { get; private set; }
        public DataLinkKind DataLink { get; private set; }
        public int Length { get { return data.Length; } }

        public void CopyTo(byte[] array, int arrayIndex)
        {
            data.CopyTo(array, arrayIndex);
        }

        internal byte[] Buffer { get { return data; } }
    }
}

namespace PcapDotNet.Core
{
    [Flags]
    public enum PacketDeviceOpenAttributes
    {
        None = 0,
        Promiscuous = 1,
    }

    public enum PacketCommunicatorReceiveResult
    {
        Ok,
        Timeout,
    }

    public abstract class PacketDevice
    {
        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract PacketCommunicator Open(int snapshotLength, PacketDeviceOpenAttributes attributes, int readTimeout);
    }

    public sealed class LivePacketDevice : PacketDevice
    {
        public const int DEFAULT_PORT = 29013;
        private readonly string name;
        private readonly string description;

        private LivePacketDevice(string name, string description)
        {
            this.name = name;
            this.description = description;
        }

        /// <summary>
        /// The Ethernet adapters that are up; a name holds the interface id, as WinPcap names hold it.
        /// </summary>
        public static IList<LivePacketDevice> AllLocalMachine
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(ni => ni.OperationalStatus == OperationalStatus.Up && ni.GetPhysicalAddress().GetAddressBytes().Length == 6)
                    .Select(ni => new LivePacketDevice("rpcap://" + ni.Id, ni.Description))
                    .ToList();
            }
        }

        public override string Name { get { return name; } }
        public override string Description { get { return description; } }

        /// <summary>
        /// Every call opens a new loopback UDP socket on a free port, and the attributes argument
        /// is ignored: Promiscuous, which in Pcap.Net puts the adapter into promiscuous mode, has
        /// no effect here.
        /// </summary>
        public override PacketCommunicator Open(int snapshotLength, PacketDeviceOpenAttributes attributes, int readTimeout)
        {
            string env = Environment.GetEnvironmentVariable("DRIVE_STANDIN_DCP_PORT");
            int port = string.IsNullOrEmpty(env) ? DEFAULT_PORT : Convert.ToInt32(env);
            return new PacketCommunicator(new IPEndPoint(IPAddress.Loopback, port), snapshotLength, readTimeout);
        }
    }

    public sealed class PacketCommunicator : IDisposable
    {
        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly IPEndPoint wire;
        private readonly int snapshotLength;

        internal PacketCommunicator(IPEndPoint wire, int snapshotLength, int readTimeout)
        {
            this.wire = wire;
            this.snapshotLength = snapshotLength;
            udp.Client.ReceiveTimeout = readTimeout;
        }

        public void SendPacket(Packet packet)
        {
            udp.Send(packet.Buffer, packet.Length, wire);
        }

        public PacketCommunicatorReceiveResult ReceivePacket(out Packet packet)
        {
            packet = null;
            IPEndPoint from = null;
            byte[] frame;
            try
            {
                frame = udp.Receive(ref from);
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock
                    || e.SocketErrorCode == SocketError.ConnectionReset)
                    return PacketCommunicatorReceiveResult.Timeout;
                throw;
            }
            if (frame.Length > snapshotLength)
                Array.Resize(ref frame, snapshotLength);
            packet = new Packet(frame, DateTime.Now, DataLinkKind.Ethernet);
            return PacketCommunicatorReceiveResult.Ok;
        }

        public void Dispose()
        {
            udp.Close();
        }
    }
}
