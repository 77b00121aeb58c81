using MotionControlInterface.driver;

namespace MotionControlInterface.utils.canopen
{
    /// <summary>
    /// SDO command bytes by object size: a byte is 8 bits, a double word the 16-bit objects
    /// (controlword, motion profile type) and a single word the 32-bit ones.
    /// </summary>
    public enum Commands
    {
        ReadSingleWord = CANopenCommands.CMD_UPLOAD_REQUEST,
        WriteByte = CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT,
        WriteDoubleWord = CANopenCommands.CMD_DOWNLOAD_EXPEDITED_16BIT,
        WriteSingleWord = CANopenCommands.CMD_DOWNLOAD_EXPEDITED
    }

    /// <summary>
    /// Object keys ((index &lt;&lt; 16) | subindex) used by the interpolated motion screen, from
    /// ObjDict.h.cs. The two PDOs the drive sends back to the host are its transmit PDOs 2 and 3,
    /// each given the COB-ID PDOManager.getCANopenTransmitPDOID computes for it.
    /// </summary>
    public enum ObjectList
    {
        PROFILE_RECEIVE_PDO = ObjDictMacros.OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_2_COB_ID,
        PROFILE_RECEIVE_PDO2 = ObjDictMacros.OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_3_COB_ID,
        PROFILE_RECEIVE_PDO2_TYPE = ObjDictMacros.OD_TRANSMIT_PDO_COMMUNICATION_PARAMETER_3_TRANSMISSION_TYPE,
        MOTOR_TYPE = ObjDictMacros.OD_MOTOR_TYPE,
        /// <summary>
        /// The profile manager of the interpolated position mode: events are written to its
        /// control entry and its state is read from the status entry.
        /// </summary>
        COMMAND_CONTROL = ObjDictMacros.OD_INTERPOLATED_POSITION_MODE_CONTROL,
        COMMAND_STATUS = ObjDictMacros.OD_INTERPOLATED_POSITION_MODE_STATUS,
        CONTROLWORD = ObjDictMacros.OD_CONTROLWORD,
        POSITION_ACTUAL_VALUE = ObjDictMacros.OD_POSITION_ACTUAL_VALUE,
        VELOCITY_DEMAND_VALUE = ObjDictMacros.OD_VELOCITY_DEMAND_VALUE
    }

    /// <summary>
    /// Values of the motor type object (0x6402): EC is the CiA 402 sinusoidal permanent-magnet
    /// brushless motor; voice coil and cogging-compensated EC motors lie in the
    /// manufacturer-specific range from 0x8000.
    /// </summary>
    public enum MotorTypes
    {
        EC = 0x000A,
        VOICE_COIL = 0x8000,
        COGGING_EC = 0x8001
    }

    /// <summary>
    /// PDO numbers (0..3) as PDOManager takes them.
    /// </summary>
    public static class RPDO
    {
        public const int RPDO2_ID = 1;
        public const int RPDO3_ID = 2;
        public const int RPDO4_ID = 3;
    }
}
