namespace MotionControlInterface.utils.canopen
{
    using MotionControlInterface.Drive.Utilities;
    using System.Linq;

    /// <summary>
    /// Reads homing progress from status word bits 10, 12 and 13.
    /// </summary>
    class Homing
    {
        /// <summary>
        /// Homing mode.
        /// </summary>
        public enum HOMING_Methods
        {
            /// <summary>
            /// Member values are implicit and run one up per line, so the enum value equals the
            /// method number (M41 is 41). Inserting or removing a member shifts every later number.
            /// </summary>
            HOMING_METHOD_NO = 0,
            HOMING_METHOD_M1_NEG_LIM_SWITCH_INDEX,
            HOMING_METHOD_M2_POS_LIM_SWITCH_INDEX,
            HOMING_METHOD_M3_POS_HOMING_SWITCH_INDEX,
            HOMING_METHOD_M4_POS_HOMING_SWITCH_INDEX,
            HOMING_METHOD_M5_NEG_HOMING_SWITCH_INDEX,
            HOMING_METHOD_M6_NEG_HOMING_SWITCH_INDEX,
            HOMING_METHOD_M7_HOME_SWITCH_INDEX,
            HOMING_METHOD_M8_HOME_SWITCH_INDEX,
            HOMING_METHOD_M9_HOME_SWITCH_INDEX,
            HOMING_METHOD_M10_HOME_SWITCH_INDEX,
            HOMING_METHOD_M11_HOME_SWITCH_INDEX,
            HOMING_METHOD_M12_HOME_SWITCH_INDEX,
            HOMING_METHOD_M13_HOME_SWITCH_INDEX,
            HOMING_METHOD_M14_HOME_SWITCH_INDEX,
            HOMING_METHOD_M15_RESERVED,
            HOMING_METHOD_M16_RESERVED,
            HOMING_METHOD_M17_NEG_LIM_SWITCH,
            HOMING_METHOD_M18_POS_LIM_SWITCH,
            HOMING_METHOD_M19_POS_HOMING_SWITCH,
            HOMING_METHOD_M20_NEG_HOMING_SWITCH,
            HOMING_METHOD_M21_NOT_IMPLEMENTED,
            HOMING_METHOD_M22_NOT_IMPLEMENTED,
            HOMING_METHOD_M23_NOT_IMPLEMENTED,
            HOMING_METHOD_M24_NOT_IMPLEMENTED,
            HOMING_METHOD_M25_NOT_IMPLEMENTED,
            HOMING_METHOD_M26_NOT_IMPLEMENTED,
            HOMING_METHOD_M27_NOT_IMPLEMENTED,
            HOMING_METHOD_M28_NOT_IMPLEMENTED,
            HOMING_METHOD_M29_NOT_IMPLEMENTED,
            HOMING_METHOD_M30_NOT_IMPLEMENTED,
            HOMING_METHOD_M31_NOT_IMPLEMENTED,
            HOMING_METHOD_M32_NOT_IMPLEMENTED,
            HOMING_METHOD_M33_NEG_INDEX,
            HOMING_METHOD_M34_POS_INDEX,
            HOMING_METHOD_M35_CURRENT_POSITION,
            HOMING_METHOD_M36_RESERVED,
            HOMING_METHOD_M37_CURRENT_POSITION,
            HOMING_METHOD_M38_NEG_DIR_BLOCK_INDEX,
            HOMING_METHOD_M39_POS_DIR_BLOCK_INDEX,
            HOMING_METHOD_M40_NEG_DIR_BLOCK,
            HOMING_METHOD_M41_POS_DIR_BLOCK,
        }

        /// <summary>
        /// Homing states.
        /// </summary>
        public enum HOMING_States
        {
            /// <summary>
            /// Homing mode state machine IDLE state.
            /// </summary>
            HOMING_STATE_IDLE = 0,

            /// <summary>
            /// Search 1 state machine initial state. 
            /// </summary>
            HOMING_STATE_START_SEARCH1,

            /// <summary>
            /// Search 1 state machine state where neg lim switch active.
            /// </summary>
            HOMING_STATE_SEARCH1_ACTIVE_NEG_LIM_SWITCH,

