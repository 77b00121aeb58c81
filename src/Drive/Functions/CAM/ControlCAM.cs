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
    /// Tool screen of the CAM disk objects (0x3C06): control and offset are edited, the status is
    /// read on every timer tick.
    /// </summary>
    public class ControlCAM : ControlObjectTable
    {
        public ControlCAM(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMotionTaskProfiler, () => LocalizedText.Label_Txt_CAM_CAMDisk, () => LocalizedText.Button_Txt_MainMenu)
        {
            AddObject(ObjDictMacros.OD_CAMDISK_CONTROL, () => LocalizedText.Label_Txt_CAM_Control);
            AddObject(ObjDictMacros.OD_CAMDISK_STATUS, () => LocalizedText.Label_Txt_CAM_Status, UnitType.None, true);
            AddObject(ObjDictMacros.OD_CAMDISK_OFFSET, () => LocalizedText.Label_Txt_CAM_Offset);
            Localize();
        }
    }
}
