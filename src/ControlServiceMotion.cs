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
    /// Settings screen of the service motion objects (0x3C00).
    /// </summary>
    public class ControlServiceMotion : ControlObjectTable
    {
        public ControlServiceMotion(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconServiceMotion, () => LocalizedText.Button_Txt_Menu_ServiceMotion, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            Localize();
        }

        /// <summary>
        /// Called by the main window when the drive's operation mode changes.
        /// </summary>
        public void RefreshServiceMotionMode(OperationModes.OpModes mode)
        {
        }
    }
}
