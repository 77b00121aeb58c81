/*
 * Turns drive error and warning codes into text. The group methods read an integer whose low eight
 * bits each flag one group. getDetailMsg reads a full 32-bit code: bit 31 marks a warning, bits 27
 * to 30 hold a group number from 1 to 8, and the low bits are one flag per condition, as the
 * DRIVEERRORS_All values show. Each method walks bit positions in ascending order and, for each
 * set bit, takes the entry at that index from a static text array, lowercases it and appends it
 * after a space. getGroupErrorMsgLocalized instead maps each group to a localized label joined
 * with semicolons. The class keeps no instance state, and its lookup tables are static and only
 * read.
 */
using System;
using System.Linq;
using System.Text;

namespace MotionControlInterface.driver.can
{
    /// <summary>
    /// Every member is static, so callers use the class without creating an instance.
    /// </summary>
    public class DriveErrors
    {
        /// <summary>
        /// Number of group bits the three group methods scan: bits 0 to 7, one for each
        /// DRIVEERRORS_ErrorGroups value. The group text arrays have empty entries past index 7,
        /// and the i &lt; Length guards stop any index past an array's end.
        /// </summary>
        public static int ERRORMANAGER_GROUP_SIZE = 8;
        /// <summary>
        /// Number of low bits getDetailMsg scans as detail flags: bits 0 to 25. Bits 27 to 30 carry
        /// the group number and bit 31 the warning flag, so they are never read as detail flags,
        /// and bit 26 is not scanned either.
        /// </summary>
        public static int ERRORMANAGER_MAX_DETAIL_BITS = 26;

        public enum ERRORMANAGER_Events
        {
            ERRORMANAGER_EVENT_CLEAR_ACTUAL_ERRORS,
            ERRORMANAGER_EVENT_CLEAR_ACTUAL_WARNINGS,
            ERRORMANAGER_EVENT_CLEAR_LIST_ERRORS
        }


        /// <summary>
        /// Full 32-bit codes. Bit 31 set means warning. Bits 27 to 30 give the group number, which
        /// is one more than the group's bit index in DRIVEERRORS_ErrorGroups. A low flag's bit
        /// position is its index in the matching detail text array. Example:
        /// WARNING_CONTROL_HOME_POS_NOT_SET = 0xa0000008 is 0x80000000 (warning) plus 4 &lt;&lt; 27
        /// (control, group bit 3) plus bit 3, and entry 3 of the warning control text array carries
        /// the same name.
        /// </summary>
        public enum DRIVEERRORS_All : uint
        {
            //Not a Error or Warning 
            ERROR_WARNING_NO = 0,

            //Error Amplifier  
            ERROR_AMP_OVERCURRENT_MOTORPHASE = 0x8000001,
            ERROR_AMP_OVERCURRENT_DCBUS = 0x8000002,

            ERROR_AMP_DCBUS_OVERVOLTAGE = 0x8000004,
            ERROR_AMP_DCBUS_UNDERVOLTAGE = 0x8000008,
            ERROR_AMP_OVERTEMPERATURE = 0x8000010,
            ERROR_AMP_SUPPLY_OVERVOLTAGE = 0x8000020,
            ERROR_AMP_SUPPLY_UNDERVOLTAGE = 0x8000040,
            ERROR_AMP_STO_ACTIVE = 0x8000080,
            ERROR_AMP_I2T = 0x8000100,
            ERROR_AMP_BALLAST = 0x8000200,

            //Error Motor 
            ERROR_MOTOR_OVERTEMPERATURE = 0x10000001,
            ERROR_MOTOR_OVERCURRENT = 0x10000002,
            ERROR_MOTOR_I2T = 0x10000004,

            //Error Encoder 
            ERROR_ENCODER_COMM_TIMEOUT = 0x18000001,
            ERROR_ENCODER_COMM_ERROR = 0x18000002,
            ERROR_ENCODER_GENERAL_ERROR = 0x18000004,

            //Error Control 
            ERROR_CONTROL_OVERSPEED = 0x20000001,
            ERROR_CONTROL_FOLLOWING_ERROR = 0x20000002,

