/*
 * Builds the main start menu of seven tool buttons, from communication to faults and warnings, and
 * routes their clicks through the delegate held in mainMenuButtonPressed. Localize calls the base
 * version first and then sets the title text.
 */
using System;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Properties;

namespace MotionControlInterface
{
    /// <summary>
    /// The start screen on the right: the everyday tools.
    /// </summary>
    public class ControlStartScreen : ControlButtonMenu
    {
        /// <summary>
        /// A public field, null until assigned; ButtonHandler hands back its value at the time of
        /// reading.
        /// </summary>
        public EventHandler mainMenuButtonPressed;

        public ControlStartScreen()
        {
            AddButton("buttonCommunication", Resources.iconCommunication, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemCommunication);
            AddButton("buttonScope", Resources.iconScope, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemScope);
            AddButton("buttonMotionTask", Resources.iconMotionTask, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemMotionTasks);
            AddButton("buttonParameters", Resources.iconParameter, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemParameters);
            AddButton("buttonMonitor", Resources.iconMonitor, () => LocalizedText.Button_Txt_Menu_Monitor);
            AddButton("buttonCAMDisk", Resources.iconMotionTaskProfiler, () => LocalizedText.Label_Txt_CAM_CAMDisk);
            AddButton("buttonErrorsAndWarnings", Resources.iconErrorsAndWarnings1, () => LocalizedText.MenuStrip_Txt_FormMain_MenuItemFaultsWarnings);
            Localize();
        }

        protected override EventHandler ButtonHandler
        {
            get { return mainMenuButtonPressed; }
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.Button_Txt_MainMenu;
        }
    }
}
