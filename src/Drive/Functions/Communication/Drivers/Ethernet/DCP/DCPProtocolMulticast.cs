/*
 * Builds a fixed multicast frame whose only variable part is the source MAC, parsed from text in
 * the constructor. GetBytes writes the header fields, then one block header with option and
 * suboption 0xFF and zero length, then 26 zero bytes, in that order.
 */
using System;
using System.Linq;
using System.IO;
using PcapDotNet.Core;


namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP
{
    class DCPProtocolMulticast
    {

        byte[] DestMAC = new byte[6] { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };
        byte[] SrcMAC = new byte[6];
        byte[] Type = new byte[2] { 0x81, 0x00 };
        byte[] Priority = new byte[2] { 0x00, 0x00 };
        byte[] PType = new byte[2] { 0x88, 0x92 };

        byte[] FrameID = new byte[2] {0xFE, 0xFE };
        byte ServiceID = 5;
        byte ServiceType = 0x00;
        byte[] Xid = new byte[4];


        byte[] ResponseDelay = new byte[2] { 0x01, 0x34 };
        byte[] DCPDataLength = new byte[2] {0x00, 0x04 };

         //Blockstart
        byte Option = 0xFF;
        byte SubOption = 0xFF;
        byte[] DCPBlockLength = new byte[2];

        //DBlock Message
        byte[] Message = new byte[26];

        public DCPProtocolMulticast(string macAddress)
        {
            // Throws ArgumentNullException or ArgumentException for an empty or malformed MAC, so
            // no object is created from a bad address.
            SrcMAC = DCPHelperFunction.GetMacArray(macAddress);
            //must have 26 bytes otherwise device response with an error
            for (int i = 0; i < Message.Length; i++)
            {
                Message[i] = 0;
            }
        }

        public byte[] GetBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(DestMAC, 0, DestMAC.Length);
            ms.Write(SrcMAC, 0, SrcMAC.Length);
            ms.Write(Type, 0, Type.Length);
            ms.Write(Priority, 0, Priority.Length);
            ms.Write(PType, 0, PType.Length);
            ms.Write(FrameID, 0, FrameID.Length);
            ms.WriteByte(ServiceID);
            ms.WriteByte(ServiceType);
            ms.Write(Xid, 0, Xid.Length);
            ms.Write(ResponseDelay, 0, ResponseDelay.Length);
            // DCPDataLength 4 counts only the option, suboption and 2-byte block length written
            // next, not the 26 trailing bytes.
            ms.Write(DCPDataLength, 0, DCPDataLength.Length);
            ms.WriteByte(Option);
            ms.WriteByte(SubOption);
            ms.Write(DCPBlockLength, 0, DCPBlockLength.Length);

            // 6+6+2+2+2+2+1+1+4+2+2+1+1+2 = 34 header bytes, plus these 26, make a 60-byte frame.
            ms.Write(Message, 0, Message.Length);
            return ms.ToArray();
        }

    }
}
