using System;
using System.Linq;
using System.Net.NetworkInformation;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP;
using PcapDotNet.Core;
using PcapDotNet.Packets;
using Xunit;

namespace MotionControlInterface.Tests
{
    public class DcpTests
    {
        /// <summary>
        /// Identify as ControlTCPIPCommunicationStartup's scan does it: request from the adapter's
        /// MAC, the answer parsed into a DCPDevice.
        /// </summary>
        private static DCPDevice identify(PacketDevice adapter, string mac)
        {
            // The snapshot length of 100 truncates any longer reply, and the one-second read
            // timeout makes a missing answer fail the Ok assertion below instead of hanging.
            PacketCommunicator communicator = adapter.Open(100, PacketDeviceOpenAttributes.Promiscuous, 1000);
            communicator.SendPacket(new Packet(new DCPProtocolMulticast(mac).GetBytes(), DateTime.Now, DataLinkKind.Ethernet));
            Packet reply;
            Assert.Equal(PacketCommunicatorReceiveResult.Ok, communicator.ReceivePacket(out reply));
            byte[] frame = new byte[reply.Length];
            reply.CopyTo(frame, 0);
            // The first six bytes of an Ethernet frame are its destination, so this proves the
            // answer went back to the adapter that asked.
            Assert.Equal(DCPHelperFunction.GetMacArray(mac), frame.Take(6).ToArray());
            DCPProtocolIdentResponse ident = new DCPProtocolIdentResponse(frame);
            return new DCPDevice(ident.GetMacAddress(), ident.GetIpAddress(), ident.GetSubnetMask(), ident.GetStandardGateway(), ident.GetName(), ident.GetDeviceType());
        }

        [Fact]
        public void IdentifyFindsDriveAndSetNameRenamesIt()
        {
            int port = StandIn.FreePort();
            // Must come before adapter.Open, which reads DRIVE_STANDIN_DCP_PORT each time it is
            // called.
            Environment.SetEnvironmentVariable("DRIVE_STANDIN_DCP_PORT", port.ToString());
            using (new StandIn("dcp=" + port + " name=axis-1 type=SYVEVAN mac=02-00-00-00-00-07"))
            {
                // Needs at least one Ethernet adapter that is up; with none, index 0 throws.
                PacketDevice adapter = LivePacketDevice.AllLocalMachine[0];
                string mac = NetworkInterface.GetAllNetworkInterfaces().Single(ni => adapter.Name.Contains(ni.Id)).GetPhysicalAddress().ToString();

                DCPDevice drive = identify(adapter, mac);
                Assert.Equal("axis-1", drive.GetDeviceNameString());
                Assert.Equal("SYVEVAN", drive.GetDeviceTypeString());
                Assert.Equal("02-00-00-00-00-07", drive.GetDeviceMacString());
                Assert.Equal("127.0.0.1", drive.GetIpAddressString());

                DCPProtocolSetRequest set = new DCPProtocolSetRequest(drive.DeviceMAC, DCPHelperFunction.GetMacArray(mac));
                drive.SetDeviceNameString("axis-2");
                // Blocks are numbered in the order they are added: the name comes first, then the
                // end of the transaction.
                set.addDCPBlock(1, new DCPBlockSetName(drive.DeviceName).GetBytes());
                set.addDCPBlock(2, new DCPBlockEndTransaction().GetBytes());
                // No answer to the set request is awaited; the identify below is what shows that
                // the rename took effect.
                adapter.Open(100, PacketDeviceOpenAttributes.Promiscuous, 1000).SendPacket(new Packet(set.GetBytes(), DateTime.Now, DataLinkKind.Ethernet));

                Assert.Equal("axis-2", identify(adapter, mac).GetDeviceNameString());
            }
        }
    }
}
