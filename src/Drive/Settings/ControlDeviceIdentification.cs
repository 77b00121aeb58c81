/*
 * Asks the communication driver for the device identification block and decodes its reply into
 * display strings. InitialiseControl must run first: it keeps the driver, sends the request and
 * starts the timer. ReceiveMessage turns a 270-byte packet into the strings and raises
 * updateAvailable. The timer tick then copies those strings to the labels. softMutex and
 * updateAvailable are the only hand-off between decoding and display, so the tick never copies
 * strings that are still being written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface.Drive.Settings
{
    /// <summary>
    /// Displays identification information acquired from the communication driver.
    /// </summary>
    public partial class ControlDeviceIdentification : ControlTemplate
    {
        /// <summary>Name of PROFINET device.</summary>
        string NameOfStation;
        /// <summary>IP Address.</summary>
        string IPAddressOfStation;
        /// <summary>Subnet mask.</summary>
        string SubnetMask;
        /// <summary>MAC Address of interface.</summary>
        string InterfaceMacAddress;
        /// <summary>MAC Address of port 1.</summary>
        string Port1MacAddress;
        /// <summary>MAC Address of port 2.</summary>
        string Port2MacAddress;

        /// <summary>Reference to the communication driver.</summary>
        private CommInterface commDriver;

        /// <summary>Flag that new data is acquired and ready to be drawn.</summary>
        private bool updateAvailable;

        /// <summary>Flag that value is beeing processed and cannot be changed.</summary>
        private bool softMutex;

        /// <summary>Initialization of user control.</summary>
        public ControlDeviceIdentification()
        {
            InitializeComponent();
            // Clears the design-time placeholder texts so the value labels stay blank until the
            // first reply is shown.
            labelDeviceName.Text = labelIPAddress.Text = labelSubnetMask.Text = labelInterfaceMacAddress.Text = labelPort1MacAddress.Text = labelPort2MacAddress.Text = String.Empty;
            commDriver = null;
            softMutex = false;
        }

        /// <summary>
        /// Updates text using localization.
        /// </summary>
        public override void Localize()
        {
            labelDeviceNameTitle.Text = LocalizedText.Label_Text_Profinet_Device_Name;
            labelIPAddressTitle.Text = LocalizedText.Label_Text_Profinet_IP_Address;
            labelInterfaceMACTitle.Text = LocalizedText.Label_Text_Profinet_Interface_Mac_Address;
            labelPort1MACAddressTitle.Text = LocalizedText.Label_Text_Profinet_Port_Mac_Address_1;
            labelPort2MacAddressTitle.Text = LocalizedText.Label_Text_Profinet_Port_Mac_Address_2;
            labelSubnetTitle.Text = LocalizedText.Label_Text_Profinet_Subnet_Mask;
        }

        /// <summary>
        /// Only the first driver passed in is kept; later calls reuse it and ignore their argument,
        /// so the first call needs a non-null driver or the write below throws.
        /// </summary>
        public void InitialiseControl(CommInterface commDrv)
        {
            if (commDriver == null)
            {
                commDriver = commDrv;
            }
            // Sends the identification request before starting the timer that publishes the
            // decoded values.
            commDriver.write(0, 0x40/*read identification tab*/, 0x01/*whole block*/, 0);
            timerUpdateTimer.Start();
        }

        public void DeInitialiseControl()
        {
            // Only the label updates stop; the driver reference stays, so a later
            // InitialiseControl reuses it.
            timerUpdateTimer.Stop();
        }

        public void ReceiveMessage(CommMessage msg)
        {
            // Messages with any other key are ignored.
            if (msg.key == 1)
            {
                List<byte> packet = msg.bytes;
                // 270 bytes = 4 IP + 4 mask + 4 gateway + 3 × 6 MAC + 240 name; a packet of any
                // other length is dropped without a change.
                if (packet.Count == 270)
                {
                    softMutex = true;
                    IPAddress IPAddr = new IPAddress(packet.GetRange(0, 4).ToArray());
                    IPAddress IPSubnet = new IPAddress(packet.GetRange(4, 4).ToArray());
                    IPAddress IPGateway = new IPAddress(packet.GetRange(8, 4).ToArray());
                    byte[] interfaceMacAddress = packet.GetRange(12, 6).ToArray();
                    byte[] port1MacAddress = packet.GetRange(18, 6).ToArray();
                    byte[] port2MacAddress = packet.GetRange(24, 6).ToArray();
                    // All 240 bytes are decoded with the system default encoding and nothing is
                    // trimmed, so the unused tail of the field stays in the string.
                    NameOfStation = Encoding.Default.GetString(packet.GetRange(30, 240).ToArray());
                    IPAddressOfStation = IPAddr.ToString();
                    SubnetMask = IPSubnet.ToString();
                    InterfaceMacAddress = Port1MacAddress = Port2MacAddress = string.Empty;
                    // Each byte becomes two uppercase hex digits, with a colon after every byte
                    // but the last; for example the bytes 0A and FF give "0A:FF".
                    for (int i = 0; i < 6; i++)
                    {
                        InterfaceMacAddress += interfaceMacAddress[i].ToString("X2");
                        Port1MacAddress += port1MacAddress[i].ToString("X2");
                        Port2MacAddress += port2MacAddress[i].ToString("X2");
                        if (i != 5)
                        {
                            InterfaceMacAddress += ':';
                            Port1MacAddress += ':';
                            Port2MacAddress += ':';
                        }
                    }
                    // Raised before softMutex is cleared, so the tick sees the flag only once
                    // every string has been written.
                    updateAvailable = true;
                    softMutex = false;
                }
            }
        }

        private void timerUpdateTimer_Tick(object sender, EventArgs e)
        {
            // While a packet is being decoded the tick does nothing, and the copy is tried again
            // on the next tick.
            if (softMutex == false)
            {
                if (updateAvailable == true)
                {
                    labelDeviceName.Text = NameOfStation;
                    labelIPAddress.Text = IPAddressOfStation;
                    labelSubnetMask.Text = SubnetMask;
                    labelInterfaceMacAddress.Text = InterfaceMacAddress;
                    labelPort1MacAddress.Text = Port1MacAddress;
                    labelPort2MacAddress.Text = Port2MacAddress;
                    // If a new packet started decoding during the copy, the flag is left set so
                    // the next tick shows the newer values.
                    if (softMutex == false)
                    {
                        updateAvailable = false;
                    }
                }
            }
        }

        private void buttonReloadInfo_Click(object sender, EventArgs e)
        {
            // When the base class reports communication active, this sends the same request as
            // InitialiseControl; otherwise it shows the base class's communication error.
            if (IsCommunicationActive)
            {
                commDriver.write(0, 0x40/*read identification tab*/, 0x01/*whole block*/, 0);
            }
            else
            {
                ShowCommError();
            }
        }
    }
}
