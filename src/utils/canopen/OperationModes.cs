/*
 * Holds the drive operation-mode and PROFIdrive telegram numbers as enums, next to string tables
 * that give each one a display text, and turns one of those tables into localized combo box items.
 * GetLocalizedOpModes reads the global DeviceCommType setting to choose the PROFIdrive mode table
 * or the profile mode table. It then keeps each entry's number prefix and replaces the text after
 * the colon with a resource string. The tables are plain public static arrays, so the order of
 * their entries sets the item positions a combo box shows.
 */
namespace MotionControlInterface.utils.canopen
{
    using System;
    using System.Text;

    public class OperationModes
    {
        /// <summary>
        /// CANopen Drive Device Profile defined operation modes.
        /// </summary>
        public enum OpModes
        {
            /// <summary>
            /// Not in any operation mode.
            /// </summary>

            NO_MODE = 0,

            /// <summary>
            /// Position control.
            /// </summary>
            PROFILE_POSITION = 1,

            /// <summary>
            /// Not implemented.
            /// </summary>
            VELOCITY = 2,

            /// <summary>
            /// Speed control.
            /// </summary>
            PROFILE_VELOCITY = 3,

            /// <summary>
            /// Torque control.
            /// </summary>
            PROFILE_TORQUE = 4,

            /// <summary>
            /// Homing.
            /// </summary>
            HOMING = 6,

            /// <summary>
            /// Interpolated position mode.
            /// </summary>
            INTERPOLATED_POSITION = 7,

            /// <summary>
            /// Cyclic sync position mode.
            /// </summary>
            CYCLIC_SYNC_POSITION = 8,

            /// <summary>
            /// Cyclic sync velocity mode.
            /// </summary>
            CYCLIC_SYNC_VELOCITY = 9,

            /// <summary>
            /// Cyclic sync torque mode.
            /// </summary>
            CYCLIC_SYNC_TORQUE = 10,

            /// <summary>
            /// current vector mode (vf control)
            /// </summary>
            CURR_VECTOR = 13,

            /// <summary>
            /// current control
            /// </summary>
            CURR = 14,

            /// <summary>
            /// velocity direct
            /// </summary>
            VEL_DIRECT = 15,

            /// <summary>
            /// voltage mode
            /// </summary>
            VOLTAGE = 16,

            CAMDISK = 17,

            DSC = 18,

            MOVE_FIXED_STOP = 19,

            VEL_OPEN_LOOP = 20

        }

        /// <summary>
        /// PROFIdrive operation mode numbers. The small values 1 to 3 and the 8001 to 8007 range
        /// are listed in the same order as the entries of PROFIdriveOpModes.
        /// </summary>
        public enum PDOperationModes
        {
            PD_OPMODE_NO_MODE = 0,
            PD_OPMODE_SPEED_CONTROL = 1,
            PD_OPMODE_POSITIONING_MODE = 2,
            PD_OPMODE_CYCLIC_SYNC_SPEED = 3,
            PD_OPMODE_TORQUE_MODE = 8001,
            PD_OPMODE_CYCLIC_SYNC_TORQUE = 8002,
            PD_OPMODE_CYCLIC_SYNC_POSITION = 8003,
            PD_OPMODE_CURRENT_VECTOR = 8004,
            PD_OPMODE_CURRENT_CONTROL = 8005,
            PD_OPMODE_SPEED_DIRECT = 8006,
            PD_OPMODE_HOMING = 8007
        }

        /// <summary>
        /// Telegram numbers are not consecutive, so a PDTelegrams value is not a position in
        /// PROFIdriveTelegrams. The table lists the same telegrams in this declaration order, with
        /// its entry 0 as a selection prompt; for example PD_TELEGRAM_9 (9) is the last entry, at
        /// position 8.
        /// </summary>
        public enum PDTelegrams
        {
            PD_TELEGRAM_NONE = 0,
            PD_TELEGRAM_1 = 1,
            PD_TELEGRAM_2 = 2,
            PD_TELEGRAM_3 = 3,
            PD_TELEGRAM_5 = 5,
            PD_TELEGRAM_105 = 105,
            PD_TELEGRAM_105_TECH = 205,
            PD_TELEGRAM_105_CD1 = 255,
            PD_TELEGRAM_9 = 9
        }

