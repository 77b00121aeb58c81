/*
 * Builds the settings menu of seventeen buttons, each created with a name, an icon and a text
 * supplier. Button clicks are routed through whatever delegate settingsButtonPressed holds when
 * ButtonHandler is read. The Profinet, ProfiD and EIP buttons are hidden at construction. The
 * Enable and Disable methods toggle their visibility by looking them up under the same names
 * passed to AddButton, so a renamed button must be renamed in both places.
 */
using System;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Properties;

namespace MotionControlInterface
{
    /// <summary>
    /// The settings menu on the left: one button per settings screen.
    /// </summary>
    public class ControlSettingsSelectionMenu : ControlButtonMenu
    {
        /// <summary>
        /// A public field rather than an event; it is null until a caller assigns it, and
        /// ButtonHandler returns its value at the time of reading.
        /// </summary>
        public EventHandler settingsButtonPressed;

        public ControlSettingsSelectionMenu()
        {
            // Texts are passed as lambdas, so the localized string is fetched each time a lambda
            // is called rather than fixed at construction.
            AddButton("buttonPower", Resources.iconSettingsPower, () => LocalizedText.Label_Txt_Power_Power);
            AddButton("buttonMotor", Resources.iconSettingsMotor, () => LocalizedText.Button_Txt_Menu_Motor);
            AddButton("buttonFeedback", Resources.iconSettingsFeedback, () => LocalizedText.Button_Txt_Menu_Feedback);
            AddButton("buttonUnits", Resources.iconSettingsUnits, () => LocalizedText.Label_Txt_Units_Units);
            AddButton("buttonLimits", Resources.iconSettingsLimits, () => LocalizedText.Label_Txt_Limits_Limits);
            AddButton("buttonHome", Resources.iconSettingsHome, () => LocalizedText.Button_Txt_Menu_Homing);
            AddButton("buttonCurrentLoop", Resources.iconSettingsCurrentLoop, () => LocalizedText.Button_Txt_Menu_CurrentLoop);
            AddButton("buttonVelocityLoop", Resources.iconSettingsVelocityLoop, () => LocalizedText.Button_Txt_Menu_VelocityLoop);
            AddButton("buttonPositionLoop", Resources.iconSettingsPositionLoop, () => LocalizedText.Label_Txt_PositionLoop_PositionLoop);
            AddButton("buttonDigitalIO", Resources.iconSettingsDigitalIO, () => LocalizedText.Button_Txt_Menu_DigitalIO);
            AddButton("buttonServiceMotion", Resources.iconServiceMotion, () => LocalizedText.Button_Txt_Menu_ServiceMotion);
            AddButton("buttonCommutation", Resources.iconSettingsCommutation, () => LocalizedText.Label_Txt_Commutation);
            AddButton("buttonTerminal", Resources.iconTerminal, () => LocalizedText.Button_Txt_Menu_Terminal);
            AddButton("buttonSystem", Resources.iconSettingsSystem, () => LocalizedText.Label_Txt_System_System);
            AddButton("buttonProfinetSettings", Resources.iconSettings, () => LocalizedText.Label_Text_Profinet_Settings);
            AddButton("buttonProfiDSettings", Resources.iconSettings, () => LocalizedText.Button_Txt_Menu_ProfiDSettings);
            AddButton("buttonEIPSettings", Resources.iconSettings, () => LocalizedText.Label_Text_EIP_Settings);
            // Both fieldbus button groups start hidden; callers show them with the matching Enable
            // method.
            DisableProfinetFunctions();
            DisableEthernetIPFunctions();
            Localize();
        }

        protected override EventHandler ButtonHandler
        {
            get { return settingsButtonPressed; }
        }

        public override void Localize()
        {
            base.Localize();
            labelTitle.Text = LocalizedText.Button_Txt_SelectionMenu;
        }

        public void EnableProfinetFunctions()
        {
            // GetButton finds each button by the name given to AddButton in the constructor.
            GetButton("buttonProfinetSettings").Visible = true;
            GetButton("buttonProfiDSettings").Visible = true;
        }

        public void DisableProfinetFunctions()
        {
            GetButton("buttonProfinetSettings").Visible = false;
            GetButton("buttonProfiDSettings").Visible = false;
        }

        public void EnableEthernetIPFunctions()
        {
            GetButton("buttonEIPSettings").Visible = true;
        }

        public void DisableEthernetIPFunctions()
        {
            GetButton("buttonEIPSettings").Visible = false;
        }
    }
}
