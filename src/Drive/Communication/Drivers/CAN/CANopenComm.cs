using Peak.Can.Basic;

namespace MotionControlInterface.Drive.Communication.Drivers.CAN
{
    /// <summary>
    /// Static helpers that build and parse CANopen NMT and SDO frames. In SDO frames the command
    /// specifier sits in the top three bits of byte 0.
    /// </summary>
    public class CANopenComm
    {
        public const int NMT_START = 0x01;
        public const int NMT_STOP = 0x02;
        public const int NMT_ENTER_PREOPERATIONAL = 0x80;
        public const int NMT_RESET_NODE = 0x81;
        public const int NMT_RESET_COMMUNICATION = 0x82;

        /// <summary>
        /// Command specifier values as they appear in bits 7..5 of byte 0. Request and response
        /// codes can share a number, e.g. both upload codes are 2.
        /// </summary>
        public const int INIT_SDO_DOWNLOAD_IND = 0x01;
        public const int INIT_SDO_DOWNLOAD_RES = 0x03;

        public const int DOWNLOAD_SDO_SEG_IND = 0;
        public const int DOWNLOAD_SDO_SEG_RES = 1;

        public const int INIT_SDO_UPLOAD_IND = 0x02;
        public const int INIT_SDO_UPLOAD_RES = 0x02;

        public const int UPLOAD_SDO_SEG_IND = 3;
        public const int UPLOAD_SDO_SEG_RES = 0;

        public const int ABORT_SDO_TRANSFER = 4;

        /// <summary>
        /// Classification returned as an int by the two get...Specifier methods. A frame that
        /// matches no case also yields 0, the value of the first member.
        /// </summary>
        public enum Specifier
        {
            NMT_START_INDICATION,
            NMT_STOP_INDICATION,
            NMT_ENTER_PREOPERATIONAL_INDICATION,
            NMT_RESET_NODE_INDICATION,
            NMT_RESET_COMMUNICATION_INDICATION,
            INIT_SDO_DOWNLOAD_IND,
            INIT_SDO_DOWNLOAD_RES,
            DOWNLOAD_SDO_SEG_RES,
            INIT_SDO_UPLOAD_IND,
            INIT_SDO_UPLOAD_RES,
            UPLOAD_SDO_SEG_RES,
            ABORT_SDO_TRANSFER_RES,
            HEARTBEAT,
            SYNC
        }

        /// <summary>
        /// Retrieves the corresponding specifier given any outgoing CANopen messages.
        /// </summary>
        /// <param name="msg"> The complete outgoing CANopen message.</param>
        /// <returns> The corresponding specifier associated with the outgoing CANopen message.</returns>
        public static int getIndicationMsgSpecifier(TPCANMsg msg)
        {
            // Shifts out the low five bits, e.g. 0x40 >> 5 = 2 (initiate upload).
            int command = msg.DATA[0] >> 5;
            int specifier = 0;

            if (msg.LEN == 0)
            {
                specifier = (int)Specifier.SYNC;
            }

            // NMT requests, network management.
            if (msg.LEN == 2)
            {
                switch (msg.DATA[0])
                {
                    case NMT_START:
                        specifier = (int)Specifier.NMT_START_INDICATION;
                        break;
                    case NMT_STOP:
                        specifier = (int)Specifier.NMT_STOP_INDICATION;
                        break;
                    case NMT_ENTER_PREOPERATIONAL:
                        specifier = (int)Specifier.NMT_ENTER_PREOPERATIONAL_INDICATION;
                        break;
                    case NMT_RESET_NODE:
                        specifier = (int)Specifier.NMT_RESET_NODE_INDICATION;
                        break;
                    case NMT_RESET_COMMUNICATION:
                        specifier = (int)Specifier.NMT_RESET_COMMUNICATION_INDICATION;
                        break;
                }
            }
            else
            {
                switch (command)
                {
                    // SDO Download (write)
                    case INIT_SDO_DOWNLOAD_IND:
                        specifier = (int)Specifier.INIT_SDO_DOWNLOAD_IND;
                        break;
                    // SDO Upload (read)
                    case INIT_SDO_UPLOAD_IND:
                        specifier = (int)Specifier.INIT_SDO_UPLOAD_IND;
                        break;
                }
            }

            return specifier;
        }

