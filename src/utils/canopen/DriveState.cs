namespace MotionControlInterface.utils.canopen
{
    using System;
    using System.Linq;

    /// <summary>
    /// Decodes drive status words into state-machine states; the enum values double as the ints
    /// returned by getDriveStateEnum.
    /// </summary>
    class DriveState
    {
        public enum DriveStates
        {
            DRIVESTATEMACHINE_START = 0,
            DRIVESTATEMACHINE_NOT_READY_TO_SWITCH_ON = 1,
            DRIVESTATEMACHINE_SWITCH_ON_DISABLED = 2,
            DRIVESTATEMACHINE_READY_TO_SWITCH_ON = 3,
            DRIVESTATEMACHINE_SWITCHED_ON = 4,
            DRIVESTATEMACHINE_OPERATION_ENABLED = 5,
            DRIVESTATEMACHINE_QUICK_STOP_ACTIVE = 6,
            DRIVESTATEMACHINE_FAULT_REACTION_ACTIVE = 7,
            DRIVESTATEMACHINE_FAULT = 8,
            DRIVESTATEMACHINE_POWER_OFF_RESET = 9,
            DRIVESTATEMACHINE_INIT = 10,
        }

        /// <summary>
        /// Drive state machine state.
        /// </summary>
        public static DriveStates CurrentDriveState = DriveStates.DRIVESTATEMACHINE_START;

        /// <summary>
        /// Get state machine state enum. 
        /// </summary>
        /// <param name="state">Status value read from drive.</param>
        /// <returns></returns>
        public static int getDriveStateEnum(int state)
        {
            // START is the fallback when no mask matches, so any status word outside the listed
            // patterns reads as START, never as an error.
            int stateEnum = (int)DriveStates.DRIVESTATEMACHINE_START;
            // Order matters: tests run from the least specific pattern down, and 0x4F masks ignore
            // bit 5 while 0x6F masks include it. Example: 0x0627 & 0x6F = 0x27, so it is Operation
            // enabled.
            if ((state & 0x4F) == 0x00)
            {
                // Not ready to switch on
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_NOT_READY_TO_SWITCH_ON;
            }
            else if ((state & 0x4F) == 0x40)
            {
                // Switch on disabled
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_SWITCH_ON_DISABLED;
            }
            else if ((state & 0x6F) == 0x21)
            {
                // Ready to switch on
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_READY_TO_SWITCH_ON;
            }
            else if ((state & 0x6F) == 0x23)
            {
                // Switched on
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_SWITCHED_ON;
            }
            else if ((state & 0x6F) == 0x27)
            {
                // Operation enabled
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_OPERATION_ENABLED;
            }
            else if ((state & 0x6F) == 0x07)
            {
                // Quick stop active
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_QUICK_STOP_ACTIVE;
            }
            else if ((state & 0x4F) == 0x0F)
            {
                // Fault reaction active
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_FAULT_REACTION_ACTIVE;
            }
            else if ((state & 0x4F) == 0x08)
            {
                // Fault
                stateEnum = (int)DriveStates.DRIVESTATEMACHINE_FAULT;
            }

            // POWER_OFF_RESET and INIT are never returned here; only START through FAULT can come
            // out of this decoder.
            return stateEnum;
        }

        /// <summary>
        /// Get state machine state message.
        /// </summary>
        /// <param name="state">Status value read from drive.</param>
        /// <returns></returns>
        public static string getDriveStateMsg(int state)
        {
            // Must use the same masks in the same order as getDriveStateEnum, or the shown text
            // and the state enum disagree for one status word.
            string msg = String.Empty;
            if ((state & 0x4F) == 0x00)
            {
                // Not ready to switch on
                msg = " Not ready to switch on";
            }
            else if ((state & 0x4F) == 0x40)
            {
                // Switch on disabled
                msg = " Switch on disabled";
            }
            else if ((state & 0x6F) == 0x21)
            {
                // Ready to switch on
                msg = " Ready to switch on";
            }
            else if ((state & 0x6F) == 0x23)
            {
                // Switched on
                msg = " Switched on";
            }
            else if ((state & 0x6F) == 0x27)
            {
                // Operation enabled
                msg = " Operation enabled";
            }
            else if ((state & 0x6F) == 0x07)
            {
                // Quick stop active
                msg = " Quick stop active";
            }
            else if ((state & 0x4F) == 0x0F)
            {
                // Fault reaction active
                msg = " Fault reaction active";
            }
            else if ((state & 0x4F) == 0x08)
            {
                // Fault
                msg = " Fault";
            }

            // Returns an empty string when no pattern matches; every non-empty text starts with a
            // space for appending to a label.
            return msg;
        }

    }
}
