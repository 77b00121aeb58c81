/*
 * Builds a button menu with six tool buttons and a back button at a fixed position. ButtonHandler
 * returns whatever the public mainMenuButtonPressed field holds at the time it is read, and that
 * field stays null until a caller assigns it. The back button is wired to backButtonClick in start
 * rather than in the constructor.
 */
using System;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Properties;

namespace MotionControlInterface
{
    /// <summary>
    /// The expert menu on the left (View > Expert): test bench and the special motion tools.
    /// </summary>
    public class ControlExpert : ControlButtonMenu
    {
        /// <summary>
        /// A public field set from outside; it is read each time ButtonHandler is read, not copied
        /// at construction.
        /// </summary>
        public EventHandler mainMenuButtonPressed;
        private System.Windows.Forms.Button buttonBack;

        public ControlExpert()
        {
            buttonBack = new System.Windows.Forms.Button { Name = "buttonBack", Location = new System.Drawing.Point(220, 5), Size = new System.Drawing.Size(140, 35), Image = Resources.iconBack, ImageAlign = System.Drawing.ContentAlignment.MiddleLeft, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            Controls.Add(buttonBack);
            // Buttons are added in this order and keep these names; each label is a lambda, so the
            // text is fetched again whenever it is localized.
            AddButton("buttonTest", Resources.iconStart, () => LocalizedText.Button_Txt_Menu_Test);
            AddButton("buttonInterpolatedMotion", Resources.iconMotionTaskProfiler, () => LocalizedText.Button_Txt_Menu_InterpolatedMotion);
            AddButton("buttonSyncMotion", Resources.iconMotionTask, () => LocalizedText.Button_Txt_Menu_SyncMotion);
            AddButton("buttonMoveFixedStop", Resources.iconStop1, () => LocalizedText.Label_Txt_MoveFixedStop);
            AddButton("buttonPROFINETUtils", Resources.iconSettings, () => LocalizedText.Label_Text_Profinet_Settings);
            AddButton("buttonAccelerationSensor", Resources.AccelerationSensorIconSmall, () => LocalizedText.Label_Txt_AccSensor_AccelerationSensor);
            Localize();
        }

        protected override EventHandler ButtonHandler
        {
            // Returns the field's current value, which may still be null.
            get { return mainMenuButtonPressed; }
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemExpert;
            // The back button's text is set here, since it is added outside AddButton.
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
        }

        public override void start()
        {
            // Removing before adding keeps exactly one back handler when start runs again.
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;
        }
    }
}