        /// <summary>
        /// Retrieves the corresponding specifier given any incoming CANopen messages.
        /// </summary>
        /// <param name="msg"> The complete incoming CANopen message.</param>
        /// <returns> The corresponding specifier associated with the incoming CANopen message.</returns>
        public static int getResponseMsgSpecifier(TPCANMsg msg)
        {
            int command = msg.DATA[0] >> 5;
            int specifier = 0;

            // NMT error control (heartbeat)
            if ((msg.ID & 0x700) == 0x700)
            {
                specifier = (int)Specifier.HEARTBEAT;
            }
            else
            {
                // The segment codes differ by direction: a download segment reply is 1 and an
                // upload segment reply is 0.
                switch (command)
                {
                    // SDO Download
                    case INIT_SDO_DOWNLOAD_RES:
                        specifier = (int)Specifier.INIT_SDO_DOWNLOAD_RES;
                        break;
                    case DOWNLOAD_SDO_SEG_RES:
                        specifier = (int)Specifier.DOWNLOAD_SDO_SEG_RES;
                        break;

                    // SDO Upload
                    case INIT_SDO_UPLOAD_RES:
                        specifier = (int)Specifier.INIT_SDO_UPLOAD_RES;
                        break;
                    case UPLOAD_SDO_SEG_RES:
                        specifier = (int)Specifier.UPLOAD_SDO_SEG_RES;
                        break;
                    case ABORT_SDO_TRANSFER:
                        specifier = (int)Specifier.ABORT_SDO_TRANSFER_RES;
                        break;
                }
            }
            return specifier;
        }

        /// <summary>
        /// Retrieves the Toggle Message.
        /// </summary>
        /// <param name="id"> The CANopen ID.</param>
        /// <param name="toggleBitSet"> The status of the Toggle Bits.</param>
        /// <returns> The Toggle Message.</returns>
        public static TPCANMsg getToggleMsg(int id, bool toggleBitSet)
        {
            TPCANMsg msg = new TPCANMsg();
            msg.ID = (uint)id;
            msg.LEN = 8;
            msg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
            msg.DATA = new byte[8];
            // 0x60 is command 3 (upload segment request); 0x70 adds the toggle bit 0x10.
            if (toggleBitSet)
            {
                msg.DATA[0] = 0x70;
            }
            else
            {
                msg.DATA[0] = 0x60;
            }
            msg.DATA[1] = 0x00;
            msg.DATA[2] = 0x00;
            msg.DATA[3] = 0x00;
            msg.DATA[4] = 0x00;
            msg.DATA[5] = 0x00;
            msg.DATA[6] = 0x00;
            msg.DATA[7] = 0x00;

            return msg;
        }

        /// <summary>
        /// Retrieves the InitiateSDOIndication Message.
        /// </summary>
        /// <param name="id"> The CANopen ID.</param>
        /// <param name="index"> The Data index.</param>
        /// <param name="subindex"> The Data subindex.</param>
        /// <param name="values"> The data itself.</param>
        /// <returns> The InitiateSDOIndication Message.</returns>
        public static TPCANMsg getMsgInitSDODownloadInd(int id, int index, int subindex, byte[] values)
        {
            TPCANMsg msg = new TPCANMsg();
            msg.DATA = new byte[8];
            msg.LEN = 8;
            msg.ID = (uint)id;

            msg.DATA[1] = (byte)(index & 0xff);
            msg.DATA[2] = (byte)(index >> 8);
            msg.DATA[3] = (byte)(subindex);
            // 0x20 is command 1 (initiate download). Bit 0 means the size is indicated and bit 1
            // means expedited.
            msg.DATA[0] = 0x20;

            // data length > 4
            if (values.Length > 4)
            {
                // Segmented transfer: the total size goes little-endian into bytes 4..7, e.g. 10
                // bytes gives 0A 00 00 00.
                msg.DATA[0] |= 1;
                int dataSetSize = values.Length;
                msg.DATA[4] = (byte)dataSetSize;
                msg.DATA[5] = (byte)(dataSetSize >> 8);
                msg.DATA[6] = (byte)(dataSetSize >> 16);
                msg.DATA[7] = (byte)(dataSetSize >> 24);
            }
            else // data length <= 4
            {
                // Expedited transfer of at most 4 bytes in bytes 4..7. The unused-byte count bits
                // stay 0, and unused data bytes stay 0.
                msg.DATA[0] |= 2;
                for (int i = 0; i < values.Length; i++)
                {
                    msg.DATA[4 + i] = values[i];
                }
            }

            return msg;
        }

