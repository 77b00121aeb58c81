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
            Localize();
        }
    }
}
