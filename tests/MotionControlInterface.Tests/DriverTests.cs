using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MotionControlInterface.Drive.Communication.Drivers.CAN;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet;
using MotionControlInterface.driver;
using MotionControlInterface.driver.ads;
using MotionControlInterface.driver.can;
using Xunit;

namespace MotionControlInterface.Tests
{
    /// <summary>
    /// Starts stubs/DriveStandIn with the program's dictionary file and the given links.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        /// <summary>
        /// CodeBase is a URI, so it is turned into a local path before the test assembly's folder
        /// is taken; Root is three folders above that.
        /// </summary>
        public static string Bin = Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath);
        public static string Root = Path.GetFullPath(Path.Combine(Bin, "../../.."));
        private readonly Process process;

        public StandIn(string links)
        {
            // The child process inherits this working directory, so the relative dictionary path
            // on its command line resolves from the test output folder.
            Environment.CurrentDirectory = Bin;
            process = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(Root, "stubs/DriveStandIn/bin/DriveStandIn.exe") + "\" GlobalResources/Files/syvevan.xdd " + links)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string line;
            while ((line = process.StandardOutput.ReadLine()) != "ready")
                Assert.NotNull(line);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            // Waits for the process to exit, so it has ended by the time Dispose returns.
            process.WaitForExit();
        }
    }

    class Listener : CANListenerItf
    {
        private readonly BlockingCollection<CommMessage> received = new BlockingCollection<CommMessage>();

        public void receiveMessage(CommMessage msg)
        {
            received.Add(msg);
        }

        /// <summary>
        /// Messages with other keys are taken and dropped; if no message arrives within 5 seconds
        /// of the previous one, a TimeoutException is thrown.
        /// </summary>
        public CommMessage WaitFor(int key)
        {
            CommMessage msg;
            while (received.TryTake(out msg, 5000))
                if (msg.key == key) return msg;
            throw new TimeoutException("no answer for 0x" + key.ToString("X8"));
        }
    }

    public class DriverTests
    {
        /// <summary>
        /// Writes the operation mode, reads it back and the text of the terminal command (echoed
        /// by the drive stand-in into 0x10230003).
        /// </summary>
        private static void writeAndReadBack(CommInterface driver, string connection, bool segmented)
        {
            DriveParameter drive = new DriveParameter();
            Listener listener = new Listener();
            driver.registerListener(listener);
            string error = "";
            Assert.Equal(CommPortState.OPEN_SUCCESS, driver.connect(connection, false, ref error));
            try
            {
                // The key 0x60600000 packs index 0x6060 and subindex 0; in CANopen, 0x2F is an
                // expedited download of one byte and 0x40 is an upload request.
                int sdo = drive.getCANopenSDOID(0);
                driver.write(sdo, 0x2F, 0x60600000, 3);
                driver.write(sdo, 0x40, 0x60600000, 0);
                Assert.Equal(3, listener.WaitFor(0x60600000).data);
                if (segmented)
                {
                    // At 11 bytes the command is too long for an expedited transfer, so 0x21
                    // starts a segmented download.
                    byte[] command = Encoding.ASCII.GetBytes("help motor\n");
                    driver.write(sdo, 0x21, 0x10230001, command);
                    driver.write(sdo, 0x40, 0x10230003, 0);
                    Assert.Equal(command, listener.WaitFor(0x10230003).bytes);
                }
            }
            finally
            {
                driver.close();
            }
        }

        [Fact]
        public void SegmentedDownloadIndicatesItsSize()
        {
            bool expedited = true, sizeIndicated = false;
            int size = 0;
            // 0x60A is the CANopen SDO request identifier of node 10 (0x600 + 10), and 10 bytes of
            // data are more than the 4 an expedited transfer carries, so the parse must report a
            // segmented transfer with the size 10 given.
            CANopenComm.getParaInitSDODownloadInd(CANopenComm.getMsgInitSDODownloadInd(0x60A, 0x1023, 1, new byte[10]),
                ref expedited, ref sizeIndicated, ref size);
            Assert.False(expedited);
            Assert.True(sizeIndicated);
            Assert.Equal(10, size);
        }

        [Fact]
        public void PcanUsbReachesDriveWithExpeditedAndSegmentedTransfers()
        {
            int port = StandIn.FreePort();
            Environment.SetEnvironmentVariable("DRIVE_STANDIN_CAN_PORT", port.ToString());
            // The node id 10 given here must match what the PCAN driver addresses through
            // DriveParameter.
            using (new StandIn("can=" + port + " node=10"))
                writeAndReadBack(new DriverPCANUsbBasic(new DriveParameter()), "1 MBaud", true);
        }

        [Fact]
        public void AdsReachesDrive()
        {
            int port = StandIn.FreePort();
            Environment.SetEnvironmentVariable("DRIVE_STANDIN_ADS_PORT", port.ToString());
            using (new StandIn("ads=" + port))
                writeAndReadBack(new DriverADS(), "5.1.2.3.1.1_1001", false);
        }

        [Fact]
        public void EthernetReachesDrive()
        {
            int port = StandIn.FreePort();
            using (new StandIn("text=" + port))
                writeAndReadBack(new EthernetComm(new DriveParameter()), "127.0.0.1_" + port, true);
        }

        [Fact]
        public void EthernetReportsNoConnectionOnceTheDriveClosedTheLink()
        {
            int port = StandIn.FreePort();
            EthernetComm driver = new EthernetComm(new DriveParameter());
            string error = "";
            using (new StandIn("text=" + port))
                Assert.Equal(CommPortState.OPEN_SUCCESS, driver.connect("127.0.0.1_" + port, false, ref error));
            CommBufferState state = new CommBufferState();
            bool connected = true;
            // Writes every 50 ms, up to 100 times (about 5 seconds), until getCommStatus returns
            // false.
            for (int i = 0; i < 100 && connected; i++)
            {
                driver.write(0, 0x40, 0x60410000, 0);
                Thread.Sleep(50);
                connected = driver.getCommStatus(ref state);
            }
            Assert.False(connected);
        }

        /// <summary>
        /// The stand-in serves a pseudo-terminal; test.sh preloads stubs/serialpty so that Mono's
        /// SerialPort can open it.
        /// </summary>
        [Fact]
        public void SerialReachesDrive()
        {
            string link = Path.Combine(Path.GetTempPath(), "drive-tty-" + StandIn.FreePort());
            using (new StandIn("serial=" + link))
                writeAndReadBack(new SerialCom(new DriveParameter()), link + "_115200", true);
            File.Delete(link);
        }
    }
}
