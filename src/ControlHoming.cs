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
    /// Settings screen of homing (CiA 402 0x6098-0x609A, 0x607C).
    /// </summary>
    public class ControlHoming : ControlObjectTable
    {
        public ControlHoming(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconSettingsHome, () => LocalizedText.Button_Txt_Menu_Homing, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            Localize();
        }
    }
}
