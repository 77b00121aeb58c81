/*
 * Shows the service motion objects as rows of the shared object table: mode, two velocities in
 * rpm, two times in ms and the start object. The two velocity rows and the start row are kept as
 * fields. RefreshServiceMotionMode uses them to enable or disable their text boxes when the
 * operation mode changes. The constructor calls it with NO_MODE, which leaves all three disabled
 * until a real mode arrives.
 */
using System;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Settings screen of the service motion objects (0x3C00).
    /// </summary>
    public class ControlServiceMotion : ControlObjectTable
    {
        private ObjectRow rowVelocity1;
        private ObjectRow rowVelocity2;
        private ObjectRow rowStart;

        public ControlServiceMotion(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconServiceMotion, () => LocalizedText.Button_Txt_Menu_ServiceMotion, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            AddObject(ObjDictMacros.OD_SERVICE_MOTION_MODE, () => LocalizedText.Label_Txt_ServiceMotion_Mode);
            rowVelocity1 = AddObject(ObjDictMacros.OD_SERVICE_MOTION_VELOCITY1, () => LocalizedText.Label_Txt_ServiceMotion_Velocity1, UnitType.Velocity, false, "rpm");
            rowVelocity2 = AddObject(ObjDictMacros.OD_SERVICE_MOTION_VELOCITY2, () => LocalizedText.Label_Txt_ServiceMotion_Velocity2, UnitType.Velocity, false, "rpm");
            AddObject(ObjDictMacros.OD_SERVICE_MOTION_TIME1, () => LocalizedText.Label_Txt_ServiceMotion_Time1, UnitType.None, false, "ms");
            AddObject(ObjDictMacros.OD_SERVICE_MOTION_TIME2, () => LocalizedText.Label_Txt_ServiceMotion_Time2, UnitType.None, false, "ms");
            // Read cyclically: the drive shows here whether the service motion runs.
            rowStart = AddObject(ObjDictMacros.OD_SERVICE_MOTION_START, () => LocalizedText.Label_Txt_ServiceMotion_Start, UnitType.None, true);
            RefreshServiceMotionMode(OperationModes.OpModes.NO_MODE);
            Localize();
        }

        /// <summary>
        /// Called by the main window when the drive's operation mode changes. The service motion
        /// runs in the velocity and torque modes; its two velocities apply to the velocity modes.
        /// </summary>
        public void RefreshServiceMotionMode(OperationModes.OpModes mode)
        {
            // Five modes count as velocity modes and three as torque modes; any other mode,
            // NO_MODE included, disables all three rows.
            bool velocityMode = mode == OperationModes.OpModes.PROFILE_VELOCITY || mode == OperationModes.OpModes.VELOCITY || mode == OperationModes.OpModes.CYCLIC_SYNC_VELOCITY
                || mode == OperationModes.OpModes.VEL_DIRECT || mode == OperationModes.OpModes.VEL_OPEN_LOOP;
            bool torqueMode = mode == OperationModes.OpModes.PROFILE_TORQUE || mode == OperationModes.OpModes.CYCLIC_SYNC_TORQUE || mode == OperationModes.OpModes.CURR;
            rowVelocity1.TextBox.Enabled = velocityMode;
            rowVelocity2.TextBox.Enabled = velocityMode;
            // Example: PROFILE_TORQUE enables the start row but leaves both velocity boxes
            // disabled, while VELOCITY enables all three. The mode and time rows are never touched
            // here.
            rowStart.TextBox.Enabled = velocityMode || torqueMode;
        }
    }
}
