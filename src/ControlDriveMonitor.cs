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
    /// Tool screen of the drive's actual values.
    /// </summary>
    public class ControlDriveMonitor : ControlObjectTable
    {
        public ControlDriveMonitor(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMonitor, () => LocalizedText.Button_Txt_Menu_Monitor, () => LocalizedText.Button_Txt_MainMenu)
        {
            Localize();
        }
    }
}
