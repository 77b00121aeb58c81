//------------------------------------------------------------------------------
// Strongly typed access to GlobalResources/LocalizedText/LocalizedText.resx (en-US, the
// neutral culture) and its de-DE satellite.
//------------------------------------------------------------------------------

namespace MotionControlInterface.GlobalResources.LocalizedText
{
    public class LocalizedText
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LocalizedText()
        {
        }

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("MotionControlInterface.GlobalResources.LocalizedText.LocalizedText", typeof(LocalizedText).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap Drv_HomingMode40
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Drv_HomingMode40", resourceCulture); }
        }

        public static string Button_Text_EIP_Load
        {
            get { return ResourceManager.GetString("Button_Text_EIP_Load", resourceCulture); }
        }

        public static string Button_Txt_ADSConnection_Cancel
        {
            get { return ResourceManager.GetString("Button_Txt_ADSConnection_Cancel", resourceCulture); }
        }

        public static string Button_Txt_ADSConnection_Save
        {
            get { return ResourceManager.GetString("Button_Txt_ADSConnection_Save", resourceCulture); }
        }

        public static string Button_Txt_AccSensor_ResetMaximumValue
        {
            get { return ResourceManager.GetString("Button_Txt_AccSensor_ResetMaximumValue", resourceCulture); }
        }

        public static string Button_Txt_CAN_Connect
        {
            get { return ResourceManager.GetString("Button_Txt_CAN_Connect", resourceCulture); }
        }

        public static string Button_Txt_CAN_Disconnect
        {
            get { return ResourceManager.GetString("Button_Txt_CAN_Disconnect", resourceCulture); }
        }

