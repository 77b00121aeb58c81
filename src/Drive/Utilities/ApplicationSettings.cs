/*
 * Holds the application's configuration in public static fields that start at built-in defaults,
 * and moves them to and from `Settings.Default`. `ReadStartupSettings` copies stored
 * communication, unit, gear-ratio and path values into these fields, then pushes the unit
 * selections into `UnitManager.UManager`. `WriteAppSettingsFile` works the other way: it refreshes
 * the unit fields from `UnitManager.UManager`, writes every field back and saves. All state is
 * static and shared by every caller, so a field holds its default until one of these methods or
 * other code assigns it. `SetLanguage` sets `CurrentUILanguage` by picking an entry from
 * `AvailableUILanguages` by position.
 */
using System;
using System.Collections.Generic;
using MotionControlInterface.Units;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using MotionControlInterface.Properties;

namespace MotionControlInterface.Drive.Utilities
{
    using Settings = MotionControlInterface.Properties.Settings;

    /// <summary>
    /// Stores the application specific settings
    /// </summary>
    public class ApplicationSettings
    {
        /// <summary>
        /// Communication types of the application
        /// </summary>
        public enum COMM_TYPE
        {
            /// <summary>
            /// Members after the first take consecutive values (CANopen 1, Serial 2, TCPIP 3), so
            /// reordering them changes those numbers.
            /// </summary>
            COMM_TYPE_ADS = 0,
            COMM_TYPE_CANopen,
            COMM_TYPE_Serial,
            COMM_TYPE_TCPIP,
        }

       /// <summary>
       /// Enumeration for the device communication type 
       /// </summary>
        public enum DEVICE_COMM_TYPE
        {
            /// <summary>
            /// Consecutive values follow (ECAT 1, PNET 2, EIP 3). Of these, only PNET is saved, and
            /// it is saved as a boolean flag rather than as this enum.
            /// </summary>
            DEVICE_COMMTYPE_CAN = 0,
            DEVICE_COMMTYPE_ECAT,
            DEVICE_COMMTYPE_PNET,
            DEVICE_COMMTYPE_EIP
        }

        /// <summary>
        /// All selectable UI-Languages
        /// </summary>
        public static List<UILanguage> AvailableUILanguages = new List<UILanguage>()
        { new UILanguage(System.Globalization.CultureInfo.GetCultureInfo("en-US").NativeName, "en-US"), 
            new UILanguage(System.Globalization.CultureInfo.GetCultureInfo("de-DE").NativeName, "de-DE")};

        /// <summary>
        /// Current UI language of the application.
        /// </summary>
        public static UILanguage CurrentUILanguage;

        /// <summary>
        /// Unit selections are kept as plain ints. `ReadStartupSettings` casts them to the matching
        /// `UnitManager` enums. A C# enum cast never checks its range, so a stored value outside
        /// the enum still passes through unchanged.
        /// </summary>
        public static int positionUnits = 0;
        public static int velocityUnits = 0;
        public static int accelerationUnits = 0;
        public static int currentUnits = 1;
        public static int voltageUnits = 1;
        public static int temperatureUnits = 0;
        public static int forceUnits = 0;
        public static int torqueUnits = 0;
        public static int unitSystem = 0;
        /// <summary>
        /// The gear ratios are only copied between the settings store and these fields. Neither
        /// method hands them to `UnitManager`.
        /// </summary>
        public static double gearRatioRot = 1.0;
        public static double gearRatioLin = 1.0;

        /// <summary>
        /// Default communicaiton type 
        /// </summary>
        public static COMM_TYPE CommType = COMM_TYPE.COMM_TYPE_CANopen;