            /// <summary>
            /// Search 1 state machine state where pos lim switch active.
            /// </summary>
            HOMING_STATE_SEARCH1_ACTIVE_POS_LIM_SWITCH,

            /// <summary>
            /// Search 1 state machine state where home switch switches from inactive to active.
            /// </summary>
            HOMING_STATE_SEARCH1_INACTIVE_HOMING_SWITCH,

            /// <summary>
            /// Search 1 state machine state where home switch switches from active to inactive.
            /// </summary>
            HOMING_STATE_SEARCH1_ACTIVE_HOMING_SWITCH,

            /// <summary>
            /// Search 1 state machine state where index pulse is found.
            /// </summary>
            HOMING_STATE_SEARCH1_INDEX,

            /// <summary>
            /// Search 1 state machine state where max current is reached.
            /// </summary>
            HOMING_STATE_SEARCH1_MAX_CURRENT,

            /// <summary>
            /// Search 2 state machine initial state. 
            /// </summary>
            HOMING_STATE_START_SEARCH2,

            /// <summary>
            /// Search 2 state machine state where neg lim switch inactive.
            /// </summary>
            HOMING_STATE_SEARCH2_INACTIVE_NEG_LIM_SWITCH,

            /// <summary>
            /// Search 2 state machine state where pos lim switch inactive.
            /// </summary>
            HOMING_STATE_SEARCH2_INACTIVE_POS_LIM_SWITCH,

            /// <summary>
            /// Search 2 state machine state where home switch switches from active to inactive.
            /// </summary>
            HOMING_STATE_SEARCH2_INACTIVE_HOMING_SWITCH,

            /// <summary>
            /// Search 2 state machine state where home switch switches from inactive to active.
            /// </summary>
            HOMING_STATE_SEARCH2_ACTIVE_HOMING_SWITCH,

            /// <summary>
            /// Search 2 state machine state where index pulse is found.
            /// </summary>
            HOMING_STATE_SEARCH2_INDEX,

            /// <summary>
            /// Homing ok. Set pos offset.
            /// </summary>
            HOMING_STATE_CHANGE_POS_OFFSET,

            /// <summary>
            /// Homing success.
            /// </summary>
            HOMING_STATE_SUCCESS,

            /// <summary>
            /// Software limit or displacement limit reached before search speed set to zero. Homing error.
            /// </summary>
            HOMING_STATE_ERROR_VEL_ZERO,

        }

        /// <summary>
        /// Only the IDLE, START_SEARCH1, SUCCESS and ERROR_VEL_ZERO states can be returned; the
        /// search-phase states are never produced from the status word here.
        /// </summary>
        public static int homingState(int state)
        {
            // Bit 10 set with 12 and 13 clear means idle. Example: 0x0400 gives IDLE.
            if (MathUtils.isBitSet(state, 10) && !MathUtils.isBitSet(state, 12) && !MathUtils.isBitSet(state, 13))
            {
                return (int)HOMING_States.HOMING_STATE_IDLE;
            }
            else if (!MathUtils.isBitSet(state, 10) && MathUtils.isBitSet(state, 12) && !MathUtils.isBitSet(state, 13))
            {
                // Bit 12 alone means a search is under way. Example: 0x1000 gives START_SEARCH1.
                return (int)HOMING_States.HOMING_STATE_START_SEARCH1;
            }
            else if (MathUtils.isBitSet(state, 10) && MathUtils.isBitSet(state, 12) && !MathUtils.isBitSet(state, 13))
            {
                // Bits 10 and 12 both set with 13 clear means homing is done. Example: 0x1400
                // gives SUCCESS.
                return (int)HOMING_States.HOMING_STATE_SUCCESS;
            }
            else if (!MathUtils.isBitSet(state, 12) && MathUtils.isBitSet(state, 13))
            {
                // Bit 13 without bit 12 reports the error state, with or without bit 10. Example:
                // 0x2400 gives ERROR_VEL_ZERO.
                return (int)HOMING_States.HOMING_STATE_ERROR_VEL_ZERO;
            }

            // Any other combination, including all three bits clear or 12 and 13 both set, returns
            // IDLE as well, so it cannot be told apart from a real idle state.
            return (int)HOMING_States.HOMING_STATE_IDLE;
        }
    }
}
