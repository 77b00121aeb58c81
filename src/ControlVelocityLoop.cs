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
            Localize();
        }
    }
}
