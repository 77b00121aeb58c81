/*
 * Every value is a compile-time constant taken from CANopenCommands or the CANopenObjectDictionary
 * enums, so a change there reaches these names on rebuild; the nested classes only group them for
 * lookup.
 */
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.driver.options
{
    /// <summary>
    /// Integer forms of the SDO commands (CANopenCommands), the access types (ObjectAccess) and
    /// the data types (ObjectDataType), for comparison with the dictionary's ushort fields.
    /// </summary>
    public static class CAN_OPTIONS
    {
        /// <summary>
        /// One read request and three expedited writes, picked by the width of the value written:
        /// 8, 16 or 32 bits.
        /// </summary>
        public static class RW
        {
            public const int REQUEST_SDO_READ = CANopenCommands.CMD_UPLOAD_REQUEST;
            public const int REQUEST_SDO_WRITE_8BIT = CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT;
            public const int REQUEST_SDO_WRITE_16BIT = CANopenCommands.CMD_DOWNLOAD_EXPEDITED_16BIT;
            /// <summary>
            /// The 32-bit write is the plain expedited download, the same byte as
            /// CanMsgType.MSG_WRITE and Commands.WriteSingleWord.
            /// </summary>
            public const int REQUEST_SDO_WRITE_32BIT = CANopenCommands.CMD_DOWNLOAD_EXPEDITED;
        }

        /// <summary>
        /// Only the read-only access type has an integer form here.
        /// </summary>
        public static class DICT_DATA_ACCESS_TYPE
        {
            public const int READ_ONLY = (int)CANopenObjectDictionary.ObjectAccess.READ_ONLY;
        }

        public static class DICT_DATA_TYPE
        {
            public const int INT8 = (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_SIGNED_INTEGER8;
            public const int UINT8 = (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_UNSIGNED_INTEGER8;
            public const int INT16 = (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_SIGNED_INTEGER16;
            public const int UINT16 = (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_UNSIGNED_INTEGER16;
            /// <summary>
            /// ASCII stands for the dictionary's string type.
            /// </summary>
            public const int ASCII = (int)CANopenObjectDictionary.ObjectDataType.DATATYPE_STRING;
        }
    }
}