        /// <summary>
        /// Paired with PROFIdriveSupplementaryTelegrams, where "-" at position 0 stands for no
        /// supplementary telegram and position 1 holds telegram 973.
        /// </summary>
        public enum PDSuplementaryTelegrams
        {
            PD_NO_SUPPL_Telegram = 0,
            PD_SUPPL_TELEGRAM_973 = 973
        }

        /// <summary>
        /// Position n holds the text for mode number n, from 0 through 20, so the table also fills
        /// 5, 11 and 12, which no OpModes member uses. A mode number can index it directly, e.g.
        /// opmodes[6] is " 6: Homing".
        /// </summary>
        public static string[] opmodes = { " 0: No mode",
                                            " 1: Profile position",
                                            " 2: Not implemented",
                                            " 3: Profile velocity",
                                            " 4: Profile torque",
                                            " 5: Not implemented",
                                            " 6: Homing",
                                            " 7: Interpolated position",
                                            " 8: Cyclic sync position",
                                            " 9: Cyclic sync velocity",
                                            "10: Cyclic sync torque",
                                            "11: Not implemented",
                                            "12: Not implemented",
                                            "13: Current vector",
                                            "14: Current control",
                                            "15: Speed control",
                                            "16: Not implemented",
                                            "17: CAM disk",
                                            "18: DSC",
                                            "19: Move fixed stop",
                                            "20: Velocity open loop" };

        /// <summary>
        /// Unlike opmodes, the number before the colon is the mode value and not the position:
        /// "8001: Torque Mode" sits at position 4, so callers must map between combo box position
        /// and mode number.
        /// </summary>
        public static string[] PROFIdriveOpModes = { "0: No mode",
                                                    "1: Speed Control Mode",
                                                    "2: Positioning Mode",
                                                    "3: Cyclic sync velocity",
                                                    "8001: Torque Mode",
                                                    "8002: Cyclic sync torque",
                                                    "8003: Cyclic sync position",
                                                    "8004: Current vector",
                                                    "8005: Current control",
                                                    "8006: Speed Direct",
                                                    "8007: Homing"};

        public static string[] PROFIdriveTelegrams = { "Select a PROFIdrive Telegram",
                                                        "Standard Telegram 1",
                                                        "Standard Telegram 2",
                                                        "Standard Telegram 3",
                                                        "Standard Telegram 5",
                                                        "Telegram 105",
                                                        "Telegram 105 + Technological Data",
                                                        "Telegram 105 + Customer Data 1",
                                                        "Standard Telegram 9"};

        public static string[] PROFIdriveSupplementaryTelegrams = { "-",
                                                        "Supplementary Telegram 973"};

        /// <summary>
        /// Get local language operation mode selection combo box items.
        /// </summary>
        /// <returns>Local language operation modes.</returns>
        internal static object[] GetLocalizedOpModes()
        {
            string[] oms;
            // Only the PNET communication type selects the PROFIdrive table; every other setting
            // falls through to the profile mode table.
            if (MotionControlInterface.Drive.Utilities.ApplicationSettings.DeviceCommType == MotionControlInterface.Drive.Utilities.ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
            {
                oms = PROFIdriveOpModes;
            }
            else
            {
                oms = opmodes;
            }
            // Output keeps the length and order of the chosen table, so a selected item's position
            // matches the position in that table.
            string[] localOms = new string[oms.Length];

            for (int n = 0; n < oms.Length; n++)
            {
                // Each entry has one colon, so sa1[0] is the number with its padding and sa1[1] is
                // the English text. The text is trimmed and its spaces removed to build the
                // resource key, e.g. " 6: Homing" gives key "ComboBox_Txt_OpModes_Homing" and item
                // " 6: " plus the localized text. ResourceManager.GetString returns null for a
                // missing key, and concatenating null adds nothing, leaving only the number and ":
                // ".
                string[] sa1 = oms[n].Split(new char[] { ':' });
                // Get text for match with resx file.
                localOms[n] =
                    sa1[0] + ": " +
                    GlobalResources.LocalizedText.LocalizedText.ResourceManager.GetString(
                        ("ComboBox_Txt_OpModes_" + sa1[1].Trim()).Replace(" ", "")
                    );
            }

            // Returned as string[] but typed object[], which array covariance allows.
            return localOms;
        }
    }
}