        /// <summary>
        /// Default device communication type 
        /// </summary>
        public static DEVICE_COMM_TYPE DeviceCommType = DEVICE_COMM_TYPE.DEVICE_COMMTYPE_CAN;
        /// <summary>
        /// Device node ID for CAN communication
        /// </summary>
        public static int CANopenNodeID = 127;
        /// <summary>
        /// Default CAN baudrate
        /// </summary>
        public static string CANBaudrate = "500 kBaud";
        /// <summary>
        /// Default serial port
        /// </summary>
        public static string SerialPort = "COM1";
        /// <summary>
        /// Default serial baudrate
        /// </summary>
        public static string SerialBaudrate = "115200";
        /// <summary>
        /// Default ADS net ID
        /// </summary>
        public static string AmsNetID = "10.25.10.103.3.1";
        /// <summary>
        /// Default ADS port
        /// </summary>
        public static string AmsPort = "1001";
        /// <summary>
        /// Default IP-Address for network communication
        /// </summary>
        public static string IPAddress = "192.168.16.2";
        /// <summary>
        /// Default TCP port for network communication
        /// </summary>
        public static string TCPPort = "10000";
        /// <summary>
        /// Default network adapter for EtherCAT communication
        /// </summary>
        public static int NetworkAdapterNumber = 0;
        /// <summary>
        /// Default device description file
        /// </summary>
        public static string EdsFile = "GlobalResources/Files/syvevan.xdd";
        /// <summary>
        /// Default path for motion tasks
        /// </summary>
        public static string pathMotionTasks = "";
        /// <summary>
        /// Default path for firmware
        /// </summary>
        public static string pathFirmware = "";
        /// <summary>
        /// Default path for motor database
        /// </summary>
        public static string pathMotorDatabase = "";
        /// <summary>
        /// Default path for parameter description directory
        /// </summary>
        public static string pathParameter = "";
        /// <summary>
        /// Default path for the firmware update sof file
        /// </summary>
        public static string FIRMWAREUPDATE_SOF_FILE = "c:/Data/CALBETIA_Syvevan/Quartus/CAN/syvevan.sof";
        /// <summary>
        /// Default path for the firmware update elf file
        /// </summary>
        public static string FIRMWAREUPDATE_ELF_FILE = "c:/Data/CALBETIA_Syvevan/Nios/dev/syvevan.elf";
        /// <summary>
        /// Default output path for the firmware update
        /// </summary>
        public static string FIRMWAREUPDATE_OUTPUT_PATH = "c:/Data/CALBETIA_Syvevan/MotionGUI/dev/GlobalResources/GeneratedFiles";
        /// <summary>
        /// Default path for the firmware update shell
        /// </summary>
        public static string FIRMWAREUPDATE_SHELL_FILE = "c:/altera/11.0sp1/nios2eds/Nios II Command Shell.bat";

        /// <summary>
        /// Firmware version of the connected device
        /// </summary>
        public static string DeviceFirmwareVersion = "";

        /// <summary>
        /// Returns the number format information for the application
        /// </summary>
        public static NumberFormatInfo ApplicationNumberFormat = new CultureInfo("en-US", false).NumberFormat;       

        /// <summary>
        /// Structure for different UI-Languages
        /// </summary>
        public struct UILanguage
        {
            /// <summary>
            /// `name` is the culture's native display name and is meant for showing. `shortName` is
            /// the culture code, such as "en-US", and it is the part that `WriteAppSettingsFile`
            /// saves.
            /// </summary>
            public string name;
            public string shortName;

            /// <summary>
            /// Both fields are set from the arguments without any check, so a null or unknown code
            /// is stored as it is.
            /// </summary>
            public UILanguage(string n, string sn) 
            {
                this.name = n;
                this.shortName = sn;
            }
        }

        /// <summary>
        /// Sets the UI language.
        /// </summary>
        /// <param name="index"></param>
        public static void SetLanguage(int index)
        {
            // `index` must lie between 0 and `AvailableUILanguages.Count - 1`, which is 0 or 1 for
            // the two entries, or the list indexer throws `ArgumentOutOfRangeException`. For
            // example, 1 selects the de-DE entry.
            ApplicationSettings.CurrentUILanguage = AvailableUILanguages[index];
        }
               
