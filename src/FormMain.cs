/*
 * Builds and runs the main window of a drive configuration tool. The constructor loads startup
 * settings and an object dictionary from the configured EDS file. It then picks one communication
 * driver by ApplicationSettings.CommType and creates every settings and function page around that
 * one driver, drive parameter object and dictionary. The pages are shown one at a time in the left
 * and right halves of a split container; listUserControls records each page's side, so switching a
 * side stops every page on it before the new one is localised, added and started. The driver
 * pushes replies into a queue through receiveMessage, and connectionStatusTimer drains that queue
 * on the UI thread every 250 ms, updates the status bar and toolbar, checks the link and sends the
 * next round of cyclic read requests. createControls must run before the two register methods,
 * because they hand the controls it creates to the driver and the unit manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using System.Globalization;
using System.Resources;
using System.IO;
using System.Text;

using System.Data;

using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.driver.ads;

using MotionControlInterface.Drive;
using MotionControlInterface.Drive.Functions.Test;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet;
using MotionControlInterface.Drive.Functions.CAM;
using MotionControlInterface.Drive.Functions.SyncronizedMotion;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Drive.Control.Functions.FaultsAndWarnings;
using MotionControlInterface.Drive.Settings;
using MotionControlInterface.Properties;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// The form is itself a driver listener through receiveMessage and a unit listener through
    /// NotifyUnitChanged. Both are registered in the constructor, next to the pages it hosts.
    /// </summary>
    public class FormMain : Form, CANListenerItf, IUnitListener
    {

        /// <summary>
        /// Panel identifiers used throughout: 1 means splitContainer.Panel1 and 2 means
        /// splitContainer.Panel2. removeControls and addControlToSplitContainer do nothing for any
        /// other value.
        /// </summary>
        private static int CONTROL_LOCATION_LEFT = 1;
        private static int CONTROL_LOCATION_RIGHT = 2;

        /// <summary>
        /// Pairs a page with the panel side it belongs to. Although the struct is copied in foreach
        /// loops, ctrl is a reference, so setting backButtonClick through a copy still changes the
        /// page itself.
        /// </summary>
        struct ControlLocation
        {
            public ControlTemplate ctrl;
            public int screenLocation;

            public ControlLocation(ControlTemplate ct, int location)
            {
                ctrl = ct;
                screenLocation = location;
            }
        }

        /// <summary>
        /// Filled once by createControls with one entry per page. It decides which pages
        /// removeControls stops, which back handler each page gets, and which pages are stopped
        /// when the form closes. The selection menu and start screen are not in it, so clearing a
        /// panel removes them without calling stop on them.
        /// </summary>
        List<ControlLocation> listUserControls = new List<ControlLocation>();
        /// <summary>
        /// Set by the save and erase buttons and cleared when the EEPROM status reply reports an
        /// outcome. While either flag is true, every connected tick adds a request for the EEPROM
        /// status object.
        /// </summary>
        bool savingToEEPROM = false;
        public bool erasingEEPROM = false;

        /// <summary>
        /// Set when the splash screen is aborted, no EDS file is configured, or the dictionary file
        /// yields zero commands. The constructor returns right after setting it, so the driver, the
        /// pages and the timer are never created or started.
        /// </summary>
        public bool closeApp = false;
        private static Color COLOR_DORBEMEX_GREEN = Color.FromArgb(111, 162, 174);
        /// <summary>
        /// Tick period in milliseconds. Each tick drains replies and sends one round of five cyclic
        /// requests, so values refresh about four times a second, and the 20-step progress bar
        /// completes one sweep in 20 ticks, or 5 seconds.
        /// </summary>
        private const int STATUS_TIMER_INTERVAL = 250;
        public ToolTip formMainTooltip = new ToolTip();

        #region Main application controls

        /// <summary>
        /// Each page is created in createControls and shares commDriver, driveParameter and
        /// objectDict. Of the four communication startup pages, only the one matching CommType is
        /// created; the other three stay null.
        /// </summary>
        private ControlScope controlScope;
        private ControlDigitalIO controlDigitalIO;
        private ControlMotorParameter controlMotorParameter;
        private ControlCANopenCommunicationStartup controlCANopenCommunicationStartup;
        private ControlSerialCommunicationStartup controlSerialCommunicationStartup;
        private ControlADSCommunicationStartup controlADSCommunicationStartup;
        public ControlTCPIPCommunicationStartup controlTCPIPCommunicationStartup;
        private ControlServiceMotion controlServiceMotion;
        private ControlCurrentLoop controlCurrentLoop;
        private ControlVelocityLoop controlVelocityLoop;
        private ControlPositionLoop controlPositionLoop;
        private ControlPower controlPower;
        private ControlLimits controlLimits;
        private ControlUnits controlUnits;
        private ControlHoming controlHoming;
        private ControlMoveFixedStop controlMoveFixedStop;
        private ControlFeedback controlFeedback;
        private ControlMotionTasks controlMotionTasks;
        private ControlInterpolatedMotion controlInterpolatedMotion;
        /// <summary>
        /// Holds the ControlSyncMotion page that the buttonSyncMotion main menu button opens.
        /// </summary>
        private ControlSyncMotion controlProfilePosition;
        private ControlMonitorParameters controlMonitorParameters;
        private ControlTerminal controlTerminal;
        private ControlFaultsAndWarnings controlFaultsAndWarnings;
        private ControlExpert controlExpert;
        private ControlSettingsSelectionMenu controlSelectionMenu;
        private ControlStartScreen controlStartScreen;
        private ControlSystem controlSystem;
        private ControlCommutation controlCommutation;
        private ControlCAM controlCAM;
        private ControlDriveMonitor controlDriveMonitor;

        private ControlPNSettings controlPNSettings;
        private ControlProfiDSettings controlPDSettings;
        private ControlAccelerationSensor controlAccSensor;
        private ControlEIPSettings controlEIPSettings;
        #endregion

        #region Forms
        /// <summary>
        /// Each dialog is created once in createControls and reused for every ShowDialog.
        /// formBatchFirmwareUpdate exists only for the TCPIP comm type and is null otherwise, which
        /// is why its menu handler tests for null.
        /// </summary>
        FormTest formTest = null;
        FormFirmwareUpdate formFirmwareUpdate = null;
        FormBatchFirmwareUpdate formBatchFirmwareUpdate = null;
        FormElNameplateUpdate formElNameplateUpdate = null;
        #endregion

        #region Variables
        /// <summary>
        /// Wraps PanelRefreshMethod so that UpdateGUIFromCommType can run it through Invoke on the
        /// form's thread.
        /// </summary>
        private PanelRefresh refreshPanel;
        /// <summary>
        /// Chosen once in the constructor from CommType. Every page, dialog and toolbar handler
        /// writes through this same instance.
        /// </summary>
        private CommInterface commDriver;
        private CANopenObjectDictionary objectDict;
        private DriveParameter driveParameter;
        /// <summary>
        /// Static, so other classes can see the link state. In this file it is only read, except
        /// that the tick clears it when getCommStatus fails.
        /// </summary>
        public static bool CommConnectionActive = false;
        /// <summary>
        /// When true, the tick skips its five cyclic read requests but still polls EEPROM status
        /// while a save or erase is pending.
        /// </summary>
        public static bool StopCyclicRequests = false;

        /// <summary>
        /// Last operation mode reported by the drive. It starts at 0, so a first report of 0 does
        /// not refresh the service motion page, while any other first value does.
        /// </summary>
        private int currentOpMode;
        /// <summary>
        /// Last reply for the position actual object. Before an enable sequence it is written as
        /// the target position, so the drive is enabled with its target equal to the last position
        /// seen here.
        /// </summary>
        private int positionActual;
        /// <summary>
        /// Replies arrive through receiveMessage and are consumed only in
        /// connectionStatusTimer_Tick. All status bar and button updates driven by drive data
        /// therefore happen inside the timer handler.
        /// </summary>
        private ThreadSafeQueue<CommMessage> msgQueue;
        private System.Windows.Forms.Timer connectionStatusTimer;
        /// <summary>
        /// Reused on every connected tick: getCommStatus fills it by ref, and its byte counts feed
        /// the tx and rx labels.
        /// </summary>
        private CommBufferState state = new CommBufferState();
        /// <summary>
        /// Maps each item position in comboBoxSelectSimco to a row index in the TCPIP page's
        /// deviceTable. It is rebuilt together with the items on every drop-down, so both lists
        /// stay aligned.
        /// </summary>
        private List<int> simcoRowIndices = new List<int>();

        /// <summary>
        /// Copied verbatim into the connection status label on every tick, whether or not a
        /// connection is active.
        /// </summary>
        public static string connectionData = String.Empty;

        /// <summary>
        /// Set by Localize in the current UI language and shown by the hover handlers of the
        /// faults, warnings and control priority labels.
        /// </summary>
        public static string TooltipFaults = String.Empty;
        public static string TooltipWarnings = String.Empty;
        public static string TooltipLocalAccess = String.Empty;
        #endregion

        #region Designer controls
        private System.ComponentModel.IContainer components = null;
        private Panel panelMain;
        private SplitContainer splitContainer;
        private MenuStrip menuStrip;
        private ToolStrip toolStrip;
        private ToolStripMenuItem toolStripMenuItemFile;
        private ToolStripMenuItem toolStripMenuItemView;
        private ToolStripMenuItem toolStripMenuItemTools;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemExit;
        private ToolStripMenuItem toolStripMenuItemAbout;
        private ComboBox comboBoxRequestedDriveModes;
        private Button buttonDriveEnable;
        private Button buttonDriveStop;
        private ToolStripStatusLabel statusLabelAppState;
        private ToolStripProgressBar statusStripProgressBar;
        private ToolStripStatusLabel statusLabelConnectionStatus;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabelWarnings;
        private ToolStripStatusLabel statusLabelFaults;
        private ToolStripMenuItem menuItemCommunication;
        private ToolStripMenuItem menuItemFaultsAndWarnings;
        private ToolStripMenuItem menuItemMotionTasks;
        private ToolStripMenuItem menuItemScope;
        private ToolStripMenuItem menuItemParameters;
        private ToolStripMenuItem menuItemExpert;
        private TextBox textBoxActualOpMode;
        private ToolStripStatusLabel toolStripStatusLabelBytesToTransmit;
        private ToolStripStatusLabel toolStripStatusLabelBytesToReceive;
        private Button buttonSaveToEEPROM;
        private ToolStripStatusLabel statusLabelDriveState;
        private ToolStripMenuItem showHelpToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private Button buttonHalt;
        private Button buttonEraseEEPROM;
        private ToolStripMenuItem mainMenuToolStripMenuItem;
        private ToolStripMenuItem cAMDiskToolStripMenuItem;
        private ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private Button buttonRestartDrive;
        private HelpProvider helpProvider;
        private ToolStripMenuItem motorDatabaseUpdateToolStripMenuItem;
        private Button buttonConnect;
        private Button buttonClearFaults;
        private ToolTip toolTipMain;
        private ToolStripMenuItem menuItemMonitor;
        private ToolStripMenuItem menuItemBSensor;
        private ContextMenuStrip contextMenuStripFaults;
        private ToolStripMenuItem toolStripMenuItemClearFaults;
        private ContextMenuStrip contextMenuStripWarnings;
        private ToolStripMenuItem toolStripMenuItemClearWarnings;
        private ComboBox comboBoxSelectSimco;
        private ToolStripMenuItem batchFirmwareUpdateToolStripMenuItem;
        private ToolStripStatusLabel statusLabelControlPrio;
        private ToolStripMenuItem configurationFilesToolStripMenuItem;
        #endregion

        /// <summary>
        /// The order of the steps matters. The language must be known before the culture is set,
        /// startup settings must be read before EdsFile and CommType are used, and the dictionary
        /// must load before any driver or page is built. Any early return leaves closeApp true and
        /// the form half built.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            // Fills ApplicationSettings.CurrentUILanguage, which SetCulture reads on the next
            // call, and builds the language submenu.
            SetApplicationLanguageSettings();

            //Set active culture
            SetCulture();

            // Created before the splash screen so the delegate exists for every later
            // PanelRefreshMethod call.
            refreshPanel = new PanelRefresh(PanelRefreshMethod);

            //Show Splashscreen
            FormSplashScreen formSplashScreen = new FormSplashScreen();
            // Abort from the splash dialog ends construction here, with closeApp set and nothing
            // else initialised.
            if (formSplashScreen.ShowDialog() == DialogResult.Abort)
            {
                closeApp = true;
                return;
            }

            // Loads EdsFile, CommType and the other settings that all later steps depend on.
            ApplicationSettings.ReadStartupSettings();

            // An exception in this block only shows a message. Construction then continues with
            // readFromXMLFile, using whatever EdsFile holds.
            try
            {
                // Placeholder title, replaced by setTitle once an EDS file name is known. Localize
                // also runs here and fills the drive mode combo box items, which the SelectedIndex
                // = 0 assignment further down relies on.
                Text = "MotionGUI - no EDS-File";
                Localize();
                // Per-user application data folder built from the company name plus a fixed
                // subfolder; the scope settings folder is created below it.
                String appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.CompanyName + @"\MotionGUI\";

                if (!Directory.Exists(appData))
                {
                    // Create the directory it does not exist.
                    Directory.CreateDirectory(appData);
                }

                // Directory.CreateDirectory does nothing when the folder already exists and also
                // creates missing parent folders, so no existence check is needed here.
                Directory.CreateDirectory(appData + @"\ScopeSettings\");

                // Range 0 to 20 with step 1. The tick advances Value by one each connected tick
                // and wraps it back to 0.
                this.statusStripProgressBar.Minimum = 0;
                this.statusStripProgressBar.Value = 0;
                this.statusStripProgressBar.Step = 1;
                this.statusStripProgressBar.Maximum = 20;

                driveParameter = new DriveParameter();

                objectDict = new CANopenObjectDictionary();

                msgQueue = new ThreadSafeQueue<CommMessage>();

                // Without an EDS file name, nothing can be loaded, so the form reports the error
                // and stops construction.
                if (ApplicationSettings.EdsFile == null)
                {
                    MessageBox.Show("no eds-filename, exiting", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    closeApp = true;
                    return;
                }

                setTitle(ApplicationSettings.EdsFile);
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Error during open - Level 1 - " + ex1.Message + "\n" + ex1.StackTrace);
            }

            int nCommands = 0;
            // Returns how many commands were read into objectDict. A result of 0 ends construction
            // without a message from this method.
            nCommands = CANopenDictionaryHandler.readFromXMLFile(ApplicationSettings.EdsFile, objectDict, false);

            if (nCommands == 0)
            {
                closeApp = true;
                return;
            }

            // One driver per comm type. The CANopen, serial and TCPIP drivers receive
            // driveParameter, while the ADS driver is built without it. For a CommType outside
            // these four cases, commDriver stays null.
            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    commDriver = new DriverADS();
                    break;

                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    commDriver = new DriverPCANUsbBasic(driveParameter);
                    break;

                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    commDriver = new SerialCom(driveParameter);
                    break;

                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    commDriver = new EthernetComm(driveParameter);
                    break;
            }

            // createControls needs commDriver, and the two register calls need the pages
            // createControls builds, so this order cannot change.
            createControls();
            registerCommunicationListener();
            registerUnitListener();

            try
            {
                // Colours serve as state here: red on the enable button means disabled, and
                // SystemColors.Control on the halt button means not halted. Localize and
                // buttonHalt_Click read these colours back.
                buttonDriveEnable.BackColor = Color.Red;
                buttonHalt.BackColor = SystemColors.Control;

                // The combo box handler ignores input while the box is disabled. Disabling it
                // around the programmatic selection keeps that step inert, and re-enabling it
                // honours the PNET rule in EnableDriveModesComboBox.
                EnableDriveModesComboBox(false);
                comboBoxRequestedDriveModes.SelectedIndex = 0;
                comboBoxRequestedDriveModes.MaxDropDownItems = 20;
                EnableDriveModesComboBox(true);

                // F1 help for the drive mode combo box opens the topic for supported operation
                // modes.
                helpProvider.SetShowHelp(comboBoxRequestedDriveModes, true);
                helpProvider.SetHelpNavigator(comboBoxRequestedDriveModes, HelpNavigator.Topic);
                helpProvider.SetHelpKeyword(comboBoxRequestedDriveModes, MotionControlInterface.Drive.Utilities.GUI.HelpSupport.GetURLForContent(CHMContentKeys.CONTENT_SUPPORTED_OPERATION_MODES));

                // The menu, start screen and expert pages raise these handlers for their buttons.
                // The handler fields are assigned before SetEventHandlers runs on each page.
                controlSelectionMenu.settingsButtonPressed = new EventHandler(settingsButtonPressed);
                controlStartScreen.mainMenuButtonPressed = new EventHandler(mainMenuButtonPressed);
                controlExpert.mainMenuButtonPressed = new EventHandler(mainMenuButtonPressed);
                controlSelectionMenu.SetEventHandlers();
                controlStartScreen.SetEventHandlers();
                controlExpert.SetEventHandlers();

                // Left-side pages go back to the settings selection menu and right-side pages go
                // back to the start screen, as recorded in listUserControls.
                foreach (ControlLocation controlLocation in listUserControls)
                {
                    if (controlLocation.screenLocation == CONTROL_LOCATION_LEFT)
                    {
                        controlLocation.ctrl.backButtonClick = new EventHandler(backButtonPressed);
                    }
                    else
                    {
                        controlLocation.ctrl.backButtonClick = new EventHandler(mainMenuBackButtonPressed);
                    }
                }

                // Initial layout: selection menu on the left and start screen on the right. The
                // right side is replaced again a few lines below.
                addControlToSplitContainer(controlSelectionMenu, CONTROL_LOCATION_LEFT);
                addControlToSplitContainer(controlStartScreen, CONTROL_LOCATION_RIGHT);

                controlUnits.InitUnits();

                StopCyclicRequests = false;

                // Stops every right-side page and empties the right panel, so the window opens
                // showing the communication startup page instead of the start screen.
                removeControls(CONTROL_LOCATION_RIGHT);

                // The interval is set here, but ticks begin only after Start at the end of the
                // constructor. receiveMessage drops replies until then.
                connectionStatusTimer.Interval = STATUS_TIMER_INTERVAL;
                switch (ApplicationSettings.CommType)
                {
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                        splitContainer.Panel2.Controls.Add(controlADSCommunicationStartup);
                        controlADSCommunicationStartup.start();
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                        splitContainer.Panel2.Controls.Add(controlCANopenCommunicationStartup);
                        controlCANopenCommunicationStartup.start();
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                        splitContainer.Panel2.Controls.Add(controlSerialCommunicationStartup);
                        controlSerialCommunicationStartup.start();
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                        splitContainer.Panel2.Controls.Add(controlTCPIPCommunicationStartup);
                        controlTCPIPCommunicationStartup.start();
                        break;
                }

                // Called directly rather than through Invoke, because the constructor already runs
                // on the form's thread. It applies the panel state for the current DeviceCommType.
                PanelRefreshMethod();

                connectionStatusTimer.Start();
            }
            catch (Exception ex1)
            {
                MessageBox.Show("Error during open - Level 3 - " + ex1.Message + "\n" + ex1.StackTrace);
            }
        }

        /// <summary>
        /// Builds one menu item per available UI language, in the order of AvailableUILanguages,
        /// and checks the stored one. LanguageToolStringMenuItem_Click relies on that order,
        /// because it passes the item's position to SetLanguage.
        /// </summary>
        private void SetApplicationLanguageSettings()
        {
            try
            {
                ApplicationSettings.CurrentUILanguage.shortName = Settings.Default.CurrentUILanguage;
                ApplicationSettings.CurrentUILanguage.name = CultureInfo.GetCultureInfo(Settings.Default.CurrentUILanguage).NativeName;
                foreach (ApplicationSettings.UILanguage language in ApplicationSettings.AvailableUILanguages)
                {
                    ToolStripMenuItem menuitem = new ToolStripMenuItem(language.name);
                    menuitem.Click += new EventHandler(LanguageToolStringMenuItem_Click);
                    if (language.shortName == Settings.Default.CurrentUILanguage)
                    {
                        menuitem.Checked = true;
                    }
                    languageToolStripMenuItem.DropDownItems.Add(menuitem);
                }
            }
            catch (Exception)
            {
                // Fallback when the stored setting is unusable, for example when
                // CultureInfo.GetCultureInfo rejects the name. It switches to en-US and replaces
                // any partly built submenu with a single checked item, so SetCulture receives a
                // valid name.
                ApplicationSettings.CurrentUILanguage.shortName = "en-US";
                ApplicationSettings.CurrentUILanguage.name = CultureInfo.GetCultureInfo("en-US").NativeName;
                ToolStripMenuItem menuitem = new ToolStripMenuItem(ApplicationSettings.CurrentUILanguage.name);
                menuitem.Click += new EventHandler(LanguageToolStringMenuItem_Click);
                menuitem.Checked = true;
                languageToolStripMenuItem.DropDownItems.Clear();
                languageToolStripMenuItem.DropDownItems.Add(menuitem);
            }
        }

        /// <summary>
        /// Sets both formatting culture and UI culture on the current thread. ResourceManager
        /// lookups without an explicit culture, such as LocalizedText.ResourceManager.GetString in
        /// the tick, resolve against the UI culture.
        /// </summary>
        private void SetCulture()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(ApplicationSettings.CurrentUILanguage.shortName);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(ApplicationSettings.CurrentUILanguage.shortName);
        }

        /// <summary>
        /// Reapplies all visible texts in the current language, and can run again at any time after
        /// a language switch or comm type change. Where a caption shows state, the state is read
        /// back from the control's colour, so switching languages keeps the displayed state.
        /// </summary>
        private void Localize()
        {
            SetCulture();

            //StatusStrip
            TooltipFaults = LocalizedText.ToolStrip_Txt_FormMain_StatusFaultsToolTip;
            TooltipWarnings = LocalizedText.ToolStrip_Txt_FormMain_StatusWarningsToolTip;
            TooltipLocalAccess = LocalizedText.ToolStrip_Txt_FormMain_LocalAccessToolTip;

            //
            //Toolstrip

            // Button
            buttonConnect.Text = LocalizedText.Button_Txt_CAN_Connect; //Connect
            buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveDisabled; //Disabled
            buttonHalt.Text = LocalizedText.Button_Txt_FormMain_DriveHalt;//Halt
            buttonDriveStop.Text = LocalizedText.Button_Txt_FormMain_DriveStop; //Stop
            buttonSaveToEEPROM.Text = LocalizedText.Button_Txt_FormMain_SaveToEEPROM;
            buttonEraseEEPROM.Text = LocalizedText.Button_Txt_FormMain_EraseEEPROM; //Erase
            buttonRestartDrive.Text = LocalizedText.Button_Txt_FormMain_Restart_Drive; //Restart Drive
            buttonClearFaults.Text = LocalizedText.Button_Txt_FormMain_Clear_Faults; //Clear Faults

            //MenuStrips
            menuStrip.Text = LocalizedText.MenuStrip_Txt_FormMain_menuStrip;
            statusStrip.Text = LocalizedText.StatusStrip_Txt_FormMain_statusStrip;
            toolStrip.Text = LocalizedText.ToolStrip_Txt_FormMain_toolStrip;

            toolStripMenuItemAbout.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemAbout;
            toolStripMenuItemExit.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemExit;
            toolStripMenuItemFile.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemFile;
            toolStripMenuItemHelp.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemHelp;
            toolStripMenuItemTools.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemTools;
            toolStripMenuItemView.Text = LocalizedText.ToolStrip_Txt_FormMain_MenuItemView;

            // ToolStrip Menu
            menuItemCommunication.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemCommunication;
            menuItemExpert.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemExpert;
            menuItemFaultsAndWarnings.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemFaultsWarnings;
            menuItemMotionTasks.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemMotionTasks;
            menuItemParameters.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemParameters;
            menuItemScope.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemScope;
            showHelpToolStripMenuItem.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemShowHelp;
            configurationFilesToolStripMenuItem.Text = LocalizedText.MenuStrip_Txt_FormMain_Configuration_Files;
            mainMenuToolStripMenuItem.Text = LocalizedText.Button_Txt_MainMenu;
            cAMDiskToolStripMenuItem.Text = LocalizedText.Label_Txt_CAM_CAMDisk;
            languageToolStripMenuItem.Text = LocalizedText.ToolStrip_Txt_FormMain_Language;

            // A red enable button means disabled. This keeps the caption consistent with the
            // state, which buttonDriveEnable_Click compares against localised text.
            if (buttonDriveEnable.BackColor == Color.Red)
            {
                buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveDisabled;
            }
            else
            {
                buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveEnabled;
            }

            firmwareUpdateToolStripMenuItem.Text = LocalizedText.MenuStrip_Txt_FormMain_MenuItemFirmwareUpdate;

            // Red means faults are present; any other colour, including the white start state,
            // gets the no-faults text.
            if (statusLabelFaults.BackColor == Color.Red)
            {
                statusLabelFaults.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusFaults;
            }
            else
            {
                statusLabelFaults.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoFaults;
            }

            // Same colour rule as the faults label: only red selects the warnings text.
            if (statusLabelWarnings.BackColor == Color.Red)
            {
                statusLabelWarnings.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusWarnings;
            }
            else
            {
                statusLabelWarnings.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoWarnings;
            }

            statusLabelConnectionStatus.ToolTipText = LocalizedText.ToolStrip_Txt_FormMain_StatusLabelConnectionStatusToolTip;

            toolTipMain.SetToolTip(buttonClearFaults, LocalizedText.ToolTip_Txt_FormMain_ClearFaults);

            //Drive Modes
            int indexOpModes = comboBoxRequestedDriveModes.SelectedIndex;
            // Clearing the items resets SelectedIndex, so the index is saved before the list is
            // refilled with localised mode names and restored afterwards. On the first call the
            // saved value is -1 and nothing is selected.
            comboBoxRequestedDriveModes.Items.Clear();
            comboBoxRequestedDriveModes.Items.AddRange(OperationModes.GetLocalizedOpModes());
            comboBoxRequestedDriveModes.SelectedIndex = indexOpModes;

            // Relocalises every page currently hosted in either panel. A child that is not a
            // ControlTemplate, or whose Localize throws, is skipped silently.
            foreach (Control control in splitContainer.Panel1.Controls)
            {
                try
                {
                    ControlTemplate dCtrl = (ControlTemplate)control;
                    dCtrl.Localize();
                }
                catch (Exception)
                {
                }
            }
            foreach (Control control in splitContainer.Panel2.Controls)
            {
                try
                {
                    ControlTemplate dCtrl = (ControlTemplate)control;
                    dCtrl.Localize();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Close raises FormClosing, so exiting goes through FormMain_Closing, which stops pages,
        /// disconnects and saves settings.
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The title always gets the fixed prefix plus the given EDS file name. The window icon is
        /// set here as well.
        /// </summary>
        public void setTitle(String title)
        {
            this.Text = "MotionGUI - EDS-File: " + title;
            this.Icon = MotionControlInterface.Properties.Resources.iconTALVIDEXLogo;
        }

        /// <summary>
        /// Clicking either the warnings or the faults label opens the faults and warnings page on
        /// the right side.
        /// </summary>
        private void statusLabelWarnings_Click(object sender, EventArgs e)
        {
            menuItemFaultsAndWarnings_Click(null, null);
        }

        private void statusLabelFaults_Click(object sender, EventArgs e)
        {
            menuItemFaultsAndWarnings_Click(null, null);
        }

        /// <summary>
        /// Toggles which side controls the drive, and only while connected. A yellow label means
        /// the last statusword showed local control, so the click offers switching to PLC control;
        /// otherwise it offers local control. The label changes only when a later statusword reply
        /// arrives.
        /// </summary>
        private void statusLabelControlPrio_Click(object sender, EventArgs e)
        {
            if (CommConnectionActive)
            {
                int id = driveParameter.getCANopenSDOID(0);
                DialogResult dr = DialogResult.None;

                if (statusLabelControlPrio.BackColor != Color.Yellow)
                {
                    dr = MessageBox.Show(LocalizedText.MsgBox_Local_Control, LocalizedText.MsgBox_Caption_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        // Writes 1 to this object for local control and 0 for PLC control, as the
                        // inline comments state.
                        commDriver.write(id, 0x22, 0x3B0D0000, 1); // local control
                    }
                }
                else
                {
                    dr = MessageBox.Show(LocalizedText.MsgBox_PLC_Control, LocalizedText.MsgBox_Caption_Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        commDriver.write(id, 0x22, 0x3B0D0000, 0); // PLC control
                    }
                }
            }
        }

        /// <summary>
        /// Shows the communication startup page for the configured comm type on the right. It adds
        /// the page directly instead of through addControl, so the page is started but not
        /// relocalised here.
        /// </summary>
        private void menuItemCommunication_Click(object sender, EventArgs e)
        {
            removeControls(CONTROL_LOCATION_RIGHT);

            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    splitContainer.Panel2.Controls.Add(controlADSCommunicationStartup);
                    controlADSCommunicationStartup.start();
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    splitContainer.Panel2.Controls.Add(controlCANopenCommunicationStartup);
                    controlCANopenCommunicationStartup.start();
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    splitContainer.Panel2.Controls.Add(controlSerialCommunicationStartup);
                    controlSerialCommunicationStartup.start();
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    splitContainer.Panel2.Controls.Add(controlTCPIPCommunicationStartup);
                    controlTCPIPCommunicationStartup.start();
                    break;
            }
        }

        /// <summary>
        /// Same right-panel switch as menuItemCommunication_Click, covering the ADS, CANopen and
        /// serial comm types.
        /// </summary>
        private void menuItemStartup_Click(object sender, EventArgs e)
        {
            removeControls(CONTROL_LOCATION_RIGHT);
            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    splitContainer.Panel2.Controls.Add(controlADSCommunicationStartup);
                    controlADSCommunicationStartup.start();
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    splitContainer.Panel2.Controls.Add(controlCANopenCommunicationStartup);
                    controlCANopenCommunicationStartup.start();
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    splitContainer.Panel2.Controls.Add(controlSerialCommunicationStartup);
                    controlSerialCommunicationStartup.start();
                    break;
            }

        }

        /// <summary>
        /// Each of these menu handlers replaces the whole target panel through addControl, stopping
        /// every page listed on that side first.
        /// </summary>
        private void menuItemFaultsAndWarnings_Click(object sender, EventArgs e)
        {
            addControl(controlFaultsAndWarnings, CONTROL_LOCATION_RIGHT);
        }

        private void menuItemServieMotion_Click(object sender, EventArgs e)
        {
            addControl(controlServiceMotion, CONTROL_LOCATION_LEFT);
        }

        private void menuItemMotionTasks_Click(object sender, EventArgs e)
        {
            addControl(controlMotionTasks, CONTROL_LOCATION_RIGHT);
        }

        private void menuItemScope_Click(object sender, EventArgs e)
        {
            addControl(controlScope, CONTROL_LOCATION_RIGHT);
        }

        private void menuItemParameters_Click(object sender, EventArgs e)
        {
            addControl(controlMonitorParameters, CONTROL_LOCATION_RIGHT);
        }

        private void menuItemMonitor_Click(object sender, EventArgs e)
        {
            addControl(controlDriveMonitor, CONTROL_LOCATION_RIGHT);

        }

        private void menuItemBSensor_Click(object sender, EventArgs e)
        {
            addControl(controlAccSensor, CONTROL_LOCATION_RIGHT);
        }

        private void menuItemTerminal_Click(object sender, EventArgs e)
        {
            addControl(controlTerminal, CONTROL_LOCATION_LEFT);
        }

        /// <summary>
        /// The dialog instance is created once in createControls, so state held by the form remains
        /// between openings.
        /// </summary>
        private void menuItemFirmwareUpdate_Click(object sender, EventArgs e)
        {
            formFirmwareUpdate.ShowDialog();
        }

        private void motorDatabaseUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formElNameplateUpdate.ShowDialog();
        }

        private void firmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formFirmwareUpdate.ShowDialog();
        }

        /// <summary>
        /// The batch dialog exists only when CommType is TCPIP; for other comm types this menu item
        /// is hidden and the field is null.
        /// </summary>
        private void batchFirmwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (formBatchFirmwareUpdate != null)
            {
                formBatchFirmwareUpdate.ShowDialog();
            }
        }

        private void menuItemExpert_Click(object sender, EventArgs e)
        {
            addControl(controlExpert, CONTROL_LOCATION_LEFT);
        }

        private void viewParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlMonitorParameters, CONTROL_LOCATION_RIGHT);
        }

        private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            FormAboutWindow formAboutWindow = new FormAboutWindow();

            formAboutWindow.ShowDialog();
        }

        /// <summary>
        /// The help file path is relative to the current working directory. If the file is missing,
        /// the click does nothing.
        /// </summary>
        private void showHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string helpFile = "Documentation/EN_simco_CHM.chm";

            FileInfo helpFileInfo = new FileInfo(helpFile);

            if (helpFileInfo.Exists)
            {
                Help.ShowHelp(this, helpFile, "/EN/Content/Inst_Connection_Overview_001.html");
            }
        }

        /// <summary>
        /// Opens the configuration files folder under the current working directory by passing the
        /// folder path to Process.Start.
        /// </summary>
        private void configurationFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + "\\GlobalResources\\Files");
        }

        /// <summary>
        /// Unchecks every language item, then uses the clicked item's position in the submenu as
        /// the language index. Localize then reapplies the culture and every text. In the en-US
        /// fallback menu, the only item has index 0.
        /// </summary>
        private void LanguageToolStringMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem menuitem in languageToolStripMenuItem.DropDownItems)
            {
                menuitem.Checked = false;
            }

            int selectedIndex = languageToolStripMenuItem.DropDownItems.IndexOf((ToolStripMenuItem)sender);

            ApplicationSettings.SetLanguage(selectedIndex);

            ((ToolStripMenuItem)sender).Checked = true;

            Localize();
        }

        /// <summary>
        /// Dispatches on the Name of the clicked button in the settings selection menu; unknown
        /// names do nothing. Every page goes to the left panel except the ProfiD settings page,
        /// which is listed as right-side in listUserControls and opens on the right.
        /// </summary>
        private void settingsButtonPressed(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            switch (button.Name)
            {
                case "buttonPower":
                    addControl(controlPower, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonMotor":
                    addControl(controlMotorParameter, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonFeedback":
                    addControl(controlFeedback, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonUnits":
                    addControl(controlUnits, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonLimits":
                    addControl(controlLimits, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonHome":
                    addControl(controlHoming, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonCurrentLoop":
                    addControl(controlCurrentLoop, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonPositionLoop":
                    addControl(controlPositionLoop, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonVelocityLoop":
                    addControl(controlVelocityLoop, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonDigitalIO":
                    addControl(controlDigitalIO, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonServiceMotion":
                    addControl(controlServiceMotion, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonTerminal":
                    addControl(controlTerminal, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonSystem":
                    addControl(controlSystem, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonCommutation":
                    addControl(controlCommutation, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonProfinetSettings":
                    addControl(controlPNSettings, CONTROL_LOCATION_LEFT);
                    break;
                case "buttonProfiDSettings":
                    addControl(controlPDSettings, CONTROL_LOCATION_RIGHT);
                    break;
                case "buttonEIPSettings":
                    addControl(controlEIPSettings, CONTROL_LOCATION_LEFT);
                    break;
            }
        }

        /// <summary>
        /// Back from any left-side page returns the left panel to the settings selection menu.
        /// </summary>
        private void backButtonPressed(object sender, EventArgs e)
        {
            addControl(controlSelectionMenu, CONTROL_LOCATION_LEFT);
        }

        /// <summary>
        /// The test button opens a modal dialog and leaves both panels alone. Every other name
        /// first empties the right panel, so a name matched by no case leaves the right side blank.
        /// </summary>
        private void mainMenuButtonPressed(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (button.Name == "buttonTest")
            {
                formTest.ShowDialog();
            }
            else
            {
                removeControls(CONTROL_LOCATION_RIGHT);

                switch (button.Name)
                {
                    case "buttonScope":
                        addControl(controlScope, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonMotionTask":
                        addControl(controlMotionTasks, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonCommunication":
                        switch (ApplicationSettings.CommType)
                        {
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                                // Unlike addControl, this path neither localises nor stops the
                                // panel's controls, beyond the removeControls call above.
                                addControlToSplitContainer(controlADSCommunicationStartup, CONTROL_LOCATION_RIGHT);
                                controlADSCommunicationStartup.start();
                                break;
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                                addControlToSplitContainer(controlCANopenCommunicationStartup, CONTROL_LOCATION_RIGHT);
                                controlCANopenCommunicationStartup.start();
                                break;
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                                addControlToSplitContainer(controlSerialCommunicationStartup, CONTROL_LOCATION_RIGHT);
                                controlSerialCommunicationStartup.start();
                                break;
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                                addControlToSplitContainer(controlTCPIPCommunicationStartup, CONTROL_LOCATION_RIGHT);
                                controlTCPIPCommunicationStartup.start();
                                break;
                        }
                        break;
                    case "buttonParameters":
                        addControl(controlMonitorParameters, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonCAMDisk":
                        addControl(controlCAM, CONTROL_LOCATION_RIGHT);
                        break;
                    // The monitor page is started by addControl and then started again by the
                    // explicit start call that follows.
                    case "buttonMonitor":
                        addControl(controlDriveMonitor, CONTROL_LOCATION_RIGHT);
                        controlDriveMonitor.start();
                        break;
                    case "buttonInterpolatedMotion":
                        addControl(controlInterpolatedMotion, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonSyncMotion":
                        addControl(controlProfilePosition, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonMoveFixedStop":
                        addControl(controlMoveFixedStop, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonErrorsAndWarnings":
                        addControl(controlFaultsAndWarnings, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonPROFINETUtils":
                        addControl(controlPNSettings, CONTROL_LOCATION_RIGHT);
                        break;
                    case "buttonAccelerationSensor":
                        addControl(controlAccSensor, CONTROL_LOCATION_RIGHT);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Back from any right-side page returns the right panel to the start screen.
        /// </summary>
        private void mainMenuBackButtonPressed(object sender, EventArgs e)
        {
            addControl(controlStartScreen, CONTROL_LOCATION_RIGHT);
        }

        // toolstrip menu events
        private void powerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlPower, CONTROL_LOCATION_LEFT);
        }

        private void motorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlMotorParameter, CONTROL_LOCATION_LEFT);
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlFeedback, CONTROL_LOCATION_LEFT);
        }

        private void unitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlUnits, CONTROL_LOCATION_LEFT);
        }

        private void limitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlLimits, CONTROL_LOCATION_LEFT);
        }

        private void homeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlHoming, CONTROL_LOCATION_LEFT);
        }

        private void currentLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlCurrentLoop, CONTROL_LOCATION_LEFT);
        }

        private void positionLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlPositionLoop, CONTROL_LOCATION_LEFT);
        }

        private void velocityLoopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlVelocityLoop, CONTROL_LOCATION_LEFT);
        }

        private void digitalIOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlDigitalIO, CONTROL_LOCATION_LEFT);
        }

        private void terminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlTerminal, CONTROL_LOCATION_LEFT);
        }

        private void serviceMotionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlServiceMotion, CONTROL_LOCATION_LEFT);
        }

        /// <summary>
        /// Main Menu in the View menu replaces the right panel with the start screen; the left
        /// panel keeps its page.
        /// </summary>
        private void mainMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlStartScreen, CONTROL_LOCATION_RIGHT);
        }

        private void cAMDiskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addControl(controlCAM, CONTROL_LOCATION_RIGHT);
        }

        /// <summary>
        /// Ignores the arguments and rebuilds the whole status text from the unit manager's current
        /// position, velocity, acceleration, voltage and current units, as in "units p:&lt;pos&gt;
        /// v:&lt;vel&gt; a:&lt;acc&gt; u:&lt;volt&gt; i:&lt;cur&gt;".
        /// </summary>
        public void NotifyUnitChanged(UnitType type, int value)
        {
            statusLabelAppState.Text = "units p:" + Unit.GetUnitDescription(UnitManager.UManager.ActualPositionUnit);
            statusLabelAppState.Text += " v:" + Unit.GetUnitDescription(UnitManager.UManager.ActualVelocityUnit);
            statusLabelAppState.Text += " a:" + Unit.GetUnitDescription(UnitManager.UManager.ActualAccelerationUnit);
            statusLabelAppState.Text += " u:" + Unit.GetUnitDescription(UnitManager.UManager.ActualVoltageUnit);
            statusLabelAppState.Text += " i:" + Unit.GetUnitDescription(UnitManager.UManager.ActualCurrentUnit);
        }

        /// <summary>
        /// Shutdown order: stop every listed page, disconnect through the startup page of the
        /// configured comm type, save the scope settings, and write the application settings file
        /// last.
        /// </summary>
        private void FormMain_Closing(object sender, EventArgs e)
        {
            foreach (ControlLocation controlLocation in listUserControls)
            {
                controlLocation.ctrl.stop();
            }


            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    controlCANopenCommunicationStartup.disconnect_Click(sender, e);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    controlADSCommunicationStartup.buttonDisconnect_Click(sender, e);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    controlSerialCommunicationStartup.buttonDisconnect_Click(sender, e);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    controlTCPIPCommunicationStartup.buttonDisconnect_Click(sender, e);
                    break;
            }

            controlScope.StoreCurrentSettings();

            ApplicationSettings.WriteAppSettingsFile();
        }

        /// <summary>
        /// Standard designer disposal. Only the components container is disposed here; the timer,
        /// tooltip and context menus were created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. The drive mode handler is attached to
        /// SelectionChangeCommitted, which fires only on user selection, and KeyPreview lets
        /// FormMain_KeyDown see F11 and F12 even when a child control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panelMain = new System.Windows.Forms.Panel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCommunication = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMotionTasks = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemScope = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.cAMDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFaultsAndWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBSensor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExpert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFirmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.motorDatabaseUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.showHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.comboBoxRequestedDriveModes = new System.Windows.Forms.ComboBox();
            this.buttonDriveEnable = new System.Windows.Forms.Button();
            this.buttonDriveStop = new System.Windows.Forms.Button();
            this.connectionStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabelAppState = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelControlPrio = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelWarnings = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelFaults = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelDriveState = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelBytesToTransmit = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelBytesToReceive = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBoxActualOpMode = new System.Windows.Forms.TextBox();
            this.buttonSaveToEEPROM = new System.Windows.Forms.Button();
            this.buttonHalt = new System.Windows.Forms.Button();
            this.buttonEraseEEPROM = new System.Windows.Forms.Button();
            this.buttonRestartDrive = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonClearFaults = new System.Windows.Forms.Button();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripFaults = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearFaults = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripWarnings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemClearWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxSelectSimco = new System.Windows.Forms.ComboBox();
            this.configurationFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStripFaults.SuspendLayout();
            this.contextMenuStripWarnings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer.Size = new System.Drawing.Size(1053, 668);
            this.splitContainer.SplitterDistance = 486;
            this.splitContainer.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.splitContainer);
            this.panelMain.Location = new System.Drawing.Point(0, 54);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1053, 668);
            this.panelMain.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemView,
            this.toolStripMenuItemTools,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1053, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(35, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(91, 22);
            this.toolStripMenuItemExit.Text = "Exit";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuToolStripMenuItem,
            this.menuItemCommunication,
            this.menuItemMotionTasks,
            this.menuItemScope,
            this.menuItemParameters,
            this.menuItemMonitor,
            this.cAMDiskToolStripMenuItem,
            this.menuItemFaultsAndWarnings,
            this.menuItemBSensor,
            this.menuItemExpert});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(45, 20);
            this.toolStripMenuItemView.Text = "&View";
            // 
            // mainMenuToolStripMenuItem
            // 
            this.mainMenuToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mainMenuToolStripMenuItem.Image = MotionControlInterface.Properties.Resources.iconStart;
            this.mainMenuToolStripMenuItem.Name = "mainMenuToolStripMenuItem";
            this.mainMenuToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.mainMenuToolStripMenuItem.Text = "Main Menu";
            this.mainMenuToolStripMenuItem.Click += new System.EventHandler(this.mainMenuToolStripMenuItem_Click);
            // 
            // menuItemCommunication
            // 
            this.menuItemCommunication.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemCommunication.Image = MotionControlInterface.Properties.Resources.iconCommunication;
            this.menuItemCommunication.Name = "menuItemCommunication";
            this.menuItemCommunication.Size = new System.Drawing.Size(173, 22);
            this.menuItemCommunication.Text = "Communication";
            this.menuItemCommunication.Click += new System.EventHandler(this.menuItemCommunication_Click);
            // 
            // menuItemMotionTasks
            // 
            this.menuItemMotionTasks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemMotionTasks.Image = MotionControlInterface.Properties.Resources.iconMotionTask;
            this.menuItemMotionTasks.Name = "menuItemMotionTasks";
            this.menuItemMotionTasks.Size = new System.Drawing.Size(173, 22);
            this.menuItemMotionTasks.Text = "Motion Tasks";
            this.menuItemMotionTasks.Click += new System.EventHandler(this.menuItemMotionTasks_Click);
            // 
            // menuItemScope
            // 
            this.menuItemScope.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemScope.Image = MotionControlInterface.Properties.Resources.iconScope;
            this.menuItemScope.Name = "menuItemScope";
            this.menuItemScope.Size = new System.Drawing.Size(173, 22);
            this.menuItemScope.Text = "Scope";
            this.menuItemScope.Click += new System.EventHandler(this.menuItemScope_Click);
            // 
            // menuItemParameters
            // 
            this.menuItemParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemParameters.Image = MotionControlInterface.Properties.Resources.iconParameter;
            this.menuItemParameters.Name = "menuItemParameters";
            this.menuItemParameters.Size = new System.Drawing.Size(173, 22);
            this.menuItemParameters.Text = "Parameters";
            this.menuItemParameters.Click += new System.EventHandler(this.menuItemParameters_Click);
            // 
            // menuItemMonitor
            // 
            this.menuItemMonitor.Name = "menuItemMonitor";
            this.menuItemMonitor.Size = new System.Drawing.Size(173, 22);
            this.menuItemMonitor.Text = "Monitor";
            this.menuItemMonitor.Click += new System.EventHandler(this.menuItemMonitor_Click);
            // 
            // cAMDiskToolStripMenuItem
            // 
            this.cAMDiskToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cAMDiskToolStripMenuItem.Image = MotionControlInterface.Properties.Resources.iconParameter;
            this.cAMDiskToolStripMenuItem.Name = "cAMDiskToolStripMenuItem";
            this.cAMDiskToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.cAMDiskToolStripMenuItem.Text = "CAM Disk";
            this.cAMDiskToolStripMenuItem.Click += new System.EventHandler(this.cAMDiskToolStripMenuItem_Click);
            // 
            // menuItemFaultsAndWarnings
            // 
            this.menuItemFaultsAndWarnings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemFaultsAndWarnings.Image = MotionControlInterface.Properties.Resources.iconErrorsAndWarnings1;
            this.menuItemFaultsAndWarnings.Name = "menuItemFaultsAndWarnings";
            this.menuItemFaultsAndWarnings.Size = new System.Drawing.Size(173, 22);
            this.menuItemFaultsAndWarnings.Text = "Faults and Warnings";
            this.menuItemFaultsAndWarnings.Click += new System.EventHandler(this.menuItemFaultsAndWarnings_Click);
            // 
            // menuItemBSensor
            // 
            this.menuItemBSensor.Name = "menuItemBSensor";
            this.menuItemBSensor.Size = new System.Drawing.Size(173, 22);
            this.menuItemBSensor.Text = "Acceleration Sensor";
            this.menuItemBSensor.Click += new System.EventHandler(this.menuItemBSensor_Click);
            // 
            // menuItemExpert
            // 
            this.menuItemExpert.Name = "menuItemExpert";
            this.menuItemExpert.Size = new System.Drawing.Size(173, 22);
            this.menuItemExpert.Text = "Expert";
            this.menuItemExpert.Click += new System.EventHandler(this.menuItemExpert_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firmwareUpdateToolStripMenuItem,
            this.batchFirmwareUpdateToolStripMenuItem,
            this.motorDatabaseUpdateToolStripMenuItem,
            this.languageToolStripMenuItem});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            this.toolStripMenuItemTools.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemTools.Text = "&Tools";
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.firmwareUpdateToolStripMenuItem.Image = MotionControlInterface.Properties.Resources.iconTerminal;
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpdateToolStripMenuItem_Click);
            // 
            // batchFirmwareUpdateToolStripMenuItem
            // 
            this.batchFirmwareUpdateToolStripMenuItem.Name = "batchFirmwareUpdateToolStripMenuItem";
            this.batchFirmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.batchFirmwareUpdateToolStripMenuItem.Text = "Batch Firmware Update";
            this.batchFirmwareUpdateToolStripMenuItem.Click += new System.EventHandler(this.batchFirmwareUpdateToolStripMenuItem_Click);
            // 
            // motorDatabaseUpdateToolStripMenuItem
            // 
            this.motorDatabaseUpdateToolStripMenuItem.Name = "motorDatabaseUpdateToolStripMenuItem";
            this.motorDatabaseUpdateToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.motorDatabaseUpdateToolStripMenuItem.Text = "Motor Database Update";
            this.motorDatabaseUpdateToolStripMenuItem.Click += new System.EventHandler(this.motorDatabaseUpdateToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAbout,
            this.showHelpToolStripMenuItem,
            this.configurationFilesToolStripMenuItem});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(40, 20);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // toolStripMenuItemAbout
            // 
            this.toolStripMenuItemAbout.Image = MotionControlInterface.Properties.Resources.iconAbout;
            this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
            this.toolStripMenuItemAbout.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItemAbout.Text = "&About";
            this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
            // 
            // showHelpToolStripMenuItem
            // 
            this.showHelpToolStripMenuItem.Image = MotionControlInterface.Properties.Resources.iconHelp;
            this.showHelpToolStripMenuItem.Name = "showHelpToolStripMenuItem";
            this.showHelpToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.showHelpToolStripMenuItem.Text = "Show &Help";
            this.showHelpToolStripMenuItem.Click += new System.EventHandler(this.showHelpToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpKeyword(this.toolStrip, "EN/Content/mGui_Descriptions_001.html#Control Bar");
            this.helpProvider.SetHelpNavigator(this.toolStrip, System.Windows.Forms.HelpNavigator.Topic);
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.helpProvider.SetShowHelp(this.toolStrip, true);
            this.toolStrip.Size = new System.Drawing.Size(1053, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip2";
            // 
            // comboBoxRequestedDriveModes
            // 
            this.comboBoxRequestedDriveModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRequestedDriveModes.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxRequestedDriveModes.FormattingEnabled = true;
            this.comboBoxRequestedDriveModes.Location = new System.Drawing.Point(11, 26);
            this.comboBoxRequestedDriveModes.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxRequestedDriveModes.Name = "comboBoxRequestedDriveModes";
            this.comboBoxRequestedDriveModes.Size = new System.Drawing.Size(134, 22);
            this.comboBoxRequestedDriveModes.TabIndex = 4;
            this.comboBoxRequestedDriveModes.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDriveModes_SelectedIndexChanged);
            // 
            // buttonDriveEnable
            // 
            this.buttonDriveEnable.BackColor = System.Drawing.Color.Red;
            this.buttonDriveEnable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDriveEnable.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDriveEnable.Location = new System.Drawing.Point(283, 26);
            this.buttonDriveEnable.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDriveEnable.Name = "buttonDriveEnable";
            this.buttonDriveEnable.Size = new System.Drawing.Size(70, 23);
            this.buttonDriveEnable.TabIndex = 6;
            this.buttonDriveEnable.Text = "Disabled";
            this.buttonDriveEnable.UseVisualStyleBackColor = false;
            this.buttonDriveEnable.Click += new System.EventHandler(this.buttonDriveEnable_Click);
            // 
            // buttonDriveStop
            // 
            this.buttonDriveStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDriveStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDriveStop.Location = new System.Drawing.Point(357, 26);
            this.buttonDriveStop.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDriveStop.Name = "buttonDriveStop";
            this.buttonDriveStop.Size = new System.Drawing.Size(98, 23);
            this.buttonDriveStop.TabIndex = 7;
            this.buttonDriveStop.Text = "Quick Stop (F12)";
            this.buttonDriveStop.UseVisualStyleBackColor = true;
            this.buttonDriveStop.Click += new System.EventHandler(this.buttonDriveStop_Click);
            // 
            // connectionStatusTimer
            // 
            this.connectionStatusTimer.Tick += new System.EventHandler(this.connectionStatusTimer_Tick);
            // 
            // statusStrip
            // 
            this.statusStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.statusStrip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider.SetHelpKeyword(this.statusStrip, "EN/Content/mGui_Descriptions_001.html#Status Bar");
            this.helpProvider.SetHelpNavigator(this.statusStrip, System.Windows.Forms.HelpNavigator.Topic);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelAppState,
            this.statusLabelControlPrio,
            this.statusLabelWarnings,
            this.statusLabelFaults,
            this.statusLabelDriveState,
            this.statusLabelConnectionStatus,
            this.statusStripProgressBar,
            this.toolStripStatusLabelBytesToTransmit,
            this.toolStripStatusLabelBytesToReceive});
            this.statusStrip.Location = new System.Drawing.Point(0, 721);
            this.statusStrip.Name = "statusStrip";
            this.helpProvider.SetShowHelp(this.statusStrip, true);
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(1053, 26);
            this.statusStrip.TabIndex = 7;
            this.statusStrip.Text = "statusStrip";
            // 
            // statusLabelAppState
            // 
            this.statusLabelAppState.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelAppState.Margin = new System.Windows.Forms.Padding(1);
            this.statusLabelAppState.Name = "statusLabelAppState";
            this.statusLabelAppState.Size = new System.Drawing.Size(202, 24);
            this.statusLabelAppState.Spring = true;
            this.statusLabelAppState.Text = "Ready";
            this.statusLabelAppState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelControlPrio
            // 
            this.statusLabelControlPrio.ActiveLinkColor = System.Drawing.Color.Yellow;
            this.statusLabelControlPrio.AutoSize = false;
            this.statusLabelControlPrio.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelControlPrio.Name = "statusLabelControlPrio";
            this.statusLabelControlPrio.Size = new System.Drawing.Size(80, 21);
            this.statusLabelControlPrio.Text = "PLC control";
            this.statusLabelControlPrio.Click += new System.EventHandler(this.statusLabelControlPrio_Click);
            this.statusLabelControlPrio.MouseEnter += new System.EventHandler(this.statusLabelControlPrio_MouseEnter);
            this.statusLabelControlPrio.MouseLeave += new System.EventHandler(this.statusLabelControlPrio_MouseLeave);
            // 
            // statusLabelWarnings
            // 
            this.statusLabelWarnings.ActiveLinkColor = System.Drawing.Color.Red;
            this.statusLabelWarnings.AutoSize = false;
            this.statusLabelWarnings.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelWarnings.Margin = new System.Windows.Forms.Padding(1);
            this.statusLabelWarnings.Name = "statusLabelWarnings";
            this.statusLabelWarnings.Size = new System.Drawing.Size(100, 24);
            this.statusLabelWarnings.Text = "No Warnings";
            this.statusLabelWarnings.Click += new System.EventHandler(this.statusLabelWarnings_Click);
            this.statusLabelWarnings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusLabelFaultsWarnings_MouseDown);
            this.statusLabelWarnings.MouseLeave += new System.EventHandler(this.statusLabelWarnings_MouseLeave);
            this.statusLabelWarnings.MouseHover += new System.EventHandler(this.statusLabelWarnings_MouseEnter);
            // 
            // statusLabelFaults
            // 
            this.statusLabelFaults.ActiveLinkColor = System.Drawing.Color.Red;
            this.statusLabelFaults.AutoSize = false;
            this.statusLabelFaults.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelFaults.Margin = new System.Windows.Forms.Padding(1);
            this.statusLabelFaults.Name = "statusLabelFaults";
            this.statusLabelFaults.Size = new System.Drawing.Size(100, 24);
            this.statusLabelFaults.Text = "No Errors";
            this.statusLabelFaults.Click += new System.EventHandler(this.statusLabelFaults_Click);
            this.statusLabelFaults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusLabelFaults_MouseDown);
            this.statusLabelFaults.MouseLeave += new System.EventHandler(this.statusLabelFaults_MouseLeave);
            this.statusLabelFaults.MouseHover += new System.EventHandler(this.statusLabelFaults_MouseEnter);
            // 
            // statusLabelDriveState
            // 
            this.statusLabelDriveState.ActiveLinkColor = System.Drawing.Color.Red;
            this.statusLabelDriveState.AutoSize = false;
            this.statusLabelDriveState.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelDriveState.Margin = new System.Windows.Forms.Padding(1);
            this.statusLabelDriveState.Name = "statusLabelDriveState";
            this.statusLabelDriveState.Size = new System.Drawing.Size(160, 24);
            this.statusLabelDriveState.ToolTipText = "Signal for Warnings.";
            // 
            // statusLabelConnectionStatus
            // 
            this.statusLabelConnectionStatus.AutoSize = false;
            this.statusLabelConnectionStatus.BackColor = System.Drawing.SystemColors.Window;
            this.statusLabelConnectionStatus.Margin = new System.Windows.Forms.Padding(1);
            this.statusLabelConnectionStatus.Name = "statusLabelConnectionStatus";
            this.statusLabelConnectionStatus.Size = new System.Drawing.Size(160, 24);
            this.statusLabelConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.statusLabelConnectionStatus.ToolTipText = "Connection Status";
            // 
            // statusStripProgressBar
            // 
            this.statusStripProgressBar.Margin = new System.Windows.Forms.Padding(1);
            this.statusStripProgressBar.Name = "statusStripProgressBar";
            this.statusStripProgressBar.Size = new System.Drawing.Size(40, 24);
            // 
            // toolStripStatusLabelBytesToTransmit
            // 
            this.toolStripStatusLabelBytesToTransmit.AutoSize = false;
            this.toolStripStatusLabelBytesToTransmit.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripStatusLabelBytesToTransmit.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripStatusLabelBytesToTransmit.Name = "toolStripStatusLabelBytesToTransmit";
            this.toolStripStatusLabelBytesToTransmit.Size = new System.Drawing.Size(100, 24);
            // 
            // toolStripStatusLabelBytesToReceive
            // 
            this.toolStripStatusLabelBytesToReceive.AutoSize = false;
            this.toolStripStatusLabelBytesToReceive.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripStatusLabelBytesToReceive.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripStatusLabelBytesToReceive.Name = "toolStripStatusLabelBytesToReceive";
            this.toolStripStatusLabelBytesToReceive.Size = new System.Drawing.Size(80, 24);
            // 
            // textBoxActualOpMode
            // 
            this.textBoxActualOpMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxActualOpMode.Location = new System.Drawing.Point(149, 27);
            this.textBoxActualOpMode.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxActualOpMode.Name = "textBoxActualOpMode";
            this.textBoxActualOpMode.ReadOnly = true;
            this.textBoxActualOpMode.Size = new System.Drawing.Size(130, 20);
            this.textBoxActualOpMode.TabIndex = 5;
            // 
            // buttonSaveToEEPROM
            // 
            this.buttonSaveToEEPROM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveToEEPROM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveToEEPROM.Location = new System.Drawing.Point(526, 26);
            this.buttonSaveToEEPROM.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSaveToEEPROM.Name = "buttonSaveToEEPROM";
            this.buttonSaveToEEPROM.Size = new System.Drawing.Size(122, 23);
            this.buttonSaveToEEPROM.TabIndex = 9;
            this.buttonSaveToEEPROM.Text = "Save to EEPROM";
            this.buttonSaveToEEPROM.UseVisualStyleBackColor = true;
            this.buttonSaveToEEPROM.Click += new System.EventHandler(this.buttonSaveToEEPROM_Click);
            // 
            // buttonHalt
            // 
            this.buttonHalt.BackColor = System.Drawing.SystemColors.Control;
            this.buttonHalt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHalt.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHalt.Location = new System.Drawing.Point(459, 26);
            this.buttonHalt.Margin = new System.Windows.Forms.Padding(2);
            this.buttonHalt.Name = "buttonHalt";
            this.buttonHalt.Size = new System.Drawing.Size(63, 23);
            this.buttonHalt.TabIndex = 8;
            this.buttonHalt.Text = "Halt (F11)";
            this.buttonHalt.UseVisualStyleBackColor = false;
            this.buttonHalt.Click += new System.EventHandler(this.buttonHalt_Click);
            // 
            // buttonEraseEEPROM
            // 
            this.buttonEraseEEPROM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEraseEEPROM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEraseEEPROM.Location = new System.Drawing.Point(652, 26);
            this.buttonEraseEEPROM.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEraseEEPROM.Name = "buttonEraseEEPROM";
            this.buttonEraseEEPROM.Size = new System.Drawing.Size(108, 23);
            this.buttonEraseEEPROM.TabIndex = 10;
            this.buttonEraseEEPROM.Text = "Erase EEPROM";
            this.buttonEraseEEPROM.UseVisualStyleBackColor = true;
            this.buttonEraseEEPROM.Click += new System.EventHandler(this.buttonEraseEEPROM_Click);
            // 
            // buttonRestartDrive
            // 
            this.buttonRestartDrive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRestartDrive.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRestartDrive.Location = new System.Drawing.Point(969, 26);
            this.buttonRestartDrive.Margin = new System.Windows.Forms.Padding(2);
            this.buttonRestartDrive.Name = "buttonRestartDrive";
            this.buttonRestartDrive.Size = new System.Drawing.Size(80, 23);
            this.buttonRestartDrive.TabIndex = 11;
            this.buttonRestartDrive.Text = "Restart Drive";
            this.buttonRestartDrive.UseVisualStyleBackColor = true;
            this.buttonRestartDrive.Click += new System.EventHandler(this.buttonRestartDrive_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "Documentation/EN_simco_CHM.chm";
            // 
            // buttonConnect
            // 
            this.buttonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConnect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonConnect.Location = new System.Drawing.Point(764, 26);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(2);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(74, 23);
            this.buttonConnect.TabIndex = 12;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonClearFaults
            // 
            this.buttonClearFaults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearFaults.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearFaults.Location = new System.Drawing.Point(863, 26);
            this.buttonClearFaults.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClearFaults.Name = "buttonClearFaults";
            this.buttonClearFaults.Size = new System.Drawing.Size(97, 23);
            this.buttonClearFaults.TabIndex = 13;
            this.buttonClearFaults.Text = "Clear Faults";
            this.buttonClearFaults.UseVisualStyleBackColor = true;
            this.buttonClearFaults.Click += new System.EventHandler(this.buttonClearFaults_Click);
            // 
            // toolTipMain
            // 
            this.toolTipMain.AutoPopDelay = 5000;
            this.toolTipMain.InitialDelay = 500;
            this.toolTipMain.ReshowDelay = 100;
            // 
            // contextMenuStripFaults
            // 
            this.contextMenuStripFaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClearFaults});
            this.contextMenuStripFaults.Name = "contextMenuStripFaults";
            this.contextMenuStripFaults.Size = new System.Drawing.Size(136, 26);
            this.contextMenuStripFaults.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripFaults_ItemClicked);
            // 
            // toolStripMenuItemClearFaults
            // 
            this.toolStripMenuItemClearFaults.Name = "toolStripMenuItemClearFaults";
            this.toolStripMenuItemClearFaults.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItemClearFaults.Text = "Clear Faults";
            // 
            // contextMenuStripWarnings
            // 
            this.contextMenuStripWarnings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClearWarnings});
            this.contextMenuStripWarnings.Name = "contextMenuStripWarnings";
            this.contextMenuStripWarnings.Size = new System.Drawing.Size(155, 26);
            this.contextMenuStripWarnings.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripWarnings_ItemClicked);
            // 
            // toolStripMenuItemClearWarnings
            // 
            this.toolStripMenuItemClearWarnings.Name = "toolStripMenuItemClearWarnings";
            this.toolStripMenuItemClearWarnings.Size = new System.Drawing.Size(154, 22);
            this.toolStripMenuItemClearWarnings.Text = "Clear Warnings";
            // 
            // comboBoxSelectSimco
            // 
            this.comboBoxSelectSimco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectSimco.DropDownWidth = 200;
            this.comboBoxSelectSimco.FormattingEnabled = true;
            this.comboBoxSelectSimco.Location = new System.Drawing.Point(838, 27);
            this.comboBoxSelectSimco.Name = "comboBoxSelectSimco";
            this.comboBoxSelectSimco.Size = new System.Drawing.Size(15, 21);
            this.comboBoxSelectSimco.TabIndex = 14;
            this.comboBoxSelectSimco.DropDown += new System.EventHandler(this.comboBoxSelectSimco_DropDown);
            this.comboBoxSelectSimco.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectSimco_SelectedIndexChanged);
            // 
            // configurationFilesToolStripMenuItem
            // 
            this.configurationFilesToolStripMenuItem.Image = MotionControlInterface.Properties.Resources.iconAbout;
            this.configurationFilesToolStripMenuItem.Name = "configurationFilesToolStripMenuItem";
            this.configurationFilesToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.configurationFilesToolStripMenuItem.Text = "Configuration Files";
            this.configurationFilesToolStripMenuItem.Click += new System.EventHandler(this.configurationFilesToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 747);
            this.Controls.Add(this.comboBoxSelectSimco);
            this.Controls.Add(this.buttonClearFaults);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonRestartDrive);
            this.Controls.Add(this.buttonEraseEEPROM);
            this.Controls.Add(this.buttonHalt);
            this.Controls.Add(this.buttonSaveToEEPROM);
            this.Controls.Add(this.textBoxActualOpMode);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonDriveStop);
            this.Controls.Add(this.buttonDriveEnable);
            this.Controls.Add(this.comboBoxRequestedDriveModes);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.panelMain);
            this.HelpButton = true;
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MaximumSize = new System.Drawing.Size(4000, 4000);
            this.MinimumSize = new System.Drawing.Size(798, 570);
            this.Name = "FormMain";
            this.helpProvider.SetShowHelp(this, true);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStripFaults.ResumeLayout(false);
            this.contextMenuStripWarnings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates one startup page for the configured comm type plus every function page, all
        /// sharing commDriver, driveParameter and objectDict. It then records each page's panel
        /// side and creates the two menu pages and the dialogs. The device selection combo box is
        /// visible only for TCPIP.
        /// </summary>
        private void createControls()
        {
            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    // Each startup page raises DeviceCommTypeChanged to trigger
                    // UpdateGUIFromCommType, which refreshes panel state and texts for the new
                    // device comm type.
                    controlADSCommunicationStartup = new ControlADSCommunicationStartup(commDriver, objectDict);
                    controlADSCommunicationStartup.DeviceCommTypeChanged += new EventHandler(UpdateGUIFromCommType);
                    comboBoxSelectSimco.Visible = false;
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    controlCANopenCommunicationStartup = new ControlCANopenCommunicationStartup(commDriver, driveParameter, objectDict);
                    controlCANopenCommunicationStartup.DeviceCommTypeChanged += new EventHandler(UpdateGUIFromCommType);
                    comboBoxSelectSimco.Visible = false;
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    controlSerialCommunicationStartup = new ControlSerialCommunicationStartup(commDriver, objectDict);
                    controlSerialCommunicationStartup.DeviceCommTypeChanged += new EventHandler(UpdateGUIFromCommType);
                    comboBoxSelectSimco.Visible = false;
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    controlTCPIPCommunicationStartup = new ControlTCPIPCommunicationStartup(commDriver, objectDict);
                    controlTCPIPCommunicationStartup.DeviceCommTypeChanged += new EventHandler(UpdateGUIFromCommType);
                    comboBoxSelectSimco.Visible = true;
                    break;
            }

            controlScope = new ControlScope(commDriver, driveParameter, objectDict);
            controlDigitalIO = new ControlDigitalIO(commDriver, driveParameter);
            controlMotorParameter = new ControlMotorParameter(objectDict, commDriver, driveParameter);
            controlServiceMotion = new ControlServiceMotion(commDriver, driveParameter, objectDict);
            controlCurrentLoop = new ControlCurrentLoop(commDriver, objectDict, driveParameter);
            controlVelocityLoop = new ControlVelocityLoop(commDriver, objectDict, driveParameter);
            controlPositionLoop = new ControlPositionLoop(commDriver, objectDict, driveParameter);
            controlPower = new ControlPower(commDriver, driveParameter, objectDict);
            controlLimits = new ControlLimits(commDriver, driveParameter, objectDict);
            controlUnits = new ControlUnits(commDriver, driveParameter);
            controlHoming = new ControlHoming(commDriver, driveParameter, objectDict);
            controlMoveFixedStop = new ControlMoveFixedStop(commDriver, driveParameter, objectDict);
            controlFeedback = new ControlFeedback(commDriver, driveParameter, objectDict);
            controlMotionTasks = new ControlMotionTasks(commDriver, driveParameter, objectDict);
            controlInterpolatedMotion = new ControlInterpolatedMotion(commDriver, driveParameter, objectDict);
            controlProfilePosition = new ControlSyncMotion(commDriver, driveParameter, objectDict);
            controlMonitorParameters = new ControlMonitorParameters(commDriver, driveParameter, objectDict);
            controlTerminal = new ControlTerminal(commDriver, driveParameter);
            controlFaultsAndWarnings = new ControlFaultsAndWarnings(commDriver, driveParameter);
            controlSystem = new ControlSystem(commDriver, driveParameter);
            controlCommutation = new ControlCommutation(commDriver, driveParameter);
            controlCAM = new ControlCAM(commDriver, driveParameter, objectDict);
            controlDriveMonitor = new ControlDriveMonitor(commDriver, driveParameter, objectDict);

            controlExpert = new ControlExpert();

            controlPNSettings = new ControlPNSettings(commDriver, driveParameter);
            controlPDSettings = new ControlProfiDSettings(commDriver, driveParameter, objectDict);
            controlAccSensor = new ControlAccelerationSensor(commDriver, driveParameter, objectDict);
            controlEIPSettings = new ControlEIPSettings(commDriver, driveParameter);

            // Clearing first keeps the list at one entry per page, whichever comm type is in use.
            listUserControls.Clear();

            // The startup page is listed as right-side, so removeControls(CONTROL_LOCATION_RIGHT)
            // stops it and its back button returns to the start screen.
            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    listUserControls.Add(new ControlLocation(controlADSCommunicationStartup, CONTROL_LOCATION_RIGHT));
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    listUserControls.Add(new ControlLocation(controlCANopenCommunicationStartup, CONTROL_LOCATION_RIGHT));
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    listUserControls.Add(new ControlLocation(controlSerialCommunicationStartup, CONTROL_LOCATION_RIGHT));
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    listUserControls.Add(new ControlLocation(controlTCPIPCommunicationStartup, CONTROL_LOCATION_RIGHT));
                    break;
            }

            // The side recorded here decides which removeControls pass stops the page and which
            // back handler the constructor assigns to it. It does not decide where the page is
            // actually shown, because every handler passes its own location to addControl.
            listUserControls.Add(new ControlLocation(controlScope, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlDigitalIO, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlMotorParameter, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlServiceMotion, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlCurrentLoop, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlVelocityLoop, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlPositionLoop, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlPower, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlLimits, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlUnits, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlHoming, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlMoveFixedStop, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlFeedback, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlMotionTasks, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlInterpolatedMotion, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlProfilePosition, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlMonitorParameters, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlTerminal, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlFaultsAndWarnings, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlSystem, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlCommutation, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlDriveMonitor, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlCAM, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlExpert, CONTROL_LOCATION_LEFT));

            listUserControls.Add(new ControlLocation(controlPNSettings, CONTROL_LOCATION_LEFT));
            listUserControls.Add(new ControlLocation(controlPDSettings, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlAccSensor, CONTROL_LOCATION_RIGHT));
            listUserControls.Add(new ControlLocation(controlEIPSettings, CONTROL_LOCATION_LEFT));

            // Created after the list is built, so neither menu page is stopped by removeControls
            // or given a back handler through the list loop.
            controlSelectionMenu = new ControlSettingsSelectionMenu();
            controlStartScreen = new ControlStartScreen();


            // The dialogs receive the same driver and drive parameter objects; the firmware and
            // nameplate dialogs also receive this form.
            formTest = new FormTest(commDriver, driveParameter, objectDict);
            formFirmwareUpdate = new FormFirmwareUpdate(commDriver, driveParameter, this);

            // The batch firmware update exists only for TCPIP, and its menu item's visibility
            // follows the same check.
            if (ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP)
            {
                batchFirmwareUpdateToolStripMenuItem.Visible = true;
                formBatchFirmwareUpdate = new FormBatchFirmwareUpdate(commDriver, driveParameter, this);
            }
            else
            {
                batchFirmwareUpdateToolStripMenuItem.Visible = false;
                formBatchFirmwareUpdate = null;
            }

            formElNameplateUpdate = new FormElNameplateUpdate(commDriver, driveParameter, this);
        }

        /// <summary>
        /// Switching pages always replaces the whole panel: stop and clear that side, localise the
        /// page, add it, then start it. Localisation errors are ignored so the page still appears,
        /// and start runs only after the page is in the panel.
        /// </summary>
        private void addControl(ControlTemplate control, int location)
        {
            removeControls(location);
            try
            {
                control.Localize();
            }
            catch (Exception)
            {

            }
            addControlToSplitContainer(control, location);

            control.start();
        }

        /// <summary>
        /// Calls stop on every listed page assigned to that side, whether or not it is currently
        /// shown, and then removes all children. Controls.Clear does not dispose the removed
        /// controls, so the same page instances can be added again later.
        /// </summary>
        private void removeControls(int numPanel)
        {
            if (numPanel == CONTROL_LOCATION_LEFT)
            {
                foreach (ControlLocation controlLocation in listUserControls)
                {
                    if (controlLocation.screenLocation == CONTROL_LOCATION_LEFT)
                    {
                        controlLocation.ctrl.stop();
                    }
                }

                splitContainer.Panel1.Controls.Clear();
            }
            else if (numPanel == CONTROL_LOCATION_RIGHT)
            {
                foreach (ControlLocation controlLocation in listUserControls)
                {
                    if (controlLocation.screenLocation == CONTROL_LOCATION_RIGHT)
                    {
                        controlLocation.ctrl.stop();
                    }
                }

                splitContainer.Panel2.Controls.Clear();
            }
        }

        /// <summary>
        /// For the left panel, the splitter moves so the left half fits the page exactly. For
        /// example, a 400 px wide page with a splitter width of 4 gives a SplitterDistance of 404.
        /// The right panel keeps its size and scrolls, because AutoScroll is set in the designer.
        /// </summary>
        private void addControlToSplitContainer(UserControl control, int panel)
        {
            if (panel == CONTROL_LOCATION_LEFT)
            {
                splitContainer.SplitterDistance = control.Width + splitContainer.SplitterWidth;
                splitContainer.Panel1.Controls.Add(control);
            }
            else if (panel == CONTROL_LOCATION_RIGHT)
            {
                splitContainer.Panel2.Controls.Add(control);
            }
        }

        /// <summary>
        /// Registers every object that consumes driver replies: the active startup page, this form,
        /// most function pages and the dialogs. The batch dialog is skipped when it was not
        /// created, and the expert page and the two menu pages are not registered.
        /// </summary>
        private void registerCommunicationListener()
        {
            switch (ApplicationSettings.CommType)
            {
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                    commDriver.registerListener(controlADSCommunicationStartup);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                    commDriver.registerListener(controlCANopenCommunicationStartup);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                    commDriver.registerListener(controlSerialCommunicationStartup);
                    break;
                case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                    commDriver.registerListener(controlTCPIPCommunicationStartup);
                    break;
            }

            commDriver.registerListener(this);
            commDriver.registerListener(controlScope);
            commDriver.registerListener(controlPower);
            commDriver.registerListener(controlLimits);
            commDriver.registerListener(controlMotorParameter);
            commDriver.registerListener(controlFeedback);
            commDriver.registerListener(controlMonitorParameters);
            commDriver.registerListener(controlInterpolatedMotion);
            commDriver.registerListener(controlProfilePosition);
            commDriver.registerListener(controlServiceMotion);
            commDriver.registerListener(controlMotionTasks);
            commDriver.registerListener(controlFaultsAndWarnings);
            commDriver.registerListener(controlHoming);
            commDriver.registerListener(controlMoveFixedStop);
            commDriver.registerListener(controlCurrentLoop);
            commDriver.registerListener(controlVelocityLoop);
            commDriver.registerListener(controlPositionLoop);
            commDriver.registerListener(controlDigitalIO);
            commDriver.registerListener(controlSystem);
            commDriver.registerListener(controlCommutation);
            commDriver.registerListener(controlDriveMonitor);
            commDriver.registerListener(controlUnits);

            commDriver.registerListener(formFirmwareUpdate);

            if (formBatchFirmwareUpdate != null)
            {
                commDriver.registerListener(formBatchFirmwareUpdate);
            }

            commDriver.registerListener(formTest);
            commDriver.registerListener(controlCAM);
            commDriver.registerListener(formElNameplateUpdate);

            commDriver.registerListener(controlPNSettings);
            commDriver.registerListener(controlPDSettings);
            commDriver.registerListener(controlAccSensor);
            commDriver.registerListener(controlEIPSettings);

        }

        /// <summary>
        /// These seven listeners are notified of unit changes; this form uses the notification to
        /// rewrite the unit summary in the status bar.
        /// </summary>
        private void registerUnitListener()
        {
            UnitManager.UManager.RegisterListener(this);
            UnitManager.UManager.RegisterListener(controlPower);
            UnitManager.UManager.RegisterListener(controlDriveMonitor);
            UnitManager.UManager.RegisterListener(controlMotionTasks);
            UnitManager.UManager.RegisterListener(controlMotorParameter);
            UnitManager.UManager.RegisterListener(controlPositionLoop);
            UnitManager.UManager.RegisterListener(controlScope);
        }

        /// <summary>
        /// Runs only for a user selection while the box is enabled. Each item reads "number: name",
        /// and the number before the colon is the mode written to the drive. For example, "3: text"
        /// writes 3. The PNET device comm type uses a different object for the requested mode. A
        /// read request for the actual mode follows, so the next reply updates textBoxActualOpMode.
        /// </summary>
        private void comboBoxDriveModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRequestedDriveModes.Enabled)
            {
                int id = driveParameter.getCANopenSDOID(0);
                string str = (String)comboBoxRequestedDriveModes.SelectedItem;
                string[] splittedStr = str.Split(':');
                int opMode = Convert.ToInt32(splittedStr[0]);

                //Profinet nutzt andere special-Object-ID wie CAN
                if (ApplicationSettings.DeviceCommType == ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
                    commDriver.write(id, 0x2F, 0x3E030000, opMode);
                else
                    commDriver.write(id, 0x2F, 0x60600000, opMode);

                commDriver.write(id, 0x40, 0x60610000, 0); // Actual Operation Mode

                // Keeps the trimmed item text as the shown selection.
                comboBoxRequestedDriveModes.Text = str.Trim();
            }
        }

        /// <summary>
        /// Writes the quick stop controlword once; the enable button caption changes only when a
        /// later statusword reports the new state.
        /// </summary>
        private void buttonDriveStop_Click(object sender, EventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_QUICK_STOP_CMD);
        }

        /// <summary>
        /// The halt state is kept only in the button colour. SystemColors.Control means not halted,
        /// so the click sends enable operation with the halt bit and turns the button red; the next
        /// click sends plain enable operation and restores the colour. F11 goes through the same
        /// toggle.
        /// </summary>
        private void buttonHalt_Click(object sender, EventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            if (buttonHalt.BackColor == SystemColors.Control)
            {
                commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);
                buttonHalt.BackColor = Color.Red;
            }
            else
            {
                commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                buttonHalt.BackColor = SystemColors.Control;
            }
        }

        private void buttonDriveEnable_Click(object sender, EventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            int rxBase = PDOManager.getCANopenReceivePDOID(0, driveParameter.CANopenID, true);

            // The branch depends on the localised button text, so a language switch must
            // re-localise the button; Localize does this from its colour. The green quick stop
            // caption disables as well.
            if (buttonDriveEnable.Text == LocalizedText.Button_Txt_FormMain_DriveEnabled || buttonDriveEnable.Text == "Quick Stop")
            {
                // For ADS the driver's queued messages are cleared before either disable or
                // enable, so the new command is not sent after stale ones.
                if (ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS)
                {
                    commDriver.clearMessageQueue();
                }

                // The caption and colour change right away. The tick later overwrites them from
                // the statusword if the drive reports another state.
                buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveDisabled;
                buttonDriveEnable.BackColor = Color.Red;

                commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_DISABLE_VOLTAGE_CMD);
            }
            else
            {
                if (ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS)
                {
                    commDriver.clearMessageQueue();
                }


                buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveEnabled;
                buttonDriveEnable.BackColor = Color.Green;

                // For CANopen, serial and TCPIP, the target position is set to the last known
                // position, and then the controlword steps through shutdown, switch on and enable
                // operation. There is a 50 ms pause between steps, which blocks the UI thread for
                // about 100 ms.
                if (ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen ||
                    ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial ||
                    ApplicationSettings.CommType == ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP)
                {
                    commDriver.write(id, 0x22, 0x607A0000, positionActual); // target position = actual position
                    commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_SHUTDOWN_CMD);
                    System.Threading.Thread.Sleep(50);
                    commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_SWITCH_ON_CMD);
                    System.Threading.Thread.Sleep(50);
                    commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                }
                else
                {
                    // For ADS, the same three steps are sent as the ASCII strings "sd\n", "so\n"
                    // and "eo\n" to object 0x10230001 with id 0, again 50 ms apart.
                    commDriver.write(0, 0x21, 0x10230001, (new ASCIIEncoding()).GetBytes("sd\n"));
                    System.Threading.Thread.Sleep(50);

                    commDriver.write(0, 0x21, 0x10230001, (new ASCIIEncoding()).GetBytes("so\n"));
                    System.Threading.Thread.Sleep(50);

                    commDriver.write(0, 0x21, 0x10230001, (new ASCIIEncoding()).GetBytes("eo\n"));
                }

            }
        }

        /// <summary>
        /// Writes command value 0 to the EEPROM command object, turns the button red and sets
        /// savingToEEPROM. The tick then polls the EEPROM status until the saved or save-error bit
        /// appears, and only the saved outcome restores the button colour.
        /// </summary>
        private void buttonSaveToEEPROM_Click(object sender, EventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            commDriver.write(id, 0x22, 0x3B030001, 0); // save to EEPROM

            buttonSaveToEEPROM.BackColor = Color.Red;

            savingToEEPROM = true;
        }

        /// <summary>
        /// Public so it can be called without a sender. A null sender skips the confirmation dialog
        /// and erases immediately; with a sender, only Yes proceeds. Command value 8 starts the
        /// erase, and completion is handled in the tick like a save.
        /// </summary>
        public void buttonEraseEEPROM_Click(object sender, EventArgs e)
        {
            Boolean process = false;

            if (sender != null)
            {
                DialogResult dialogResult = MessageBox.Show(LocalizedText.MsgBox_Erase_EEPROM, "", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    process = true;
                }
            }

            if ((sender == null) || (process))
            {
                int id = driveParameter.getCANopenSDOID(0);

                commDriver.write(id, 0x22, 0x3B030001, 8); // erase EEPROM

                buttonEraseEEPROM.BackColor = Color.Red;

                erasingEEPROM = true;
            }
        }

        /// <summary>
        /// The action is chosen by the button caption. Only the two literal captions compared here
        /// start a connection, and any other text, including the localised disconnect caption the
        /// tick sets, disconnects. Each branch forwards to the startup page of the configured comm
        /// type, and TCPIP also toggles the device selection box.
        /// </summary>
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            if (buttonConnect.Text == "Connect" || buttonConnect.Text == "Verbinden")
            {
                switch (ApplicationSettings.CommType)
                {
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                        controlADSCommunicationStartup.buttonConnect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                        controlCANopenCommunicationStartup.connect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                        controlSerialCommunicationStartup.buttonConnect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                        controlTCPIPCommunicationStartup.buttonConnect_Click(null, null);
                        comboBoxSelectSimco.Enabled = false;
                        break;
                }
            }
            else
            {
                switch (ApplicationSettings.CommType)
                {
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                        controlADSCommunicationStartup.buttonDisconnect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                        controlCANopenCommunicationStartup.disconnect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                        controlSerialCommunicationStartup.buttonDisconnect_Click(null, null);
                        break;
                    case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                        controlTCPIPCommunicationStartup.buttonDisconnect_Click(null, null);
                        comboBoxSelectSimco.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Public so it can be called without a sender. A null sender skips the confirmation. The
        /// restart command value 10 is written, the UI thread sleeps 1 s, and then the connect
        /// button logic runs, which disconnects while the caption shows the disconnect text.
        /// </summary>
        public void buttonRestartDrive_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;
            int id;
            if (sender != null)
            {
                dialogResult = MessageBox.Show(LocalizedText.MsgBox_Reset_Drive, "", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    id = driveParameter.getCANopenSDOID(0);

                    commDriver.write(id, 0x22, 0x3B030001, 10); // restart drive

                    Thread.Sleep(1000);

                    buttonConnect_Click(null, null);
                }
            }
            else
            {
                id = driveParameter.getCANopenSDOID(0);

                commDriver.write(id, 0x22, 0x3B030001, 10); // restart drive

                Thread.Sleep(1000);

                buttonConnect_Click(null, null);
            }
        }

        /// <summary>
        /// Clears faults with the fault reset controlword, then writes 1 to the warnings object to
        /// clear warnings, pausing 50 ms after each write.
        /// </summary>
        private void buttonClearFaults_Click(object sender, EventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_FAULT_RESET_CMD); // Clear Error
            Thread.Sleep(50);
            commDriver.write(id, 0x22, 0x3D010001, 1); //clear warnings
            Thread.Sleep(50);
        }

        /// <summary>
        /// Form-level shortcuts, enabled by KeyPreview: F11 toggles halt exactly like the button,
        /// and F12 sends quick stop.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                buttonHalt_Click(null, null);
            }
            else if (e.KeyCode == Keys.F12)
            {
                buttonDriveStop_Click(null, null);
            }
        }

        /// <summary>
        /// Right-clicking the warnings label opens its context menu at the label's screen position.
        /// Y is the form top plus the form height, minus the status strip height, plus the label's
        /// Y. For example, a form at Y 0, 747 px high, with a 26 px strip and the label at Y 1
        /// gives 722, and the menu opens above and to the right of that point.
        /// </summary>
        private void statusLabelFaultsWarnings_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.toolTipMain.Hide(this);
                this.contextMenuStripWarnings.Show(new Point(this.Bounds.X + statusLabelWarnings.Bounds.X, this.Bounds.Y + this.Height - statusStrip.Height + statusLabelWarnings.Bounds.Y), ToolStripDropDownDirection.AboveRight);
            }

        }

        /// <summary>
        /// Same placement as the warnings menu, computed from the faults label's bounds.
        /// </summary>
        private void statusLabelFaults_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.toolTipMain.Hide(this);
                this.contextMenuStripFaults.Show(new Point(this.Bounds.X + statusLabelFaults.Bounds.X, this.Bounds.Y + this.Height - statusStrip.Height + statusLabelFaults.Bounds.Y), ToolStripDropDownDirection.AboveRight);
            }
        }

        /// <summary>
        /// Shows the tooltip 50 px above the cursor. The point is converted from screen to status
        /// strip coordinates because Show positions the tooltip relative to statusStrip.
        /// </summary>
        private void statusLabelWarnings_MouseEnter(object sender, EventArgs e)
        {
            Point pos = new Point(MousePosition.X, MousePosition.Y - 50);
            pos = statusStrip.PointToClient(pos);
            this.toolTipMain.Show(TooltipWarnings, statusStrip, pos);
        }

        private void statusLabelWarnings_MouseLeave(object sender, EventArgs e)
        {
            // Hides whatever tooltip is shown on the status strip; all three labels share this
            // tooltip and its hide call.
            this.toolTipMain.Hide(statusStrip);
        }

        private void statusLabelFaults_MouseEnter(object sender, EventArgs e)
        {
            Point pos = new Point(MousePosition.X, MousePosition.Y - 50);
            pos = statusStrip.PointToClient(pos);
            this.toolTipMain.Show(TooltipFaults, statusStrip, pos);
        }

        private void statusLabelFaults_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipMain.Hide(statusStrip);
        }

        private void statusLabelControlPrio_MouseEnter(object sender, EventArgs e)
        {
            Point pos = new Point(MousePosition.X, MousePosition.Y - 50);
            pos = statusStrip.PointToClient(pos);
            this.toolTipMain.Show(TooltipLocalAccess, statusStrip, pos);
        }

        private void statusLabelControlPrio_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipMain.Hide(statusStrip);
        }

        /// <summary>
        /// Any item click runs the fault reset; this menu has only the Clear Faults item.
        /// </summary>
        private void contextMenuStripFaults_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_FAULT_RESET_CMD); // Clear Error
            Thread.Sleep(50);
        }

        /// <summary>
        /// Any item click clears warnings; this menu has only the Clear Warnings item.
        /// </summary>
        private void contextMenuStripWarnings_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int id = driveParameter.getCANopenSDOID(0);

            commDriver.write(id, 0x22, 0x3D010001, 1); //clear warnings
            Thread.Sleep(50);
        }

        /// <summary>
        /// Called by the driver for each reply. Replies are queued only while the timer is enabled,
        /// so anything arriving before Start is dropped; all handling happens later in the tick.
        /// </summary>
        public void receiveMessage(CommMessage msg)
        {
            if (connectionStatusTimer.Enabled)
                msgQueue.push(msg);
        }

        /// <summary>
        /// One tick handles everything in three stages: drain every queued reply and update the UI
        /// from it, show the connection text and check the link, then send the next requests.
        /// Replies to those requests are handled on a later tick, so displayed values lag by at
        /// least one interval.
        /// </summary>
        private void connectionStatusTimer_Tick(object sender, EventArgs e)
        {
            while (!msgQueue.empty())
            {
                CommMessage msg = msgQueue.pop();

                switch (msg.key)
                {
                    case 0x60610000: // actual operation mode
                        Int32 opMode = msg.data;

                        // Keeps the dictionary's copy of the actual mode current for other readers
                        // of objectDict.
                        objectDict.replace(0x60610000, opMode);

                        // Only mode numbers that index into opmodes get a text; larger or negative
                        // values leave the text box unchanged.
                        if (opMode >= 0 && opMode < OperationModes.opmodes.Length)
                        {
                            // An entry "number: name" is split at the colon. The text box gets the
                            // number plus the localised name, found under "ComboBox_Txt_OpModes_"
                            // followed by the name without spaces. For example, "3: Some Mode"
                            // looks up ComboBox_Txt_OpModes_SomeMode.
                            string[] splitStr = OperationModes.opmodes[opMode].Split(':');
                            textBoxActualOpMode.Text = splitStr[0] + ": " + LocalizedText.ResourceManager.GetString("ComboBox_Txt_OpModes_" + splitStr[1].Trim().Replace(" ", ""));
                        }

                        // The service motion page is refreshed only when the reported mode differs
                        // from the last one.
                        if(currentOpMode != opMode)
                        {
                            if (ApplicationSettings.DeviceCommType == ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
                            {
                                // The newly reported PROFIdrive mode chooses torque or velocity.
                                if (opMode == (int)OperationModes.PDOperationModes.PD_OPMODE_TORQUE_MODE)
                                {
                                    controlServiceMotion.RefreshServiceMotionMode(OperationModes.OpModes.PROFILE_TORQUE);
                                }
                                else
                                {
                                    controlServiceMotion.RefreshServiceMotionMode(OperationModes.OpModes.PROFILE_VELOCITY);
                                }
                            }
                            else
                            {
                                // Outside PNET, the reported number is cast directly to the
                                // OpModes enum.
                                controlServiceMotion.RefreshServiceMotionMode((OperationModes.OpModes)opMode);
                            }
                            currentOpMode = opMode;
                        }

                        break;

                    case 0x60640000: // position actual
                        positionActual = msg.data;
                        break;

                    // The statusword sets the state label, the enable button, the mode box and
                    // DriveState.CurrentDriveState. Operation enabled and quick stop active both
                    // count as enabled and lock the mode box; any other state shows disabled and
                    // unlocks it, unless PNET is active.
                    case 0x60410000: // statusword

                        int objectValue = msg.data;

                        int driveStateEnum = DriveState.getDriveStateEnum(objectValue);

                        statusLabelDriveState.Text = DriveState.getDriveStateMsg(objectValue);

                        if (driveStateEnum == (int)DriveState.DriveStates.DRIVESTATEMACHINE_OPERATION_ENABLED)
                        {
                            buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveEnabled;
                            buttonDriveEnable.BackColor = Color.Green;
                            EnableDriveModesComboBox(false);
                            DriveState.CurrentDriveState = DriveState.DriveStates.DRIVESTATEMACHINE_OPERATION_ENABLED;
                        }
                        else if (driveStateEnum == (int)DriveState.DriveStates.DRIVESTATEMACHINE_QUICK_STOP_ACTIVE)
                        {
                            // This literal caption is what buttonDriveEnable_Click matches to
                            // treat a click as a disable request.
                            buttonDriveEnable.Text = "Quick Stop";
                            buttonDriveEnable.BackColor = Color.Green;
                            EnableDriveModesComboBox(false);
                            DriveState.CurrentDriveState = DriveState.DriveStates.DRIVESTATEMACHINE_OPERATION_ENABLED;
                        }
                        else
                        {
                            buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveDisabled;
                            buttonDriveEnable.BackColor = Color.Red;
                            EnableDriveModesComboBox(true);
                            DriveState.CurrentDriveState = DriveState.DriveStates.DRIVESTATEMACHINE_START;
                        }

                        // Bit 0x200 of the statusword selects the PLC caption; without it the
                        // label turns yellow for local control, and statusLabelControlPrio_Click
                        // reads that colour.
                        if ((objectValue & 0x200) != 0)
                        {
                            statusLabelControlPrio.BackColor = SystemColors.Window;
                            statusLabelControlPrio.Text = "PLC control";
                        }
                        else
                        {
                            statusLabelControlPrio.BackColor = Color.Yellow;
                            statusLabelControlPrio.Text = "Local control";
                        }

                        // The raw statusword is stored in the dictionary after the UI update.
                        objectDict.replace(0x60410000, objectValue);
                        break;

                    // Any group message other than the exact text "no errors" counts as a fault;
                    // green is shown only for that text.
                    case 0x3D000002: // device errors
                        String errorMsg = DriveErrors.getGroupErrorMsg(msg.data);

                        if (errorMsg != "no errors")
                        {
                            statusLabelFaults.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusFaults;
                            statusLabelFaults.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            statusLabelFaults.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoFaults;
                            statusLabelFaults.BackColor = System.Drawing.Color.LightGreen;
                        }

                        break;

                    // Same rule for warnings: only the exact text "no warnings" turns the label
                    // green.
                    case 0x3D010002: // device warnings
                        String warningMsg = DriveErrors.getGroupWarningMsg(msg.data);


                        if (warningMsg != "no warnings")
                        {
                            statusLabelWarnings.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusWarnings;
                            statusLabelWarnings.BackColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            statusLabelWarnings.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoWarnings;
                            statusLabelWarnings.BackColor = System.Drawing.Color.LightGreen;
                        }

                        break;

                    // Status bits are tested in a fixed order, and only the first set bit is
                    // handled: saved 0x02, save error 0x01, erased 0x20, erase error 0x10. For
                    // example, 0x03 takes only the saved branch. Each handled outcome writes
                    // command 9 and clears its flag, which ends the polling. The error cases leave
                    // the button red.
                    case 0x3B030002: // EEPROM status
                        if ((msg.data & 0x02) != 0) // saved
                        {
                            buttonSaveToEEPROM.BackColor = System.Drawing.SystemColors.Control;
                            commDriver.write(driveParameter.getCANopenSDOID(0), 0x22, 0x3B030001, 9);
                            savingToEEPROM = false;
                        }
                        else if ((msg.data & 0x01) != 0) // save error
                        {
                            // A save error stops the polling but keeps the save button red.
                            commDriver.write(driveParameter.getCANopenSDOID(0), 0x22, 0x3B030001, 9);
                            savingToEEPROM = false;
                        }
                        else if ((msg.data & 0x20) != 0) // erased
                        {
                            buttonEraseEEPROM.BackColor = System.Drawing.SystemColors.Control;
                            commDriver.write(driveParameter.getCANopenSDOID(0), 0x22, 0x3B030001, 9);
                            erasingEEPROM = false;
                        }
                        else if ((msg.data & 0x10) != 0) // erase error
                        {
                            commDriver.write(driveParameter.getCANopenSDOID(0), 0x22, 0x3B030001, 9);
                            erasingEEPROM = false;
                        }
                        break;

                    // A changed device comm type is stored globally, and the panel and texts are
                    // refreshed for it. Repeating the same value does nothing.
                    case 0x3E000000: // device communication type
                        if ((Int32)ApplicationSettings.DeviceCommType != msg.data)
                        {
                            ApplicationSettings.DeviceCommType = (ApplicationSettings.DEVICE_COMM_TYPE)msg.data;
                            // Called on the UI thread here, so the Invoke inside
                            // UpdateGUIFromCommType runs PanelRefreshMethod directly.
                            UpdateGUIFromCommType(null, EventArgs.Empty);
                        }
                        break;

                    default:
                        break;
                }
            }

            // Shown on every tick, connected or not.
            statusLabelConnectionStatus.Text = connectionData;

            if (CommConnectionActive)
            {
                // When getCommStatus reports a working link, the progress bar advances and the
                // connect button shows the disconnect caption. When it fails, the connection is
                // torn down.
                if (commDriver.getCommStatus(ref state))
                {
                    // Post-increment compares the old value. Ticks move Value through 1 to 19;
                    // when the old value is 19, Value becomes 20 and is then reset to 0, so one
                    // sweep takes 20 ticks.
                    if (this.statusStripProgressBar.Value++ >= (statusStripProgressBar.Maximum - 1))
                    {
                        statusStripProgressBar.Value = 0;
                    }
                    buttonConnect.Text = LocalizedText.Button_Txt_CAN_Disconnect;
                    comboBoxSelectSimco.Enabled = false;
                }
                else
                {
                    // Cleared before disconnecting and before the message box. The box runs its
                    // own message loop, so later ticks can fire while it is open, and with the
                    // flag false they take the SetStartState branch.
                    CommConnectionActive = false;

                    statusStripProgressBar.Value = 0;

                    switch (ApplicationSettings.CommType)
                    {
                        case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                            controlADSCommunicationStartup.buttonDisconnect_Click(null, null);
                            break;
                        case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                            controlCANopenCommunicationStartup.disconnect_Click(null, null);
                            break;
                        case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                            controlSerialCommunicationStartup.buttonDisconnect_Click(null, null);
                            break;
                        case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                            controlTCPIPCommunicationStartup.buttonDisconnect_Click(null, null);
                            break;
                    }

                    MessageBox.Show("Connection to Drive terminated. Check Network cable and settings", "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The counts come from the state that getCommStatus filled; after a failure they
                // show the last values.
                toolStripStatusLabelBytesToTransmit.Text = "tx: " + state.bytesToTransmit;
                toolStripStatusLabelBytesToReceive.Text = "rx: " + state.bytesToReceive;

                int id = driveParameter.getCANopenSDOID(0);

                // The five keys requested here are exactly the ones the reply switch above
                // handles, so each round refreshes mode, statusword, faults, warnings and
                // position.
                if (!StopCyclicRequests)
                {
                    commDriver.write(id, 0x40, 0x60610000, 0); // Actual Operation Mode
                    commDriver.write(id, 0x40, 0x60410000, 0); // Statusword
                    commDriver.write(id, 0x40, 0x3D000002, 0); // Errors!
                    commDriver.write(id, 0x40, 0x3D010002, 0); // Warnings!!!
                    commDriver.write(id, 0x40, 0x60640000, 0); // position actual
                }

                // EEPROM polling runs even when cyclic requests are stopped, so a pending save or
                // erase can still finish.
                if ((savingToEEPROM) || (erasingEEPROM))
                {
                    commDriver.write(id, 0x40, 0x3B030002, 0);
                }
            }
            else
            {
                // Runs on every tick while disconnected, so the start state is reapplied four
                // times a second until a connection becomes active.
                SetStartState();
            }
        }

        /// <summary>
        /// Applies the device comm type to the menu page and the mode box. PNET turns on the
        /// PROFINET functions and locks the mode box with a hint tooltip. EIP turns on the
        /// EtherNet/IP functions and loads attribute ids. CAN and any other value turn both off.
        /// The tooltip object is new on each call.
        /// </summary>
        public void PanelRefreshMethod()
        {
            ToolTip tooltipdriveModes = new ToolTip();

            switch (ApplicationSettings.DeviceCommType)
            {
                case ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET:
                    controlSelectionMenu.EnableProfinetFunctions();
                    controlSelectionMenu.DisableEthernetIPFunctions();
                    EnableDriveModesComboBox(false);
                    tooltipdriveModes.SetToolTip(comboBoxRequestedDriveModes, "Click on \"PROFIdrive Settings\" to change Operation modes.");

                    break;
                case ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_EIP:
                    controlSelectionMenu.DisableProfinetFunctions();
                    controlSelectionMenu.EnableEthernetIPFunctions();
                    if (!comboBoxRequestedDriveModes.Enabled)
                        EnableDriveModesComboBox(true);

                    tooltipdriveModes.RemoveAll();
                    ReadAndEnableAttributeIds();

                    break;
                case ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_CAN:
                default:
                    controlSelectionMenu.DisableProfinetFunctions();
                    controlSelectionMenu.DisableEthernetIPFunctions();
                    if (!comboBoxRequestedDriveModes.Enabled)
                        EnableDriveModesComboBox(true);

                    tooltipdriveModes.RemoveAll();
                    break;
            }

        }

        /// <summary>
        /// Reads entries separated by ';' from a fixed relative file, each written
        /// "objectId=attributeId" in decimal, and stores the attribute id on the matching
        /// dictionary entry. For example, "100=5" sets EIPAttId 5 on key 100. A missing file throws
        /// out of this method.
        /// </summary>
        private void ReadAndEnableAttributeIds()
        {
            using (StreamReader sr = File.OpenText("GlobalResources/Files/EIPSCANHelp.txt"))
            {
                string s = sr.ReadToEnd();
                string[] lines = s.Split(new char[] { ';' });

                foreach (string str in lines)
                {

                    try
                    {
                        int objectId;
                        int attId;

                        // Blank entries and entries without exactly one '=' are skipped;
                        // whitespace and line breaks around an entry are removed by Trim.
                        if ((str.Trim() == string.Empty) || (str.Trim().Split(new char[] { '=' }).Length != 2))
                            continue;

                        objectId = Convert.ToInt32(str.Trim().Split(new char[] { '=' })[0]);
                        attId = Convert.ToInt32(str.Trim().Split(new char[] { '=' })[1]);
                    
                        // Ids not in the dictionary are ignored. Non-numeric text, or an attribute
                        // id outside the UInt16 range, throws and is skipped by the catch.
                        if (objectDict.list.ContainsKey((UInt32)objectId))
                        {
                            objectDict.list[(UInt32)objectId].EIPAttId = Convert.ToUInt16(attId);
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the panel refresh through Invoke, so it executes on the form's thread, and then
        /// relocalises every text for the new state.
        /// </summary>
        private void UpdateGUIFromCommType(object sender, EventArgs e)
        {
            this.Invoke(this.refreshPanel);
            this.Localize();
        }

        /// <summary>
        /// Enabling is refused while the device comm type is PNET, where modes are changed from the
        /// PROFIdrive settings; disabling always applies.
        /// </summary>
        private void EnableDriveModesComboBox(bool enable)
        {
            if (enable)
            {
                if (ApplicationSettings.DeviceCommType != ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
                    comboBoxRequestedDriveModes.Enabled = true;
                else
                    comboBoxRequestedDriveModes.Enabled = false;
            }
            else
            {
                comboBoxRequestedDriveModes.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the status bar, the buttons and the drive state to their disconnected values. It
        /// also clears the static isDataReadOnce flag on ControlMonitorParameters.
        /// </summary>
        private void SetStartState()
        {
            statusStripProgressBar.Value = 0;
            statusLabelWarnings.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoWarnings;
            statusLabelWarnings.BackColor = Color.White;
            statusLabelFaults.Text = LocalizedText.ToolStrip_Txt_FormMain_StatusNoFaults;
            statusLabelFaults.BackColor = Color.White;
            statusLabelDriveState.Text = "";
            buttonDriveEnable.Text = LocalizedText.Button_Txt_FormMain_DriveDisabled;
            buttonDriveEnable.BackColor = Color.Red;
            comboBoxRequestedDriveModes.Enabled = true;
            buttonConnect.Text = LocalizedText.Button_Txt_CAN_Connect;
            comboBoxSelectSimco.Enabled = true;
            DriveState.CurrentDriveState = DriveState.DriveStates.DRIVESTATEMACHINE_START;
            statusLabelControlPrio.BackColor = SystemColors.Window;
            statusLabelControlPrio.Text = "PLC control";
            ControlMonitorParameters.isDataReadOnce = false;
        }

        /// <summary>
        /// Rebuilds the device list each time the box drops down. It takes the TCPIP page's
        /// deviceTable rows whose column 1 contains the filter text, shows column 3 and column 0
        /// joined by " - ", and records each row's index in simcoRowIndices.
        /// </summary>
        private void comboBoxSelectSimco_DropDown(object sender, EventArgs e)
        {
            comboBoxSelectSimco.Items.Clear();
            simcoRowIndices.Clear();

            foreach (DataRow row in controlTCPIPCommunicationStartup.deviceTable.Rows)
            {
                if (row[1].ToString().Contains("SIMCO"))
                {
                    comboBoxSelectSimco.Items.Add(row[3] + " - " + row[0]);
                    simcoRowIndices.Add(controlTCPIPCommunicationStartup.deviceTable.Rows.IndexOf(row));
                }
            }
        }

        /// <summary>
        /// An index outside the recorded rows does nothing. Otherwise, the address in column 3 of
        /// the chosen row is handed to the TCPIP page and the connect button logic runs. Because
        /// the tick disables this box while connected, a selection normally happens while
        /// disconnected and leads to a connect.
        /// </summary>
        private void comboBoxSelectSimco_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSelectSimco.SelectedIndex < 0 || comboBoxSelectSimco.SelectedIndex >= simcoRowIndices.Count)
                return;

            int rowIndex = simcoRowIndices[comboBoxSelectSimco.SelectedIndex];
            controlTCPIPCommunicationStartup.ipAddressChanged(controlTCPIPCommunicationStartup.deviceTable.Rows[rowIndex][3].ToString());
            buttonConnect_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// The signature PanelRefreshMethod matches, so it can be stored in refreshPanel and passed
        /// to Invoke.
        /// </summary>
        public delegate void PanelRefresh();
    }
}
