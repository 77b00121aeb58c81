/*
 * Gives names to drive object-dictionary entries as 32-bit keys that hold the object index in the
 * upper 16 bits and the subindex in the low bits. For example, 0x60410000 is index 0x6041 at
 * subindex 0, and 0x10180004 is index 0x1018 at subindex 4. The class holds only compile-time
 * constants, so it has no state, no setup and no required call order. The keys fall into three
 * bands: communication objects from 0x1000, manufacturer-specific objects from 0x3500 to 0x3F0C,
 * and device-profile objects from 0x6007 upward. They are listed in ascending value order.
 */
namespace MotionControlInterface
{
    /// <summary>
    /// The class is internal, so only this assembly sees it, and a const member is implicitly
    /// static. Any key splits with two operations: index = value &gt;&gt; 16 and subindex = value
    /// &amp; 0xFF. For OD_SCOPE_TRIGGER_NUMBEROFSAMPLES = 0x3C030005, the shift gives 0x3C03 and
    /// the mask gives 5. Every index here is below 0x8000, so each key stays a positive int and an
    /// arithmetic shift works like a logical one. A key for an index of 0x8000 or above would be a
    /// uint literal such as 0x80000000, and it would not compile as an int const.
    /// </summary>
    internal class ObjDictMacros
    {
        /// <summary>
        /// Entries whose name has no sub-part, like this one, put 0 in the low half. They address a
        /// single-valued object as a whole, and this holds for every key from here to 0x10020000.
        /// Because these are const values, C# substitutes them at each use inside the assembly and
        /// accepts them as switch case labels. Changing a number therefore changes every compiled
        /// use at once, with no lookup at run time.
        /// </summary>
        public const int OD_DEVICE_TYPE = 0x10000000;
        public const int OD_ERROR_REGISTER = 0x10010000;
        public const int OD_MANUFACTURER_STATUS_REGISTER = 0x10020000;
        /// <summary>
        /// In CANopen arrays and records, subindex 0 holds the count of the entries after it, so
        /// this key reads how many error fields are in use. The ten fields follow at subindices 1
        /// to 0x0A, and field n sits at subindex n. For example, FIELD10 is 0x10030000 + 10 =
        /// 0x1003000A, and FIELD1 is 0x10030001.
        /// </summary>
        public const int OD_PRE_DEFINED_ERROR_FIELD_NUMBER_OF_ERRORS = 0x10030000;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD1 = 0x10030001;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD2 = 0x10030002;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD3 = 0x10030003;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD4 = 0x10030004;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD5 = 0x10030005;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD6 = 0x10030006;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD7 = 0x10030007;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD8 = 0x10030008;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD9 = 0x10030009;
        public const int OD_PRE_DEFINED_ERROR_FIELD_STANDARD_ERROR_FIELD10 = 0x1003000A;
        /// <summary>
        /// A run of single-valued communication objects, each at its own index with subindex 0,
        /// from 0x1005 to 0x1015. Their keys are the index shifted left 16 bits with nothing else
        /// set. For example, OD_INHIBIT_TIME_EMERGENCY is 0x1015 &lt;&lt; 16 = 0x10150000. A new
        /// plain object added here would follow the same form and should be placed so the ascending
        /// order holds.
        /// </summary>
        public const int OD_COB_ID_SYNC = 0x10050000;
        public const int OD_COMMUNICATION_CYCLE_PERIOD = 0x10060000;
        public const int OD_SYNCHRONOUS_WINDOW_LENGTH = 0x10070000;
        public const int OD_MANUFACTURER_DEVICE_NAME = 0x10080000;
        public const int OD_MANUFACTURER_HARDWARE_VERSION = 0x10090000;
        public const int OD_MANUFACTURER_SOFTWARE_VERSION = 0x100A0000;
        public const int OD_GUARD_TIME = 0x100C0000;
        public const int OD_LIFE_TIME_FACTOR = 0x100D0000;
        public const int OD_COB_ID_TIME_STAMP = 0x10120000;
        public const int OD_HIGH_RESOLUTION_TIME_STAMP = 0x10130000;
        public const int OD_COB_ID_EMCY = 0x10140000;
        public const int OD_INHIBIT_TIME_EMERGENCY = 0x10150000;
        /// <summary>
        /// The heartbeat consumer record has its count at subindex 0 and two consumer times at
        /// subindices 1 and 2. The producer time sits apart at its own index 0x1017, not as a third
        /// subindex. A third consumer time, if the device offers one, would take the key
        /// 0x10160003.
        /// </summary>
        public const int OD_HEARTBEAT_CONSUMER_ENTRIES_NUMBER_OF_ENTRIES = 0x10160000;
        public const int OD_HEARTBEAT_CONSUMER_ENTRIES_CONSUMER_HEARTBEAT_TIME_1 = 0x10160001;
        public const int OD_HEARTBEAT_CONSUMER_ENTRIES_CONSUMER_HEARTBEAT_TIME_2 = 0x10160002;
        public const int OD_PRODUCER_HEARTBEAT_TIME = 0x10170000;
        /// <summary>
        /// The identity object at 0x1018 has four named subindices: vendor 1, product code 2,
        /// revision 3 and serial number 4. OD_IDENTITY_OBJECT_SERIAL_NUMBER splits as 0x10180004
        /// &gt;&gt; 16 = 0x1018 and 0x10180004 &amp; 0xFF = 4. Its subindex-0 key reads the count
        /// of these four fields.
        /// </summary>
        public const int OD_IDENTITY_OBJECT_NUMBER_OF_ENTRIES = 0x10180000;
        public const int OD_IDENTITY_OBJECT_VENDOR_ID = 0x10180001;
        public const int OD_IDENTITY_OBJECT_PRODUCT_CODE = 0x10180002;
        public const int OD_IDENTITY_OBJECT_REVISION_NUMBER = 0x10180003;
        public const int OD_IDENTITY_OBJECT_SERIAL_NUMBER = 0x10180004;
        public const int OD_SYNCHRONOUS_COUNTER_OVERFLOW_VALUE = 0x10190000;
        /// <summary>
        /// Verify configuration (0x1020) keeps a count at subindex 0 and two values at subindices 1
        /// and 2. The storage objects that follow, 0x1021 and 0x1022, are plain single-valued
        /// objects at subindex 0.
        /// </summary>
        public const int OD_VERIFY_CONFIGURATION_NUMBER_OF_ENTRIES = 0x10200000;
        public const int OD_VERIFY_CONFIGURATION_CONFIGURATION_DATE = 0x10200001;
        public const int OD_VERIFY_CONFIGURATION_CONFIGURATION_TIME = 0x10200002;
        public const int OD_STORAGE_EDS = 0x10210000;
        public const int OD_STORAGE_FORMAT = 0x10220000;
        /// <summary>
        /// The command record at 0x1023 has three subindices: command 1, status 2 and reply 3.
        /// OD_OS_COMMAND_MODE shares the name prefix but lives at its own index 0x1024 with
        /// subindex 0. It is not a fourth subindex of 0x1023, so it cannot be reached by adding to
        /// OD_OS_COMMAND_NUMBER_OF_ENTRIES.
        /// </summary>
        public const int OD_OS_COMMAND_NUMBER_OF_ENTRIES = 0x10230000;
        public const int OD_OS_COMMAND_COMMAND = 0x10230001;
        public const int OD_OS_COMMAND_STATUS = 0x10230002;
        public const int OD_OS_COMMAND_REPLY = 0x10230003;
        public const int OD_OS_COMMAND_MODE = 0x10240000;
        /// <summary>
        /// The debugger interface at 0x1025 mirrors the command record's layout: command 1, status
        /// 2 and a third entry at 3. The prompt record at 0x1026 also uses subindices 1 to 3, for
        /// its three stream entries. The three records differ only in the upper half of their keys.
        /// </summary>
        public const int OD_OS_DEBUGGER_INTERFACE_NUMBER_OF_ENTRIES = 0x10250000;
        public const int OD_OS_DEBUGGER_INTERFACE_COMMAND = 0x10250001;
        public const int OD_OS_DEBUGGER_INTERFACE_STATUS = 0x10250002;
        public const int OD_OS_DEBUGGER_INTERFACE_REPLAY = 0x10250003;
        public const int OD_OS_PROMPT_NUMBER_OF_ENTRIES = 0x10260000;
        public const int OD_OS_PROMPT_STDIN = 0x10260001;
        public const int OD_OS_PROMPT_STDOUT = 0x10260002;
        public const int OD_OS_PROMPT_STDERR = 0x10260003;
        /// <summary>
        /// Error behaviour at 0x1029 has a count at subindex 0 and one named value at subindex 1.
        /// This is the last communication object before the SDO parameter records start at 0x1200.
        /// </summary>
        public const int OD_ERROR_BEHAVIOUR_NUMBER_OF_ENTRIES = 0x10290000;
        public const int OD_ERROR_BEHAVIOUR_COMMUNICATION_ERROR = 0x10290001;
        /// <summary>
        /// SDO parameter records follow the pattern base + (n − 1) in the index. Servers use base
        /// 0x1200 and clients use base 0x1280, so client 2 is 0x1281. Server 1 names two
        /// subindices, while server 2 and both clients add a third, a node id at subindex 3. Code
        /// that loops over servers cannot assume subindex 3 exists for server 1 from these
        /// constants alone. The quadruple underscores in the names are kept as they are.
        /// </summary>
        public const int OD_SERVER_SDO_PARAMETER_1_NUMBER_OF_ENTRIES = 0x12000000;
        public const int OD_SERVER_SDO_PARAMETER_1_COB_ID_CLIENT____SERVER = 0x12000001;
        public const int OD_SERVER_SDO_PARAMETER_1_COB_ID_SERVER____CLIENT = 0x12000002;
        public const int OD_SERVER_SDO_PARAMETER_2_NUMBER_OF_ENTRIES = 0x12010000;
        public const int OD_SERVER_SDO_PARAMETER_2_COB_ID_CLIENT____SERVER = 0x12010001;
        public const int OD_SERVER_SDO_PARAMETER_2_COB_ID_SERVER____CLIENT = 0x12010002;
        public const int OD_SERVER_SDO_PARAMETER_2_NODE_ID_OF_THE_SDO_CLIENT = 0x12010003;
        public const int OD_CLIENT_SDO_PARAMETER_1_NUMBER_OF_ENTRIES = 0x12800000;
        public const int OD_CLIENT_SDO_PARAMETER_1_COB_ID_CLIENT____SERVER = 0x12800001;
        public const int OD_CLIENT_SDO_PARAMETER_1_COB_ID_SERVER____CLIENT = 0x12800002;
        public const int OD_CLIENT_SDO_PARAMETER_1_NODE_ID_OF_THE_SDO_SERVER = 0x12800003;
        public const int OD_CLIENT_SDO_PARAMETER_2_NUMBER_OF_ENTRIES = 0x12810000;
        public const int OD_CLIENT_SDO_PARAMETER_2_COB_ID_CLIENT____SERVER = 0x12810001;
        public const int OD_CLIENT_SDO_PARAMETER_2_COB_ID_SERVER____CLIENT = 0x12810002;
        public const int OD_CLIENT_SDO_PARAMETER_2_NODE_ID_OF_THE_SDO_SERVER = 0x12810003;
        /// <summary>
        /// Receive PDO communication parameter n lives at index 0x1400 + n − 1 and has two
        /// subindices: 1 for the COB_ID and 2 for the transmission type. The key for PDO n, sub s
        /// is 0x14000000 + ((n − 1) &lt;&lt; 16) + s. For example, n = 3 and s = 2 gives 0x14000000
        /// + 0x20000 + 2 = 0x14020002, which matches the constant below.
        /// </summary>
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_1_NUMBER_OF_ENTRIES = 0x14000000;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_1_COB_ID = 0x14000001;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_1_TRANSMISSION_TYPE = 0x14000002;
        /// <summary>
        /// The second receive PDO record repeats the first one's subindex layout one index higher
        /// at 0x1401. Record 2's keys are therefore exactly 0x00010000 above record 1's.
        /// </summary>
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_2_NUMBER_OF_ENTRIES = 0x14010000;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_2_COB_ID = 0x14010001;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_2_TRANSMISSION_TYPE = 0x14010002;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_3_NUMBER_OF_ENTRIES = 0x14020000;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_3_COB_ID = 0x14020001;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_3_TRANSMISSION_TYPE = 0x14020002;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_4_NUMBER_OF_ENTRIES = 0x14030000;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_4_COB_ID = 0x14030001;
        public const int OD_RECEIVE_PDO_COMMUNICATION_PARAMETER_4_TRANSMISSION_TYPE = 0x14030002;
        /// <summary>
        /// Receive PDO mapping n is at 0x1600 + n − 1, with eight mapping entries at subindices 1
        /// to 8 and the count at 0. In CANopen, a mapping entry's value is index &lt;&lt; 16 |
        /// subindex &lt;&lt; 8 | bit length. That puts the subindex one byte higher than in these
        /// keys, so a key cannot be written into a mapping entry as it is. For example, mapping
        /// OD_POSITION_ACTUAL_VALUE as 32 bits takes (0x60640000 &amp; 0xFFFF0000) | (0 &lt;&lt; 8)
        /// | 0x20 = 0x60640020.
        /// </summary>
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_NUMBER_OF_ENTRIES = 0x16000000;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_1 = 0x16000001;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_2 = 0x16000002;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_3 = 0x16000003;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_4 = 0x16000004;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_5 = 0x16000005;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_6 = 0x16000006;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_7 = 0x16000007;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_8 = 0x16000008;
        /// <summary>
        /// The same conversion applies to keys with a nonzero subindex. For example, mapping
        /// OD_INTERPOLATION_DATA_RECORD_1ST_SET_POINT (0x60C10001) as 32 bits gives 0x60C10000 |
        /// 0x100 | 0x20 = 0x60C10120. This second mapping record starts at 0x16010000, and entry k
        /// is 0x16010000 + k.
        /// </summary>
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_NUMBER_OF_ENTRIES = 0x16010000;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_1 = 0x16010001;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_2 = 0x16010002;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_3 = 0x16010003;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_4 = 0x16010004;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_5 = 0x16010005;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_6 = 0x16010006;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_7 = 0x16010007;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_8 = 0x16010008;
        /// <summary>
        /// Mapping record 3 sits at index 0x1602. Its entry 5 is 0x16000000 + (2 &lt;&lt; 16) + 5 =
        /// 0x16020005, following the base-plus-offset pattern the earlier records set.
        /// </summary>
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_NUMBER_OF_ENTRIES = 0x16020000;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_1 = 0x16020001;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_2 = 0x16020002;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_3 = 0x16020003;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_4 = 0x16020004;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_5 = 0x16020005;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_6 = 0x16020006;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_7 = 0x16020007;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_8 = 0x16020008;
        /// <summary>
        /// Mapping record 4, at 0x1603, is the last receive mapping with a key. Its final entry,
        /// 0x16030008, is the highest receive PDO key before the transmit communication records
        /// begin at 0x1800.
        /// </summary>
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_NUMBER_OF_ENTRIES = 0x16030000;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_1 = 0x16030001;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_2 = 0x16030002;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_3 = 0x16030003;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_4 = 0x16030004;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_5 = 0x16030005;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_6 = 0x16030006;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_7 = 0x16030007;
        public const int OD_RECEIVE_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_8 = 0x16030008;
        /// <summary>
        /// Transmit PDO communication parameters repeat the receive layout with base index 0x1800:
        /// subindex 1 is the COB_ID and subindex 2 is the transmission type. Transmit PDO n at
        /// subindex s is 0x18000000 + ((n − 1) &lt;&lt; 16) + s. For example, n = 4 and s = 1 gives
        /// 0x18030001.
        /// </summary>
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_1_NUMBER_OF_ENTRIES = 0x18000000;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_1_COB_ID = 0x18000001;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_1_TRANSMISSION_TYPE = 0x18000002;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_2_NUMBER_OF_ENTRIES = 0x18010000;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_2_COB_ID = 0x18010001;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_2_TRANSMISSION_TYPE = 0x18010002;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_3_NUMBER_OF_ENTRIES = 0x18020000;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_3_COB_ID = 0x18020001;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_3_TRANSMISSION_TYPE = 0x18020002;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_4_NUMBER_OF_ENTRIES = 0x18030000;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_4_COB_ID = 0x18030001;
        public const int OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_4_TRANSMISSION_TYPE = 0x18030002;
        /// <summary>
        /// Transmit PDO mappings mirror the receive ones at base 0x1A00, with eight entries each.
        /// Entry k of mapping n is 0x1A000000 + ((n − 1) &lt;&lt; 16) + k, so n = 4 and k = 8 gives
        /// 0x1A030008, the last key in this block. Values written to these entries use the same
        /// index | subindex &lt;&lt; 8 | bit length format described for the receive mappings.
        /// </summary>
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_NUMBER_OF_ENTRIES = 0x1A000000;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_1 = 0x1A000001;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_2 = 0x1A000002;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_3 = 0x1A000003;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_4 = 0x1A000004;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_5 = 0x1A000005;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_6 = 0x1A000006;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_7 = 0x1A000007;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_1_MAPPING_ENTRY_8 = 0x1A000008;
        /// <summary>
        /// Transmit mapping record 2 sits at 0x1A01. Its entries 1 to 8 run from 0x1A010001 to
        /// 0x1A010008.
        /// </summary>
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_NUMBER_OF_ENTRIES = 0x1A010000;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_1 = 0x1A010001;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_2 = 0x1A010002;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_3 = 0x1A010003;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_4 = 0x1A010004;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_5 = 0x1A010005;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_6 = 0x1A010006;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_7 = 0x1A010007;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_2_MAPPING_ENTRY_8 = 0x1A010008;
        /// <summary>
        /// Transmit mapping record 3 sits at 0x1A02, one index above record 2, and keeps the same
        /// eight-entry shape.
        /// </summary>
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_NUMBER_OF_ENTRIES = 0x1A020000;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_1 = 0x1A020001;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_2 = 0x1A020002;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_3 = 0x1A020003;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_4 = 0x1A020004;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_5 = 0x1A020005;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_6 = 0x1A020006;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_7 = 0x1A020007;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_3_MAPPING_ENTRY_8 = 0x1A020008;
        /// <summary>
        /// Transmit mapping record 4 sits at 0x1A03. It closes the communication band, and the next
        /// key jumps to the manufacturer-specific range at 0x3500.
        /// </summary>
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_NUMBER_OF_ENTRIES = 0x1A030000;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_1 = 0x1A030001;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_2 = 0x1A030002;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_3 = 0x1A030003;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_4 = 0x1A030004;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_5 = 0x1A030005;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_6 = 0x1A030006;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_7 = 0x1A030007;
        public const int OD_TRANSMIT_PDO_MAPPING_PARAMETER_4_MAPPING_ENTRY_8 = 0x1A030008;
        /// <summary>
        /// The manufacturer-specific band starts here. Every key from here to
        /// OD_ENCODER_EMULATION_CONFIG is a single-valued object at subindex 0, with one index each
        /// from 0x3500 to 0x3510, then 0x3520 and 0x3530. No encoder key carries a subindex, so
        /// reading any of them means shifting its key right 16 bits to get the index, with subindex
        /// 0.
        /// </summary>
        public const int OD_ENCODER_TYPE = 0x35000000;
        public const int OD_ENCODER_SINGLETURN_POSITION_ACTUAL_VALUE = 0x35010000;
        public const int OD_ENCODER_POSITION_ACTUAL_VALUE = 0x35020000;
        public const int OD_ENCODER_MULTITURN_REVOLUTIONS = 0x35030000;
        public const int OD_ENCODER_SINGLETURN_BITS = 0x35040000;
        public const int OD_ENCODER_MULTITURN_BITS = 0x35050000;
        public const int OD_ENCODER_ENDAT_VERSION = 0x35060000;
        public const int OD_ENCODER_ENDAT_DEVICE_ID = 0x35070000;
        public const int OD_ENCODER_ENDAT_SERIAL_NUMBER = 0x35080000;
        public const int OD_ENCODER_BISS_DEVICE_ID = 0x35090000;
        public const int OD_ENCODER_NAMEPLATE_MOTOR_SERIAL = 0x350A0000;
        public const int OD_ENCODER_NAMEPLATE_MOTOR_ID = 0x350B0000;
        public const int OD_ENCODER_COMMUNICATION_ERROR_REGISTER = 0x350C0000;
        public const int OD_ENCODER_ERROR_REGISTER = 0x350D0000;
        public const int OD_ENCODER_WARNING_REGISTER = 0x350E0000;
        public const int OD_ENCODER_TEMPERATURE = 0x350F0000;
        public const int OD_ENCODER_HALL_CONFIG = 0x35100000;
        /// <summary>
        /// The resolver objects take indices 0x351A to 0x351F, each at subindex 0. They fall
        /// between the 0x3510 encoder entry and OD_ENCODER_AUTO_DETECT at 0x3520, which keeps the
        /// list in ascending order even though the name prefix changes.
        /// </summary>
        public const int OD_RESOLVER_EXCITATION_REFERENCE_AMPLITUDE = 0x351A0000;
        public const int OD_RESOLVER_SINE_COSINE_MINIMUM_AMPLITUDE = 0x351B0000;
        public const int OD_RESOLVER_SINE_COSINE_MAXIMUM_AMPLITUDE = 0x351C0000;
        public const int OD_RESOLVER_PHASE_SHIFT = 0x351D0000;
        public const int OD_RESOLVER_SINE_AMPLITUDE_ACTUAL = 0x351E0000;
        public const int OD_RESOLVER_COSINE_AMPLITUDE_ACTUAL = 0x351F0000;
        public const int OD_ENCODER_AUTO_DETECT = 0x35200000;
        public const int OD_ENCODER_EMULATION_CONFIG = 0x35300000;
        /// <summary>
        /// The current-control objects run from 0x3600 to 0x361B. All of them are single-valued at
        /// subindex 0 except the two records at 0x3608 and 0x3609, which carry three subindices
        /// each.
        /// </summary>
        public const int OD_CURRENT_CONTROL_UD_COMMAND = 0x36000000;
        public const int OD_CURRENT_CONTROL_UQ_COMMAND = 0x36010000;
        public const int OD_CURRENT_CONTROL_UD_ACTUAL = 0x36020000;
        public const int OD_CURRENT_CONTROL_UQ_ACTUAL = 0x36030000;
        public const int OD_CURRENT_CONTROL_U_EMK = 0x36040000;
        public const int OD_CURRENT_CONTROL_ID_COMMAND = 0x36050000;
        public const int OD_CURRENT_CONTROL_IQ_COMMAND = 0x36060000;
        public const int OD_CURRENT_CONTROL_IQ_COMMAND_KI = 0x36070000;
        /// <summary>
        /// This record holds three related readings at subindices 1, 2 and 3, with the count at 0.
        /// The record at 0x3609 below repeats the same subindex layout. Each of its keys is
        /// therefore exactly 0x00010000 above the matching key here: 0x36080002 + 0x10000 =
        /// 0x36090002.
        /// </summary>
        public const int OD_CURRENT_CONTROL_ID_ACTUAL_NUMBER_OF_ENTRIES = 0x36080000;
        public const int OD_CURRENT_CONTROL_ID_ACTUAL_ID_ACTUAL = 0x36080001;
        public const int OD_CURRENT_CONTROL_ID_ACTUAL_ID_ACTUAL_FILTERED = 0x36080002;
        public const int OD_CURRENT_CONTROL_ID_ACTUAL_ID_ACTUAL_FILTER_VALUE = 0x36080003;
        public const int OD_CURRENT_CONTROL_IQ_ACTUAL_NUMBER_OF_ENTRIES = 0x36090000;
        public const int OD_CURRENT_CONTROL_IQ_ACTUAL_IQ_ACTUAL = 0x36090001;
        public const int OD_CURRENT_CONTROL_IQ_ACTUAL_IQ_ACTUAL_FILTERED = 0x36090002;
        public const int OD_CURRENT_CONTROL_IQ_ACTUAL_IQ_ACTUAL_FILTER_VALUE = 0x36090003;
        /// <summary>
        /// The gain and time-constant objects from 0x360A to 0x360F are separate single-valued
        /// objects, not subindices of one record. Moving between them changes the upper half of the
        /// key, not the low byte.
        /// </summary>
        public const int OD_CURRENT_CONTROL_KP_IQ = 0x360A0000;
        public const int OD_CURRENT_CONTROL_KI_IQ = 0x360B0000;
        public const int OD_CURRENT_CONTROL_TN_IQ = 0x360C0000;
        public const int OD_CURRENT_CONTROL_KP_ID = 0x360D0000;
        public const int OD_CURRENT_CONTROL_KI_ID = 0x360E0000;
        public const int OD_CURRENT_CONTROL_TN_ID = 0x360F0000;
        public const int OD_CURRENT_CONTROL_ANTI_WINDUP_KB = 0x36100000;
        public const int OD_CURRENT_CONTROL_CURRENT_LIMIT = 0x36110000;
        public const int OD_CURRENT_CONTROL_VOLTAGE_LIMIT = 0x36120000;
        public const int OD_CURRENT_CONTROL_PHASE_U_CURRENT_ACTUAL = 0x36130000;
        public const int OD_CURRENT_CONTROL_PHASE_W_CURRENT_ACTUAL = 0x36140000;
        public const int OD_CURRENT_CONTROL_MOTOR_I2T_ACTUAL = 0x36150000;
        public const int OD_CURRENT_CONTROL_VECTOR_ANGLE_COMMAND = 0x36160000;
        public const int OD_CURRENT_CONTROL_PHI_ELECTRICAL = 0x36170000;
        public const int OD_CURRENT_CONTROL_CURRENT_HOMING_BLOCK = 0x36180000;
        public const int OD_CURRENT_CONTROL_WINDOW = 0x36190000;
        public const int OD_CURRENT_CONTROL_WINDOW_TIME = 0x361A0000;
        public const int OD_CURRENT_CONTROL_ADAPTIVE_CONTROL = 0x361B0000;
        /// <summary>
        /// The velocity-control objects take indices 0x3700 to 0x3709, each at subindex 0. The two
        /// monitor filter entries at 0x3708 and 0x3709 follow the monitor object at 0x3707, in the
        /// same way as the actual-filter pair at 0x3705 and 0x3706.
        /// </summary>
        public const int OD_VELOCITY_CONTROL_KP = 0x37000000;
        public const int OD_VELOCITY_CONTROL_TN = 0x37010000;
        public const int OD_VELOCITY_CONTROL_ACC_FEED_FORWARD_FACTOR = 0x37020000;
        public const int OD_VELOCITY_CONTROL_ACC_FEED_FORWARD = 0x37030000;
        public const int OD_VELOCITY_CONTROL_OVERSPEED = 0x37040000;
        public const int OD_VELOCITY_CONTROL_ACTUAL_FILTER = 0x37050000;
        public const int OD_VELOCITY_CONTROL_ACTUAL_FILTER_CONFIG = 0x37060000;
        public const int OD_VELOCITY_ACTUAL_MONITOR = 0x37070000;
        public const int OD_VELOCITY_ACTUAL_MONITOR_FILTER = 0x37080000;
        public const int OD_VELOCITY_ACTUAL_MONITOR_FILTER_CONFIG = 0x37090000;
        /// <summary>
        /// The position-control objects occupy 0x3800 to 0x3806. OD_INTERPOLATION_TIME_DIFFERENCE
        /// sits among them at 0x3805 despite its different prefix, so a range check on 0x3800 to
        /// 0x3806 includes it.
        /// </summary>
        public const int OD_POSITION_CONTROL_KP = 0x38000000;
        public const int OD_POSITION_CONTROL_TN = 0x38010000;
        public const int OD_POSITION_CONTROL_VEL_FEED_FORWARD_FACTOR = 0x38020000;
        public const int OD_POSITION_CONTROL_VEL_FEED_FORWARD = 0x38030000;
        public const int OD_POSITION_CONTROL_POSITION_OFFSET = 0x38040000;
        public const int OD_INTERPOLATION_TIME_DIFFERENCE = 0x38050000;
        public const int OD_POSITION_CONTROL_OVERRIDE = 0x38060000;
        /// <summary>
        /// The motor objects take indices 0x3900 to 0x3913, all at subindex 0. For example,
        /// OD_MOTOR_NEGATIVE_STROKE_LIMIT is 0x3913 &lt;&lt; 16 = 0x39130000, the highest key in
        /// this group.
        /// </summary>
        public const int OD_MOTOR_POLE_PAIRS = 0x39000000;
        public const int OD_MOTOR_PHASE = 0x39010000;
        public const int OD_MOTOR_TERMINAL_RESISTANCE = 0x39020000;
        public const int OD_MOTOR_TERMINAL_INDUCTANCE = 0x39030000;
        public const int OD_MOTOR_TORQUE_CONSTANT = 0x39040000;
        public const int OD_MOTOR_MASS_MOMENT_OF_INERTIA = 0x39050000;
        public const int OD_MOTOR_FRICTION_TORQUE = 0x39060000;
        public const int OD_MOTOR_THERMAL_TIME_CONSTANT = 0x39070000;
        public const int OD_MOTOR_HOLDING_BRAKE_CONTROL = 0x39080000;
        public const int OD_MOTOR_HOLDING_BRAKE_ENABLE_TIME = 0x39090000;
        public const int OD_MOTOR_HOLDING_BRAKE_DISABLE_TIME = 0x390A0000;
        public const int OD_MOTOR_HOLDING_BRAKE_STATUS = 0x390B0000;
        public const int OD_MOTOR_TEMPERATURE_SENSOR_CONTROL = 0x390C0000;
        public const int OD_MOTOR_ACTUAL_TEMPERATURE = 0x390D0000;
        public const int OD_MOTOR_TEMPERATURE_LIMIT = 0x390E0000;
        public const int OD_MOTOR_MANUAL_SELECTION = 0x390F0000;
        public const int OD_MOTOR_SPINDLE_PITCH = 0x39100000;
        public const int OD_MOTOR_MAXIMUM_STROKE = 0x39110000;
        public const int OD_MOTOR_POSITIVE_STROKE_LIMIT = 0x39120000;
        public const int OD_MOTOR_NEGATIVE_STROKE_LIMIT = 0x39130000;
        /// <summary>
        /// The amplifier, supply and frequency objects occupy 0x3A00 to 0x3A0E, each single-valued.
        /// The next key jumps to the 0x3A12 record below.
        /// </summary>
        public const int OD_AMPLIFIER_TEMPERATURE = 0x3A000000;
        public const int OD_AMPLIFIER_TEMPERATURE_MAX = 0x3A010000;
        public const int OD_AMPLIFIER_CURRENT_SCALE = 0x3A020000;
        public const int OD_AMPLIFIER_CURRENT_RATED = 0x3A030000;
        public const int OD_AMPLIFIER_CURRENT_MAX = 0x3A040000;
        public const int OD_DC_LINK_VOLTAGE_RATED = 0x3A050000;
        public const int OD_DC_LINK_VOLTAGE_LOW_LIMIT = 0x3A060000;
        public const int OD_DC_LINK_VOLTAGE_HIGH_LIMIT = 0x3A070000;
        public const int OD_SUPPLY_VOLTAGE_LOGIC = 0x3A080000;
        public const int OD_SUPPLY_VOLTAGE_SAFETY = 0x3A090000;
        public const int OD_DC_BUS_CURRENT = 0x3A0A0000;
        public const int OD_MAX_DC_BUS_CURRENT = 0x3A0B0000;
        public const int OD_PROCESSOR_CORE_FREQUENCY = 0x3A0C0000;
        public const int OD_DRIVE_IRQ_FREQUENCY = 0x3A0D0000;
        public const int OD_PWM_FREQUENCY = 0x3A0E0000;
        /// <summary>
        /// The acceleration-sensor record at 0x3A12 uses subindices 1 to 0x0F. The per-axis peaks
        /// interleave with their timestamps: for axis a (X = 0, Y = 1, Z = 2), the peak is at 7 +
        /// 2a and its timestamp at 8 + 2a. For example, Z gives 0x0B and 0x0C. The three warning
        /// values follow at 0x0D to 0x0F in X, Y, Z order.
        /// </summary>
        public const int OD_ACCELERATION_SENSOR_NUMBER_OF_ENTRIES = 0x3A120000;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_X = 0x3A120001;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_Y = 0x3A120002;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_Z = 0x3A120003;
        public const int OD_ACCELERATION_SENSOR_RANGE_SETTING = 0x3A120004;
        public const int OD_ACCELERATION_SENSOR_OUTPUT_DATA_RATE = 0x3A120005;
        public const int OD_ACCELERATION_SENSOR_SENSOR_CONTROL = 0x3A120006;
        public const int OD_ACCELERATION_SENSOR_MAX_ACCELERATION_X = 0x3A120007;
        public const int OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_X = 0x3A120008;
        public const int OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Y = 0x3A120009;
        public const int OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Y = 0x3A12000A;
        public const int OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Z = 0x3A12000B;
        public const int OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Z = 0x3A12000C;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_X = 0x3A12000D;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Y = 0x3A12000E;
        public const int OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Z = 0x3A12000F;
        /// <summary>
        /// The digital-inputs record holds configurations 1 to 4 at subindices 1 to 4 and the
        /// combined values at 5. Variable n then sits at subindex 5 + n. For example, VARIABLE_3 is
        /// 0x3A130000 + 8 = 0x3A130008, and VARIABLE_1 is subindex 6, not 1.
        /// </summary>
        public const int OD_DIGITAL_INPUTS_NUMBER_OF_ENTRIES = 0x3A130000;
        public const int OD_DIGITAL_INPUTS_CONFIGURATION_1 = 0x3A130001;
        public const int OD_DIGITAL_INPUTS_CONFIGURATION_2 = 0x3A130002;
        public const int OD_DIGITAL_INPUTS_CONFIGURATION_3 = 0x3A130003;
        public const int OD_DIGITAL_INPUTS_CONFIGURATION_4 = 0x3A130004;
        public const int OD_DIGITAL_INPUTS_VALUES = 0x3A130005;
        public const int OD_DIGITAL_INPUTS_VARIABLE_1 = 0x3A130006;
        public const int OD_DIGITAL_INPUTS_VARIABLE_2 = 0x3A130007;
        public const int OD_DIGITAL_INPUTS_VARIABLE_3 = 0x3A130008;
        public const int OD_DIGITAL_INPUTS_VARIABLE_4 = 0x3A130009;
        /// <summary>
        /// The digital-outputs record at 0x3A14 names only two subindices: one configuration at 1
        /// and the values at 2. This differs from the four per-channel configurations of the inputs
        /// record.
        /// </summary>
        public const int OD_DIGITAL_OUTPUTS_NUMBER_OF_ENTRIES = 0x3A140000;
        public const int OD_DIGITAL_OUTPUTS_CONFIGURATION = 0x3A140001;
        public const int OD_DIGITAL_OUTPUTS_VALUES = 0x3A140002;
        /// <summary>
        /// The two analog inputs are separate objects at 0x3A15 and 0x3A16, each at subindex 0, not
        /// subindices of one record. Input n is therefore 0x3A150000 + ((n − 1) &lt;&lt; 16).
        /// </summary>
        public const int OD_ANALOG_INPUT_1 = 0x3A150000;
        public const int OD_ANALOG_INPUT_2 = 0x3A160000;
        /// <summary>
        /// The braking and gear-reducer entries from 0x3A17 to 0x3A1B are plain objects.
        /// OD_AMPLIFIER_I2T_ACTUAL at 0x3A1C follows them and closes the 0x3A band, apart from the
        /// amplifier entries at the start of it.
        /// </summary>
        public const int OD_SHORT_CIRCUIT_BRAKING_CONTROL = 0x3A170000;
        public const int OD_CHOPPER_BRAKE_RESISTOR_CONTROL = 0x3A180000;
        public const int OD_CHOPPER_BRAKE_RESISTOR_THRESHOLD = 0x3A190000;
        public const int OD_GEAR_REDUCER_TEMPERATURE_SENSOR_CONTROL = 0x3A1A0000;
        public const int OD_GEAR_REDUCER_ACTUAL_TEMPERATURE = 0x3A1B0000;
        public const int OD_AMPLIFIER_I2T_ACTUAL = 0x3A1C0000;
        /// <summary>
        /// The 0x3B band runs from 0x3B00 to 0x3B0E. It mixes plain objects at subindex 0 with
        /// small records that carry a count at subindex 0 and values from subindex 1.
        /// </summary>
        public const int OD_FPGA_CONFIGURATION_VERSION = 0x3B000000;
        public const int OD_CANOPEN_ADDRESS = 0x3B010000;
        public const int OD_CANOPEN_BAUDRATE = 0x3B020000;
        /// <summary>
        /// The EEPROM access record puts the command at subindex 1 and the status at 2. The
        /// runtime-measurement record at 0x3B04 has the same two-entry shape, with a command at 1
        /// and the measured time at 2.
        /// </summary>
        public const int OD_EEPROM_ACCESS_NUMBER_OF_ENTRIES = 0x3B030000;
        public const int OD_EEPROM_ACCESS_COMMAND = 0x3B030001;
        public const int OD_EEPROM_ACCESS_STATUS = 0x3B030002;
        public const int OD_RUNTIME_MEASUREMENT_NUMBER_OF_ENTRIES = 0x3B040000;
        public const int OD_RUNTIME_MEASUREMENT_COMMAND = 0x3B040001;
        public const int OD_RUNTIME_MEASUREMENT_MEASURED_TIME = 0x3B040002;
        /// <summary>
        /// The firmware-update data is its own object at 0x3B05. The control record is a separate
        /// index, 0x3B06, holding command 1, firmware size 2 and update state 3. The motor-database
        /// update repeats this split, with data at 0x3B08 and control at 0x3B09.
        /// </summary>
        public const int OD_FIRMWARE_UPDATE_DATA = 0x3B050000;
        public const int OD_FIRMWARE_UPDATE_CONTROL_NUMBER_OF_ENTRIES = 0x3B060000;
        public const int OD_FIRMWARE_UPDATE_CONTROL_COMMAND = 0x3B060001;
        public const int OD_FIRMWARE_UPDATE_CONTROL_FIRMWARE_SIZE = 0x3B060002;
        public const int OD_FIRMWARE_UPDATE_CONTROL_UPDATE_STATE = 0x3B060003;
        /// <summary>
        /// The date-time record uses control at subindex 1, then year, month, day, hour, minute and
        /// second at 2 to 7 in that order. For example, OD_DATE_TIME_MINUTE splits as 0x3B070006
        /// &amp; 0xFF = 6.
        /// </summary>
        public const int OD_DATE_TIME_NUMBER_OF_ENTRIES = 0x3B070000;
        public const int OD_DATE_TIME_CONTROL = 0x3B070001;
        public const int OD_DATE_TIME_YEAR = 0x3B070002;
        public const int OD_DATE_TIME_MONTH = 0x3B070003;
        public const int OD_DATE_TIME_DAY = 0x3B070004;
        public const int OD_DATE_TIME_HOUR = 0x3B070005;
        public const int OD_DATE_TIME_MINUTE = 0x3B070006;
        public const int OD_DATE_TIME_SECOND = 0x3B070007;
        /// <summary>
        /// The motor-database data object at 0x3B08 and its control record at 0x3B09 follow the
        /// firmware-update pair's layout. Command, size and update state are at subindices 1, 2 and
        /// 3.
        /// </summary>
        public const int OD_MOTOR_DATABASE_UPDATE_DATA = 0x3B080000;
        public const int OD_MOTOR_DATABASE_UPDATE_CONTROL_NUMBER_OF_ENTRIES = 0x3B090000;
        public const int OD_MOTOR_DATABASE_UPDATE_CONTROL_COMMAND = 0x3B090001;
        public const int OD_MOTOR_DATABASE_UPDATE_CONTROL_MOTOR_DATABASE_SIZE = 0x3B090002;
        public const int OD_MOTOR_DATABASE_UPDATE_CONTROL_UPDATE_STATE = 0x3B090003;
        /// <summary>
        /// These four entries, 0x3B0A to 0x3B0D, are single-valued objects at subindex 0. The
        /// unit-configuration record at 0x3B0E that follows names one value at subindex 1.
        /// </summary>
        public const int OD_MOTOR_DATABASE_VERSION = 0x3B0A0000;
        public const int OD_DRIVE_SERIAL_NUMBER = 0x3B0B0000;
        public const int OD_OPERATING_MINUTES_COUNTER = 0x3B0C0000;
        public const int OD_LOCAL_ACCESS = 0x3B0D0000;
        public const int OD_UNIT_CONFIGURATION_NUMBER_OF_ENTRIES = 0x3B0E0000;
        public const int OD_UNIT_CONFIGURATION_POSITION = 0x3B0E0001;
        /// <summary>
        /// The motion-command band starts at 0x3C00. The service-motion record names mode 1, two
        /// velocities at 2 and 3, two times at 4 and 5, and start at 6.
        /// </summary>
        public const int OD_SERVICE_MOTION_NUMBER_OF_ENTRIES = 0x3C000000;
        public const int OD_SERVICE_MOTION_MODE = 0x3C000001;
        public const int OD_SERVICE_MOTION_VELOCITY1 = 0x3C000002;
        public const int OD_SERVICE_MOTION_VELOCITY2 = 0x3C000003;
        public const int OD_SERVICE_MOTION_TIME1 = 0x3C000004;
        public const int OD_SERVICE_MOTION_TIME2 = 0x3C000005;
        public const int OD_SERVICE_MOTION_START = 0x3C000006;
        /// <summary>
        /// The motion-task record at 0x3C01 names seven subindices, from index 1 to auto start at
        /// 7. OD_MOTION_TASK_ACTUAL is not an eighth subindex. It is a separate object at 0x3C02.
        /// </summary>
        public const int OD_MOTION_TASK_NUMBER_OF_ENTRIES = 0x3C010000;
        public const int OD_MOTION_TASK_INDEX = 0x3C010001;
        public const int OD_MOTION_TASK_COMMAND = 0x3C010002;
        public const int OD_MOTION_TASK_EVENT = 0x3C010003;
        public const int OD_MOTION_TASK_ERROR = 0x3C010004;
        public const int OD_MOTION_TASK_STATE = 0x3C010005;
        public const int OD_MOTION_TASK_START_LINE_MOTIONGUI = 0x3C010006;
        public const int OD_MOTION_TASK_AUTO_START = 0x3C010007;
        public const int OD_MOTION_TASK_ACTUAL = 0x3C020000;
        /// <summary>
        /// The scope-trigger record at 0x3C03 names eight subindices, from source 1 to horizontal
        /// trigger position 8. OD_SCOPE_TRIGGER_START at 6 and OD_SCOPE_TRIGGER_STATE at 7 sit next
        /// to each other in the same record.
        /// </summary>
        public const int OD_SCOPE_TRIGGER_NUMBER_OF_ENTRIES = 0x3C030000;
        public const int OD_SCOPE_TRIGGER_SOURCE = 0x3C030001;
        public const int OD_SCOPE_TRIGGER_SLOPE = 0x3C030002;
        public const int OD_SCOPE_TRIGGER_LEVEL = 0x3C030003;
        public const int OD_SCOPE_TRIGGER_SAMPLINGFREQUENCYDIVIDE = 0x3C030004;
        public const int OD_SCOPE_TRIGGER_NUMBEROFSAMPLES = 0x3C030005;
        public const int OD_SCOPE_TRIGGER_START = 0x3C030006;
        public const int OD_SCOPE_TRIGGER_STATE = 0x3C030007;
        public const int OD_SCOPE_TRIGGER_HORIZONTAL_TRIGGER_POSITION = 0x3C030008;
        /// <summary>
        /// The source channels are numbered from 0, so source channel c is at subindex c + 1. For
        /// example, SOURCECHANNEL4 is 0x3C040005. The continuous-recording results, numbered from
        /// 1, follow at 5 + n, giving RESULT_3 = 0x3C040008.
        /// </summary>
        public const int OD_SCOPE_CHANNELS_NUMBER_OF_ENTRIES = 0x3C040000;
        public const int OD_SCOPE_CHANNELS_SOURCECHANNEL0 = 0x3C040001;
        public const int OD_SCOPE_CHANNELS_SOURCECHANNEL1 = 0x3C040002;
        public const int OD_SCOPE_CHANNELS_SOURCECHANNEL2 = 0x3C040003;
        public const int OD_SCOPE_CHANNELS_SOURCECHANNEL3 = 0x3C040004;
        public const int OD_SCOPE_CHANNELS_SOURCECHANNEL4 = 0x3C040005;
        public const int OD_SCOPE_CHANNELS_CONTINUOUS_RECORDING_RESULT_1 = 0x3C040006;
        public const int OD_SCOPE_CHANNELS_CONTINUOUS_RECORDING_RESULT_2 = 0x3C040007;
        public const int OD_SCOPE_CHANNELS_CONTINUOUS_RECORDING_RESULT_3 = 0x3C040008;
        /// <summary>
        /// The result channels in this record are numbered from 1, and result channel n is at
        /// subindex n. For example, SCOPE_RESULT_CHANNEL_5 is 0x3C050005. Matching source channel c
        /// with result channel c + 1 therefore gives the same subindex in both records.
        /// </summary>
        public const int OD_SCOPE_RESULT_CHANNEL_NUMBER_OF_ENTRIES = 0x3C050000;
        public const int OD_SCOPE_RESULT_CHANNEL_SCOPE_RESULT_CHANNEL_1 = 0x3C050001;
        public const int OD_SCOPE_RESULT_CHANNEL_SCOPE_RESULT_CHANNEL_2 = 0x3C050002;
        public const int OD_SCOPE_RESULT_CHANNEL_SCOPE_RESULT_CHANNEL_3 = 0x3C050003;
        public const int OD_SCOPE_RESULT_CHANNEL_SCOPE_RESULT_CHANNEL_4 = 0x3C050004;
        public const int OD_SCOPE_RESULT_CHANNEL_SCOPE_RESULT_CHANNEL_5 = 0x3C050005;
        /// <summary>
        /// The camdisk control record at 0x3C06 names control 1, status 2 and offset 3.
        /// OD_CAMDISK_DATA is a separate object at 0x3C07 with subindex 0.
        /// </summary>
        public const int OD_CAMDISK_NUMBER_OF_ENTRIES = 0x3C060000;
        public const int OD_CAMDISK_CONTROL = 0x3C060001;
        public const int OD_CAMDISK_STATUS = 0x3C060002;
        public const int OD_CAMDISK_OFFSET = 0x3C060003;
        public const int OD_CAMDISK_DATA = 0x3C070000;
        /// <summary>
        /// The interpolated-position record at 0x3C08 names control at subindex 1 and status at 2.
        /// The fixed-stop entries after it are five separate objects at 0x3C09 to 0x3C0D, each at
        /// subindex 0.
        /// </summary>
        public const int OD_INTERPOLATED_POSITION_MODE_NUMBER_OF_ENTRIES = 0x3C080000;
        public const int OD_INTERPOLATED_POSITION_MODE_CONTROL = 0x3C080001;
        public const int OD_INTERPOLATED_POSITION_MODE_STATUS = 0x3C080002;
        public const int OD_MOVE_FIXED_STOP_POSITION = 0x3C090000;
        public const int OD_MOVE_FIXED_STOP_CURRENT = 0x3C0A0000;
        public const int OD_MOVE_FIXED_STOP_PROFILE_VELOCITY = 0x3C0B0000;
        public const int OD_MOVE_FIXED_STOP_PROFILE_ACCELERATION = 0x3C0C0000;
        public const int OD_MOVE_FIXED_STOP_PROFILE_DECELERATION = 0x3C0D0000;
        /// <summary>
        /// The five motion-task parameter sets share one nine-entry layout: position 1, velocity 2,
        /// acceleration 3, deceleration 4, jerk 5 and user variables 1 to 4 at 6 to 9. Set s, field
        /// f is 0x3C0E0000 + ((s − 1) &lt;&lt; 16) + f. For example, set 4 jerk gives 0x3C0E0000 +
        /// 0x30000 + 5 = 0x3C110005.
        /// </summary>
        public const int OD_MOTIONTASK_PARAMETER_SET_1_NUMBER_OF_ENTRIES = 0x3C0E0000;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_POSITION = 0x3C0E0001;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_VELOCITY = 0x3C0E0002;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_ACCELERATION = 0x3C0E0003;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_DECELERATION = 0x3C0E0004;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_JERK = 0x3C0E0005;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_USER_VARIABLE_1 = 0x3C0E0006;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_USER_VARIABLE_2 = 0x3C0E0007;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_USER_VARIABLE_3 = 0x3C0E0008;
        public const int OD_MOTIONTASK_PARAMETER_SET_1_USER_VARIABLE_4 = 0x3C0E0009;
        /// <summary>
        /// Set 2 sits at 0x3C0F. For example, its USER_VARIABLE_4 is 0x3C0F0000 + 9 = 0x3C0F0009.
        /// </summary>
        public const int OD_MOTIONTASK_PARAMETER_SET_2_NUMBER_OF_ENTRIES = 0x3C0F0000;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_POSITION = 0x3C0F0001;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_VELOCITY = 0x3C0F0002;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_ACCELERATION = 0x3C0F0003;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_DECELERATION = 0x3C0F0004;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_JERK = 0x3C0F0005;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_USER_VARIABLE_1 = 0x3C0F0006;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_USER_VARIABLE_2 = 0x3C0F0007;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_USER_VARIABLE_3 = 0x3C0F0008;
        public const int OD_MOTIONTASK_PARAMETER_SET_2_USER_VARIABLE_4 = 0x3C0F0009;
        /// <summary>
        /// Set 3 sits at 0x3C10, which is the index carry from 0x3C0F. The layout is unchanged:
        /// position is 0x3C100001.
        /// </summary>
        public const int OD_MOTIONTASK_PARAMETER_SET_3_NUMBER_OF_ENTRIES = 0x3C100000;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_POSITION = 0x3C100001;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_VELOCITY = 0x3C100002;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_ACCELERATION = 0x3C100003;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_DECELERATION = 0x3C100004;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_JERK = 0x3C100005;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_USER_VARIABLE_1 = 0x3C100006;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_USER_VARIABLE_2 = 0x3C100007;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_USER_VARIABLE_3 = 0x3C100008;
        public const int OD_MOTIONTASK_PARAMETER_SET_3_USER_VARIABLE_4 = 0x3C100009;
        /// <summary>
        /// Set 4 sits at 0x3C11, with the same nine subindices as the other sets.
        /// </summary>
        public const int OD_MOTIONTASK_PARAMETER_SET_4_NUMBER_OF_ENTRIES = 0x3C110000;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_POSITION = 0x3C110001;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_VELOCITY = 0x3C110002;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_ACCELERATION = 0x3C110003;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_DECELERATION = 0x3C110004;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_JERK = 0x3C110005;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_USER_VARIABLE_1 = 0x3C110006;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_USER_VARIABLE_2 = 0x3C110007;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_USER_VARIABLE_3 = 0x3C110008;
        public const int OD_MOTIONTASK_PARAMETER_SET_4_USER_VARIABLE_4 = 0x3C110009;
        /// <summary>
        /// Set 5 sits at 0x3C12 and is the last parameter set. The next index, 0x3C13, belongs to
        /// the motion-task list, so a sixth set cannot use the base + (s − 1) formula without
        /// colliding with that list.
        /// </summary>
        public const int OD_MOTIONTASK_PARAMETER_SET_5_NUMBER_OF_ENTRIES = 0x3C120000;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_POSITION = 0x3C120001;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_VELOCITY = 0x3C120002;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_ACCELERATION = 0x3C120003;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_DECELERATION = 0x3C120004;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_JERK = 0x3C120005;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_USER_VARIABLE_1 = 0x3C120006;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_USER_VARIABLE_2 = 0x3C120007;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_USER_VARIABLE_3 = 0x3C120008;
        public const int OD_MOTIONTASK_PARAMETER_SET_5_USER_VARIABLE_4 = 0x3C120009;
        /// <summary>
        /// The motion-task command list holds rows numbered from 0, and row r is at subindex r + 1.
        /// ROW0 through ROW49 therefore use subindices 1 to 0x32. For example, ROW49 is 0x3C130000
        /// + 50 = 0x3C130032. Code looping over rows must add 1 to the row number, or it will hit
        /// the count at subindex 0.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_COMMAND_NUMBER_OF_ENTRIES = 0x3C130000;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW0 = 0x3C130001;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW1 = 0x3C130002;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW2 = 0x3C130003;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW3 = 0x3C130004;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW4 = 0x3C130005;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW5 = 0x3C130006;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW6 = 0x3C130007;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW7 = 0x3C130008;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW8 = 0x3C130009;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW9 = 0x3C13000A;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW10 = 0x3C13000B;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW11 = 0x3C13000C;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW12 = 0x3C13000D;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW13 = 0x3C13000E;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW14 = 0x3C13000F;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW15 = 0x3C130010;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW16 = 0x3C130011;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW17 = 0x3C130012;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW18 = 0x3C130013;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW19 = 0x3C130014;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW20 = 0x3C130015;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW21 = 0x3C130016;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW22 = 0x3C130017;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW23 = 0x3C130018;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW24 = 0x3C130019;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW25 = 0x3C13001A;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW26 = 0x3C13001B;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW27 = 0x3C13001C;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW28 = 0x3C13001D;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW29 = 0x3C13001E;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW30 = 0x3C13001F;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW31 = 0x3C130020;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW32 = 0x3C130021;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW33 = 0x3C130022;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW34 = 0x3C130023;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW35 = 0x3C130024;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW36 = 0x3C130025;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW37 = 0x3C130026;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW38 = 0x3C130027;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW39 = 0x3C130028;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW40 = 0x3C130029;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW41 = 0x3C13002A;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW42 = 0x3C13002B;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW43 = 0x3C13002C;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW44 = 0x3C13002D;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW45 = 0x3C13002E;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW46 = 0x3C13002F;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW47 = 0x3C130030;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW48 = 0x3C130031;
        public const int OD_MOTION_TASK_LIST_COMMAND_ROW49 = 0x3C130032;
        /// <summary>
        /// Parameter lists 1 to 7 use indices 0x3C14 to 0x3C1A with the same row layout as the
        /// command list at 0x3C13. Row r of parameter list p is therefore 0x3C130000 + (p &lt;&lt;
        /// 16) + r + 1. For example, p = 1 and r = 0 gives 0x3C140001, and p = 7 and r = 49 gives
        /// 0x3C130000 + 0x70000 + 0x32 = 0x3C1A0032.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_NUMBER_OF_ENTRIES = 0x3C140000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW0 = 0x3C140001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW1 = 0x3C140002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW2 = 0x3C140003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW3 = 0x3C140004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW4 = 0x3C140005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW5 = 0x3C140006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW6 = 0x3C140007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW7 = 0x3C140008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW8 = 0x3C140009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW9 = 0x3C14000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW10 = 0x3C14000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW11 = 0x3C14000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW12 = 0x3C14000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW13 = 0x3C14000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW14 = 0x3C14000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW15 = 0x3C140010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW16 = 0x3C140011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW17 = 0x3C140012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW18 = 0x3C140013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW19 = 0x3C140014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW20 = 0x3C140015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW21 = 0x3C140016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW22 = 0x3C140017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW23 = 0x3C140018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW24 = 0x3C140019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW25 = 0x3C14001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW26 = 0x3C14001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW27 = 0x3C14001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW28 = 0x3C14001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW29 = 0x3C14001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW30 = 0x3C14001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW31 = 0x3C140020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW32 = 0x3C140021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW33 = 0x3C140022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW34 = 0x3C140023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW35 = 0x3C140024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW36 = 0x3C140025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW37 = 0x3C140026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW38 = 0x3C140027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW39 = 0x3C140028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW40 = 0x3C140029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW41 = 0x3C14002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW42 = 0x3C14002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW43 = 0x3C14002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW44 = 0x3C14002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW45 = 0x3C14002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW46 = 0x3C14002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW47 = 0x3C140030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW48 = 0x3C140031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_1_ROW49 = 0x3C140032;
        /// <summary>
        /// Parameter list 2 at 0x3C15. By the row-plus-one rule, ROW10 is subindex 11, which is
        /// 0x3C15000B.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_NUMBER_OF_ENTRIES = 0x3C150000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW0 = 0x3C150001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW1 = 0x3C150002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW2 = 0x3C150003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW3 = 0x3C150004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW4 = 0x3C150005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW5 = 0x3C150006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW6 = 0x3C150007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW7 = 0x3C150008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW8 = 0x3C150009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW9 = 0x3C15000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW10 = 0x3C15000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW11 = 0x3C15000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW12 = 0x3C15000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW13 = 0x3C15000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW14 = 0x3C15000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW15 = 0x3C150010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW16 = 0x3C150011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW17 = 0x3C150012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW18 = 0x3C150013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW19 = 0x3C150014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW20 = 0x3C150015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW21 = 0x3C150016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW22 = 0x3C150017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW23 = 0x3C150018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW24 = 0x3C150019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW25 = 0x3C15001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW26 = 0x3C15001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW27 = 0x3C15001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW28 = 0x3C15001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW29 = 0x3C15001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW30 = 0x3C15001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW31 = 0x3C150020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW32 = 0x3C150021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW33 = 0x3C150022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW34 = 0x3C150023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW35 = 0x3C150024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW36 = 0x3C150025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW37 = 0x3C150026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW38 = 0x3C150027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW39 = 0x3C150028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW40 = 0x3C150029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW41 = 0x3C15002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW42 = 0x3C15002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW43 = 0x3C15002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW44 = 0x3C15002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW45 = 0x3C15002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW46 = 0x3C15002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW47 = 0x3C150030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW48 = 0x3C150031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_2_ROW49 = 0x3C150032;
        /// <summary>
        /// Parameter list 3 at 0x3C16. For example, ROW15 is 0x3C160000 + 16 = 0x3C160010.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_NUMBER_OF_ENTRIES = 0x3C160000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW0 = 0x3C160001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW1 = 0x3C160002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW2 = 0x3C160003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW3 = 0x3C160004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW4 = 0x3C160005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW5 = 0x3C160006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW6 = 0x3C160007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW7 = 0x3C160008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW8 = 0x3C160009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW9 = 0x3C16000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW10 = 0x3C16000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW11 = 0x3C16000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW12 = 0x3C16000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW13 = 0x3C16000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW14 = 0x3C16000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW15 = 0x3C160010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW16 = 0x3C160011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW17 = 0x3C160012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW18 = 0x3C160013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW19 = 0x3C160014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW20 = 0x3C160015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW21 = 0x3C160016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW22 = 0x3C160017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW23 = 0x3C160018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW24 = 0x3C160019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW25 = 0x3C16001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW26 = 0x3C16001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW27 = 0x3C16001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW28 = 0x3C16001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW29 = 0x3C16001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW30 = 0x3C16001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW31 = 0x3C160020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW32 = 0x3C160021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW33 = 0x3C160022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW34 = 0x3C160023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW35 = 0x3C160024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW36 = 0x3C160025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW37 = 0x3C160026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW38 = 0x3C160027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW39 = 0x3C160028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW40 = 0x3C160029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW41 = 0x3C16002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW42 = 0x3C16002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW43 = 0x3C16002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW44 = 0x3C16002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW45 = 0x3C16002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW46 = 0x3C16002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW47 = 0x3C160030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW48 = 0x3C160031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_3_ROW49 = 0x3C160032;
        /// <summary>
        /// Parameter list 4 at 0x3C17. Moving from a row here to the same row in list 5 adds
        /// 0x00010000, so ROW20 goes from 0x3C170015 to 0x3C180015.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_NUMBER_OF_ENTRIES = 0x3C170000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW0 = 0x3C170001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW1 = 0x3C170002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW2 = 0x3C170003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW3 = 0x3C170004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW4 = 0x3C170005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW5 = 0x3C170006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW6 = 0x3C170007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW7 = 0x3C170008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW8 = 0x3C170009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW9 = 0x3C17000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW10 = 0x3C17000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW11 = 0x3C17000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW12 = 0x3C17000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW13 = 0x3C17000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW14 = 0x3C17000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW15 = 0x3C170010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW16 = 0x3C170011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW17 = 0x3C170012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW18 = 0x3C170013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW19 = 0x3C170014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW20 = 0x3C170015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW21 = 0x3C170016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW22 = 0x3C170017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW23 = 0x3C170018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW24 = 0x3C170019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW25 = 0x3C17001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW26 = 0x3C17001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW27 = 0x3C17001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW28 = 0x3C17001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW29 = 0x3C17001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW30 = 0x3C17001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW31 = 0x3C170020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW32 = 0x3C170021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW33 = 0x3C170022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW34 = 0x3C170023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW35 = 0x3C170024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW36 = 0x3C170025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW37 = 0x3C170026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW38 = 0x3C170027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW39 = 0x3C170028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW40 = 0x3C170029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW41 = 0x3C17002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW42 = 0x3C17002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW43 = 0x3C17002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW44 = 0x3C17002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW45 = 0x3C17002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW46 = 0x3C17002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW47 = 0x3C170030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW48 = 0x3C170031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_4_ROW49 = 0x3C170032;
        /// <summary>
        /// Parameter list 5 at 0x3C18. For example, ROW31 is subindex 32, which is 0x3C180020.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_NUMBER_OF_ENTRIES = 0x3C180000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW0 = 0x3C180001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW1 = 0x3C180002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW2 = 0x3C180003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW3 = 0x3C180004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW4 = 0x3C180005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW5 = 0x3C180006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW6 = 0x3C180007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW7 = 0x3C180008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW8 = 0x3C180009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW9 = 0x3C18000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW10 = 0x3C18000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW11 = 0x3C18000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW12 = 0x3C18000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW13 = 0x3C18000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW14 = 0x3C18000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW15 = 0x3C180010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW16 = 0x3C180011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW17 = 0x3C180012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW18 = 0x3C180013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW19 = 0x3C180014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW20 = 0x3C180015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW21 = 0x3C180016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW22 = 0x3C180017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW23 = 0x3C180018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW24 = 0x3C180019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW25 = 0x3C18001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW26 = 0x3C18001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW27 = 0x3C18001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW28 = 0x3C18001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW29 = 0x3C18001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW30 = 0x3C18001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW31 = 0x3C180020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW32 = 0x3C180021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW33 = 0x3C180022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW34 = 0x3C180023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW35 = 0x3C180024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW36 = 0x3C180025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW37 = 0x3C180026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW38 = 0x3C180027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW39 = 0x3C180028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW40 = 0x3C180029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW41 = 0x3C18002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW42 = 0x3C18002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW43 = 0x3C18002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW44 = 0x3C18002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW45 = 0x3C18002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW46 = 0x3C18002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW47 = 0x3C180030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW48 = 0x3C180031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_5_ROW49 = 0x3C180032;
        /// <summary>
        /// Parameter list 6 at 0x3C19. Its last row, ROW49, is 0x3C190032, the same low byte as
        /// every list's last row.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_NUMBER_OF_ENTRIES = 0x3C190000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW0 = 0x3C190001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW1 = 0x3C190002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW2 = 0x3C190003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW3 = 0x3C190004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW4 = 0x3C190005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW5 = 0x3C190006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW6 = 0x3C190007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW7 = 0x3C190008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW8 = 0x3C190009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW9 = 0x3C19000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW10 = 0x3C19000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW11 = 0x3C19000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW12 = 0x3C19000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW13 = 0x3C19000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW14 = 0x3C19000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW15 = 0x3C190010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW16 = 0x3C190011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW17 = 0x3C190012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW18 = 0x3C190013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW19 = 0x3C190014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW20 = 0x3C190015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW21 = 0x3C190016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW22 = 0x3C190017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW23 = 0x3C190018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW24 = 0x3C190019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW25 = 0x3C19001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW26 = 0x3C19001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW27 = 0x3C19001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW28 = 0x3C19001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW29 = 0x3C19001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW30 = 0x3C19001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW31 = 0x3C190020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW32 = 0x3C190021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW33 = 0x3C190022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW34 = 0x3C190023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW35 = 0x3C190024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW36 = 0x3C190025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW37 = 0x3C190026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW38 = 0x3C190027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW39 = 0x3C190028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW40 = 0x3C190029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW41 = 0x3C19002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW42 = 0x3C19002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW43 = 0x3C19002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW44 = 0x3C19002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW45 = 0x3C19002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW46 = 0x3C19002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW47 = 0x3C190030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW48 = 0x3C190031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_6_ROW49 = 0x3C190032;
        /// <summary>
        /// Parameter list 7 at 0x3C1A is the last list. Its final key, 0x3C1A0032, closes the 0x3C
        /// band before the error and warning lists at 0x3D00.
        /// </summary>
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_NUMBER_OF_ENTRIES = 0x3C1A0000;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW0 = 0x3C1A0001;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW1 = 0x3C1A0002;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW2 = 0x3C1A0003;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW3 = 0x3C1A0004;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW4 = 0x3C1A0005;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW5 = 0x3C1A0006;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW6 = 0x3C1A0007;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW7 = 0x3C1A0008;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW8 = 0x3C1A0009;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW9 = 0x3C1A000A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW10 = 0x3C1A000B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW11 = 0x3C1A000C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW12 = 0x3C1A000D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW13 = 0x3C1A000E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW14 = 0x3C1A000F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW15 = 0x3C1A0010;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW16 = 0x3C1A0011;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW17 = 0x3C1A0012;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW18 = 0x3C1A0013;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW19 = 0x3C1A0014;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW20 = 0x3C1A0015;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW21 = 0x3C1A0016;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW22 = 0x3C1A0017;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW23 = 0x3C1A0018;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW24 = 0x3C1A0019;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW25 = 0x3C1A001A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW26 = 0x3C1A001B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW27 = 0x3C1A001C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW28 = 0x3C1A001D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW29 = 0x3C1A001E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW30 = 0x3C1A001F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW31 = 0x3C1A0020;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW32 = 0x3C1A0021;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW33 = 0x3C1A0022;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW34 = 0x3C1A0023;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW35 = 0x3C1A0024;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW36 = 0x3C1A0025;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW37 = 0x3C1A0026;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW38 = 0x3C1A0027;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW39 = 0x3C1A0028;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW40 = 0x3C1A0029;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW41 = 0x3C1A002A;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW42 = 0x3C1A002B;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW43 = 0x3C1A002C;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW44 = 0x3C1A002D;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW45 = 0x3C1A002E;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW46 = 0x3C1A002F;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW47 = 0x3C1A0030;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW48 = 0x3C1A0031;
        public const int OD_MOTION_TASK_LIST_PARAMETER_7_ROW49 = 0x3C1A0032;
        /// <summary>
        /// The error list puts control at subindex 1 and the group error at 2. Eight
        /// error/timestamp pairs then interleave: error n is at 2n + 1 and its timestamp at 2n + 2.
        /// For example, ERROR_8 is 0x11 and TIMESTAMP_8 is 0x12. The EEPROM history flag follows at
        /// 0x13.
        /// </summary>
        public const int OD_ERROR_LIST_NUMBER_OF_ENTRIES = 0x3D000000;
        public const int OD_ERROR_LIST_CONTROL = 0x3D000001;
        public const int OD_ERROR_LIST_GROUP_ERROR = 0x3D000002;
        public const int OD_ERROR_LIST_ERROR_1 = 0x3D000003;
        public const int OD_ERROR_LIST_TIMESTAMP_1 = 0x3D000004;
        public const int OD_ERROR_LIST_ERROR_2 = 0x3D000005;
        public const int OD_ERROR_LIST_TIMESTAMP_2 = 0x3D000006;
        public const int OD_ERROR_LIST_ERROR_3 = 0x3D000007;
        public const int OD_ERROR_LIST_TIMESTAMP_3 = 0x3D000008;
        public const int OD_ERROR_LIST_ERROR_4 = 0x3D000009;
        public const int OD_ERROR_LIST_TIMESTAMP_4 = 0x3D00000A;
        public const int OD_ERROR_LIST_ERROR_5 = 0x3D00000B;
        public const int OD_ERROR_LIST_TIMESTAMP_5 = 0x3D00000C;
        public const int OD_ERROR_LIST_ERROR_6 = 0x3D00000D;
        public const int OD_ERROR_LIST_TIMESTAMP_6 = 0x3D00000E;
        public const int OD_ERROR_LIST_ERROR_7 = 0x3D00000F;
        public const int OD_ERROR_LIST_TIMESTAMP_7 = 0x3D000010;
        public const int OD_ERROR_LIST_ERROR_8 = 0x3D000011;
        public const int OD_ERROR_LIST_TIMESTAMP_8 = 0x3D000012;
        public const int OD_ERROR_LIST_HISTORY_TO_EEPROM_ON_ERROR_CLEAR = 0x3D000013;
        /// <summary>
        /// The warning list repeats the error list's pairing, with warning n at 2n + 1 and
        /// timestamp n at 2n + 2. Eight masks come after it, with mask n at 0x12 + n. For example,
        /// MASK_1 is 0x3D010013 and MASK_8 is 0x3D01001A, so the record's named subindices end at
        /// 0x1A.
        /// </summary>
        public const int OD_WARNING_LIST_NUMBER_OF_ENTRIES = 0x3D010000;
        public const int OD_WARNING_LIST_CONTROL = 0x3D010001;
        public const int OD_WARNING_LIST_GROUP_WARNING = 0x3D010002;
        public const int OD_WARNING_LIST_WARNING_1 = 0x3D010003;
        public const int OD_WARNING_LIST_TIMESTAMP_1 = 0x3D010004;
        public const int OD_WARNING_LIST_WARNING_2 = 0x3D010005;
        public const int OD_WARNING_LIST_TIMESTAMP_2 = 0x3D010006;
        public const int OD_WARNING_LIST_WARNING_3 = 0x3D010007;
        public const int OD_WARNING_LIST_TIMESTAMP_3 = 0x3D010008;
        public const int OD_WARNING_LIST_WARNING_4 = 0x3D010009;
        public const int OD_WARNING_LIST_TIMESTAMP_4 = 0x3D01000A;
        public const int OD_WARNING_LIST_WARNING_5 = 0x3D01000B;
        public const int OD_WARNING_LIST_TIMESTAMP_5 = 0x3D01000C;
        public const int OD_WARNING_LIST_WARNING_6 = 0x3D01000D;
        public const int OD_WARNING_LIST_TIMESTAMP_6 = 0x3D01000E;
        public const int OD_WARNING_LIST_WARNING_7 = 0x3D01000F;
        public const int OD_WARNING_LIST_TIMESTAMP_7 = 0x3D010010;
        public const int OD_WARNING_LIST_WARNING_8 = 0x3D010011;
        public const int OD_WARNING_LIST_TIMESTAMP_8 = 0x3D010012;
        public const int OD_WARNING_LIST_WARNING_MASK_1 = 0x3D010013;
        public const int OD_WARNING_LIST_WARNING_MASK_2 = 0x3D010014;
        public const int OD_WARNING_LIST_WARNING_MASK_3 = 0x3D010015;
        public const int OD_WARNING_LIST_WARNING_MASK_4 = 0x3D010016;
        public const int OD_WARNING_LIST_WARNING_MASK_5 = 0x3D010017;
        public const int OD_WARNING_LIST_WARNING_MASK_6 = 0x3D010018;
        public const int OD_WARNING_LIST_WARNING_MASK_7 = 0x3D010019;
        public const int OD_WARNING_LIST_WARNING_MASK_8 = 0x3D01001A;
        /// <summary>
        /// The error history is a separate object at 0x3D02, subindex 0, and is not an entry in the
        /// error-list record. The next keys move to the 0x3E band.
        /// </summary>
        public const int OD_ERROR_HISTORY = 0x3D020000;
        /// <summary>
        /// The 0x3E entries are plain objects at subindex 0, except the record at 0x3E04. The two
        /// jog speeds at 0x3E05 and 0x3E06 are separate indices.
        /// </summary>
        public const int OD_COMMUNICATION_INTERFACE_TYPE = 0x3E000000;
        public const int OD_COMMUNICATION_INTERFACE_VERSION = 0x3E010000;
        public const int OD_PN_TELEGRAM_SELECTION = 0x3E020000;
        public const int OD_PN_OPERATION_MODE = 0x3E030000;
        /// <summary>
        /// This record puts its configuration at subindex 1. Input n follows at 1 + n and output n
        /// at 5 + n, for n from 1 to 4. For example, INPUT_1 is 0x3E040002 and OUTPUT_4 is
        /// 0x3E040009.
        /// </summary>
        public const int OD_PN_SUPPLEMENTARY_DATA_NUMBER_OF_ENTRIES = 0x3E040000;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_CONFIGURATION = 0x3E040001;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_INPUT_1 = 0x3E040002;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_INPUT_2 = 0x3E040003;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_INPUT_3 = 0x3E040004;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_INPUT_4 = 0x3E040005;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_OUTPUT_1 = 0x3E040006;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_OUTPUT_2 = 0x3E040007;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_OUTPUT_3 = 0x3E040008;
        public const int OD_PN_SUPPLEMENTARY_DATA_PN_SUPPLEMENTARY_DATA_OUTPUT_4 = 0x3E040009;
        public const int OD_PN_JOG_SPEED_1 = 0x3E050000;
        public const int OD_PN_JOG_SPEED_2 = 0x3E060000;
        /// <summary>
        /// The 0x3F band runs from 0x3F00 to 0x3F0C. The only record in it is at 0x3F03, with
        /// twelve path entries at subindices 1 to 0x0C, so path n is 0x3F030000 + n. The size value
        /// is a separate object at 0x3F02, not the record's subindex-0 count.
        /// </summary>
        public const int OD_EIP_CONFIG_CAPABILITY = 0x3F000000;
        public const int OD_EIP_CONFIG_CONTROL = 0x3F010000;
        public const int OD_EIP_LINK_OBJ_PATH_SIZE = 0x3F020000;
        public const int OD_EIP_LINK_OBJ_PATH_NUMBER_OF_ENTRIES = 0x3F030000;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_1 = 0x3F030001;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_2 = 0x3F030002;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_3 = 0x3F030003;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_4 = 0x3F030004;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_5 = 0x3F030005;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_6 = 0x3F030006;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_7 = 0x3F030007;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_8 = 0x3F030008;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_9 = 0x3F030009;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_10 = 0x3F03000A;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_11 = 0x3F03000B;
        public const int OD_EIP_LINK_OBJ_PATH_EIP_LINK_OBJ_PATH_12 = 0x3F03000C;
        /// <summary>
        /// The network settings from 0x3F04 to 0x3F0C are each single-valued objects at subindex 0.
        /// These keys only name the objects, and how their contents are encoded is not defined
        /// here.
        /// </summary>
        public const int OD_EIP_IP_ADDR = 0x3F040000;
        public const int OD_EIP_SUBNET_MASK = 0x3F050000;
        public const int OD_EIP_GATEWAY_ADDR = 0x3F060000;
        public const int OD_EIP_NAME_SERVER = 0x3F070000;
        public const int OD_EIP_NAME_SERVER_2 = 0x3F080000;
        public const int OD_EIP_DOMAIN_NAME = 0x3F090000;
        public const int OD_EIP_HOST_NAME = 0x3F0A0000;
        public const int OD_EIP_BTTL_VALUE = 0x3F0B0000;
        public const int OD_EIP_IENCAP_TIMEOUT = 0x3F0C0000;
        /// <summary>
        /// The device-profile band starts here, at index 0x6007. Every key from here down is at or
        /// above 0x60000000, and all of them remain positive ints because the highest index,
        /// 0x6503, is below 0x8000.
        /// </summary>
        public const int OD_ABORT_CONNECTION_OPTION_CODE = 0x60070000;
        public const int OD_ERROR_CODE = 0x603F0000;
        /// <summary>
        /// The control and status words are separate objects at 0x6040 and 0x6041, each at subindex
        /// 0. Writing goes to one key and reading state comes back through the other.
        /// </summary>
        public const int OD_CONTROLWORD = 0x60400000;
        public const int OD_STATUSWORD = 0x60410000;
        public const int OD_QUICK_STOP_OPTION_CODE = 0x605A0000;
        public const int OD_SHUTDOWN_OPTION_CODE = 0x605B0000;
        public const int OD_DISABLE_OPERATION_OPTION_CODE = 0x605C0000;
        public const int OD_HALT_OPTION_CODE = 0x605D0000;
        public const int OD_FAULT_REACTION_OPTION_CODE = 0x605E0000;
        /// <summary>
        /// In CANopen device profiles, the requested mode is written to 0x6060 and the active mode
        /// is reported in 0x6061. A read of the display key is how a caller sees whether a
        /// requested mode took effect.
        /// </summary>
        public const int OD_MODES_OF_OPERATION = 0x60600000;
        public const int OD_MODES_OF_OPERATION_DISPLAY = 0x60610000;
        public const int OD_POSITION_DEMAND_VALUE = 0x60620000;
        public const int OD_POSITION_ACTUAL_INTERNAL_VALUE = 0x60630000;
        public const int OD_POSITION_ACTUAL_VALUE = 0x60640000;
        public const int OD_FOLLOWING_ERROR_WINDOW = 0x60650000;
        public const int OD_FOLLOWING_ERROR_TIME_OUT = 0x60660000;
        public const int OD_POSITION_WINDOW = 0x60670000;
        public const int OD_POSITION_WINDOW_TIME = 0x60680000;
        public const int OD_VELOCITY_SENSOR_ACTUAL_VALUE = 0x60690000;
        public const int OD_SENSOR_SELECTION_CODE = 0x606A0000;
        public const int OD_VELOCITY_DEMAND_VALUE = 0x606B0000;
        public const int OD_VELOCITY_ACTUAL_VALUE = 0x606C0000;
        public const int OD_VELOCITY_WINDOW = 0x606D0000;
        public const int OD_VELOCITY_WINDOW_TIME = 0x606E0000;
        public const int OD_VELOCITY_THRESHOLD = 0x606F0000;
        public const int OD_VELOCITY_THRESHOLD_TIME = 0x60700000;
        public const int OD_TARGET_TORQUE = 0x60710000;
        public const int OD_MAX_TORQUE_MOTOR = 0x60720000;
        public const int OD_MAX_CURRENT_MOTOR = 0x60730000;
        public const int OD_TORQUE_DEMAND = 0x60740000;
        public const int OD_MOTOR_RATED_CURRENT = 0x60750000;
        public const int OD_MOTOR_RATED_TORQUE = 0x60760000;
        public const int OD_TORQUE_ACTUAL_VALUE = 0x60770000;
        public const int OD_CURRENT_ACTUAL_VALUE = 0x60780000;
        public const int OD_DC_LINK_CIRCUIT_VOLTAGE = 0x60790000;
        public const int OD_TARGET_POSITION = 0x607A0000;
        /// <summary>
        /// The position range limit at 0x607B puts the minimum at subindex 1 and the maximum at 2,
        /// with the count at 0. The software position limit at 0x607D uses the same min-then-max
        /// order, so code handling both can share the subindex choice.
        /// </summary>
        public const int OD_POSITION_RANGE_LIMIT_NUMBER_OF_ENTRIES = 0x607B0000;
        public const int OD_POSITION_RANGE_LIMIT_MIN_POSITION_RANGE_LIMIT = 0x607B0001;
        public const int OD_POSITION_RANGE_LIMIT_MAX_POSITION_RANGE_LIMIT = 0x607B0002;
        public const int OD_HOME_OFFSET = 0x607C0000;
        public const int OD_SOFTWARE_POSITION_LIMIT_NUMBER_OF_ENTRIES = 0x607D0000;
        public const int OD_SOFTWARE_POSITION_LIMIT_MIN_POSITION_LIMIT = 0x607D0001;
        public const int OD_SOFTWARE_POSITION_LIMIT_MAX_POSITION_LIMIT = 0x607D0002;
        public const int OD_POLARITY = 0x607E0000;
        public const int OD_MAX_PROFILE_VELOCITY = 0x607F0000;
        public const int OD_MAX_MOTOR_SPEED = 0x60800000;
        public const int OD_PROFILE_VELOCITY = 0x60810000;
        public const int OD_END_VELOCITY = 0x60820000;
        public const int OD_PROFILE_ACCELERATION = 0x60830000;
        public const int OD_PROFILE_DECELERATION = 0x60840000;
        public const int OD_QUICK_STOP_DECELERATION = 0x60850000;
        public const int OD_MOTION_PROFILE_TYPE = 0x60860000;
        public const int OD_TORQUE_SLOPE = 0x60870000;
        public const int OD_TORQUE_PROFILE_TYPE = 0x60880000;
        /// <summary>
        /// Each of the four records from here to 0x6092 holds a pair of values at subindices 1 and
        /// 2, with the count at 0. These are encoder resolution, velocity encoder resolution, gear
        /// ratio and feed constant. Code reading such a pair needs both keys. For example, gear
        /// ratio uses 0x60910001 and 0x60910002.
        /// </summary>
        public const int OD_POSITION_ENCODER_RESOLUTION_NUMBER_OF_ENTRIES = 0x608F0000;
        public const int OD_POSITION_ENCODER_RESOLUTION_ENCODER_INCREMENTS = 0x608F0001;
        public const int OD_POSITION_ENCODER_RESOLUTION_MOTOR_REVOLUTIONS = 0x608F0002;
        public const int OD_VELOCITY_ENCODER_RESOLUTION_NUMBER_OF_ENTRIES = 0x60900000;
        public const int OD_VELOCITY_ENCODER_RESOLUTION_ENCODER_INCREMENTS_PER_SECOND = 0x60900001;
        public const int OD_VELOCITY_ENCODER_RESOLUTION_MOTOR_REVOLUTIONS_PER_SECONDS = 0x60900002;
        public const int OD_GEAR_RATIO_NUMBER_OF_ENTRIES = 0x60910000;
        public const int OD_GEAR_RATIO_MOTOR_REVOLUTIONS = 0x60910001;
        public const int OD_GEAR_RATIO_SHAFT_REVOLUTIONS = 0x60910002;
        public const int OD_FEED_CONSTANT_NUMBER_OF_ENTRIES = 0x60920000;
        public const int OD_FEED_CONSTANT_FEED = 0x60920001;
        public const int OD_FEED_CONSTANT_SHAFT_REVOLUTIONS = 0x60920002;
        /// <summary>
        /// The homing method at 0x6098 and the homing acceleration at 0x609A are plain objects. The
        /// speeds record between them at 0x6099 names the switch-search speed at subindex 1 and the
        /// zero-search speed at 2.
        /// </summary>
        public const int OD_HOMING_METHOD = 0x60980000;
        public const int OD_HOMING_SPEEDS_NUMBER_OF_ENTRIES = 0x60990000;
        public const int OD_HOMING_SPEEDS_SPEED_DURING_SEARCH_FOR_SWITCH = 0x60990001;
        public const int OD_HOMING_SPEEDS_SPEED_DURING_SEARCH_FOR_ZERO = 0x60990002;
        public const int OD_HOMING_ACCELERATION = 0x609A0000;
        /// <summary>
        /// The jerk-use object at 0x60A3 is separate from the jerk record at 0x60A4. That record
        /// names a single value at subindex 1.
        /// </summary>
        public const int OD_PROFILE_JERK_USE = 0x60A30000;
        public const int OD_PROFILE_JERK_NUMBER_OF_ENTRIES = 0x60A40000;
        public const int OD_PROFILE_JERK_PROFILE_JERK_1 = 0x60A40001;
        /// <summary>
        /// The interpolation data record holds its four set points in order at subindices 1 to 4,
        /// so set point n is 0x60C10000 + n. The time-period record at 0x60C2 puts the value at 1
        /// and the index at 2.
        /// </summary>
        public const int OD_INTERPOLATION_SUB_MODE_SELECT = 0x60C00000;
        public const int OD_INTERPOLATION_DATA_RECORD_NUMBER_OF_ENTRIES = 0x60C10000;
        public const int OD_INTERPOLATION_DATA_RECORD_1ST_SET_POINT = 0x60C10001;
        public const int OD_INTERPOLATION_DATA_RECORD_2ND_SET_POINT = 0x60C10002;
        public const int OD_INTERPOLATION_DATA_RECORD_3RD_SET_POINT = 0x60C10003;
        public const int OD_INTERPOLATION_DATA_RECORD_4TH_SET_POINT = 0x60C10004;
        public const int OD_INTERPOLATION_TIME_PERIOD_NUMBER_OF_ENTRIES = 0x60C20000;
        public const int OD_INTERPOLATION_TIME_PERIOD_INTERPOLATION_TIME_PERIOD_VALUE = 0x60C20001;
        public const int OD_INTERPOLATION_TIME_PERIOD_INTERPOLATION_TIME_INDEX = 0x60C20002;
        /// <summary>
        /// The interpolation data configuration record names six subindices, from maximum buffer
        /// size 1 to buffer clear 6. For example,
        /// OD_INTERPOLATION_DATA_CONFIGURATION_BUFFER_POSITION is 0x60C40000 + 4.
        /// </summary>
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_NUMBER_OF_ENTRIES = 0x60C40000;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_MAXIMUM_BUFFER_SIZE = 0x60C40001;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_ACTUAL_BUFFER_SIZE = 0x60C40002;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_BUFFER_ORGANISATION = 0x60C40003;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_BUFFER_POSITION = 0x60C40004;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_SIZE_OF_DATA_RECORD = 0x60C40005;
        public const int OD_INTERPOLATION_DATA_CONFIGURATION_BUFFER_CLEAR = 0x60C40006;
        /// <summary>
        /// The remaining device-profile entries from 0x60C5 to 0x60FF are single-valued objects at
        /// subindex 0. OD_TARGET_VELOCITY at 0x60FF is the highest key in the 0x60 range.
        /// </summary>
        public const int OD_MAX_ACCELERATION = 0x60C50000;
        public const int OD_MAX_DECELERATION = 0x60C60000;
        public const int OD_POSITIONING_OPTION_CODE = 0x60F20000;
        public const int OD_FOLLOWING_ERROR_ACTUAL_VALUE = 0x60F40000;
        public const int OD_CONTROL_EFFORT = 0x60FA0000;
        public const int OD_POSITION_DEMAND_INTERNAL_VALUE = 0x60FC0000;
        public const int OD_TARGET_VELOCITY = 0x60FF0000;
        /// <summary>
        /// The last five entries move to the 0x64 and 0x65 ranges, all at subindex 0.
        /// OD_DRIVE_CATALOGUE_NUMBER at 0x65030000 is the largest value in the class.
        /// </summary>
        public const int OD_MOTOR_TYPE = 0x64020000;
        public const int OD_MOTOR_CATALOGUE_NUMBER = 0x64030000;
        public const int OD_MOTOR_MANUFACTURER = 0x64040000;
        public const int OD_SUPPORTED_DRIVES_MODES = 0x65020000;
        public const int OD_DRIVE_CATALOGUE_NUMBER = 0x65030000;

        /// <summary>
        /// The public parameterless constructor does nothing. Every member is a const, which
        /// belongs to the type, so an instance gives no extra access and the keys are read through
        /// the class name.
        /// </summary>
        public ObjDictMacros() {}
    }
}
