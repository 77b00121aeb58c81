/*
 * Builds a set request frame for one device: DCPProtocolSetRequest writes a fixed header and then
 * up to three blocks in slot order 1, 2, 3, and each DCPBlock class produces the bytes of one
 * block. Callers pass each block's GetBytes result to addDCPBlock, which also adds its size to the
 * DCP data length, and call the request's GetBytes last. Each block is option, suboption, 2-byte
 * big-endian length, 2-byte qualifier, then content.
 */
using System;
using System.Linq;
using System.IO;

namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP
{
    class DCPProtocolSetRequest
    {
        byte[] DCPBlock1;
        byte[] DCPBlock2;
        byte[] DCPBlock3;

        byte[] DestMAC = new byte[6];
        byte[] SrcMAC = new byte[6];
        byte[] Type = new byte[2] { 0x81, 0x00 };
        byte[] Priority = new byte[2] { 0x00, 0x00 };
        byte[] PType = new byte[2] { 0x88, 0x92 };

        byte[] FrameID = new byte[2] { 0xFE, 0xFD };
        byte ServiceID = 4;
        byte ServiceType = 0x00;
        byte[] Xid = new byte[4] { 0x00, 0x00, 0x00, 0x08 };

        byte[] Reserved = new byte[2];
        byte[] DCPDataLength = new byte[2] { 0x00, 0x18 };


        /// <summary>
        /// Stores the MAC arrays without copying; zeroing the low length byte makes the data length
        /// start from 0 so addDCPBlock can add block sizes to it.
        /// </summary>
        public DCPProtocolSetRequest(byte[] inDestMac, byte[] inSrcMac)
        {
            DestMAC = inDestMac;
            SrcMAC = inSrcMac;
            DCPDataLength[1] = 0;
        }

        /// <summary>
        /// Writes 30 header bytes, then any non-null blocks in slot order; unset slots are left
        /// out.
        /// </summary>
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
            ms.Write(Reserved, 0, Reserved.Length);
            ms.Write(DCPDataLength, 0, DCPDataLength.Length);
            if (DCPBlock1 != null)
            {
                ms.Write(DCPBlock1, 0, DCPBlock1.Length);
            }
            if (DCPBlock2 != null)
            {
                ms.Write(DCPBlock2, 0, DCPBlock2.Length);
            }
            if (DCPBlock3 != null)
            {
                ms.Write(DCPBlock3, 0, DCPBlock3.Length);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// The total lives only in the low length byte, so it wraps above 255, and it grows on
        /// every call, so setting the same slot twice counts its length twice. A BlockNum other
        /// than 1 to 3 is ignored. Example: an 18-byte IP block plus a 6-byte end block give 24.
        /// </summary>
        public void addDCPBlock(int BlockNum, byte[] DCPBlock)
        {
            if (BlockNum == 1)
            {
                this.DCPBlock1 = DCPBlock;
                this.DCPDataLength[1] += (byte)this.DCPBlock1.Length;
            }
            else if (BlockNum == 2)
            {
                this.DCPBlock2 = DCPBlock;
                this.DCPDataLength[1] += (byte)this.DCPBlock2.Length;
            }
            else if (BlockNum == 3)
            {
                this.DCPBlock3 = DCPBlock;
                this.DCPDataLength[1] += (byte)this.DCPBlock3.Length;
            }

        }



    }

       
    


    class DCPBlockSetIP
    {
        byte Option = 0x01;
        byte SubOption = 0x02;
        /// <summary>
        /// 14 = 2 qualifier bytes plus three 4-byte addresses; the whole block is 18 bytes.
        /// </summary>
        byte[] DCPBlockLength = new byte[] { 0x00, 0x0E };
        byte[] DCPBlockQualifier = new byte[] { 0x00, 0x01 };
        byte[] IpAddress = new byte[4];
        byte[] Subnetmask = new byte[4];
        byte[] StandardGateway = new byte[4];

        /// <summary>
        /// The arrays are kept as given and GetBytes writes their full length, so the fixed length
        /// 14 matches only when each holds four bytes.
        /// </summary>
        public DCPBlockSetIP(byte[] newIpAddress, byte[] newSubnetmask, byte[] newStandardGateway)
        {
            IpAddress = newIpAddress;
            Subnetmask = newSubnetmask;
            StandardGateway = newStandardGateway;
        }
        public byte[] GetBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(Option);
            ms.WriteByte(SubOption);
            ms.Write(DCPBlockLength, 0, DCPBlockLength.Length);
            ms.Write(DCPBlockQualifier, 0, DCPBlockQualifier.Length);
            ms.Write(IpAddress, 0, IpAddress.Length);
            ms.Write(Subnetmask, 0, Subnetmask.Length);
            ms.Write(StandardGateway, 0, StandardGateway.Length);

            return ms.ToArray();
        }
    }

    class DCPBlockEndTransaction
    {
        byte Option = 0x05;
        byte SubOption = 0x02;
        /// <summary>
        /// Length 2 covers only the qualifier, so the whole block is 6 bytes.
        /// </summary>
        byte[] DCPBlockLength = new byte[] { 0x00, 0x02 };
        byte[] DCPBlockQualifier = new byte[2];

        public DCPBlockEndTransaction()
        {
        }

        public byte[] GetBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(Option);
            ms.WriteByte(SubOption);
            ms.Write(DCPBlockLength, 0, DCPBlockLength.Length);
            ms.Write(DCPBlockQualifier, 0, DCPBlockQualifier.Length);
            return ms.ToArray();
        }
    }

    class DCPBlockSetName
    {
        byte[] Name;
        byte Option = 0x02;
        byte SubOption = 0x02;
        byte[] DCPBlockLength = new byte[] { 0x00, 0x0E };
        byte[] DCPBlockQualifier = new byte[] { 0x00, 0x01 };

        public DCPBlockSetName(byte[] NewName)
        {
            Name = NewName;
            // Length counts qualifier plus name, e.g. a 6-byte name gives 8; only the low byte is
            // set, so a name over 253 bytes wraps.
            DCPBlockLength[1] = (byte)(Name.Length + 2);

        }
        public byte[] GetBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(Option);
            ms.WriteByte(SubOption);
            ms.Write(DCPBlockLength, 0, DCPBlockLength.Length);
            ms.Write(DCPBlockQualifier, 0, DCPBlockQualifier.Length);
            ms.Write(Name, 0, Name.Length);
            // This zero byte follows the name but is not counted in the block length, so a 6-byte
            // name gives a 13-byte block.
            ms.WriteByte(0);

            return ms.ToArray();
        }
    }

    class DCPBlockSignal
    {
        byte Option = 0x05;
        byte SubOption = 0x03;
        /// <summary>
        /// Length 4 = 2 qualifier bytes plus the 2 data bytes; the whole block is 8 bytes.
        /// </summary>
        byte[] DCPBlockLength = new byte[] { 0x00, 0x04 };
        byte[] DCPBlockQualifier = new byte[2];
        byte[] UndecodedData = new byte[] { 0x01, 0x00 };

        public DCPBlockSignal()
        {
            
        }
        public byte[] GetBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(Option);
            ms.WriteByte(SubOption);
            ms.Write(DCPBlockLength, 0, DCPBlockLength.Length);
            ms.Write(DCPBlockQualifier, 0, DCPBlockQualifier.Length);
            ms.Write(UndecodedData, 0, UndecodedData.Length);

            return ms.ToArray();
        }
    }
}
