using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Tool screen of the motion tasks (0x3C01 and the parameter sets 0x3C0E...): the task index
    /// and command are edited, state and error are read on every timer tick, the five parameter
    /// sets are shown in the units the UnitManager gives. Start writes the start command to
    /// 0x3C01:02, which starts the task at the index the drive holds.
    /// </summary>
    public class ControlMotionTasks : ControlObjectTable
    {
        /// <summary>
        /// Number of parameter sets, at consecutive indices from 0x3C0E.
        /// </summary>
        private const int PARAMETER_SETS = 5;
        private const int MOTION_TASK_COMMAND_START = 1;

        private Button buttonStart;

        public ControlMotionTasks(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconMotionTask, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemMotionTasks, () => LocalizedText.Button_Txt_MainMenu)
        {
            buttonStart = new Button { Name = "buttonStart", Location = new Point(10, 70), Size = new Size(140, 30), Font = new Font("Arial", 8.25F) };
            buttonStart.Click += buttonStart_Click;
            Controls.Add(buttonStart);
            tableLayoutPanelObjects.Location = new Point(10, 110);
            tableLayoutPanelObjects.Height -= 40;

            AddObject(ObjDictMacros.OD_MOTION_TASK_INDEX, () => LocalizedText.Label_Txt_MotionTasks_Index);
            AddObject(ObjDictMacros.OD_MOTION_TASK_COMMAND, () => LocalizedText.Label_Txt_MotionTasks_Command);
            AddObject(ObjDictMacros.OD_MOTION_TASK_STATE, () => LocalizedText.Label_Txt_MotionTasks_State, UnitType.None, true);
            AddObject(ObjDictMacros.OD_MOTION_TASK_ERROR, () => LocalizedText.Label_Txt_MotionTasks_Error, UnitType.None, true);
            for (int set = 1; set <= PARAMETER_SETS; set++)
            {
                int n = set;
                int baseKey = ObjDictMacros.OD_MOTIONTASK_PARAMETER_SET_1_NUMBER_OF_ENTRIES + ((n - 1) << 16);
                AddObject(baseKey + 1, () => string.Format(LocalizedText.Label_Txt_MotionTasks_Position, n), UnitType.Position);
                AddObject(baseKey + 2, () => string.Format(LocalizedText.Label_Txt_MotionTasks_Velocity, n), UnitType.Velocity);
                AddObject(baseKey + 3, () => string.Format(LocalizedText.Label_Txt_MotionTasks_Acceleration, n), UnitType.Acceleration);
                AddObject(baseKey + 4, () => string.Format(LocalizedText.Label_Txt_MotionTasks_Deceleration, n), UnitType.Acceleration);
                AddObject(baseKey + 5, () => string.Format(LocalizedText.Label_Txt_MotionTasks_Jerk, n));
            }
            Localize();
        }

        public override void Localize()
        {
            base.Localize();
            buttonStart.Text = LocalizedText.Button_Txt_MotionTasks_Start;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (!IsCommunicationActive)
            {
                ShowCommError();
                return;
            }
            int sdoIndex = drvParam.getCANopenSDOID(0);
            commDriver.write(sdoIndex, CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT, ObjDictMacros.OD_MOTION_TASK_COMMAND, MOTION_TASK_COMMAND_START);
            commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_MOTION_TASK_COMMAND, 0);
        }
    }
}