        public static string Button_Txt_FormMain_Clear_Faults
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_Clear_Faults", resourceCulture); }
        }

        public static string Button_Txt_FormMain_DriveDisabled
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_DriveDisabled", resourceCulture); }
        }

        public static string Button_Txt_FormMain_DriveEnabled
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_DriveEnabled", resourceCulture); }
        }

        public static string Button_Txt_FormMain_DriveHalt
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_DriveHalt", resourceCulture); }
        }

        public static string Button_Txt_FormMain_DriveStop
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_DriveStop", resourceCulture); }
        }

        public static string Button_Txt_FormMain_EraseEEPROM
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_EraseEEPROM", resourceCulture); }
        }

        public static string Button_Txt_FormMain_Restart_Drive
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_Restart_Drive", resourceCulture); }
        }

        public static string Button_Txt_FormMain_SaveToEEPROM
        {
            get { return ResourceManager.GetString("Button_Txt_FormMain_SaveToEEPROM", resourceCulture); }
        }

        public static string Button_Txt_Generate_Offset
        {
            get { return ResourceManager.GetString("Button_Txt_Generate_Offset", resourceCulture); }
        }

        public static string Button_Txt_MainMenu
        {
            get { return ResourceManager.GetString("Button_Txt_MainMenu", resourceCulture); }
        }

        public static string Button_Txt_Scope_Load_Default_Settings
        {
            get { return ResourceManager.GetString("Button_Txt_Scope_Load_Default_Settings", resourceCulture); }
        }

        public static string Button_Txt_Scope_Load_Existing
        {
            get { return ResourceManager.GetString("Button_Txt_Scope_Load_Existing", resourceCulture); }
        }

        public static string Button_Txt_Scope_StartRecording
        {
            get { return ResourceManager.GetString("Button_Txt_Scope_StartRecording", resourceCulture); }
        }

        public static string Button_Txt_Scope_StopRecording
        {
            get { return ResourceManager.GetString("Button_Txt_Scope_StopRecording", resourceCulture); }
        }

        public static string Button_Txt_SelectionMenu
        {
            get { return ResourceManager.GetString("Button_Txt_SelectionMenu", resourceCulture); }
        }

        public static string Button_Txt_System_DataTimeSet
        {
            get { return ResourceManager.GetString("Button_Txt_System_DataTimeSet", resourceCulture); }
        }

        public static string Button_Txt_Units_SetUnits
        {
            get { return ResourceManager.GetString("Button_Txt_Units_SetUnits", resourceCulture); }
        }

        public static string CheckBox_Txt_Scope_ContinuousRecording
        {
            get { return ResourceManager.GetString("CheckBox_Txt_Scope_ContinuousRecording", resourceCulture); }
        }

        public static string ComboBox_Txt_DigitalIO_Activehigh
        {
            get { return ResourceManager.GetString("ComboBox_Txt_DigitalIO_Activehigh", resourceCulture); }
        }

        public static string ComboBox_Txt_DigitalIO_Activelow
        {
            get { return ResourceManager.GetString("ComboBox_Txt_DigitalIO_Activelow", resourceCulture); }
        }

        public static string ComboBox_Txt_Scope_TriggerSlope
        {
            get { return ResourceManager.GetString("ComboBox_Txt_Scope_TriggerSlope", resourceCulture); }
        }

        public static string ComboBox_Txt_Scope_TriggerSlope1
        {
            get { return ResourceManager.GetString("ComboBox_Txt_Scope_TriggerSlope1", resourceCulture); }
        }

        public static string ComboBox_Txt_Scope_TriggerSlope2
        {
            get { return ResourceManager.GetString("ComboBox_Txt_Scope_TriggerSlope2", resourceCulture); }
        }

        public static string GroupBox_Txt_AccSensor_Control
        {
            get { return ResourceManager.GetString("GroupBox_Txt_AccSensor_Control", resourceCulture); }
        }

        public static string Label_Text_EIP_Config_Type
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Config_Type", resourceCulture); }
        }

        public static string Label_Text_EIP_Domain_Name
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Domain_Name", resourceCulture); }
        }

        public static string Label_Text_EIP_Gateway
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Gateway", resourceCulture); }
        }

        public static string Label_Text_EIP_Host_Name
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Host_Name", resourceCulture); }
        }

        public static string Label_Text_EIP_IP_Address
        {
            get { return ResourceManager.GetString("Label_Text_EIP_IP_Address", resourceCulture); }
        }

        public static string Label_Text_EIP_MAC_Address
        {
            get { return ResourceManager.GetString("Label_Text_EIP_MAC_Address", resourceCulture); }
        }

        public static string Label_Text_EIP_Settings
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Settings", resourceCulture); }
        }

        public static string Label_Text_EIP_Subnet
        {
            get { return ResourceManager.GetString("Label_Text_EIP_Subnet", resourceCulture); }
        }

        public static string Label_Text_Profinet_Device_Name
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Device_Name", resourceCulture); }
        }

        public static string Label_Text_Profinet_IP_Address
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_IP_Address", resourceCulture); }
        }

        public static string Label_Text_Profinet_Interface_Mac_Address
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Interface_Mac_Address", resourceCulture); }
        }

        public static string Label_Text_Profinet_Port_Mac_Address_1
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Port_Mac_Address_1", resourceCulture); }
        }

        public static string Label_Text_Profinet_Port_Mac_Address_2
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Port_Mac_Address_2", resourceCulture); }
        }

        public static string Label_Text_Profinet_Settings
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Settings", resourceCulture); }
        }

        public static string Label_Text_Profinet_Subnet_Mask
        {
            get { return ResourceManager.GetString("Label_Text_Profinet_Subnet_Mask", resourceCulture); }
        }

        public static string Label_Txt_ADSConnection_AmsNetID
        {
            get { return ResourceManager.GetString("Label_Txt_ADSConnection_AmsNetID", resourceCulture); }
        }

        public static string Label_Txt_ADSConnection_ConnectionID
        {
            get { return ResourceManager.GetString("Label_Txt_ADSConnection_ConnectionID", resourceCulture); }
        }

        public static string Label_Txt_ADSConnection_Port
        {
            get { return ResourceManager.GetString("Label_Txt_ADSConnection_Port", resourceCulture); }
        }

        public static string Label_Txt_ADS_ADSComm
        {
            get { return ResourceManager.GetString("Label_Txt_ADS_ADSComm", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_AccelerationSensor
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_AccelerationSensor", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_MaximumValue
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_MaximumValue", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_OutputDataRate
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_OutputDataRate", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_RangeSettings
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_RangeSettings", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_Timestamp
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_Timestamp", resourceCulture); }
        }

        public static string Label_Txt_AccSensor_WarningValue
        {
            get { return ResourceManager.GetString("Label_Txt_AccSensor_WarningValue", resourceCulture); }
        }

        public static string Label_Txt_CAM_CAMDisk
        {
            get { return ResourceManager.GetString("Label_Txt_CAM_CAMDisk", resourceCulture); }
        }

        public static string Label_Txt_CAN_CanopenCommunication
        {
            get { return ResourceManager.GetString("Label_Txt_CAN_CanopenCommunication", resourceCulture); }
        }

        public static string Label_Txt_Commutation
        {
            get { return ResourceManager.GetString("Label_Txt_Commutation", resourceCulture); }
        }

        public static string Label_Txt_Error_Amplifier
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Amplifier", resourceCulture); }
        }

        public static string Label_Txt_Error_Comm
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Comm", resourceCulture); }
        }

        public static string Label_Txt_Error_Control
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Control", resourceCulture); }
        }

        public static string Label_Txt_Error_Encoder
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Encoder", resourceCulture); }
        }

        public static string Label_Txt_Error_MotionTask
        {
            get { return ResourceManager.GetString("Label_Txt_Error_MotionTask", resourceCulture); }
        }

        public static string Label_Txt_Error_Motor
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Motor", resourceCulture); }
        }

        public static string Label_Txt_Error_Profile
        {
            get { return ResourceManager.GetString("Label_Txt_Error_Profile", resourceCulture); }
        }

        public static string Label_Txt_Error_System
        {
            get { return ResourceManager.GetString("Label_Txt_Error_System", resourceCulture); }
        }

        public static string Label_Txt_Limits_AccelerationMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_AccelerationMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_AmplifierCurrentMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_AmplifierCurrentMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_CurrentControlMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_CurrentControlMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_CurrentDCBusMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_CurrentDCBusMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_DecelerationMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_DecelerationMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_FollowingErrorWindow
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_FollowingErrorWindow", resourceCulture); }
        }

        public static string Label_Txt_Limits_Limits
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_Limits", resourceCulture); }
        }

        public static string Label_Txt_Limits_OverSpeedMotorMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_OverSpeedMotorMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_PositionLimitMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_PositionLimitMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_PositionLimitMin
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_PositionLimitMin", resourceCulture); }
        }

        public static string Label_Txt_Limits_PositionRangeMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_PositionRangeMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_PositionRangeMin
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_PositionRangeMin", resourceCulture); }
        }

        public static string Label_Txt_Limits_TemperatureAmpMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_TemperatureAmpMax", resourceCulture); }
        }

        public static string Label_Txt_Limits_VelocityProfileMax
        {
            get { return ResourceManager.GetString("Label_Txt_Limits_VelocityProfileMax", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_PositionDifference
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_PositionDifference", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_ProfileAcceleration
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_ProfileAcceleration", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_ProfileDeceleration
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_ProfileDeceleration", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_ProfileVelocity
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_ProfileVelocity", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_State
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_State", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_StopCurrent
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_StopCurrent", resourceCulture); }
        }

        public static string Label_Txt_MoveFixedStop_TargetPosition
        {
            get { return ResourceManager.GetString("Label_Txt_MoveFixedStop_TargetPosition", resourceCulture); }
        }

        public static string Label_Txt_Off
        {
            get { return ResourceManager.GetString("Label_Txt_Off", resourceCulture); }
        }

        public static string Label_Txt_On
        {
            get { return ResourceManager.GetString("Label_Txt_On", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_FeedForwardGain
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_FeedForwardGain", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_PointOnePercent
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_PointOnePercent", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_PosWTime
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_PosWTime", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_PosWindow
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_PosWindow", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_PositionLoop
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_PositionLoop", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_PositionPGain
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_PositionPGain", resourceCulture); }
        }

        public static string Label_Txt_PositionLoop_RevSRev
        {
            get { return ResourceManager.GetString("Label_Txt_PositionLoop_RevSRev", resourceCulture); }
        }

        public static string Label_Txt_Power_ChopperControl
        {
            get { return ResourceManager.GetString("Label_Txt_Power_ChopperControl", resourceCulture); }
        }

        public static string Label_Txt_Power_ChopperThreshold
        {
            get { return ResourceManager.GetString("Label_Txt_Power_ChopperThreshold", resourceCulture); }
        }

        public static string Label_Txt_Power_DCVoltageRated
        {
            get { return ResourceManager.GetString("Label_Txt_Power_DCVoltageRated", resourceCulture); }
        }

        public static string Label_Txt_Power_MaxDCBusCurrent
        {
            get { return ResourceManager.GetString("Label_Txt_Power_MaxDCBusCurrent", resourceCulture); }
        }

        public static string Label_Txt_Power_OverVoltageFaultLevel
        {
            get { return ResourceManager.GetString("Label_Txt_Power_OverVoltageFaultLevel", resourceCulture); }
        }

        public static string Label_Txt_Power_Power
        {
            get { return ResourceManager.GetString("Label_Txt_Power_Power", resourceCulture); }
        }

        public static string Label_Txt_Power_UnderVoltageFaultLevel
        {
            get { return ResourceManager.GetString("Label_Txt_Power_UnderVoltageFaultLevel", resourceCulture); }
        }

        public static string Label_Txt_Runtime
        {
            get { return ResourceManager.GetString("Label_Txt_Runtime", resourceCulture); }
        }

        public static string Label_Txt_Scope_Channel1
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Channel1", resourceCulture); }
        }

        public static string Label_Txt_Scope_Channel2
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Channel2", resourceCulture); }
        }

        public static string Label_Txt_Scope_Channel3
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Channel3", resourceCulture); }
        }

        public static string Label_Txt_Scope_Channel4
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Channel4", resourceCulture); }
        }

        public static string Label_Txt_Scope_Channel5
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Channel5", resourceCulture); }
        }

        public static string Label_Txt_Scope_ChannelActive
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_ChannelActive", resourceCulture); }
        }

        public static string Label_Txt_Scope_ChannelColor
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_ChannelColor", resourceCulture); }
        }

        public static string Label_Txt_Scope_ChannelID
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_ChannelID", resourceCulture); }
        }

        public static string Label_Txt_Scope_ChannelSource
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_ChannelSource", resourceCulture); }
        }

        public static string Label_Txt_Scope_HorizontalTriggerPosition
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_HorizontalTriggerPosition", resourceCulture); }
        }

        public static string Label_Txt_Scope_NumSamples
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_NumSamples", resourceCulture); }
        }

        public static string Label_Txt_Scope_Preset_Acc_Sensor
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Preset_Acc_Sensor", resourceCulture); }
        }

        public static string Label_Txt_Scope_Preset_Control_Coefficients
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Preset_Control_Coefficients", resourceCulture); }
        }

        public static string Label_Txt_Scope_Preset_Digital_Signals
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Preset_Digital_Signals", resourceCulture); }
        }

        public static string Label_Txt_Scope_Preset_Positioning
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Preset_Positioning", resourceCulture); }
        }

        public static string Label_Txt_Scope_Preset_Thermal_Analysis
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Preset_Thermal_Analysis", resourceCulture); }
        }

        public static string Label_Txt_Scope_Presets
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Presets", resourceCulture); }
        }

        public static string Label_Txt_Scope_RecordingTime
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_RecordingTime", resourceCulture); }
        }

        public static string Label_Txt_Scope_S
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_S", resourceCulture); }
        }

        public static string Label_Txt_Scope_SampleTime
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_SampleTime", resourceCulture); }
        }

        public static string Label_Txt_Scope_Scope
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Scope", resourceCulture); }
        }

        public static string Label_Txt_Scope_ShowPoints
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_ShowPoints", resourceCulture); }
        }

        public static string Label_Txt_Scope_Time
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Time", resourceCulture); }
        }

        public static string Label_Txt_Scope_TriggerLevel
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_TriggerLevel", resourceCulture); }
        }

        public static string Label_Txt_Scope_TriggerSlope
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_TriggerSlope", resourceCulture); }
        }

        public static string Label_Txt_Scope_TriggerSource
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_TriggerSource", resourceCulture); }
        }

        public static string Label_Txt_Scope_User_Settings
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_User_Settings", resourceCulture); }
        }

        public static string Label_Txt_Scope_User_Settings_Delete
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_User_Settings_Delete", resourceCulture); }
        }

        public static string Label_Txt_Scope_User_Settings_Load
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_User_Settings_Load", resourceCulture); }
        }

        public static string Label_Txt_Scope_User_Settings_Save
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_User_Settings_Save", resourceCulture); }
        }

        public static string Label_Txt_Scope_Visible
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_Visible", resourceCulture); }
        }

        public static string Label_Txt_Scope_YAxis
        {
            get { return ResourceManager.GetString("Label_Txt_Scope_YAxis", resourceCulture); }
        }

        public static string Label_Txt_Serial_SerialComm
        {
            get { return ResourceManager.GetString("Label_Txt_Serial_SerialComm", resourceCulture); }
        }

        public static string Label_Txt_SplashScreen_CloseApplication
        {
            get { return ResourceManager.GetString("Label_Txt_SplashScreen_CloseApplication", resourceCulture); }
        }

        public static string Label_Txt_SplashScreen_SelectCommunication
        {
            get { return ResourceManager.GetString("Label_Txt_SplashScreen_SelectCommunication", resourceCulture); }
        }

        public static string Label_Txt_System_DeviceSerial
        {
            get { return ResourceManager.GetString("Label_Txt_System_DeviceSerial", resourceCulture); }
        }

        public static string Label_Txt_System_DeviceType
        {
            get { return ResourceManager.GetString("Label_Txt_System_DeviceType", resourceCulture); }
        }

        public static string Label_Txt_System_DriveTime
        {
            get { return ResourceManager.GetString("Label_Txt_System_DriveTime", resourceCulture); }
        }

        public static string Label_Txt_System_MotorDatabaseVersionDate
        {
            get { return ResourceManager.GetString("Label_Txt_System_MotorDatabaseVersionDate", resourceCulture); }
        }

        public static string Label_Txt_System_OperatingHours
        {
            get { return ResourceManager.GetString("Label_Txt_System_OperatingHours", resourceCulture); }
        }

        public static string Label_Txt_System_PCTime
        {
            get { return ResourceManager.GetString("Label_Txt_System_PCTime", resourceCulture); }
        }

        public static string Label_Txt_System_SoftwareVersion
        {
            get { return ResourceManager.GetString("Label_Txt_System_SoftwareVersion", resourceCulture); }
        }

        public static string Label_Txt_System_System
        {
            get { return ResourceManager.GetString("Label_Txt_System_System", resourceCulture); }
        }

        public static string Label_Txt_Units_AccelerationUnits
        {
            get { return ResourceManager.GetString("Label_Txt_Units_AccelerationUnits", resourceCulture); }
        }

        public static string Label_Txt_Units_CurrentUnits
        {
            get { return ResourceManager.GetString("Label_Txt_Units_CurrentUnits", resourceCulture); }
        }

        public static string Label_Txt_Units_Feed_Constant
        {
            get { return ResourceManager.GetString("Label_Txt_Units_Feed_Constant", resourceCulture); }
        }

        public static string Label_Txt_Units_Gear_Ratio
        {
            get { return ResourceManager.GetString("Label_Txt_Units_Gear_Ratio", resourceCulture); }
        }

        public static string Label_Txt_Units_PositionUnits
        {
            get { return ResourceManager.GetString("Label_Txt_Units_PositionUnits", resourceCulture); }
        }

        public static string Label_Txt_Units_Units
        {
            get { return ResourceManager.GetString("Label_Txt_Units_Units", resourceCulture); }
        }

        public static string Label_Txt_Units_VelocityUnits
        {
            get { return ResourceManager.GetString("Label_Txt_Units_VelocityUnits", resourceCulture); }
        }

        public static string Label_Txt_Units_VoltageUnits
        {
            get { return ResourceManager.GetString("Label_Txt_Units_VoltageUnits", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_Configuration_Files
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_Configuration_Files", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemCommunication
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemCommunication", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemExpert
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemExpert", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemFaultsWarnings
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemFaultsWarnings", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemFirmwareUpdate
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemFirmwareUpdate", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemMotionTasks
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemMotionTasks", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemParameters
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemParameters", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemScope
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemScope", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_MenuItemShowHelp
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_MenuItemShowHelp", resourceCulture); }
        }

        public static string MenuStrip_Txt_FormMain_menuStrip
        {
            get { return ResourceManager.GetString("MenuStrip_Txt_FormMain_menuStrip", resourceCulture); }
        }

        public static string MsgBox_Caption_Warning
        {
            get { return ResourceManager.GetString("MsgBox_Caption_Warning", resourceCulture); }
        }

        public static string MsgBox_Commutation
        {
            get { return ResourceManager.GetString("MsgBox_Commutation", resourceCulture); }
        }

        public static string MsgBox_Erase_EEPROM
        {
            get { return ResourceManager.GetString("MsgBox_Erase_EEPROM", resourceCulture); }
        }

        public static string MsgBox_Local_Control
        {
            get { return ResourceManager.GetString("MsgBox_Local_Control", resourceCulture); }
        }

        public static string MsgBox_PLC_Control
        {
            get { return ResourceManager.GetString("MsgBox_PLC_Control", resourceCulture); }
        }

        public static string MsgBox_PcapNotInstalled
        {
            get { return ResourceManager.GetString("MsgBox_PcapNotInstalled", resourceCulture); }
        }

        public static string MsgBox_Reset_Drive
        {
            get { return ResourceManager.GetString("MsgBox_Reset_Drive", resourceCulture); }
        }

        public static string MsgBox_Software_Not_Compatible
        {
            get { return ResourceManager.GetString("MsgBox_Software_Not_Compatible", resourceCulture); }
        }

        public static string Msg_Box_Text_WrongPnName
        {
            get { return ResourceManager.GetString("Msg_Box_Text_WrongPnName", resourceCulture); }
        }

        public static string StatusStrip_Txt_FormMain_statusStrip
        {
            get { return ResourceManager.GetString("StatusStrip_Txt_FormMain_statusStrip", resourceCulture); }
        }

        public static string TabPage_Txt_Scope_Channels
        {
            get { return ResourceManager.GetString("TabPage_Txt_Scope_Channels", resourceCulture); }
        }

        public static string TabPage_Txt_Scope_Settings
        {
            get { return ResourceManager.GetString("TabPage_Txt_Scope_Settings", resourceCulture); }
        }

        public static string TabPage_Txt_Scope_Timebase_and_Trigger
        {
            get { return ResourceManager.GetString("TabPage_Txt_Scope_Timebase_and_Trigger", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_Language
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_Language", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_LocalAccessToolTip
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_LocalAccessToolTip", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemAbout
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemAbout", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemExit
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemExit", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemFile
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemFile", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemHelp
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemHelp", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemTools
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemTools", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_MenuItemView
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_MenuItemView", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusFaults
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusFaults", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusFaultsToolTip
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusFaultsToolTip", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusLabelConnectionStatusToolTip
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusLabelConnectionStatusToolTip", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusNoFaults
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusNoFaults", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusNoWarnings
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusNoWarnings", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusWarnings
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusWarnings", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_StatusWarningsToolTip
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_StatusWarningsToolTip", resourceCulture); }
        }

        public static string ToolStrip_Txt_FormMain_toolStrip
        {
            get { return ResourceManager.GetString("ToolStrip_Txt_FormMain_toolStrip", resourceCulture); }
        }

        public static string ToolTip_Txt_FormMain_ClearFaults
        {
            get { return ResourceManager.GetString("ToolTip_Txt_FormMain_ClearFaults", resourceCulture); }
        }

        public static string ToolTip_Txt_Help_PressF1
        {
            get { return ResourceManager.GetString("ToolTip_Txt_Help_PressF1", resourceCulture); }
        }

        public static string ToolTip_Txt_Scope_LoadFromFile
        {
            get { return ResourceManager.GetString("ToolTip_Txt_Scope_LoadFromFile", resourceCulture); }
        }

        public static string ToolTip_Txt_Scope_SaveToFile
        {
            get { return ResourceManager.GetString("ToolTip_Txt_Scope_SaveToFile", resourceCulture); }
        }

        public static string Txt_ErrorMessage_Communication
        {
            get { return ResourceManager.GetString("Txt_ErrorMessage_Communication", resourceCulture); }
        }

        public static string Txt_ErrorMessage_Value_Too_Large
        {
            get { return ResourceManager.GetString("Txt_ErrorMessage_Value_Too_Large", resourceCulture); }
        }

        public static string Txt_ErrorMessage_Value_Too_Small
        {
            get { return ResourceManager.GetString("Txt_ErrorMessage_Value_Too_Small", resourceCulture); }
        }

        public static string Txt_Error_Caption
        {
            get { return ResourceManager.GetString("Txt_Error_Caption", resourceCulture); }
        }

        public static string Txt_Terminal_CommandDescription
        {
            get { return ResourceManager.GetString("Txt_Terminal_CommandDescription", resourceCulture); }
        }

        public static string Txt_Warning_Caption
        {
            get { return ResourceManager.GetString("Txt_Warning_Caption", resourceCulture); }
        }

        public static string Txt_Warning_Scope_Preset_Overwrite
        {
            get { return ResourceManager.GetString("Txt_Warning_Scope_Preset_Overwrite", resourceCulture); }
        }

        public static string Txt_Warning_Scope_User_Delete_Overwrite
        {
            get { return ResourceManager.GetString("Txt_Warning_Scope_User_Delete_Overwrite", resourceCulture); }
        }

        public static string Txt_Warning_Scope_User_Load_Overwrite
        {
            get { return ResourceManager.GetString("Txt_Warning_Scope_User_Load_Overwrite", resourceCulture); }
        }

        public static string Txt_Warning_Scope_User_Save_Overwrite
        {
            get { return ResourceManager.GetString("Txt_Warning_Scope_User_Save_Overwrite", resourceCulture); }
        }

        public static string Txt_Scope_States_Idle
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Idle", resourceCulture); }
        }

        public static string Txt_Scope_States_Started
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Started", resourceCulture); }
        }

        public static string Txt_Scope_States_Buffer_Fill
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Buffer_Fill", resourceCulture); }
        }

        public static string Txt_Scope_States_Trigger_Precond
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Trigger_Precond", resourceCulture); }
        }

        public static string Txt_Scope_States_Triggered
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Triggered", resourceCulture); }
        }

        public static string Txt_Scope_States_Copy_Result
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Copy_Result", resourceCulture); }
        }

        public static string Txt_Scope_States_Finished
        {
            get { return ResourceManager.GetString("Txt_Scope_States_Finished", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_CAMdisk
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_CAMdisk", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Currentcontrol
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Currentcontrol", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Currentvector
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Currentvector", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Cyclicsyncposition
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Cyclicsyncposition", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Cyclicsynctorque
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Cyclicsynctorque", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Cyclicsyncvelocity
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Cyclicsyncvelocity", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_DSC
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_DSC", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Homing
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Homing", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Interpolatedposition
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Interpolatedposition", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Movefixedstop
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Movefixedstop", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Nomode
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Nomode", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Notimplemented
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Notimplemented", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_PositioningMode
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_PositioningMode", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Profileposition
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Profileposition", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Profiletorque
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Profiletorque", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Profilevelocity
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Profilevelocity", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_SpeedControlMode
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_SpeedControlMode", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_SpeedDirect
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_SpeedDirect", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Speedcontrol
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Speedcontrol", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_TorqueMode
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_TorqueMode", resourceCulture); }
        }

        public static string ComboBox_Txt_OpModes_Velocityopenloop
        {
            get { return ResourceManager.GetString("ComboBox_Txt_OpModes_Velocityopenloop", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Motor
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Motor", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Feedback
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Feedback", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Homing
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Homing", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_CurrentLoop
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_CurrentLoop", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_VelocityLoop
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_VelocityLoop", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_DigitalIO
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_DigitalIO", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_ServiceMotion
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_ServiceMotion", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Terminal
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Terminal", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_ProfiDSettings
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_ProfiDSettings", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Monitor
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Monitor", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_Test
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_Test", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_InterpolatedMotion
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_InterpolatedMotion", resourceCulture); }
        }
    
        public static string Button_Txt_Menu_SyncMotion
        {
            get { return ResourceManager.GetString("Button_Txt_Menu_SyncMotion", resourceCulture); }
        }
    
        public static string Label_Txt_CAN_Baudrate
        {
            get { return ResourceManager.GetString("Label_Txt_CAN_Baudrate", resourceCulture); }
        }
    
        public static string Label_Txt_CAN_NodeID
        {
            get { return ResourceManager.GetString("Label_Txt_CAN_NodeID", resourceCulture); }
        }
    
        public static string Label_Txt_Serial_Port
        {
            get { return ResourceManager.GetString("Label_Txt_Serial_Port", resourceCulture); }
        }
    
        public static string Label_Txt_Serial_Baudrate
        {
            get { return ResourceManager.GetString("Label_Txt_Serial_Baudrate", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_PositionActual
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_PositionActual", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_VelocityActual
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_VelocityActual", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_TorqueActual
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_TorqueActual", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_CurrentActual
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_CurrentActual", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_DCLinkVoltage
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_DCLinkVoltage", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_AmplifierTemperature
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_AmplifierTemperature", resourceCulture); }
        }
    
        public static string Label_Txt_DriveMonitor_MotorTemperature
        {
            get { return ResourceManager.GetString("Label_Txt_DriveMonitor_MotorTemperature", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Index
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Index", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Command
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Command", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_State
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_State", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Error
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Error", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Position
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Position", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Velocity
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Velocity", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Acceleration
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Acceleration", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Deceleration
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Deceleration", resourceCulture); }
        }
    
        public static string Label_Txt_MotionTasks_Jerk
        {
            get { return ResourceManager.GetString("Label_Txt_MotionTasks_Jerk", resourceCulture); }
        }
    
        public static string Button_Txt_MotionTasks_Start
        {
            get { return ResourceManager.GetString("Button_Txt_MotionTasks_Start", resourceCulture); }
        }
    
        public static string Label_Txt_CAM_Control
        {
            get { return ResourceManager.GetString("Label_Txt_CAM_Control", resourceCulture); }
        }
    
        public static string Label_Txt_CAM_Status
        {
            get { return ResourceManager.GetString("Label_Txt_CAM_Status", resourceCulture); }
        }
    
        public static string Label_Txt_CAM_Offset
        {
            get { return ResourceManager.GetString("Label_Txt_CAM_Offset", resourceCulture); }
        }
    
        public static string Button_Txt_Parameters_ReadAll
        {
            get { return ResourceManager.GetString("Button_Txt_Parameters_ReadAll", resourceCulture); }
        }
    
        public static string Column_Txt_Parameters_Index
        {
            get { return ResourceManager.GetString("Column_Txt_Parameters_Index", resourceCulture); }
        }
    
        public static string Column_Txt_Parameters_Name
        {
            get { return ResourceManager.GetString("Column_Txt_Parameters_Name", resourceCulture); }
        }
    
        public static string Column_Txt_Parameters_Value
        {
            get { return ResourceManager.GetString("Column_Txt_Parameters_Value", resourceCulture); }
        }
    
        public static string Label_Txt_Faults_GroupErrors
        {
            get { return ResourceManager.GetString("Label_Txt_Faults_GroupErrors", resourceCulture); }
        }
    
        public static string Label_Txt_Faults_GroupWarnings
        {
            get { return ResourceManager.GetString("Label_Txt_Faults_GroupWarnings", resourceCulture); }
        }
    
        public static string Column_Txt_Faults_Number
        {
            get { return ResourceManager.GetString("Column_Txt_Faults_Number", resourceCulture); }
        }
    
        public static string Column_Txt_Faults_Code
        {
            get { return ResourceManager.GetString("Column_Txt_Faults_Code", resourceCulture); }
        }
    
        public static string Column_Txt_Faults_Message
        {
            get { return ResourceManager.GetString("Column_Txt_Faults_Message", resourceCulture); }
        }
    
        public static string Column_Txt_Faults_Timestamp
        {
            get { return ResourceManager.GetString("Column_Txt_Faults_Timestamp", resourceCulture); }
        }
    
        public static string GroupBox_Txt_ProfiD_FaultBuffer
        {
            get { return ResourceManager.GetString("GroupBox_Txt_ProfiD_FaultBuffer", resourceCulture); }
        }
    
        public static string Label_Txt_ProfiD_OperationMode
        {
            get { return ResourceManager.GetString("Label_Txt_ProfiD_OperationMode", resourceCulture); }
        }
    
        public static string Label_Txt_FirmwareUpdate_File
        {
            get { return ResourceManager.GetString("Label_Txt_FirmwareUpdate_File", resourceCulture); }
        }
    
        public static string Button_Txt_Update_Browse
        {
            get { return ResourceManager.GetString("Button_Txt_Update_Browse", resourceCulture); }
        }
    
        public static string Button_Txt_FirmwareUpdate_Generator
        {
            get { return ResourceManager.GetString("Button_Txt_FirmwareUpdate_Generator", resourceCulture); }
        }
    
        public static string Button_Txt_Update_Start
        {
            get { return ResourceManager.GetString("Button_Txt_Update_Start", resourceCulture); }
        }
    
        public static string MsgBox_Update_FileNotFound
        {
            get { return ResourceManager.GetString("MsgBox_Update_FileNotFound", resourceCulture); }
        }
    
        public static string Txt_Update_State_Aborted
        {
            get { return ResourceManager.GetString("Txt_Update_State_Aborted", resourceCulture); }
        }
    
        public static string Txt_Update_State_Receiving
        {
            get { return ResourceManager.GetString("Txt_Update_State_Receiving", resourceCulture); }
        }
    
        public static string Txt_Update_State_Complete
        {
            get { return ResourceManager.GetString("Txt_Update_State_Complete", resourceCulture); }
        }
    
        public static string Txt_BatchUpdate_Title
        {
            get { return ResourceManager.GetString("Txt_BatchUpdate_Title", resourceCulture); }
        }
    
        public static string Txt_BatchUpdate_NoConnection
        {
            get { return ResourceManager.GetString("Txt_BatchUpdate_NoConnection", resourceCulture); }
        }
    
        public static string Txt_MotorDatabaseUpdate_Title
        {
            get { return ResourceManager.GetString("Txt_MotorDatabaseUpdate_Title", resourceCulture); }
        }
    
        public static string Txt_MotorDatabaseUpdate_MotorId
        {
            get { return ResourceManager.GetString("Txt_MotorDatabaseUpdate_MotorId", resourceCulture); }
        }
    
        public static string Txt_MotorDatabaseUpdate_MotorName
        {
            get { return ResourceManager.GetString("Txt_MotorDatabaseUpdate_MotorName", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_PolePairs
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_PolePairs", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Phase
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Phase", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Resistance
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Resistance", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Inductance
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Inductance", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_TorqueConstant
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_TorqueConstant", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Inertia
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Inertia", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_FrictionTorque
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_FrictionTorque", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_ThermalTimeConstant
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_ThermalTimeConstant", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_BrakeControl
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_BrakeControl", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_BrakeEnableTime
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_BrakeEnableTime", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_BrakeDisableTime
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_BrakeDisableTime", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_BrakeStatus
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_BrakeStatus", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_TemperatureSensor
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_TemperatureSensor", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Temperature
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Temperature", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_TemperatureLimit
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_TemperatureLimit", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_ManualSelection
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_ManualSelection", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_SpindlePitch
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_SpindlePitch", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_MaximumStroke
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_MaximumStroke", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_PositiveStrokeLimit
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_PositiveStrokeLimit", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_NegativeStrokeLimit
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_NegativeStrokeLimit", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_CatalogueNumber
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_CatalogueNumber", resourceCulture); }
        }
    
        public static string Label_Txt_Motor_Manufacturer
        {
            get { return ResourceManager.GetString("Label_Txt_Motor_Manufacturer", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_EncoderType
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_EncoderType", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_SingleturnPosition
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_SingleturnPosition", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_Position
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_Position", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_MultiturnRevolutions
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_MultiturnRevolutions", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_SingleturnBits
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_SingleturnBits", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_MultiturnBits
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_MultiturnBits", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_EndatVersion
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_EndatVersion", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_EndatDeviceId
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_EndatDeviceId", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_EndatSerialNumber
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_EndatSerialNumber", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_BissDeviceId
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_BissDeviceId", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_NameplateMotorSerial
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_NameplateMotorSerial", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_NameplateMotorId
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_NameplateMotorId", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_CommunicationErrors
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_CommunicationErrors", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_Errors
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_Errors", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_Warnings
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_Warnings", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_Temperature
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_Temperature", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_HallConfig
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_HallConfig", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverExcitation
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverExcitation", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverMinimumAmplitude
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverMinimumAmplitude", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverMaximumAmplitude
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverMaximumAmplitude", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverPhaseShift
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverPhaseShift", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverSineActual
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverSineActual", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_ResolverCosineActual
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_ResolverCosineActual", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_AutoDetect
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_AutoDetect", resourceCulture); }
        }
    
        public static string Label_Txt_Feedback_Emulation
        {
            get { return ResourceManager.GetString("Label_Txt_Feedback_Emulation", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_KpIq
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_KpIq", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_KiIq
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_KiIq", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_TnIq
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_TnIq", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_KpId
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_KpId", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_KiId
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_KiId", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_TnId
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_TnId", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_AntiWindup
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_AntiWindup", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_CurrentLimit
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_CurrentLimit", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_VoltageLimit
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_VoltageLimit", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_Window
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_Window", resourceCulture); }
        }
    
        public static string Label_Txt_CurrentLoop_WindowTime
        {
            get { return ResourceManager.GetString("Label_Txt_CurrentLoop_WindowTime", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_Kp
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_Kp", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_Tn
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_Tn", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_AccFeedForwardFactor
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_AccFeedForwardFactor", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_AccFeedForward
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_AccFeedForward", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_Overspeed
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_Overspeed", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_ActualFilter
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_ActualFilter", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_ActualFilterConfig
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_ActualFilterConfig", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_Monitor
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_Monitor", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_MonitorFilter
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_MonitorFilter", resourceCulture); }
        }
    
        public static string Label_Txt_VelocityLoop_MonitorFilterConfig
        {
            get { return ResourceManager.GetString("Label_Txt_VelocityLoop_MonitorFilterConfig", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_Method
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_Method", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_SpeedSwitch
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_SpeedSwitch", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_SpeedZero
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_SpeedZero", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_Acceleration
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_Acceleration", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_HomeOffset
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_HomeOffset", resourceCulture); }
        }
    
        public static string Label_Txt_Homing_State
        {
            get { return ResourceManager.GetString("Label_Txt_Homing_State", resourceCulture); }
        }
    
        public static string Button_Txt_Homing_Start
        {
            get { return ResourceManager.GetString("Button_Txt_Homing_Start", resourceCulture); }
        }
    
        public static string Txt_HomingState_HOMING_STATE_IDLE
        {
            get { return ResourceManager.GetString("Txt_HomingState_HOMING_STATE_IDLE", resourceCulture); }
        }
    
        public static string Txt_HomingState_HOMING_STATE_START_SEARCH1
        {
            get { return ResourceManager.GetString("Txt_HomingState_HOMING_STATE_START_SEARCH1", resourceCulture); }
        }
    
        public static string Txt_HomingState_HOMING_STATE_SUCCESS
        {
            get { return ResourceManager.GetString("Txt_HomingState_HOMING_STATE_SUCCESS", resourceCulture); }
        }
    
        public static string Txt_HomingState_HOMING_STATE_ERROR_VEL_ZERO
        {
            get { return ResourceManager.GetString("Txt_HomingState_HOMING_STATE_ERROR_VEL_ZERO", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Mode
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Mode", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Velocity1
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Velocity1", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Velocity2
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Velocity2", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Time1
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Time1", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Time2
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Time2", resourceCulture); }
        }
    
        public static string Label_Txt_ServiceMotion_Start
        {
            get { return ResourceManager.GetString("Label_Txt_ServiceMotion_Start", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_Input
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_Input", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_Mode
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_Mode", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_Polarity
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_Polarity", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_InputValues
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_InputValues", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_OutputConfig
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_OutputConfig", resourceCulture); }
        }
    
        public static string Label_Txt_DigitalIO_OutputValues
        {
            get { return ResourceManager.GetString("Label_Txt_DigitalIO_OutputValues", resourceCulture); }
        }
    }
}
