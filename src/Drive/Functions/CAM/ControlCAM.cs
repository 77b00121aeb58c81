using System;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.Drive.Functions.CAM
{
    /// <summary>
    /// Tool screen of the CAM disk objects (0x3C06).
    /// </summary>
    public class ControlCAM : ControlObjectTable
    {
        public ControlCAM(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMotionTaskProfiler, () => LocalizedText.Label_Txt_CAM_CAMDisk, () => LocalizedText.Button_Txt_MainMenu)
        {
            Localize();
        }
    }
}
