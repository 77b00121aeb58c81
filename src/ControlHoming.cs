/*
 * Extends the object table with five homing objects, a start button and a label showing the homing
 * state. receiveMessage passes each message to the base table and keeps only the statusword value
 * in a volatile field. The base timer tick, extended here, decodes that value through
 * Homing.homingState and shows the localized state name. The start button writes three SDOs in a
 * fixed order and does nothing but show an error when there is no communication.
 */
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
    /// Settings screen of homing (CiA 402 0x6098-0x609A, 0x607C).
    /// </summary>
    public class ControlHoming : ControlObjectTable
    {
        private Button buttonStartHoming;
        private Label labelHomingState;
        private Label labelHomingStateValue;
        // Last statusword the drive sent (the main window polls it); written on the
        // communication thread, shown by the timer.
        private volatile int statusword;

        public ControlHoming(CommInterface dr, DriveParameter dp, CANopenObjectDictionary od)
            : base(dr, od, dp, Properties.Resources.iconSettingsHome, () => LocalizedText.Button_Txt_Menu_Homing, () => LocalizedText.Button_Txt_SelectionMenu)
        {
            AddObject(ObjDictMacros.OD_HOMING_METHOD, () => LocalizedText.Label_Txt_Homing_Method);
            // The speeds and the acceleration are converted by unit type, and the texts name the
            // drive's own units; the offset is in counts.
            AddObject(ObjDictMacros.OD_HOMING_SPEEDS_SPEED_DURING_SEARCH_FOR_SWITCH, () => LocalizedText.Label_Txt_Homing_SpeedSwitch, UnitType.Velocity, false, "rpm");
            AddObject(ObjDictMacros.OD_HOMING_SPEEDS_SPEED_DURING_SEARCH_FOR_ZERO, () => LocalizedText.Label_Txt_Homing_SpeedZero, UnitType.Velocity, false, "rpm");
            AddObject(ObjDictMacros.OD_HOMING_ACCELERATION, () => LocalizedText.Label_Txt_Homing_Acceleration, UnitType.Acceleration, false, "rpm/s");
            AddObject(ObjDictMacros.OD_HOME_OFFSET, () => LocalizedText.Label_Txt_Homing_HomeOffset, UnitType.Position, false, "counts");
            // Anchored top-left with a fixed height of 170, so the table leaves room for the start
            // button at y 250 and the state labels at y 310.
            tableLayoutPanelObjects.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            tableLayoutPanelObjects.Height = 170;

            buttonStartHoming = new Button { Name = "buttonStartHoming", Location = new Point(10, 250), Size = new Size(140, 40), Font = new Font("Arial", 8.25F) };
            buttonStartHoming.Click += buttonStartHoming_Click;
            labelHomingState = new Label { Location = new Point(13, 310), AutoSize = true, Font = new Font("Arial", 8.25F) };
            labelHomingStateValue = new Label { Name = "labelHomingStateValue", Location = new Point(240, 310), AutoSize = true, Font = new Font("Arial", 8.25F, FontStyle.Bold) };
            Controls.AddRange(new System.Windows.Forms.Control[] { buttonStartHoming, labelHomingState, labelHomingStateValue });
            Localize();
        }

        public override void Localize()
        {
            base.Localize();
            buttonStartHoming.Text = LocalizedText.Button_Txt_Homing_Start;
            labelHomingState.Text = LocalizedText.Label_Txt_Homing_State;
        }

        public override void receiveMessage(CommMessage msg)
        {
            // The base call comes first, so the table rows still get their values from this
            // message.
            base.receiveMessage(msg);
            if (msg.key == ObjDictMacros.OD_STATUSWORD)
                statusword = msg.data;
        }

        protected override void timerUpdate_Tick(object sender, EventArgs e)
        {
            base.timerUpdate_Tick(sender, e);
            // Until a statusword arrives the field is 0, so the state shown is whatever
            // Homing.homingState makes of 0. If that result has no enum member, ToString gives the
            // number instead.
            string state = ((Homing.HOMING_States)Homing.homingState(statusword)).ToString();
            // Looks up a resource named "Txt_HomingState_" plus the state name; GetString returns
            // null when no such resource exists, and the raw name is shown instead.
            labelHomingStateValue.Text = LocalizedText.ResourceManager.GetString("Txt_HomingState_" + state) ?? state;
        }

        /// <summary>
        /// Switches the drive to the homing mode and starts it with a rising edge of the
        /// controlword's homing start bit.
        /// </summary>
        private void buttonStartHoming_Click(object sender, EventArgs e)
        {
            if (!IsCommunicationActive)
            {
                // Without communication nothing is written.
                ShowCommError();
                return;
            }
            int sdoIndex = drvParam.getCANopenSDOID(0);
            // The mode is written first with an 8-bit expedited download, so the drive is in
            // homing mode before the start bit arrives.
            commDriver.write(sdoIndex, CANopenCommands.CMD_DOWNLOAD_EXPEDITED_8BIT, ObjDictMacros.OD_MODES_OF_OPERATION, (int)OperationModes.OpModes.HOMING);
            // Writing enable operation without the start bit clears that bit, so the next write is
            // an edge even if an earlier homing left the bit set.
            commDriver.write(sdoIndex, CANopenCommands.CMD_DOWNLOAD_EXPEDITED_16BIT, ObjDictMacros.OD_CONTROLWORD, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
            commDriver.write(sdoIndex, CANopenCommands.CMD_DOWNLOAD_EXPEDITED_16BIT, ObjDictMacros.OD_CONTROLWORD, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_HOMING_START);
        }
    }
}
