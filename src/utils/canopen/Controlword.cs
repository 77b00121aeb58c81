/*
 * Holds controlword bit values as static ints, grouped by operating mode following the existing
 * comments. Several modes reuse the same bit, such as 0x0010 for starting and 0x0100 for halting.
 */
using System;

namespace MotionControlInterface.utils.canopen
{
    public class Controlword
    {
        public static int CONTROLWORD_EMPTY_CMD = 0xFFFF;
        public static int CONTROLWORD_SHUTDOWN_CMD = 0x0006;
        public static int CONTROLWORD_SWITCH_ON_CMD = 0x0007;
        public static int CONTROLWORD_DISABLE_VOLTAGE_CMD = 0x0000;
        public static int CONTROLWORD_QUICK_STOP_CMD = 0x0002;
        public static int CONTROLWORD_DISABLE_OPERATION_CMD = 0x0007;
        public static int CONTROLWORD_ENABLE_OPERATION_CMD = 0x000f;
        public static int CONTROLWORD_FAULT_RESET_CMD = 0x0080;
        /// <summary>
        /// Combines the halt bit 0x0100 with the homing start bit 0x0010.
        /// </summary>
        public static int CONTROLWORD_HOMING_START_MASK = 0x0110;
        /// <summary>
        /// Combines 0x0800 with the halt bit 0x0100 and the start bit 0x0010.
        /// </summary>
        public static int CONTROLWORD_MOVEFIXEDSTOP_START_MASK = 0x0910;
        /// <summary>
        /// Equals the enable-operation value 0x000F with the halt bit 0x0100 added.
        /// </summary>
        public static int CONTROLWORD_STOP_HOMING_CMD = 0x010F;

        //Object 6040 PROFILE POSITION
        public static int CONTROLWORD_PROFILEPOS_NEW_SETPOINT = 0x0010;
        public static int CONTROLWORD_PROFILEPOS_CHANGE_SET_IMMEDIATELY = 0x0020;
        public static int CONTROLWORD_PROFILEPOS_REL = 0x0040;
        public static int CONTROLWORD_PROFILEPOS_HALT = 0x0100;
        public static int CONTROLWORD_PROFILEPOS_CHANGEONSETPOINTHALT = 0x0200;
       //Object 6040 PROFILE VELOCITY
        public static int CONTROLWORD_PROFILEVEL_HALT = 0x0100;
       //Object 6040 PROFILE TORQUE
        public static int CONTROLWORD_PROFILETORQUE_HALT = 0x0100;
         //Object 6040 INTERPOLATED POSITION
        public static int CONTROLWORD_INTERPOLATEDPOSITION_ENABLED = 0x0010;
         //Object 6040 HOMING
        public static int CONTROLWORD_HOMING_START = 0x0010;
        public static int CONTROLWORD_HOMING_HALT = 0x0100;
        //Object 6040 MOVE FIXED STOP
        public static int CONTROLWORD_MOVEFIXEDSTOP_START = 0x0010;
        /// <summary>
        /// Adds 0x0800 to the plain fixed-stop start bit 0x0010.
        /// </summary>
        public static int CONTROLWORD_MOVEFIXEDSTOP_MOVE_BACK_START = 0x0810;
        public static int CONTROLWORD_MOVEFIXEDSTOP_HALT = 0x0100;

    }
}
