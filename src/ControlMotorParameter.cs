/*
 * Builds the motor settings screen on the ControlObjectTable base by registering one dictionary
 * object per AddObject call, each with a function that returns its localized label.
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
    /// Settings screen of the motor objects (0x39xx) and the motor catalogue number and manufacturer (0x6403/0x6404).
    /// </summary>
    public class ControlMotorParameter : ControlObjectTable
    {
        /// <summary>
        /// Unlike ControlMotionTasks, this constructor takes the dictionary first, so callers must
        /// pass the arguments in this order; the base receives the motor icon and functions for the
        /// title and back-button texts.
        /// </summary>
        public ControlMotorParameter(CANopenObjectDictionary od, CommInterface dr, DriveParameter dp)
            : base(dr, od, dp, Properties.Resources.iconSettingsMotor, () => LocalizedText.Button_Txt_Menu_Motor, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            AddObject(ObjDictMacros.OD_MOTOR_POLE_PAIRS, () => LocalizedText.Label_Txt_Motor_PolePairs);
            AddObject(ObjDictMacros.OD_MOTOR_PHASE, () => LocalizedText.Label_Txt_Motor_Phase);
            AddObject(ObjDictMacros.OD_MOTOR_TERMINAL_RESISTANCE, () => LocalizedText.Label_Txt_Motor_Resistance);
            AddObject(ObjDictMacros.OD_MOTOR_TERMINAL_INDUCTANCE, () => LocalizedText.Label_Txt_Motor_Inductance);
            AddObject(ObjDictMacros.OD_MOTOR_TORQUE_CONSTANT, () => LocalizedText.Label_Txt_Motor_TorqueConstant);
            AddObject(ObjDictMacros.OD_MOTOR_MASS_MOMENT_OF_INERTIA, () => LocalizedText.Label_Txt_Motor_Inertia);
            AddObject(ObjDictMacros.OD_MOTOR_FRICTION_TORQUE, () => LocalizedText.Label_Txt_Motor_FrictionTorque);
            AddObject(ObjDictMacros.OD_MOTOR_THERMAL_TIME_CONSTANT, () => LocalizedText.Label_Txt_Motor_ThermalTimeConstant);
            AddObject(ObjDictMacros.OD_MOTOR_HOLDING_BRAKE_CONTROL, () => LocalizedText.Label_Txt_Motor_BrakeControl);
            // The brake times use UnitType.None with the flag false and a fixed "ms" text.
            AddObject(ObjDictMacros.OD_MOTOR_HOLDING_BRAKE_ENABLE_TIME, () => LocalizedText.Label_Txt_Motor_BrakeEnableTime, UnitType.None, false, "ms");
            AddObject(ObjDictMacros.OD_MOTOR_HOLDING_BRAKE_DISABLE_TIME, () => LocalizedText.Label_Txt_Motor_BrakeDisableTime, UnitType.None, false, "ms");
            // Brake status and actual temperature are the only objects here added with the flag
            // true, the same flag ControlMotionTasks sets for task state and error.
            AddObject(ObjDictMacros.OD_MOTOR_HOLDING_BRAKE_STATUS, () => LocalizedText.Label_Txt_Motor_BrakeStatus, UnitType.None, true);
            AddObject(ObjDictMacros.OD_MOTOR_TEMPERATURE_SENSOR_CONTROL, () => LocalizedText.Label_Txt_Motor_TemperatureSensor);
            // The temperature objects pass UnitType.Temperature, so the UnitManager's temperature
            // unit applies to them, and they also pass a fixed "°C" text.
            AddObject(ObjDictMacros.OD_MOTOR_ACTUAL_TEMPERATURE, () => LocalizedText.Label_Txt_Motor_Temperature, UnitType.Temperature, true, "°C");
            AddObject(ObjDictMacros.OD_MOTOR_TEMPERATURE_LIMIT, () => LocalizedText.Label_Txt_Motor_TemperatureLimit, UnitType.Temperature, false, "°C");
            AddObject(ObjDictMacros.OD_MOTOR_MANUAL_SELECTION, () => LocalizedText.Label_Txt_Motor_ManualSelection);
            AddObject(ObjDictMacros.OD_MOTOR_SPINDLE_PITCH, () => LocalizedText.Label_Txt_Motor_SpindlePitch);
            AddObject(ObjDictMacros.OD_MOTOR_MAXIMUM_STROKE, () => LocalizedText.Label_Txt_Motor_MaximumStroke);
            AddObject(ObjDictMacros.OD_MOTOR_POSITIVE_STROKE_LIMIT, () => LocalizedText.Label_Txt_Motor_PositiveStrokeLimit);
            AddObject(ObjDictMacros.OD_MOTOR_NEGATIVE_STROKE_LIMIT, () => LocalizedText.Label_Txt_Motor_NegativeStrokeLimit);
            AddObject(ObjDictMacros.OD_MOTOR_CATALOGUE_NUMBER, () => LocalizedText.Label_Txt_Motor_CatalogueNumber);
            AddObject(ObjDictMacros.OD_MOTOR_MANUFACTURER, () => LocalizedText.Label_Txt_Motor_Manufacturer);
            // Localize runs after every object is registered, so the title and all labels receive
            // their text together.
            Localize();
        }
    }
}
