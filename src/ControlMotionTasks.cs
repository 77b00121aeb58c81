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
    /// Tool screen of the motion tasks (0x3C01 and the parameter sets 0x3C0E...).
    /// </summary>
    public class ControlMotionTasks : ControlObjectTable
    {
        public ControlMotionTasks(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMotionTask, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemMotionTasks, () => LocalizedText.Button_Txt_MainMenu)
        {
            Localize();
        }
    }
}
