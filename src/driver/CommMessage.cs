/*
 * Holds one decoded device reply plus the command and index-group constants used to build
 * requests. A CommMessage carries node id, command, object index, subindex and their combined key,
 * a length or value in data, and payload bytes. bytes must be given a list before AddRange is
 * called. ADSCommands and CANopenCommands give the same values to the names they share, so either
 * set matches the same command codes.
 */
using System;
using System.Collections.Generic;
using MotionControlInterface.driver;


namespace MotionControlInterface.driver
{
    public class CommMessage
    {
        public Int32 id;            // message id / node id
        public Int32 command;       // command for sdo
        public Int32 index;         // index for sdo
        public Int32 subindex;      // subindex for sdo
        public Int32 key;           // key ((index<<16)|subindex)
        public Int32 data;          // data (if sdo command) datalength
        public List<byte> bytes;    

        /// <summary>
        /// end is inclusive: AddRange(b, 0, 3) copies b[0] through b[3], four bytes, and an end
        /// below start copies nothing.
        /// </summary>
        public void AddRange(byte[] b, int start, int end)
        {
            int i = start;
            while (i <= end)
            {
                this.bytes.Add(b[i++]);
            }
        }
    }

    public class ADSCommands
    {
        public const int CMD_DOWNLOAD = 0x21;
        public const int CMD_DOWNLOAD_EXPEDITED = 0x22;
        public const int CMD_DOWNLOAD_EXPEDITED_16BIT = 0x2B;
        public const int CMD_DOWNLOAD_EXPEDITED_8BIT = 0x2F;
        public const int CMD_UPLOAD_REQUEST = 0x40;
        public const int CMD_ABORT_SDO_TRANSFER = 0x80;

        // CANopen Firmware Update
        public const int CMD_FIRMWARE_WRITE_OPEN = 0x81;
        public const int CMD_FIRMWARE_WRITE = 0x82;
    }

    public class ADSIndexGroups
    {
        public const int ADSIGRP_CANOPEN_SDO = 0xF302;
        public const int ADSIGRP_CANOPEN_SDO_INFO_LIST = 0xF3FC;
        public const int ADSIGRP_CANOPEN_SDO_INFO_OBJ = 0xF3FD;
        public const int ADSIGRP_CANOPEN_SDO_INFO_ENTRY = 0xF3FE;
        public const int ADSIGRP_FLASH_WRITE = 0xF3FF;
        public const int ADSIGRP_FIRMWARE_UPDATE = 0xF405;
    }

    public class CANopenCommands
    {
        public const int CMD_DOWNLOAD = 0x21;
        public const int CMD_DOWNLOAD_EXPEDITED = 0x22;
        public const int CMD_DOWNLOAD_EXPEDITED_16BIT = 0x2B;
        public const int CMD_DOWNLOAD_EXPEDITED_8BIT = 0x2F;
        public const int CMD_UPLOAD_SEGMENT_TOGGLE_BIT_0 = 0x60;
        public const int CMD_UPLOAD_SEGMENT_TOGGLE_BIT_1 = 0x70;
        /// <summary>
        /// SerialCom sets this command on every reply it delivers to listeners.
        /// </summary>
        public const int CMD_UPLOAD_REQUEST = 0x40;
        public const int CMD_ABORT_SDO_TRANSFER = 0x80;
        public const int CMD_SEND_CONSOLE_REQUEST = 0xFF;

    }
}
