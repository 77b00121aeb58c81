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
        public ControlMotorParameter(CANopenObjectDictionary od, CommInterface dr, DriveParameter dp)
            : base(dr, od, dp, Properties.Resources.iconSettingsMotor, () => LocalizedText.Button_Txt_Menu_Motor, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            Localize();
        }
    }
}
