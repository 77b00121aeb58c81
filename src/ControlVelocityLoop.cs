/*
 * Builds the velocity loop settings screen as ten rows of the shared object table, shown in the
 * order added: gains, feed-forward, overspeed, filters and the velocity monitor. Only the
 * overspeed and monitor rows carry the velocity unit and an rpm label. Only the monitor row passes
 * true as the fourth argument, the same flag the service motion screen sets for its start row.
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
    /// Settings screen of the velocity control objects (0x37xx).
    /// </summary>
    public class ControlVelocityLoop : ControlObjectTable
    {
        public ControlVelocityLoop(CommInterface dr, CANopenObjectDictionary od, DriveParameter dp)
            : base(dr, od, dp, Properties.Resources.iconSettingsVelocityLoop, () => LocalizedText.Button_Txt_Menu_VelocityLoop, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_KP, () => LocalizedText.Label_Txt_VelocityLoop_Kp);
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_TN, () => LocalizedText.Label_Txt_VelocityLoop_Tn);
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_ACC_FEED_FORWARD_FACTOR, () => LocalizedText.Label_Txt_VelocityLoop_AccFeedForwardFactor);
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_ACC_FEED_FORWARD, () => LocalizedText.Label_Txt_VelocityLoop_AccFeedForward);
            // Overspeed and the monitor below are the only rows converted with UnitType.Velocity;
            // the gain and filter rows use AddObject's defaults.
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_OVERSPEED, () => LocalizedText.Label_Txt_VelocityLoop_Overspeed, UnitType.Velocity, false, "rpm");
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_ACTUAL_FILTER, () => LocalizedText.Label_Txt_VelocityLoop_ActualFilter);
            AddObject(ObjDictMacros.OD_VELOCITY_CONTROL_ACTUAL_FILTER_CONFIG, () => LocalizedText.Label_Txt_VelocityLoop_ActualFilterConfig);
            AddObject(ObjDictMacros.OD_VELOCITY_ACTUAL_MONITOR, () => LocalizedText.Label_Txt_VelocityLoop_Monitor, UnitType.Velocity, true, "rpm");
            AddObject(ObjDictMacros.OD_VELOCITY_ACTUAL_MONITOR_FILTER, () => LocalizedText.Label_Txt_VelocityLoop_MonitorFilter);
            AddObject(ObjDictMacros.OD_VELOCITY_ACTUAL_MONITOR_FILTER_CONFIG, () => LocalizedText.Label_Txt_VelocityLoop_MonitorFilterConfig);
            Localize();
        }
    }
}