            //Error Communication 
            ERROR_COMM_ERROR_ACTIVE = 0x28000001,
            ERROR_COMM_ERROR_BUS_OFF = 0x28000002,
            ERROR_COMM_ERROR_PASSIVE = 0x28000004,
            ERROR_COMM_ERROR_RXBUFFER_HW_OVERRUN = 0x28000008,
            ERROR_COMM_ERROR_TXBUFFER_OVERFLOW = 0x28000010,
            ERROR_COMM_ERROR_RXBUFFER_OVERFLOW = 0x28000020,
            ERROR_COMM_ERROR__LIFE_SIGN_FAILURE = 0x28000040,
            ERROR_COMMUNICATION_ABORTED = 0x28000080,

            //Error System 
            ERROR_SYSTEM_FLASH_READ_ERROR = 0x30000001,
            ERROR_SYSTEM_FLASH_WRITE_ERROR = 0x30000002,
            ERROR_SYSTEM_FLASH_CHECKSUM_ERROR = 0x30000004,
            ERROR_SYSTEM_HOMING_DIN_CONFIG = 0x30000008,

            //Warning Encoder 
            WARNING_ENCODER_MULTITURN_OVERFLOW = 0x98000001,
            WARNING_ENCODER_NEW_MOTOR_CONNECTED = 0x98000002,

            //Warning Control 
            WARNING_CONTROL_HW_LIMIT_SWITCH_ACTIVE = 0xa0000001,
            WARNING_CONTROL_SW_LIMIT_SWITCH_ACTIVE = 0xa0000002,
            WARNING_CONTROL_SPINDLE_LIMITS_NOT_ACTIVE = 0xa0000004,
            WARNING_CONTROL_HOME_POS_NOT_SET = 0xa0000008,

            //Warning Communication 
            WARNING_COMMUNICATION_HEARTBEAT_LOST = 0xa8000001,
            WARNING_COMMUNICATION_MESSAGE_FORMAT = 0xa8000002,
            WARNING_COMMUNICATION_CHKSUM = 0xa8000004,
            WARNING_COMMUNICATION_TIMEOUT = 0xa8000008,
            WARNING_COMMUNICATION_ABORTED = 0xa8000010,

            //Warning System 
            WARNING_SYSTEM_RTC_OSC_FAILURE = 0xb0000001,
            WARNING_SYSTEM_RTC_BATTERY_LOW = 0xb0000002,
            WARNING_SYSTEM_NO_MAIN_CALL = 0xb0000004,
            WARNING_SYSTEM_INTERNAL_GET_INT = 0xb0000008,
            WARNING_SYSTEM_INTERNAL_SET_INT = 0xb0000010,
            WARNING_SYSTEM_INTERNAL_REC_PDO = 0xb0000020,
            WARNING_SYSTEM_PA_EEPROM_ERROR = 0xb0000040,
            WARNING_SYSTEM_ACC_SENSOR_LIMIT_X = 0xb0000080,
            WARNING_SYSTEM_ACC_SENSOR_LIMIT_Y = 0xb0000100,
            WARNING_SYSTEM_ACC_SENSOR_LIMIT_Z = 0xb0000200,

            //Warning Profile 
            WARNING_PROFILE_WRONG_OPMODE = 0xb8000001,
            WARNING_PROFILE_POS_LIMIT_POS_RANGE_MIN = 0xb8000002,
            WARNING_PROFILE_POS_LIMIT_POS_RANGE_MAX = 0xb8000004,
            WARNING_PROFILE_POS_LIMIT_POS_SOFT_MIN = 0xb8000008,
            WARNING_PROFILE_POS_LIMIT_POS_SOFT_MAX = 0xb8000010,
            WARNING_PROFILE_POS_LIMIT_VEL_PROFILE_MAX = 0xb8000020,
            WARNING_PROFILE_POS_LIMIT_MOTOR_SPEED_MAX = 0xb8000040,
            WARNING_PROFILE_POS_LIMIT_ACC_MAX = 0xb8000080,
            WARNING_PROFILE_POS_LIMIT_DEC_MAX = 0xb8000100,
            WARNING_PROFILE_POS_INIT_PARAM = 0xb8000200,
            WARNING_PROFILE_POS_NO_SOLUTION = 0xb8000400,
            WARNING_PROFILE_VEL_LIMIT_PROFILE_MAX = 0xb8000800,
            WARNING_PROFILE_VEL_LIMIT_MOTOR_N_MAX = 0xb8001000,
            WARNING_PROFILE_VEL_LIMIT_ACC_MAX = 0xb8002000,
            WARNING_PROFILE_VEL_LIMIT_DEC_MAX = 0xb8004000,
            WARNING_PROFILE_TORQUE_LIMIT_TORQUE_MAX = 0xb8008000,
            WARNING_PROFILE_TORQUE_LIMIT_CURRENT_MAX = 0xb8010000,
            WARNING_PROFILE_UNKNOWN_PROFILE_TYPE = 0xb8020000,
            WARNING_PROFILE_WARNING_FIFO_EMPTY = 0xb8040000,
            WARNING_PROFILE_QUEUE_SIZE = 0xb8080000,
            WARNING_HOMING_INF_POS_REACHED = 0xb8100000,
            WARNING_HOMING_SPINDLE_ERROR = 0xb8200000,

