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
    /// Tool screen of the drive's actual values: every row is read again on each timer tick while
    /// the screen is shown, and shown in the unit the UnitManager gives for its type.
    /// </summary>
    public class ControlDriveMonitor : ControlObjectTable
    {
        public ControlDriveMonitor(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMonitor, () => LocalizedText.Button_Txt_Menu_Monitor, () => LocalizedText.Button_Txt_MainMenu)
        {
            AddObject(ObjDictMacros.OD_POSITION_ACTUAL_VALUE, () => LocalizedText.Label_Txt_DriveMonitor_PositionActual, UnitType.Position, true);
            AddObject(ObjDictMacros.OD_VELOCITY_ACTUAL_VALUE, () => LocalizedText.Label_Txt_DriveMonitor_VelocityActual, UnitType.Velocity, true);
            // Torque is given in thousandths of the rated torque (CiA 402); UnitManager has no
            // torque conversion, so it is shown as it comes.
            AddObject(ObjDictMacros.OD_TORQUE_ACTUAL_VALUE, () => LocalizedText.Label_Txt_DriveMonitor_TorqueActual, UnitType.None, true, "0.1 %");
            AddObject(ObjDictMacros.OD_CURRENT_ACTUAL_VALUE, () => LocalizedText.Label_Txt_DriveMonitor_CurrentActual, UnitType.Current, true);
            AddObject(ObjDictMacros.OD_DC_LINK_CIRCUIT_VOLTAGE, () => LocalizedText.Label_Txt_DriveMonitor_DCLinkVoltage, UnitType.Voltage, true);
            // The units screen has no temperature choice, so these labels start with the actual unit.
            string temperatureUnit = Unit.GetUnitDescription(UnitManager.UManager.ActualTemperatureUnit);
            AddObject(ObjDictMacros.OD_AMPLIFIER_TEMPERATURE, () => LocalizedText.Label_Txt_DriveMonitor_AmplifierTemperature, UnitType.Temperature, true, temperatureUnit);
            AddObject(ObjDictMacros.OD_MOTOR_ACTUAL_TEMPERATURE, () => LocalizedText.Label_Txt_DriveMonitor_MotorTemperature, UnitType.Temperature, true, temperatureUnit);
            // Actual values are only shown, never written back.
            foreach (ObjectRow row in rows)
                row.TextBox.ReadOnly = true;
            Localize();
        }
    }
}