        /// <summary>
        /// Retrieves the DownloadSDOSegmentInd Message.
        /// </summary>
        /// <param name="id"> The CANopen ID.</param>
        /// <param name="toggleBitSet"></param>
        /// <param name="moreSegments"></param>
        /// <param name="values"> The data itself.</param>
        /// <returns> The DownloadSDOSegmentInd Message.</returns>
        public static TPCANMsg getMsgDownloadSDOSegmentInd(int id, bool toggleBitSet, bool moreSegments, byte[] values)
        {
            TPCANMsg msg = new TPCANMsg();
            msg.DATA = new byte[8];
            msg.LEN = 8;
            msg.ID = (uint)id;
            // Segment header: bit 4 is the toggle, bit 0 marks the last segment, and bits 3..1
            // hold the number of unused data bytes.
            msg.DATA[0] = 0;
            if (toggleBitSet)
            {
                msg.DATA[0] |= 0x10;
            }
            if (!moreSegments)
            {
                msg.DATA[0] |= 0x01;
            }
            // values must hold at most 7 bytes. For example, 3 values leave 4 unused bytes, giving
            // 4 << 1 = 0x08.
            int numBytes = 7 - values.Length;
            msg.DATA[0] |= (byte)(numBytes << 1);
            for (int i = 0; i < values.Length; i++)
            {
                msg.DATA[i + 1] = values[i];
            }
            return msg;
        }

        /// <summary>
        /// Retrieves the parameters of initiate SDO download indication.
        /// </summary>
        /// <param name="msg"> The complete incoming message.</param>
        /// <param name="expedited"> The "expedited" field.</param>
        /// <param name="dataSetSizeIndicated"> The "size indicated" field.</param>
        /// <param name="numberOfBytes">The number of bytes that will be transmitted.</param>
        public static void getParaInitSDODownloadInd(TPCANMsg msg, ref bool expedited, ref bool dataSetSizeIndicated, ref int numberOfBytes)
        {
            // Bit 1 set means expedited. Only a non-expedited frame updates numberOfBytes;
            // otherwise it keeps its previous value.
            if ((msg.DATA[0] & 2) != 0)
            {
                expedited = true;
            }
            else
            {
                expedited = false;
                numberOfBytes = msg.DATA[4] | msg.DATA[5] << 8 | msg.DATA[6] << 16 | msg.DATA[7] << 24;
            }
            // dataSetSizeIndicated is true when bit 0 is set.
            if ((msg.DATA[0] & 1) != 0)
            {
                dataSetSizeIndicated = true;
            }
            else
            {
                dataSetSizeIndicated = false;
            }
        }

        /// <summary>
        /// Retrieves the parameters of initiate SDO Upload response.
        /// </summary>
        /// <param name="msg"> The complete incoming message.</param>
        /// <param name="expedited"> The "expedited" field.</param>
        /// <param name="dataLength"> The data length of an expedited transfer.</param>
        /// <param name="dataSetSizeIndicated"> The "size indicated" field.</param>
        /// <param name="numberOfBytes"> The number of bytes that will be transmitted.</param>
        public static void getParaInitSDOUploadResponse(TPCANMsg msg, ref bool expedited, ref int dataLength, ref bool dataSetSizeIndicated, ref int numberOfBytes)
        {
            if ((msg.DATA[0] & 1) != 0)
            {
                dataSetSizeIndicated = true;
            }
            else
            {
                dataSetSizeIndicated = false;
            }

            if ((msg.DATA[0] & 2) != 0)
            {
                expedited = true;
            }
            else
            {
                expedited = false;
            }

            // Bits 3..2 give the unused bytes out of 4, e.g. 0x4F gives n = 3, so dataLength = 1.
            int n = msg.DATA[0];
            n >>= 2;
            n &= 3;
            dataLength = 4 - n;

            // numberOfBytes is left unchanged unless the transfer is segmented and the size is
            // indicated.
            if (!expedited && dataSetSizeIndicated)
            {
                numberOfBytes = msg.DATA[4] | msg.DATA[5] << 8 | msg.DATA[6] << 16 | msg.DATA[7] << 24;
            }
        }

        /// <summary>
        /// Retrieves the parameters of Upload SDO Segment response.
        /// </summary>
        /// <param name="msg"> The complete incoming message.</param>
        /// <param name="toggleBit"> Alternates for each segment.</param>
        /// <param name="moreSegments"> Indicates more segments.</param>
        /// <param name="numBytes"> Number of bytes that will be transmitted.</param>
        public static void getParaUploadSDOSegmentResponse(TPCANMsg msg, ref bool toggleBit, ref bool moreSegments, ref int numBytes)
        {
            if ((msg.DATA[0] & 0x10) != 0)
            {
                toggleBit = true;
            }
            else
            {
                toggleBit = false;
            }

            if ((msg.DATA[0] & 1) != 0)
            {
                moreSegments = false;
            }
            else
            {
                moreSegments = true;
            }

            // Bits 3..1 give the unused bytes out of 7, e.g. 0x0B gives n = 5, so 2 bytes in the
            // last segment.
            int n = (msg.DATA[0] >> 1) & 7;
            numBytes = 7 - n;

        }
    }
}
