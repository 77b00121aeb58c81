/*
 * Builds a table screen of 25 encoder and resolver objects, added in display order through
 * AddObject: the encoder type and positions, bit counts, device and nameplate data, the error and
 * warning registers, the temperature, the Hall and emulation settings, and the resolver amplitudes
 * and phase. Nine rows pass true as the fourth argument, the same flag the drive monitor gives
 * each of its actual-value rows. These nine are the three positions, the three registers, the
 * temperature and the two actual resolver amplitudes. The other rows use AddObject's defaults.
 * Localize runs once every row is in place.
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
    /// Settings screen of the encoder and resolver objects (0x35xx).
    /// </summary>
    public class ControlFeedback : ControlObjectTable
    {
        public ControlFeedback(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconSettingsFeedback, () => LocalizedText.Button_Txt_Menu_Feedback, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            // Rows with only an object and a label use the defaults of AddObject, as on the
            // current loop screen.
            AddObject(ObjDictMacros.OD_ENCODER_TYPE, () => LocalizedText.Label_Txt_Feedback_EncoderType);
            // Positions pass UnitType.None, so the encoder values are shown as raw numbers rather
            // than converted like the drive monitor's position row.
            AddObject(ObjDictMacros.OD_ENCODER_SINGLETURN_POSITION_ACTUAL_VALUE, () => LocalizedText.Label_Txt_Feedback_SingleturnPosition, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_POSITION_ACTUAL_VALUE, () => LocalizedText.Label_Txt_Feedback_Position, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_MULTITURN_REVOLUTIONS, () => LocalizedText.Label_Txt_Feedback_MultiturnRevolutions, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_SINGLETURN_BITS, () => LocalizedText.Label_Txt_Feedback_SingleturnBits);
            AddObject(ObjDictMacros.OD_ENCODER_MULTITURN_BITS, () => LocalizedText.Label_Txt_Feedback_MultiturnBits);
            AddObject(ObjDictMacros.OD_ENCODER_ENDAT_VERSION, () => LocalizedText.Label_Txt_Feedback_EndatVersion);
            AddObject(ObjDictMacros.OD_ENCODER_ENDAT_DEVICE_ID, () => LocalizedText.Label_Txt_Feedback_EndatDeviceId);
            AddObject(ObjDictMacros.OD_ENCODER_ENDAT_SERIAL_NUMBER, () => LocalizedText.Label_Txt_Feedback_EndatSerialNumber);
            AddObject(ObjDictMacros.OD_ENCODER_BISS_DEVICE_ID, () => LocalizedText.Label_Txt_Feedback_BissDeviceId);
            AddObject(ObjDictMacros.OD_ENCODER_NAMEPLATE_MOTOR_SERIAL, () => LocalizedText.Label_Txt_Feedback_NameplateMotorSerial);
            AddObject(ObjDictMacros.OD_ENCODER_NAMEPLATE_MOTOR_ID, () => LocalizedText.Label_Txt_Feedback_NameplateMotorId);
            // The registers are bit fields shown as plain numbers, with no decoding on this
            // screen.
            AddObject(ObjDictMacros.OD_ENCODER_COMMUNICATION_ERROR_REGISTER, () => LocalizedText.Label_Txt_Feedback_CommunicationErrors, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_ERROR_REGISTER, () => LocalizedText.Label_Txt_Feedback_Errors, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_WARNING_REGISTER, () => LocalizedText.Label_Txt_Feedback_Warnings, UnitType.None, true);
            // This row passes UnitType.Temperature together with the fixed unit text "°C".
            AddObject(ObjDictMacros.OD_ENCODER_TEMPERATURE, () => LocalizedText.Label_Txt_Feedback_Temperature, UnitType.Temperature, true, "°C");
            AddObject(ObjDictMacros.OD_ENCODER_HALL_CONFIG, () => LocalizedText.Label_Txt_Feedback_HallConfig);
            // The resolver settings use the defaults like the encoder settings above; only the
            // actual sine and cosine amplitudes pass true.
            AddObject(ObjDictMacros.OD_RESOLVER_EXCITATION_REFERENCE_AMPLITUDE, () => LocalizedText.Label_Txt_Feedback_ResolverExcitation);
            AddObject(ObjDictMacros.OD_RESOLVER_SINE_COSINE_MINIMUM_AMPLITUDE, () => LocalizedText.Label_Txt_Feedback_ResolverMinimumAmplitude);
            AddObject(ObjDictMacros.OD_RESOLVER_SINE_COSINE_MAXIMUM_AMPLITUDE, () => LocalizedText.Label_Txt_Feedback_ResolverMaximumAmplitude);
            AddObject(ObjDictMacros.OD_RESOLVER_PHASE_SHIFT, () => LocalizedText.Label_Txt_Feedback_ResolverPhaseShift);
            AddObject(ObjDictMacros.OD_RESOLVER_SINE_AMPLITUDE_ACTUAL, () => LocalizedText.Label_Txt_Feedback_ResolverSineActual, UnitType.None, true);
            AddObject(ObjDictMacros.OD_RESOLVER_COSINE_AMPLITUDE_ACTUAL, () => LocalizedText.Label_Txt_Feedback_ResolverCosineActual, UnitType.None, true);
            AddObject(ObjDictMacros.OD_ENCODER_AUTO_DETECT, () => LocalizedText.Label_Txt_Feedback_AutoDetect);
            AddObject(ObjDictMacros.OD_ENCODER_EMULATION_CONFIG, () => LocalizedText.Label_Txt_Feedback_Emulation);
            // Called after the last AddObject, so every row added here exists when the texts are
            // set.
            Localize();
        }
    }
}
