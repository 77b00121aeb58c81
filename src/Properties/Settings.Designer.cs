//------------------------------------------------------------------------------
// The program's user settings (Properties/Settings.settings). Each default is the initial
// value of the matching field of Drive/Utilities/ApplicationSettings.cs.
//------------------------------------------------------------------------------

namespace MotionControlInterface.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }


        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AccelerationUnits
        {
            get { return ((int)(this["AccelerationUnits"])); }
            set { this["AccelerationUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.25.10.103.3.1")]
        public string AmsNetID
        {
            get { return ((string)(this["AmsNetID"])); }
            set { this["AmsNetID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1001")]
        public string AmsPort
        {
            get { return ((string)(this["AmsPort"])); }
            set { this["AmsPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500 kBaud")]
        public string CANBaudrate
        {
            get { return ((string)(this["CANBaudrate"])); }
            set { this["CANBaudrate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127")]
        public int CANopenNodeID
        {
            get { return ((int)(this["CANopenNodeID"])); }
            set { this["CANopenNodeID"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public string CurrentUILanguage
        {
            get { return ((string)(this["CurrentUILanguage"])); }
            set { this["CurrentUILanguage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CurrentUnits
        {
            get { return ((int)(this["CurrentUnits"])); }
            set { this["CurrentUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:/Data/CALBETIA_Syvevan/Nios/dev/syvevan.elf")]
        public string firmwareUpdateELFFile
        {
            get { return ((string)(this["firmwareUpdateELFFile"])); }
            set { this["firmwareUpdateELFFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:/Data/CALBETIA_Syvevan/MotionGUI/dev/GlobalResources/GeneratedFiles")]
        public string firmwareUpdateOutputPath
        {
            get { return ((string)(this["firmwareUpdateOutputPath"])); }
            set { this["firmwareUpdateOutputPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:/altera/11.0sp1/nios2eds/Nios II Command Shell.bat")]
        public string firmwareUpdateShellFile
        {
            get { return ((string)(this["firmwareUpdateShellFile"])); }
            set { this["firmwareUpdateShellFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:/Data/CALBETIA_Syvevan/Quartus/CAN/syvevan.sof")]
        public string firmwareUpdateSOFFile
        {
            get { return ((string)(this["firmwareUpdateSOFFile"])); }
            set { this["firmwareUpdateSOFFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ForceUnits
        {
            get { return ((int)(this["ForceUnits"])); }
            set { this["ForceUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.16.2")]
        public string IPAddress
        {
            get { return ((string)(this["IPAddress"])); }
            set { this["IPAddress"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsProfinetDevice
        {
            get { return ((bool)(this["IsProfinetDevice"])); }
            set { this["IsProfinetDevice"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LinearGearRatio
        {
            get { return ((double)(this["LinearGearRatio"])); }
            set { this["LinearGearRatio"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int networkAdapterNumber
        {
            get { return ((int)(this["networkAdapterNumber"])); }
            set { this["networkAdapterNumber"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathFirmware
        {
            get { return ((string)(this["pathFirmware"])); }
            set { this["pathFirmware"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathMotionTask
        {
            get { return ((string)(this["pathMotionTask"])); }
            set { this["pathMotionTask"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PositionUnits
        {
            get { return ((int)(this["PositionUnits"])); }
            set { this["PositionUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double RotationalGearRatio
        {
            get { return ((double)(this["RotationalGearRatio"])); }
            set { this["RotationalGearRatio"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel1Active
        {
            get { return ((bool)(this["scopeChannel1Active"])); }
            set { this["scopeChannel1Active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color scopeChannel1Color
        {
            get { return ((global::System.Drawing.Color)(this["scopeChannel1Color"])); }
            set { this["scopeChannel1Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string scopeChannel1Offset
        {
            get { return ((string)(this["scopeChannel1Offset"])); }
            set { this["scopeChannel1Offset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel1ShowPoints
        {
            get { return ((bool)(this["scopeChannel1ShowPoints"])); }
            set { this["scopeChannel1ShowPoints"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel1Source
        {
            get { return ((int)(this["scopeChannel1Source"])); }
            set { this["scopeChannel1Source"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel1Unit
        {
            get { return ((int)(this["scopeChannel1Unit"])); }
            set { this["scopeChannel1Unit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel1Visible
        {
            get { return ((bool)(this["scopeChannel1Visible"])); }
            set { this["scopeChannel1Visible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel1YAxis
        {
            get { return ((int)(this["scopeChannel1YAxis"])); }
            set { this["scopeChannel1YAxis"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel2Active
        {
            get { return ((bool)(this["scopeChannel2Active"])); }
            set { this["scopeChannel2Active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color scopeChannel2Color
        {
            get { return ((global::System.Drawing.Color)(this["scopeChannel2Color"])); }
            set { this["scopeChannel2Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string scopeChannel2Offset
        {
            get { return ((string)(this["scopeChannel2Offset"])); }
            set { this["scopeChannel2Offset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel2ShowPoints
        {
            get { return ((bool)(this["scopeChannel2ShowPoints"])); }
            set { this["scopeChannel2ShowPoints"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int scopeChannel2Source
        {
            get { return ((int)(this["scopeChannel2Source"])); }
            set { this["scopeChannel2Source"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel2Unit
        {
            get { return ((int)(this["scopeChannel2Unit"])); }
            set { this["scopeChannel2Unit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel2Visible
        {
            get { return ((bool)(this["scopeChannel2Visible"])); }
            set { this["scopeChannel2Visible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel2YAxis
        {
            get { return ((int)(this["scopeChannel2YAxis"])); }
            set { this["scopeChannel2YAxis"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel3Active
        {
            get { return ((bool)(this["scopeChannel3Active"])); }
            set { this["scopeChannel3Active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color scopeChannel3Color
        {
            get { return ((global::System.Drawing.Color)(this["scopeChannel3Color"])); }
            set { this["scopeChannel3Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string scopeChannel3Offset
        {
            get { return ((string)(this["scopeChannel3Offset"])); }
            set { this["scopeChannel3Offset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel3ShowPoints
        {
            get { return ((bool)(this["scopeChannel3ShowPoints"])); }
            set { this["scopeChannel3ShowPoints"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int scopeChannel3Source
        {
            get { return ((int)(this["scopeChannel3Source"])); }
            set { this["scopeChannel3Source"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel3Unit
        {
            get { return ((int)(this["scopeChannel3Unit"])); }
            set { this["scopeChannel3Unit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel3Visible
        {
            get { return ((bool)(this["scopeChannel3Visible"])); }
            set { this["scopeChannel3Visible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel3YAxis
        {
            get { return ((int)(this["scopeChannel3YAxis"])); }
            set { this["scopeChannel3YAxis"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel4Active
        {
            get { return ((bool)(this["scopeChannel4Active"])); }
            set { this["scopeChannel4Active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        public global::System.Drawing.Color scopeChannel4Color
        {
            get { return ((global::System.Drawing.Color)(this["scopeChannel4Color"])); }
            set { this["scopeChannel4Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string scopeChannel4Offset
        {
            get { return ((string)(this["scopeChannel4Offset"])); }
            set { this["scopeChannel4Offset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel4ShowPoints
        {
            get { return ((bool)(this["scopeChannel4ShowPoints"])); }
            set { this["scopeChannel4ShowPoints"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int scopeChannel4Source
        {
            get { return ((int)(this["scopeChannel4Source"])); }
            set { this["scopeChannel4Source"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel4Unit
        {
            get { return ((int)(this["scopeChannel4Unit"])); }
            set { this["scopeChannel4Unit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel4Visible
        {
            get { return ((bool)(this["scopeChannel4Visible"])); }
            set { this["scopeChannel4Visible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel4YAxis
        {
            get { return ((int)(this["scopeChannel4YAxis"])); }
            set { this["scopeChannel4YAxis"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel5Active
        {
            get { return ((bool)(this["scopeChannel5Active"])); }
            set { this["scopeChannel5Active"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purple")]
        public global::System.Drawing.Color scopeChannel5Color
        {
            get { return ((global::System.Drawing.Color)(this["scopeChannel5Color"])); }
            set { this["scopeChannel5Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string scopeChannel5Offset
        {
            get { return ((string)(this["scopeChannel5Offset"])); }
            set { this["scopeChannel5Offset"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeChannel5ShowPoints
        {
            get { return ((bool)(this["scopeChannel5ShowPoints"])); }
            set { this["scopeChannel5ShowPoints"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int scopeChannel5Source
        {
            get { return ((int)(this["scopeChannel5Source"])); }
            set { this["scopeChannel5Source"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel5Unit
        {
            get { return ((int)(this["scopeChannel5Unit"])); }
            set { this["scopeChannel5Unit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool scopeChannel5Visible
        {
            get { return ((bool)(this["scopeChannel5Visible"])); }
            set { this["scopeChannel5Visible"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeChannel5YAxis
        {
            get { return ((int)(this["scopeChannel5YAxis"])); }
            set { this["scopeChannel5YAxis"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool scopeTimeContinousReading
        {
            get { return ((bool)(this["scopeTimeContinousReading"])); }
            set { this["scopeTimeContinousReading"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string scopeTimeHorizontalTriggerPosition
        {
            get { return ((string)(this["scopeTimeHorizontalTriggerPosition"])); }
            set { this["scopeTimeHorizontalTriggerPosition"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public decimal scopeTimeNoSamples
        {
            get { return ((decimal)(this["scopeTimeNoSamples"])); }
            set { this["scopeTimeNoSamples"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public int scopeTimeSampleTime
        {
            get { return ((int)(this["scopeTimeSampleTime"])); }
            set { this["scopeTimeSampleTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.0")]
        public string scopeTimeTriggerLevel
        {
            get { return ((string)(this["scopeTimeTriggerLevel"])); }
            set { this["scopeTimeTriggerLevel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeTimeTriggerSlope
        {
            get { return ((int)(this["scopeTimeTriggerSlope"])); }
            set { this["scopeTimeTriggerSlope"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeTimeTriggerSource
        {
            get { return ((int)(this["scopeTimeTriggerSource"])); }
            set { this["scopeTimeTriggerSource"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int scopeTriggerSourceUnit
        {
            get { return ((int)(this["scopeTriggerSourceUnit"])); }
            set { this["scopeTriggerSourceUnit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("115200")]
        public string SerialBaudrate
        {
            get { return ((string)(this["SerialBaudrate"])); }
            set { this["SerialBaudrate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM1")]
        public string SerialPort
        {
            get { return ((string)(this["SerialPort"])); }
            set { this["SerialPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public string TCPPort
        {
            get { return ((string)(this["TCPPort"])); }
            set { this["TCPPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TemperatureUnits
        {
            get { return ((int)(this["TemperatureUnits"])); }
            set { this["TemperatureUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TorqueUnits
        {
            get { return ((int)(this["TorqueUnits"])); }
            set { this["TorqueUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UnitSystem
        {
            get { return ((int)(this["UnitSystem"])); }
            set { this["UnitSystem"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int VelocityUnits
        {
            get { return ((int)(this["VelocityUnits"])); }
            set { this["VelocityUnits"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int VoltageUnits
        {
            get { return ((int)(this["VoltageUnits"])); }
            set { this["VoltageUnits"] = value; }
        }
    }
}