            //Warning MotionTask 
            WARNING_MOTIONTASK_WRONG_OPMODE = 0xc0000001,
            WARNING_MOTIONTASK_DIV_ZERO = 0xc0000002
        }

        /// <summary>
        /// One bit per group. The group methods use each bit position as an index into the group
        /// text arrays, and getDetailMsg compares its computed typeMask with these values to pick a
        /// detail array. Bit index k corresponds to group number k + 1 in bits 27 to 30 of a full
        /// code; for example, 0x10 is bit 4 and group number 5, communication.
        /// </summary>
        enum DRIVEERRORS_ErrorGroups
        {
            ERROR_GROUP_AMPLIFIER = 0x1,
            ERROR_GROUP_MOTOR = 0x2,
            ERROR_GROUP_ENCODER = 0x4,
            ERROR_GROUP_CONTROL = 0x8,
            ERROR_GROUP_COMMUNICATION = 0x10,
            ERROR_GROUP_SYSTEM = 0x20,
            ERROR_GROUP_PROFILE = 0x40,
            ERROR_GROUP_MOTIONTASK = 0x80
        }

        /// <summary>
        /// Group names indexed by bit position in DRIVEERRORS_ErrorGroups. Entries after index 7
        /// are empty strings and are not reached while ERRORMANAGER_GROUP_SIZE is 8.
        /// </summary>
        static string[] DRIVEERRORS_ErrorGroupsText = { "ERROR_AMPLIFIER", "ERROR_MOTOR", "ERROR_ENCODER", "ERROR_CONTROL", "ERROR_COMMUNICATION", "ERROR_SYSTEM", "ERROR_PROFILE", "ERROR_MOTIONTASK", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Detail names for amplifier errors, where index i names detail bit i of an amplifier
        /// code. An empty entry names no condition, and a set bit there adds only a space to
        /// getDetailMsg's result.
        /// </summary>
        static string[] DRIVEERRORS_ErrorDetailAmplifierText = { "ERROR_AMP_OVERCURRENT_MOTORPHASE", "ERROR_AMP_OVERCURRENT_DCBUS", "ERROR_AMP_DCBUS_OVERVOLTAGE", "ERROR_AMP_DCBUS_UNDERVOLTAGE", "ERROR_AMP_OVERTEMPERATURE_AMP", "ERROR_AMP_SUPPLY_OVERVOLTAGE", "ERROR_AMP_SUPPLY_UNDERVOLTAGE", "ERROR_AMP_STO_ACTIVE", "ERROR_AMP_I2T", "ERROR_AMP_BALLAST", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailMotorText = { "ERROR_MOTOR_OVERTEMPERATURE", "ERROR_MOTOR_OVERCURRENT", "ERROR_MOTOR_I2T", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailEncoderText = { "ERROR_ENCODER_COMM_TIMEOUT", "ERROR_ENCODER_COMM_ERROR", "ERROR_ENCODER_GENERAL_ERROR", "ERROR_ENCODER_NO_MOTORDATA", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailControlText = { "ERROR_CONTROL_OVERSPEED", "ERROR_CONTROL_FOLLOWING_ERROR", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailCommunicationText = { "ERROR_COMM_ERROR_ACTIVE", "ERROR_COMM_ERROR_BUS_OFF", "ERROR_COMM_ERROR_PASSIVE", "ERROR_COMM_ERROR_RXBUFFER_HW_OVERRUN", "ERROR_COMM_ERROR_TXBUFFER_OVERFLOW", "ERROR_COMM_ERROR_RXBUFFER_OVERFLOW", "ERROR_COMM_ERROR__LIFE_SIGN_FAILURE", "ERROR_COMMUNICATION_ABORTED", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailSystemText = { "ERROR_SYSTEM_FLASH_READ_ERROR", "ERROR_SYSTEM_FLASH_WRITE_ERROR", "ERROR_SYSTEM_FLASH_CHECKSUM_ERROR", "ERROR_SYSTEM_HOMING_DIN_CONFIG", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Every entry here is empty, so each detail bit set in a profile error code adds just a
        /// space to the message. The motion task error array below behaves the same way.
        /// </summary>
        static string[] DRIVEERRORS_ErrorDetailProfileText = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_ErrorDetailMotionTaskText = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Group field of error codes: the group number shifted left by 27 with bit 31 clear, e.g.
        /// 0x18000000 is 3 &lt;&lt; 27 for the encoder. getDetailMsg finds the group by shifting
        /// rather than by comparing with these masks.
        /// </summary>
        enum DRIVEERRORS_Error_Masks
        {
            ERROR_MASK_AMPLIFIER = 0x8000000,
            ERROR_MASK_MOTOR = 0x10000000,
            ERROR_MASK_ENCODER = 0x18000000,
            ERROR_MASK_CONTROL = 0x20000000,
            ERROR_MASK_COMMUNICATION = 0x28000000,
            ERROR_MASK_SYSTEM = 0x30000000,
            ERROR_MASK_PROFILE = 0x38000000,
            ERROR_MASK_MOTIONTASK = 0x40000000
        }

        /// <summary>
        /// Bit 31 separates warnings from errors. The error mask is zero, so an error is any code
        /// whose bit 31 is clear.
        /// </summary>
        enum DRIVEERRORS_TypeMasks : uint
        {
            ERRORMANAGER_TYPE_ERROR_MASK = 0x00000000,
            ERRORMANAGER_TYPE_WARNING_MASK = 0x80000000
        }


        /// <summary>
        /// Each warning group field equals the matching error group mask plus 0x80000000; for
        /// control, 0xa0000000 = 0x20000000 + 0x80000000.
        /// </summary>
        enum DRIVEERRORS_Warning_Masks : uint
        {
            WARNING_MASK_AMPLIFIER = 0x88000000,
            WARNING_MASK_MOTOR = 0x90000000,
            WARNING_MASK_ENCODER = 0x98000000,
            WARNING_MASK_CONTROL = 0xa0000000,
            WARNING_MASK_COMMUNICATION = 0xa8000000,
            WARNING_MASK_SYSTEM = 0xb0000000,
            WARNING_MASK_PROFILE = 0xb8000000,
            WARNING_MASK_MOTIONTASK = 0xc0000000
        }

        /// <summary>
        /// Warning group names, in the same bit order as the error group names.
        /// </summary>
        static string[] DRIVEERRORS_WarningGroupsText = { "WARNING_AMPLIFIER", "WARNING_MOTOR", "WARNING_ENCODER", "WARNING_CONTROL", "WARNING_COMMUNICATION", "WARNING_SYSTEM", "WARNING_PROFILE", "WARNING_MOTIONTASK", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Detail names for each warning group, indexed by detail bit like the error detail arrays.
        /// getDetailMsg reads these arrays when bit 31 of the code is set.
        /// </summary>
        static string[] DRIVEERRORS_WarningDetailAmplifierText = { "WARNING_AMPLIFIER_STO_ACTIVE", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailMotorText = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailEncoderText = { "WARNING_ENCODER_MULTITURN_OVERFLOW", "WARNING_ENCODER_NEW_MOTOR_CONNECTED", "WARNING_ENCODER_HALL", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailControlText = { "WARNING_CONTROL_HW_LIMIT_SWITCH_ACTIVE", "WARNING_CONTROL_SW_LIMIT_SWITCH_ACTIVE", "WARNING_CONTROL_SPINDLE_LIMITS_NOT_ACTIVE", "WARNING_CONTROL_HOME_POS_NOT_SET", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailCommunicationText = { "WARNING_COMMUNICATION_HEARTBEAT_LOST", "WARNING_COMMUNICATION_MESSAGE_FORMAT", "WARNING_COMMUNICATION_CHKSUM", "WARNING_COMMUNICATION_TIMEOUT", "WARNING_COMMUNICATION_ABORTED", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailSystemText = { "WARNING_SYSTEM_RTC_OSC_FAILURE", "WARNING_SYSTEM_RTC_BATTERY_LOW", "WARNING_SYSTEM_NO_MAIN_CALL", "WARNING_SYSTEM_INTERNAL_GET_INT", "WARNING_SYSTEM_INTERNAL_SET_INT", "WARNING_SYSTEM_INTERNAL_REC_PDO", "WARNING_SYSTEM_PA_EEPROM_ERROR", "WARNING_SYSTEM_ACC_SENSOR_LIMIT_X", "WARNING_SYSTEM_ACC_SENSOR_LIMIT_Y", "WARNING_SYSTEM_ACC_SENSOR_LIMIT_Z", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailProfileText = { "WARNING_PROFILE_WRONG_OPMODE", "WARNING_PROFILE_POS_LIMIT_POS_RANGE_MIN", "WARNING_PROFILE_POS_LIMIT_POS_RANGE_MAX", "WARNING_PROFILE_POS_LIMIT_POS_SOFT_MIN", "WARNING_PROFILE_POS_LIMIT_POS_SOFT_MAX", "WARNING_PROFILE_POS_LIMIT_VEL_PROFILE_MAX", "WARNING_PROFILE_POS_LIMIT_MOTOR_SPEED_MAX", "WARNING_PROFILE_POS_LIMIT_ACC_MAX", "WARNING_PROFILE_POS_LIMIT_DEC_MAX", "WARNING_PROFILE_POS_INIT_PARAM", "WARNING_PROFILE_POS_NO_SOLUTION", "WARNING_PROFILE_VEL_LIMIT_PROFILE_MAX", "WARNING_PROFILE_VEL_LIMIT_MOTOR_N_MAX", "WARNING_PROFILE_VEL_LIMIT_ACC_MAX", "WARNING_PROFILE_VEL_LIMIT_DEC_MAX", "WARNING_PROFILE_TORQUE_LIMIT_TORQUE_MAX", "WARNING_PROFILE_TORQUE_LIMIT_CURRENT_MAX", "WARNING_PROFILE_UNKNOWN_PROFILE_TYPE", "WARNING_PROFILE_FIFO_EMPTY", "WARNING_PROFILE_QUEUE_SIZE", "WARNING_HOMING_INF_POS_REACHED", "WARNING_HOMING_SPINDLE_ERROR", "", "", "", "", "" };
        static string[] DRIVEERRORS_WarningDetailMotionTaskText = { "WARNING_MOTIONTASK_WRONG_OPMODE", "WARNING_MOTIONTASK_DIV_ZERO", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };


        /// <summary>
        /// Expects a group bitmask, not a full code: bit i set adds warning group i. Zero returns
        /// "no warnings". For each set bit from 0 to 7, a space plus the lowercased name is
        /// appended, so the result starts with a space. Example: 0x05 (bits 0 and 2) gives "
        /// warning_amplifier warning_encoder". A nonzero value with none of bits 0 to 7 set returns
        /// an empty string.
        /// </summary>
        public static string getGroupWarningMsg(int warning)
        {
            string groupMsg = "";
            if (warning == (int)DRIVEERRORS_All.ERROR_WARNING_NO)
            {
                groupMsg = "no warnings";
            }
            else
            {
                for (int i = 0; i < DriveErrors.ERRORMANAGER_GROUP_SIZE; i++)
                { 
                    // The Length check keeps i inside the array even if ERRORMANAGER_GROUP_SIZE is
                    // raised past the array's end.
                    if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(warning, i) && (i < DRIVEERRORS_WarningGroupsText.Length))
                    {
                        groupMsg = groupMsg + " " + DRIVEERRORS_WarningGroupsText[i].ToLower();
                    }
                }
            }
            return groupMsg;
        }

        /// <summary>
        /// Same scan as getGroupWarningMsg, but over the error group names. Zero returns "no
        /// errors", and 0x12 (bits 1 and 4) gives " error_motor error_communication".
        /// </summary>
        public static string getGroupErrorMsg(int error)
        {
            string groupMsg = "";
            if (error == (int)DRIVEERRORS_All.ERROR_WARNING_NO)
            {
                groupMsg = "no errors";
            }
            else
            {
                for (int i = 0; i < DriveErrors.ERRORMANAGER_GROUP_SIZE; i++)
                {
                    if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(error, i) && (i < DRIVEERRORS_ErrorGroupsText.Length))
                    {
                        groupMsg = groupMsg + " " + DRIVEERRORS_ErrorGroupsText[i].ToLower();
                    }
                }
            }
            return groupMsg;
        }

        /// <summary>
        /// Builds a localized list of error groups in three steps. It joins the set group names
        /// with underscores, splits that back into words while dropping every "error" word, then
        /// maps each remaining word to a localized label. Example: 0x05 first gives
        /// "error_amplifier_error_encoder_", which becomes ["amplifier", "encoder"] and then the
        /// two labels, each followed by "; ". A single group gives its label with no separator.
        /// Zero, or a value with none of bits 0 to 7 set, returns an empty string rather than a "no
        /// errors" text.
        /// </summary>
        public static String getGroupErrorMsgLocalized(int error)
        {
            // localizedMsg collects the returned text; groupMsg is only the intermediate
            // underscore-joined string.
            String localizedMsg = String.Empty;
            String groupMsg = String.Empty;
            int i = 0;
            if (error == (int)DRIVEERRORS_All.ERROR_WARNING_NO)
            {

                // This marker only makes the mapping step below skip; it is never returned.
                groupMsg = "NO_ERRORS";
            }
            else
            {
                for (i = 0; i < DriveErrors.ERRORMANAGER_GROUP_SIZE; i++)
                {
                    if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(error, i) && (i < DRIVEERRORS_ErrorGroupsText.Length))
                    {
                        // The underscore after each name is cut off again before splitting.
                        groupMsg += DRIVEERRORS_ErrorGroupsText[i].ToLower() + "_";
                    }
                }
            }

            // Runs only when at least one group bit in 0 to 7 was found.
            if (groupMsg != String.Empty && groupMsg != "NO_ERRORS")
            {
                // Removes the final underscore so that Split does not produce an empty last word.
                String streamMsg = groupMsg.Substring(0,groupMsg.Length-1);
                String[] errorTypes;
                // Splitting on '_' also cuts each group name at its underscore. Every name is
                // "ERROR_" plus one word, so the words alternate between "error" and a group word.
                errorTypes = streamMsg.Split('_');
                //Remeve from array all parameters called error because there is redundant, we wuold rather print - Encoder, Communication...
                errorTypes = errorTypes.Where(s => s.ToLower().Trim() != "error").ToArray();
                // Each word that matches one of the labels below appends that label; a word
                // matching none appends nothing.
                for (i = 0; i < errorTypes.Length; i++)
                {
                    if (errorTypes[i].ToLower() == "amplifier")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Amplifier; }
                    else if (errorTypes[i].ToLower() == "encoder")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Encoder; }
                    else if (errorTypes[i].ToLower() == "communication")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Comm; }
                    else if (errorTypes[i].ToLower() == "control")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Control; }
                    else if (errorTypes[i].ToLower() == "motor")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Motor; }
                    else if (errorTypes[i].ToLower() == "system")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_System; }
                    else if (errorTypes[i].ToLower() == "profile")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_Profile; }
                    else if (errorTypes[i].ToLower() == "motiontask")
                    { localizedMsg += GlobalResources.LocalizedText.LocalizedText.Label_Txt_Error_MotionTask; }
                   
                    // The separator depends on the word count, not on the position. With two or
                    // more groups every label, the last one included, is followed by "; ". Once
                    // localizedMsg is nonempty, "; " is also added after any word that matched no
                    // label.
                    if (localizedMsg != String.Empty) {localizedMsg += (errorTypes.Length > 1 ? "; " : String.Empty);}
                }
            }
            return localizedMsg;
        }


        /// <summary>
        /// Decodes one full code into the names of its set detail bits. Bit 31 chooses between the
        /// warning and error arrays. The group number in bits 27 to 30, minus one, gives the
        /// group's bit position in DRIVEERRORS_ErrorGroups. Example: 0x28000003 has group number 5,
        /// so typeMask is 1 &lt;&lt; 4 = 0x10 (communication), and bits 0 and 1 give "
        /// error_comm_error_active error_comm_error_bus_off".
        /// </summary>
        public static string getDetailMsg(int errorDetail)
        {
            string detailMsg = "";
            // The warning flag is read before bit 31 is cleared on the next line.
            bool isWarning = MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, 31);

            // Clears bit 31 so the shift below sees a non-negative value. A warning code is
            // negative as an int, and an arithmetic >> 27 on it would give a negative group
            // number.
            errorDetail &= int.MaxValue;
            // A group number of 0 gives a shift count of -1, which C# masks to 31. The resulting 1
            // << 31 matches no case, so every bit falls to default and the result is empty.
            int typeMask = 1 << ((errorDetail >> 27) - 1);
            if (isWarning)
            {
                // Scans bits 0 to 25 in ascending order. typeMask is the same on every pass, so
                // all names come from one array.
                for (int i = 0; i < DriveErrors.ERRORMANAGER_MAX_DETAIL_BITS; i++)
                {
                    switch (typeMask)
                    {
                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_AMPLIFIER:
                            // The Length check keeps i inside the array, whatever length the array
                            // has.
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailAmplifierText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_WarningDetailAmplifierText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_MOTOR:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailMotorText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_WarningDetailMotorText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_ENCODER:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailEncoderText.Length))
                            {
                                detailMsg = detailMsg  + " " + DRIVEERRORS_WarningDetailEncoderText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_CONTROL:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailControlText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_WarningDetailControlText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_COMMUNICATION:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailCommunicationText.Length))
                            {
                                detailMsg = detailMsg  + " " + DRIVEERRORS_WarningDetailCommunicationText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_SYSTEM:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailSystemText.Length))
                            {
                                detailMsg = detailMsg  + " " + DRIVEERRORS_WarningDetailSystemText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_PROFILE:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailProfileText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_WarningDetailProfileText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_MOTIONTASK:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_WarningDetailMotionTaskText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_WarningDetailMotionTaskText[i].ToLower();
                            }
                            break;

                        // Reached for group numbers 0 and 9 to 15, which match no group bit;
                        // nothing is appended.
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Error branch: the same scan, reading the error detail arrays. Example:
                // 0x10000004 has group number 2, so typeMask is 1 << 1 = 0x2 (motor), and bit 2
                // gives " error_motor_i2t".
                for (int i = 0; i < DriveErrors.ERRORMANAGER_MAX_DETAIL_BITS; i++)
                {
                    switch (typeMask)
                    {
                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_AMPLIFIER:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailAmplifierText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_ErrorDetailAmplifierText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_MOTOR:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailMotorText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_ErrorDetailMotorText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_ENCODER:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailEncoderText.Length))
                            {
                                detailMsg =  detailMsg + " " + DRIVEERRORS_ErrorDetailEncoderText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_CONTROL:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailControlText.Length))
                            {
                                detailMsg =  detailMsg + " " + DRIVEERRORS_ErrorDetailControlText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_COMMUNICATION:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailCommunicationText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_ErrorDetailCommunicationText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_SYSTEM:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailSystemText.Length))
                            {
                                detailMsg = detailMsg + " " + DRIVEERRORS_ErrorDetailSystemText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_PROFILE:
                            // All profile error names are empty, so each set bit here appends a
                            // lone space.
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailProfileText.Length))
                            {
                                detailMsg =  detailMsg + " " + DRIVEERRORS_ErrorDetailProfileText[i].ToLower();
                            }
                            break;

                        case (int)DRIVEERRORS_ErrorGroups.ERROR_GROUP_MOTIONTASK:
                            if (MotionControlInterface.Drive.Utilities.MathUtils.isBitSet(errorDetail, i) && (i < DRIVEERRORS_ErrorDetailMotionTaskText.Length))
                            {
                                detailMsg =  detailMsg + " " + DRIVEERRORS_ErrorDetailMotionTaskText[i].ToLower();
                            }
                            break;

                        default:
                            break;
                    }
                }
            }
            // Each name is preceded by a space, so a nonempty result starts with one.
            return detailMsg;

        }
    }
}
