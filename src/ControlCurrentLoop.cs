/*
 * Builds a table screen of eleven current-controller objects of the drive: Kp, Ki and Tn for Iq
 * and for Id, the anti-windup gain, the current and voltage limits, and a current window with its
 * time. Rows are added in display order through AddObject. The four rows with units pass a unit
 * type, false and a fixed unit text, while the seven gain rows use AddObject's defaults. Localize
 * runs once all rows exist.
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
    /// Settings screen of the current control objects (0x36xx).
    /// </summary>
    public class ControlCurrentLoop : ControlObjectTable
    {
        public ControlCurrentLoop(CommInterface dr, CANopenObjectDictionary od, DriveParameter dp)
            : base(dr, od, dp, Properties.Resources.iconSettingsCurrentLoop, () => LocalizedText.Button_Txt_Menu_CurrentLoop, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_KP_IQ, () => LocalizedText.Label_Txt_CurrentLoop_KpIq);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_KI_IQ, () => LocalizedText.Label_Txt_CurrentLoop_KiIq);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_TN_IQ, () => LocalizedText.Label_Txt_CurrentLoop_TnIq);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_KP_ID, () => LocalizedText.Label_Txt_CurrentLoop_KpId);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_KI_ID, () => LocalizedText.Label_Txt_CurrentLoop_KiId);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_TN_ID, () => LocalizedText.Label_Txt_CurrentLoop_TnId);
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_ANTI_WINDUP_KB, () => LocalizedText.Label_Txt_CurrentLoop_AntiWindup);
            // The limits and the window are converted as current or voltage values; the texts "mA"
            // and "mV" name the unit the drive uses.
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_CURRENT_LIMIT, () => LocalizedText.Label_Txt_CurrentLoop_CurrentLimit, UnitType.Current, false, "mA");
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_VOLTAGE_LIMIT, () => LocalizedText.Label_Txt_CurrentLoop_VoltageLimit, UnitType.Voltage, false, "mV");
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_WINDOW, () => LocalizedText.Label_Txt_CurrentLoop_Window, UnitType.Current, false, "mA");
            // The window time has no unit conversion (UnitType.None), only the fixed text "ms".
            AddObject(ObjDictMacros.OD_CURRENT_CONTROL_WINDOW_TIME, () => LocalizedText.Label_Txt_CurrentLoop_WindowTime, UnitType.None, false, "ms");
            Localize();
        }
    }
}
