/*
 * Defines the modes and polarities of four digital inputs and packs them into one 32-bit
 * configuration word. Each input gets one byte, with its mode in the low bits and its polarity at
 * bit 5.
 */
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface.utils.canopen
{
    class DigitalIO
    {
        public enum DigitalIOModes
        {
            _0_Off = 0,
            _1_Positive_Limit_Switch = 1,
            _2_Negative_Limit_Switch = 2,
            _3_Homing_Switch = 3,
            _4_Fault_Reset = 4,
            _5_Start_Motion_Task_1 = 5,
            _6_Start_Motion_Task_2 = 6,
            _7_Start_Motion_Task_3 = 7,
            _8_Start_Motion_Task_4 = 8,
            _9_Start_Homing = 9,
            _10_Start_Jog = 10,
            _11_Profile_Stop = 11,
            _12_Quick_Stop = 12,
            _13_Halt = 13,
            _14_Brake_Release = 14,
            _15_Enable = 15
        }

        /// <summary>
        /// The array's order matches the polarity enum, so a combo index equals the polarity value.
        /// </summary>
        public static string[] digitalIOPolarities = { "0 - " + LocalizedText.ComboBox_Txt_DigitalIO_Activehigh, "1 - " + LocalizedText.ComboBox_Txt_DigitalIO_Activelow };

        public enum DigitalIOPolarities
        {
            _0_Active_High = 0,
            _1_Active_Low = 1
        }

        /// <summary>
        /// Example: mode1 3 with pol1 1 gives 0x23, and adding mode2 5 with pol2 0 gives 0x0523.
        /// </summary>
        public static int getConfig(int mode1, int pol1, int mode2, int pol2, int mode3, int pol3, int mode4, int pol4)
        {
            int val = 0;
            val = mode1 | (pol1 << 5);
            val |= (mode2 | (pol2 << 5)) << 8;
            val |= (mode3 | (pol3 << 5)) << 16;
            val |= (mode4 | (pol4 << 5)) << 24;
            return val;
        }
    }
}