        /// <summary>
        /// Reads the user configuration file
        /// </summary>
        public static void ReadStartupSettings()
        {
            // The assignments run in order. If one throws, the fields assigned before it keep the
            // stored values, while later fields and the `UnitManager` units keep whatever they
            // held before. The catch then only reports the error.
            try
            {
                // `ApplicationNumberFormat` comes from a `CultureInfo` built with its constructor,
                // so its format object is writable. Clearing the group separator means "N"
                // formatting of 1234567.5 gives "1234567.50" rather than "1,234,567.50", and this
                // affects every user of this shared field.
                ApplicationSettings.ApplicationNumberFormat.NumberGroupSeparator = String.Empty;

                ApplicationSettings.AmsNetID = Settings.Default.AmsNetID;
                ApplicationSettings.AmsPort = Settings.Default.AmsPort;
                ApplicationSettings.CANopenNodeID = Settings.Default.CANopenNodeID;
                ApplicationSettings.CANBaudrate = Settings.Default.CANBaudrate;
                ApplicationSettings.SerialPort = Settings.Default.SerialPort;
                ApplicationSettings.SerialBaudrate = Settings.Default.SerialBaudrate;
                ApplicationSettings.IPAddress = Settings.Default.IPAddress;
                ApplicationSettings.TCPPort = Settings.Default.TCPPort;
                ApplicationSettings.NetworkAdapterNumber = Settings.Default.networkAdapterNumber;

                /* Profinet settings */
                if (Settings.Default.IsProfinetDevice)
                {
                    // The stored flag can only switch the device type to PNET. When the flag is
                    // false, `DeviceCommType` keeps its current value, which at startup is the CAN
                    // default.
                    ApplicationSettings.DeviceCommType = DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET;
                }

                // The raw ints are loaded before the `UnitManager` block below, because that block
                // casts these fields and would otherwise push the defaults.
                ApplicationSettings.unitSystem = Settings.Default.UnitSystem;
                ApplicationSettings.positionUnits = Settings.Default.PositionUnits;
                ApplicationSettings.velocityUnits = Settings.Default.VelocityUnits;
                ApplicationSettings.accelerationUnits = Settings.Default.AccelerationUnits;
                ApplicationSettings.currentUnits = Settings.Default.CurrentUnits;
                ApplicationSettings.voltageUnits = Settings.Default.VoltageUnits;
                ApplicationSettings.temperatureUnits = Settings.Default.TemperatureUnits;
                ApplicationSettings.forceUnits = Settings.Default.ForceUnits;
                ApplicationSettings.torqueUnits = Settings.Default.TorqueUnits;
                ApplicationSettings.gearRatioRot = Settings.Default.RotationalGearRatio;
                ApplicationSettings.gearRatioLin = Settings.Default.LinearGearRatio;

                // Each cast enum value is handed to the shared `UnitManager.UManager` instance, so
                // the loaded units apply to everything that uses it.
                UnitManager.UManager.ActualUnitSystem = (UnitSystem)ApplicationSettings.unitSystem;
                UnitManager.UManager.ActualPositionUnit = (PositionUnits)ApplicationSettings.positionUnits;
                UnitManager.UManager.ActualVelocityUnit = (VelocityUnits)ApplicationSettings.velocityUnits;
                UnitManager.UManager.ActualAccelerationUnit = (AccelerationUnits)ApplicationSettings.accelerationUnits;
                UnitManager.UManager.ActualVoltageUnit = (VoltageUnits)ApplicationSettings.voltageUnits;
                UnitManager.UManager.ActualCurrentUnit = (CurrentUnits)ApplicationSettings.currentUnits;
                UnitManager.UManager.ActualTemperatureUnit = (TemperatureUnits)ApplicationSettings.temperatureUnits;
                UnitManager.UManager.ActualForceUnit = (ForceUnits)ApplicationSettings.forceUnits;
                UnitManager.UManager.ActualTorqueUnit = (TorqueUnits)ApplicationSettings.torqueUnits;

                ApplicationSettings.pathMotionTasks = Settings.Default.pathMotionTask;
                ApplicationSettings.pathFirmware = Settings.Default.pathFirmware;
                ApplicationSettings.FIRMWAREUPDATE_ELF_FILE = Settings.Default.firmwareUpdateELFFile;
                ApplicationSettings.FIRMWAREUPDATE_OUTPUT_PATH = Settings.Default.firmwareUpdateOutputPath;
                ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE = Settings.Default.firmwareUpdateShellFile;
                ApplicationSettings.FIRMWAREUPDATE_SOF_FILE = Settings.Default.firmwareUpdateSOFFile;

            }
            catch (Exception e)
            {
                // The full exception, its inner exception and the stack trace are shown. The
                // method then returns normally, and startup continues with the partly loaded
                // values.
                MessageBox.Show("Error during Startup.\nDefault settings applied.\n" + e + "\n" 
                                + e.InnerException + "\n" + e.StackTrace, "Startup error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the user configuration file
        /// </summary>
        public static void WriteAppSettingsFile()
        {            
            // Any failure in a property assignment or in `Save` skips the remaining steps,
            // including the save. Only `e.Message` is reported.
            try
            {
                // If `SetLanguage` was never called, `CurrentUILanguage` is a default struct whose
                // `shortName` is null. That null is then what gets compared and stored.
                if (ApplicationSettings.CurrentUILanguage.shortName != Settings.Default.CurrentUILanguage)
                {
                    Settings.Default.CurrentUILanguage = ApplicationSettings.CurrentUILanguage.shortName;                    
                }                
                Settings.Default.AmsNetID = ApplicationSettings.AmsNetID;
                Settings.Default.AmsPort = ApplicationSettings.AmsPort;
                Settings.Default.CANopenNodeID = ApplicationSettings.CANopenNodeID;
                Settings.Default.CANBaudrate = ApplicationSettings.CANBaudrate;
                Settings.Default.SerialPort = ApplicationSettings.SerialPort;
                Settings.Default.SerialBaudrate = ApplicationSettings.SerialBaudrate;
                Settings.Default.IPAddress = ApplicationSettings.IPAddress;
                Settings.Default.TCPPort = ApplicationSettings.TCPPort;
                Settings.Default.networkAdapterNumber = ApplicationSettings.NetworkAdapterNumber;

                // Only the boolean is saved. After a save and reload, a PNET device comes back as
                // PNET, while ECAT or EIP come back as whatever `DeviceCommType` holds at startup.
                if (ApplicationSettings.DeviceCommType == ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
                {
                    Settings.Default.IsProfinetDevice = true;
                }
                else
                {
                    Settings.Default.IsProfinetDevice = false;
                }

                // `UnitManager` holds the live unit choices, so the fields are refreshed from it
                // first. This block must stay before the copy into `Settings` below, or stale unit
                // values would be saved.
                unitSystem = (int)UnitManager.UManager.ActualUnitSystem;
                positionUnits = (int)UnitManager.UManager.ActualPositionUnit;
                velocityUnits = (int)UnitManager.UManager.ActualVelocityUnit;
                accelerationUnits = (int)UnitManager.UManager.ActualAccelerationUnit;
                voltageUnits = (int)UnitManager.UManager.ActualVoltageUnit;
                currentUnits = (int)UnitManager.UManager.ActualCurrentUnit;
                temperatureUnits = (int)UnitManager.UManager.ActualTemperatureUnit;
                forceUnits = (int)UnitManager.UManager.ActualForceUnit;
                torqueUnits = (int)UnitManager.UManager.ActualTorqueUnit;

                Settings.Default.UnitSystem = ApplicationSettings.unitSystem;
                Settings.Default.PositionUnits = ApplicationSettings.positionUnits;
                Settings.Default.VelocityUnits = ApplicationSettings.velocityUnits;
                Settings.Default.AccelerationUnits = ApplicationSettings.accelerationUnits;
                Settings.Default.CurrentUnits = ApplicationSettings.currentUnits;
                Settings.Default.VoltageUnits = ApplicationSettings.voltageUnits;
                Settings.Default.TemperatureUnits = ApplicationSettings.temperatureUnits;
                Settings.Default.ForceUnits = ApplicationSettings.forceUnits;
                Settings.Default.TorqueUnits = ApplicationSettings.torqueUnits;
                Settings.Default.RotationalGearRatio = ApplicationSettings.gearRatioRot;
                Settings.Default.LinearGearRatio = ApplicationSettings.gearRatioLin;

                /* file paths */
                Settings.Default.pathMotionTask = ApplicationSettings.pathMotionTasks;
                Settings.Default.pathFirmware = ApplicationSettings.pathFirmware;
                Settings.Default.firmwareUpdateELFFile = ApplicationSettings.FIRMWAREUPDATE_ELF_FILE;
                Settings.Default.firmwareUpdateOutputPath = ApplicationSettings.FIRMWAREUPDATE_OUTPUT_PATH;
                Settings.Default.firmwareUpdateShellFile = ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE;
                Settings.Default.firmwareUpdateSOFFile = ApplicationSettings.FIRMWAREUPDATE_SOF_FILE;

                // `Save` is what persists the values. Until it succeeds, the assignments above
                // exist only in the in-memory settings object.
                Settings.Default.Save();
            }
            catch(Exception e)
            {                
                // The error is only reported. The in-memory `Settings.Default` may already hold
                // some new values that were never saved.
                MessageBox.Show("Could not save current Settings.\n" + e.Message, "Error Updating current settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }        
    }
}
