/*
 * Provides static CANopen helpers for lists and logs. They include fixed lists of selectable
 * object names and network-management commands, and a lookup from SDO abort codes to text. They
 * also convert received bytes and PEAK CAN messages into numbers or readable strings. The methods
 * share no state; the arrays and command strings are public static fields read directly by other
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MotionControlInterface.utils.canopen
{
    class CANopenUtils
    {
        /// <summary>
        /// The first item is empty. Each other item is a name, a dash and the 32-bit key
        /// index&lt;&lt;16|subindex in hex; only the first four keys carry a 0x prefix.
        /// </summary>
        public static string[] selectedObjNames = {"","RecPDO1CommParamCOBID-0x14000001",
				"RecPDO2CommParamCOBID-0x14010001",
				"RecPDO3CommParamCOBID-0x14020001",
				"RecPDO4CommParamCOBID-0x14030001",
				"Statusword-60410000",
				"Modes Of Operation Display-60610000",
				"Target Position-607A0000",
				"Position Demand Value-60620000",
				"Position Actual Value-60640000",
				"Target Velocity-60FF0000",
				"Velocity Demand Value-606B0000",
				"VelocityActual Value-606C0000",
				"Target Torque-60710000",
				"Torque Demand-60740000",
				"Torque Actual Value-60770000",
				"ErrorList Group Error-36000001",
				"ErrorList Group Warning-36010001",
				"Consumer heartbeat time-10160001",
				"Producer heartbeat time-10170000"};

        /// <summary>
        /// The five texts are in the same order as the five NMT command strings below.
        /// </summary>
        public static string[] predefinedMessages = { "Start remote node", "Stop remote node", "Enter Pre-Operational", "Reset node", "Reset communication" };

        /// <summary>
        /// Kept as text, not numbers, so callers must convert them themselves.
        /// </summary>
        public static string NMT_START_REMOTE_NODE = "1";
        public static string NMT_STOP_REMOTE_NODE = "2";
        public static string NMT_ENTER_PRE_OPERATIONAL = "80";
        public static string NMT_RESET_NODE = "81";
        public static string NMT_RESET_COMMUNICATION = "82";

        /// <summary>
        /// Returns fixed text for each SDO abort code listed, for example 0x06020000 gives the
        /// missing-object message.
        /// </summary>
        public static string getSDOAbortCode(int code)
        {
            string text = "";
            switch (code)
            {
                case 0x05030000:
                    text = "Toggle bit not alternated";
                    break;
                case 0x05040000:
                    text = "SDO protocol timed out";
                    break;
                case 0x05040001:
                    text = "Client/server command specifier not valid or unknown";
                    break;
                case 0x05040002:
                    text = "Invalid block size (block mode only)";
                    break;
                case 0x05040003:
                    text = "Invalid sequence number (block mode only)";
                    break;
                case 0x05040004:
                    text = "CRC error (block mode only)";
                    break;
                case 0x05040005:
                    text = "Out of memory";
                    break;
                case 0x06010000:
                    text = "Unsupported access to an object";
                    break;
                case 0x06010001:
                    text = "Attempt to read a write only object";
                    break;
                case 0x06010002:
                    text = "Attempt to write a read only object";
                    break;
                case 0x06020000:
                    text = "Object does not exist in the object dictionary";
                    break;
                case 0x06040041:
                    text = "Object cannot be mapped to the PDO";
                    break;
                case 0x06040042:
                    text = "The number and length of the objects to be mapped would exceed PDO length";
                    break;
                case 0x06040043:
                    text = "General parameter incompatibility reason";
                    break;
                case 0x06040047:
                    text = "General internal incompatibility in the device";
                    break;
                case 0x06060000:
                    text = "Access failed due to an hardware error";
                    break;
                case 0x06070010:
                    text = "Data type does not match, length of service parameter does not match";
                    break;
                case 0x06070012:
                    text = "Data type does not match, length of service parameter too high";
                    break;
                case 0x06070013:
                    text = "Data type does not match, length of service parameter too low";
                    break;
                case 0x06090011:
                    text = "Sub-index does not exist";
                    break;
                case 0x06090030:
                    text = "Value range of parameter exceeded (only for write access)";
                    break;
                case 0x06090031:
                    text = "Value of parameter written too high";
                    break;
                case 0x06090032:
                    text = "Value of parameter written too low";
                    break;
                case 0x06090036:
                    text = "Maximum value is less than minimum value";
                    break;
                case 0x08000000:
                    text = "general error";
                    break;
                case 0x08000020:
                    text = "Data cannot be transferred or stored to the application";
                    break;
                case 0x08000021:
                    text = "Data cannot be transferred or stored to the application because of local control";
                    break;
                case 0x08000022:
                    text = "Data cannot be transferred or stored to the application because of the present device state";
                    break;
                case 0x08000023:
                    text = "Object dictionary dynamic generation fails or no object dictionary is present (e.g. object dictionary is generated from file and generation fails because of an file error).";
                    break;
                default:
                    // Any code not listed, including 0, yields this generic text.
                    text = "aborted";
                    break;
            }
            return text;
        }

        private enum CommState // CANopen State
        {
            COMMSTATE_UNKNOWN = 0,
            COMMSTATE_INITIALISING = 1,
            COMMSTATE_STOPPED = 2,
            COMMSTATE_PRE_OPERATIONAL = 3,
            COMMSTATE_OPERATIONAL = 4,
            COMMSTATE_RESET_APPLICATION = 5,
            COMMSTATE_RESET_COMM = 6
        };

        /// <summary>
        /// Builds a little-endian 32-bit int from up to four bytes and ignores any further bytes.
        /// </summary>
        public static int listToInt(List<byte> byteList)
        {
            // Pads the caller's list in place, so a shorter list passed in comes back with four
            // bytes.
            while (byteList.Count < 4)
                byteList.Add(0);

            // Example: bytes 34 12 become 34 12 00 00, giving 0x1234. A fourth byte of 0x80 or
            // more gives a negative result.
            return (byteList[0] | byteList[1] << 8 | byteList[2] << 16 | byteList[3] << 24);
        }

        /// <summary>
        /// Turns each byte into the char with the same code, so 0x41 becomes A; an empty list gives
        /// an empty string.
        /// </summary>
        public static string listToString(List<byte> byteList)
        {
            string text = "";
            for (int i = 0; i < byteList.Count; i++)
                text += Convert.ToChar(byteList[i]);
            return text;
        }

        /// <summary>
        /// Formats a sent SDO frame for a log line and reads all eight data bytes whatever LEN
        /// says.
        /// </summary>
        public static string toTxString(Peak.Can.Basic.TPCANMsg m)
        {
            string result = "";
            string hex = "";
            result = result + "\t\t\tid:0x" + m.ID.ToString("X");
            result = result + "\t\t\tl:" + m.LEN.ToString();
            // The command byte is shown without leading zeros and then swapped for a label;
            // unmatched bytes stay in hex, for example 0x2F.
            hex = "0x" + m.DATA[0].ToString("X");
            hex = hex.Replace("0x40", "UpReq");
            hex = hex.Replace("0x22", "DnEx");
            hex = hex.Replace("0x20", "Dn");
            hex = hex.Replace("0x21", "IDnSeg");
            hex = hex.Replace("0x10", "DnSeg");
            hex = hex.Replace("0x0", "DnSeg");

            result = result + "\t\t\tcmd:" + hex;
            // Bytes 1 and 2 are little-endian, so 41 60 shows as 0x6041.
            result = result + "\t\t\tidx:0x" + ((m.DATA[1] | m.DATA[2] << 8)).ToString("X");
            result = result + "\t\t\tsub:0x" + m.DATA[3].ToString("X");
            // The value is printed first as a signed decimal, where FF FF FF FF gives -1, and then
            // in hex.
            result = result + "\t\t\tval:" + (m.DATA[4] | m.DATA[5] << 8 | m.DATA[6] << 16 | m.DATA[7] << 24);
            result = result + "\t\t\tval:" + (m.DATA[4] | m.DATA[5] << 8 | m.DATA[6] << 16 | m.DATA[7] << 24).ToString("X");
            return result;
        }

        /// <summary>
        /// Formats a received SDO frame the same way as toTxString, but with labels for reply
        /// command bytes.
        /// </summary>
        public static string toRxString(Peak.Can.Basic.TPCANMsg m)
        {
            string result = "";
            string hex = "";
            result = result + "\t\t\tid:0x" + m.ID.ToString("X");
            result = result + "\t\t\tl:" + m.LEN.ToString();
            hex = "0x" + m.DATA[0].ToString("X");
            // Three command bytes share one label, so the log does not tell them apart.
            hex = hex.Replace("0x43", "UpExR");
            hex = hex.Replace("0x4B", "UpExR");
            hex = hex.Replace("0x4F", "UpExR");
            hex = hex.Replace("0x60", "IDnSegR");
            hex = hex.Replace("0x20", "DnSegR");
            hex = hex.Replace("0x30", "DnSegR");
            hex = hex.Replace("0x80", "Abort");
            result = result + "\t\t\tcmd:" + hex;
            result = result + "\t\t\tidx:0x" + ((m.DATA[1] | m.DATA[2] << 8)).ToString("X");
            result = result + "\t\t\tsub:0x" + m.DATA[3].ToString("X");
            result = result + "\t\t\tval:" + (m.DATA[4] | m.DATA[5] << 8 | m.DATA[6] << 16 | m.DATA[7] << 24);
            result = result + "\t\t\tval:" + (m.DATA[4] | m.DATA[5] << 8 | m.DATA[6] << 16 | m.DATA[7] << 24).ToString("X");
            return result;
        }
    }
}
