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
            Localize();
        }
    }
}
