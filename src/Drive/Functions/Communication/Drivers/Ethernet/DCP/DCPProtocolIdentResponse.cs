/*
 * Parses a received identify response: the responder's MAC from the frame header, and its name,
 * device type and IP settings from the DCP blocks. The constructor keeps the frame from byte 24
 * on. Each block getter asks searchBlockStartIndex for the block with a given option and
 * suboption, then slices that block's content out of the copy.
 */
using System;
using System.Linq;

namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP
{
    class DCPProtocolIdentResponse
    {
        byte[] Message;

        byte[] DestMAC = new byte[6] { 0x01, 0x0E, 0xCF, 0x00, 0x00, 0x00 };
        byte[] SrcMAC = new byte[6];
        byte[] Type = new byte[2] { 0x81, 0x00 };
        byte[] Priority = new byte[2] { 0x00, 0x00 };
        byte[] PType = new byte[2] { 0x88, 0x92 };
        byte[] FrameID = new byte[2] { 0xFE, 0xFE };
        byte[] Xid = new byte[4];
        byte[] ResponseDelay = new byte[2] { 0x01, 0x34 };
        byte[] DCPDataLength = new byte[2] { 0x00, 0x04 };
        byte[] DCPBlockDataLength = new byte[2];

        public DCPProtocolIdentResponse(byte[] ExtMessage)
        {
            SrcMAC = ExtMessage.Skip(6).Take(6).ToArray();
            // A frame of 24 bytes or fewer leaves Message empty; then the name and type come back
            // empty and each address comes back as four zero bytes.
            Message = ExtMessage.Skip(24).Take(ExtMessage.Length).ToArray();
        }

        public byte[] GetName()
        {
            int startIndex = 0;
            int length = 0;

            // If no (2,2) block is found, startIndex and length stay 0 and an empty array is
            // returned.
            searchBlockStartIndex(2, 2, ref startIndex, ref length);
            return Message.Skip(startIndex).Take(length).ToArray();
        }

        public byte[] GetIpAddress()
        {
            int startIndex = 0;
            int length = 0;

            searchBlockStartIndex(1, 2, ref startIndex, ref length);
            // The (1,2) block content holds address, mask and gateway, 4 bytes each, after its
            // 2-byte info; ret stays zero-padded if Message ends early.
            length = 4;
            byte[] ret = new byte[length];

            byte[] found = Message.Skip(startIndex).Take(length).ToArray();
            Array.Copy(found, ret, found.Length);

            return ret;
        }

        public byte[] GetSubnetMask()
        {
            int startIndex = 0;
            int length = 0;

            searchBlockStartIndex(1, 2, ref startIndex, ref length);
            startIndex += 4;
            length = 4;
            byte[] ret = new byte[length];

            byte[] found = Message.Skip(startIndex).Take(length).ToArray();
            Array.Copy(found, ret, found.Length);

            return ret;
        }

        public byte[] GetStandardGateway()
        {
            int startIndex = 0;
            int length = 0;
            searchBlockStartIndex(1, 2, ref startIndex, ref length);
            startIndex += 8;
            length = 4;
            byte[] ret = new byte[length];

            byte[] found = Message.Skip(startIndex).Take(length).ToArray();
            Array.Copy(found, ret, found.Length);

            return ret;
        }

        public byte[] GetMacAddress()
        {
            return this.SrcMAC;
        }

        public byte[] GetDeviceType()
        {
            int startIndex = 0;
            int length = 0;
            //search for device type
            searchBlockStartIndex(2, 1, ref startIndex, ref length);
            return Message.Skip(startIndex).Take(length).ToArray();

        }

        private void searchBlockStartIndex(byte BlockIdentifier1, byte BlockIdentifier2, ref int startIndex, ref int length)
        {
            //get dcp length
            if (Message.Length < 2)
            {
                return;
            }
            // Message begins with the 2-byte big-endian DCP data length; reversing lets
            // BitConverter read it on a little-endian host, e.g. 00 12 gives 18.
            byte[] DCPLengthBytes = Message.Skip(0).Take(2).ToArray();
            Array.Reverse(DCPLengthBytes);
            Int16 DCPLength = BitConverter.ToInt16(DCPLengthBytes, 0);
            int cur_pos = 2; // start with block

            // Blocks are option, suboption, 2-byte big-endian length, then content; the walk also
            // stops when fewer than 4 header bytes remain.
            while (cur_pos < DCPLength && cur_pos + 4 <= Message.Length)
            {
                byte[] Blocklengthbytes = Message.Skip(cur_pos + 2).Take(2).ToArray();
                Array.Reverse(Blocklengthbytes);
                Int16 blockLength = BitConverter.ToInt16(Blocklengthbytes, 0);

                if (Message[cur_pos] == 0)// blocks length only even values
                {
                    // A zero option byte is treated as padding after an odd-length block: a 5-byte
                    // block at 2 ends at 11, the pad byte there is skipped, and the next block
                    // starts at 12.
                    cur_pos += 1; // next block start
                }
                else if (blockLength < 0)
                {
                    break;
                }
                else if (Message[cur_pos] == BlockIdentifier1 && Message[cur_pos + 1] == BlockIdentifier2)
                {
                    // Plus 6 skips option, suboption, length and the 2-byte block info, which
                    // the block length also counts.
                    startIndex = cur_pos + 6;
                    // Example: 02 02 00 08 at position 2 gives startIndex 8 and length 6, just the
                    // name bytes.
                    length = blockLength - 2;
                    break;
                }
                else
                {
                    cur_pos += blockLength + 4;
                }
            }

        }

    }
}
