/*
 * Hosts a drive oscilloscope panel with five channels, trigger and time-base settings and saved
 * user settings, and listens for CAN traffic and unit changes through the interfaces it
 * implements. The constructor stores the communication driver, drive parameters and object
 * dictionary, then allocates every per-channel array with MAX_CHANNELS entries. It then builds the
 * designer controls, fills their texts from the localized resources, runs initUI and lists saved
 * setting files. Localize only writes to controls, so it needs InitializeComponent to have run
 * first. Channel state lives in parallel arrays indexed 0 to MAX_CHANNELS - 1, so channel 1 in the
 * UI is index 0.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using ColorComboTestApp;
using MotionControlInterface.Units;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;

namespace MotionControlInterface 
{
    public partial class ControlScope : ControlTemplate, CANListenerItf, IUnitListener
    {
        //Constants
        private const int TIMER_INTERVAL = 40; //polling rate of scope state in ms
        /// <summary>
        /// Every per-channel array is sized with this value.
        /// </summary>
        private const int MAX_CHANNELS = 5;

        private int uploadKey;

        /// <summary>
        /// Kept from the constructor argument, so it refers to the same parameter object the caller
        /// holds rather than a private copy.
        /// </summary>
        private DriveParameter driveParam;

        //Predefined ScopeSources
        ScopeEntry[] ChannelSources = new ScopeEntry[] { 
            new ScopeEntry("NONE", UnitType.None), //0
            new ScopeEntry("POSITION_COMMAND", UnitType.Position),//1
            new ScopeEntry("POSITION_ACTUAL", UnitType.Position),//2
            new ScopeEntry("POSITION_VEL_FFW", UnitType.Velocity),//3
            new ScopeEntry("VELOCITY_ACC_FFW", UnitType.Acceleration),//4
            new ScopeEntry("VELOCITY_COMMAND", UnitType.Velocity),//5
            new ScopeEntry("VELOCITY_ACTUAL", UnitType.Velocity),//6
            new ScopeEntry("CURRENT_Q_COMMAND", UnitType.Current),//7
            new ScopeEntry("CURRENT_Q_ACTUAL", UnitType.Current),//8
            new ScopeEntry("CURRENT_Q_ACTUAL_FILTERED", UnitType.Current),//9
            new ScopeEntry("CURRENT_D_COMMAND", UnitType.Current),//10
            new ScopeEntry("CURRENT_D_ACTUAL", UnitType.Current),//11
            new ScopeEntry("CURRENT_D_ACTUAL_FILTERED", UnitType.Current),//12
            new ScopeEntry("CURRENT_U_ACTUAL", UnitType.Current),//13
            new ScopeEntry("CURRENT_W_ACTUAL", UnitType.Current),//14
            new ScopeEntry("VOLTAGE_UQ_ACTUAL", UnitType.Voltage),//15
            new ScopeEntry("VOLTAGE_UD_ACTUAL", UnitType.Voltage),//16
            new ScopeEntry("DCLINK_VOLTAGE", UnitType.Voltage),//17
            new ScopeEntry("DCBUS_CURRENT", UnitType.Current),//18
            new ScopeEntry("AMPLIFIER_TEMPERATURE", UnitType.Temperature),//19
            new ScopeEntry("DIGITAL_INPUT1", UnitType.None),//20
            new ScopeEntry("DIGITAL_INPUT2", UnitType.None),//21
            new ScopeEntry("DIGITAL_INPUT3", UnitType.None),//22
            new ScopeEntry("DIGITAL_INPUT4", UnitType.None),//23
            new ScopeEntry("DIGITAL_OUTPUT1", UnitType.None),//24
            new ScopeEntry("DIGITAL_OUTPUT2", UnitType.None),//25
            new ScopeEntry("ACCELERATION_X", UnitType.None),//26
            new ScopeEntry("ACCELERATION_Y", UnitType.None),//27
            new ScopeEntry("ACCELERATION_Z", UnitType.None),//28
            new ScopeEntry("ERRORS", UnitType.None),//29
            new ScopeEntry("WARNINGS", UnitType.None),//30
            new ScopeEntry("CONTROLWORD", UnitType.None),//31
            new ScopeEntry("DRIVE_STATE", UnitType.None),//32
            new ScopeEntry("FOLLOWING_ERROR", UnitType.Position),//33
            new ScopeEntry("IPO_COMMAND_POSITION", UnitType.Position),//34
            new ScopeEntry("IPO_ACTUAL_POSITION", UnitType.Position),//35
            new ScopeEntry("IPO_COMMAND_VELOCITY", UnitType.Velocity),//36
            new ScopeEntry("IPO_TIME_DIFF", UnitType.None),//37
            new ScopeEntry("MOTOR_I2T ACTUAL", UnitType.None),//38
            new ScopeEntry("AMP I2T ACTUAL", UnitType.None),//39
            new ScopeEntry("VELOCITY MONITOR", UnitType.Velocity),//40
            new ScopeEntry("MOTOR TEMPERATURE",UnitType.Temperature),//41
            new ScopeEntry("EXPERT_POSITION", UnitType.None),//42
            new ScopeEntry("EXPERT_VELOCITY", UnitType.None),//43
            new ScopeEntry("EXPERT_CURRENT", UnitType.None),//44
            new ScopeEntry("EXPERT_INTERPOLATION", UnitType.None),//45
            new ScopeEntry("EXPERT_ENCODER", UnitType.None),//46
            new ScopeEntry("EXPERT_MOTOR_PARAMETER", UnitType.None),//47
            new ScopeEntry("EXPERT_DRIVE", UnitType.None),//48
            new ScopeEntry("EXPERT_SYSTEM", UnitType.None),//49
            new ScopeEntry("MOTIONTASK_INDEX", UnitType.None)};//50

        //Predefined Sample Times                    
        string[] SampleTimes = new string[] { "0.125", "0.25", "0.5", "1.0", "2.0", 
                                              "5.0", "10.0", "20.0", "50.0", "100.0",
                                              "200.0", "500.0"};

        /// <summary>
        /// Maps each sample-time string back to its position in SampleTimes, for example "1.0"
        /// gives 3 and "500.0" gives 11. Keys must match the SampleTimes strings character for
        /// character, including the ".0" endings. If an entry is added to or reordered in one
        /// collection, the other must change the same way or the indices stop agreeing.
        /// </summary>
        Dictionary<string, int> smplTimes = new Dictionary<string, int>(){
                                              {"0.125", 0},
                                              {"0.25", 1},
                                              {"0.5", 2},
                                              {"1.0", 3},
                                              {"2.0", 4},
                                              {"5.0", 5},
                                              {"10.0", 6},
                                              {"20.0", 7},
                                              {"50.0", 8},
                                              {"100.0", 9},
                                              {"200.0", 10},
                                              {"500.0", 11}};   

        /// <summary>
        /// Seven trigger state names in a fixed order, from index 0 "Idle" to index 6 "Finished",
        /// so a state number can be shown as text by indexing this array; numbers outside 0 to 6
        /// would throw IndexOutOfRangeException.
        /// </summary>
        string[] StatesTriggerTxt = new string[] { "Idle", "Started", "Buffer_Fill", "Trigger_Precond", "Triggered", "Copy_Result", "Finished" };

        double samplingIntervalMS;
        bool useChannel0AsXAxis;        

        /// <summary>
        /// One entry per channel, allocated with MAX_CHANNELS entries in the constructor.
        /// </summary>
        int[] actScopeIdx;
        /// <summary>
        /// Two-dimensional buffer of MAX_CHANNELS rows by 1000 columns, so each channel can hold at
        /// most 1000 integer samples; the size is fixed at construction and does not follow the
        /// sample count chosen in the UI.
        /// </summary>
        int[,] actScopeData;

        /// <summary>
        /// Both flag arrays start all false, as new bool arrays do, so no channel counts as active
        /// or visible until something sets it.
        /// </summary>
        bool[] channelActive;
        bool[] channelVisible;

        int[] channelUnits;         //what is the source data format
        /// <summary>
        /// One ZedGraph symbol type per channel, sized with MAX_CHANNELS in the constructor.
        /// </summary>
        SymbolType[] channelSymbolType;

        private ZedGraphControl scopeGraph;
        /// <summary>
        /// One list per channel, each created empty in the constructor, so code can add points
        /// without a null check.
        /// </summary>
        PointPairList[] pointPairLists;
        /// <summary>
        /// Created with capacity 100 in the constructor; a ZedGraph rolling list keeps only the
        /// newest points and drops the oldest once full.
        /// </summary>
        RollingPointPairList rollingPointPairList;
        /// <summary>
        /// X position for points added to the rolling list; starts at zero for a freshly built
        /// control.
        /// </summary>
        double rollingListX = 0;
        private int activeUpload;

        private int continuousUploadKey;

        /// <summary>
        /// Two separate thread-safe queues, so messages placed in one are never seen in the other.
        /// </summary>
        private ThreadSafeQueue<CommMessage> messageQueue = new ThreadSafeQueue<CommMessage>();
        private ThreadSafeQueue<CommMessage> scopeMessageQueue = new ThreadSafeQueue<CommMessage>();

        CANopenObjectDictionary objectDictionary;
        /// <summary>
        /// Stored from the constructor together with the object dictionary and drive parameters;
        /// the constructor does not check any of the three for null.
        /// </summary>
        private CommInterface commDriver;

        private StatesUpload stateUpload;

        private System.ComponentModel.IContainer components = null;

        private Button buttonStartRecording;
        private Button buttonStopRecording;
        private Timer timerScope;
        private TextBox textBoxRecordingStatus;
        private TabPage tabPageTimeBaseAndTrigger;
        private TableLayoutPanel tableTimebaseAndTrigger;
        private Label labelNumSamples;
        private CheckBox checkBoxContinuousRecording;
        private Label labelSampleTime;
        private TextBox textBoxTriggerLevel;
        private Label labelS;
        private ComboBox comboBoxTriggerSlope;
        private Label labelTriggerLevel;
        private ComboBox comboBoxTriggerSource;
        private Label labelMS;
        private Label labelTriggerSlope;
        private Label labelRecordingTime;
        private TextBox textBoxRecordingTime;
        private Label labelTriggerSource;
        private NumericUpDown numericUpDownNumberOfSamples;
        private TabPage tabPageChannels;
        private TableLayoutPanel tableChannels;
        private ColorComboBox colorComboBoxChannel5;
        private ColorComboBox colorComboBoxChannel4;
        private ColorComboBox colorComboBoxChannel3;
        private ColorComboBox colorComboBoxChannel2;
        private ComboBox comboBoxSourceChannel5;
        private ComboBox comboBoxSourceChannel4;
        private ComboBox comboBoxSourceChannel3;
        private ComboBox comboBoxSourceChannel2;
        private Label labelChannel5;
        private Label labelChannel4;
        private Label labelChannel3;
        private Label labelChannel2;
        private Label labelChannel1;
        private Label labelChannelID;
        private Label labelChannelSource;
        private Label labelChannelColor;
        private CheckBox checkBoxChannel4Active;
        private CheckBox checkBoxChannel3Active;
        private CheckBox checkBoxChannel2Active;
        private CheckBox checkBoxChannel1Active;
        private Label labelChannelActive;
        private ComboBox comboBoxSourceChannel1;
        private ColorComboBox colorComboBoxChannel1;
        private TabControl tabControlScope;
        private Button buttonSaveToFile;
        private Button buttonLoadFromFile;
        private Label labelYAxis;
        private Button buttonBack;
        private Label labelScope;
        private PictureBox pictureBox1;
        private CheckBox checkBoxChannel5Active;
        private ComboBox comboBoxAddAxis1;
        private ComboBox comboBoxAddAxis5;
        private ComboBox comboBoxAddAxis4;
        private ComboBox comboBoxAddAxis3;
        private ComboBox comboBoxAddAxis2;
        private TextBox textBoxHorizontalTriggerPosition;
        private Label labelPercent;
        private Label labelHorizontalTriggerPosition;
        private ToolTip toolTipScope;
        private CheckBox checkBoxShowPoints5;
        private CheckBox checkBoxShowPoints4;
        private CheckBox checkBoxShowPoints3;
        private CheckBox checkBoxShowPoints2;
        private Label labelShowPoints;
        private CheckBox checkBoxShowPoints1;
        private CheckBox checkBoxVisible5;
        private CheckBox checkBoxVisible4;
        private CheckBox checkBoxVisible3;
        private CheckBox checkBoxVisible2;
        private CheckBox checkBoxVisible1;
        private Label labelUnits;
        private ComboBox comboBoxSampleTime;
        private Label labelTriggerSourceUnits;
        private TextBox textBoxOffset5;
        private TextBox textBoxOffset4;
        private TextBox textBoxOffset3;
        private TextBox textBoxOffset2;
        private TextBox textBoxOffset1;
        private Label labelOffset;
        private Button buttonLoadExisting;
        private Button buttonLoadDefaultSettings;
        private ComboBox comboBoxChannelUnits1;
        private ComboBox comboBoxChannelUnits2;
        private ComboBox comboBoxChannelUnits3;
        private ComboBox comboBoxChannelUnits4;
        private ComboBox comboBoxChannelUnits5;
        private Label labelVisible;
        private ComboBox comboBoxTriggerSourceUnit;
        private TabPage tabPageSettings;
        private Button buttonControlParameter;
        private Button buttonElvinor;
        private GroupBox groupBoxPresets;
        private Button buttonThermalValues;
        private Button buttonDigitalSignals;
        private Button buttonPositioning;
        private Button buttonAccelerationSensors;
        private Label label1;
        private Button buttonDeleteSetting;
        private Button buttonSaveSetting;
        private Button buttonLoadSetting;
        private ComboBox comboBoxSettingNames;
        private Label labelSettingName;
        private Label labelUserSettings;

        /// <summary>
        /// Allocation happens before InitializeComponent so the arrays exist by the time controls
        /// are built and initUI runs; the steps after InitializeComponent depend on the controls it
        /// creates.
        /// </summary>
        public ControlScope(CommInterface drv, DriveParameter drvParam, CANopenObjectDictionary objDict) {

            commDriver = drv;
            objectDictionary = objDict;
            driveParam = drvParam;            

            actScopeIdx = new int[MAX_CHANNELS];
            // Fixed size of MAX_CHANNELS x 1000; with MAX_CHANNELS at 5 that is 5000 ints held for
            // the life of the control.
            actScopeData = new int[MAX_CHANNELS,1000];
            
            channelActive = new bool[MAX_CHANNELS];            
            channelVisible = new bool[MAX_CHANNELS];
            channelSymbolType = new SymbolType[MAX_CHANNELS];

            // Holds the source data format per channel as an int code, one entry per channel.
            channelUnits = new int[MAX_CHANNELS];

            pointPairLists = new PointPairList[MAX_CHANNELS];
            // Capacity 100 means that after, say, 150 additions only the last 100 points remain.
            rollingPointPairList = new RollingPointPairList(100);

            // Each slot is filled, because new PointPairList[MAX_CHANNELS] alone leaves all five
            // entries null.
            for (int i=0;i<MAX_CHANNELS;i++)
            {
                pointPairLists[i] = new PointPairList();
            }

            // Creates the designer controls; Localize and initUI below write to those controls, so
            // they must not run before this call.
            InitializeComponent();

            // Sets every localized text on the freshly created controls; it replaces existing
            // combo box items by index rather than adding, so it can be called again later.
            Localize();
            // Fills the whole client area of whatever container the panel is placed in.
            Dock = DockStyle.Fill;

            //Initialize all GUI components. Must be called before connectionEstablished()
            initUI();

            // Directory.GetFiles returns full paths of all files in the settings folder and throws
            // DirectoryNotFoundException if the folder does not exist, which would abort
            // construction. An empty folder gives an empty array and an empty setting list.
            string[] UserScopeSetttings = Directory.GetFiles(ScopeSettingsAppDataLocation);
            //Eliminate complete path and keep only file name
            for (int i = 0; i < UserScopeSetttings.Length; i++) {
                // Strips the folder part in place, so a path like folder\abc.xml becomes abc.xml;
                // the extension is kept, so names show exactly as the files are named.
                UserScopeSetttings[i] = Path.GetFileName(UserScopeSetttings[i]);
            }
            // Names are added in the order GetFiles returns them, which is not guaranteed to be
            // sorted.
            comboBoxSettingNames.Items.AddRange(UserScopeSetttings);

        }



        /// <summary>
        /// File handle, is used for debugging
        /// </summary>

        // Debugging
        StreamWriter file;


        //Set all translatable Strings        
        public override void Localize() {
            // Each assignment pulls a string from the shared localized resource class, so the
            // texts follow the current culture when this runs.
            checkBoxContinuousRecording.Text = GlobalResources.LocalizedText.LocalizedText.CheckBox_Txt_Scope_ContinuousRecording;
            // Overwrites items 0 to 2 in place; the combo box must already hold at least three
            // items, otherwise Items[index] throws ArgumentOutOfRangeException.
            comboBoxTriggerSlope.Items[0] = GlobalResources.LocalizedText.LocalizedText.ComboBox_Txt_Scope_TriggerSlope;
            comboBoxTriggerSlope.Items[1] = GlobalResources.LocalizedText.LocalizedText.ComboBox_Txt_Scope_TriggerSlope1;
            comboBoxTriggerSlope.Items[2] = GlobalResources.LocalizedText.LocalizedText.ComboBox_Txt_Scope_TriggerSlope2;
            // The five channel labels get separate resource strings, one per channel, rather than
            // one string with a number appended.
            labelChannel1.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Channel1;
            labelChannel2.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Channel2;
            labelChannel3.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Channel3;
            labelChannel4.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Channel4;
            labelChannel5.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Channel5;
            labelChannelActive.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_ChannelActive;
            labelChannelColor.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_ChannelColor;
            labelChannelID.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_ChannelID;
            labelChannelSource.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_ChannelSource;
            labelYAxis.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_YAxis;
            labelMS.Text = "ms"; //no translation
            // Labels for sample count, recording time and its unit come next, all from the
            // resource class.
            labelNumSamples.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_NumSamples;
            labelRecordingTime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_RecordingTime;
            labelS.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_S;
            labelSampleTime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_SampleTime;
            // Trigger position, level, slope and source labels follow; the trigger combo boxes
            // themselves are not changed here.
            labelHorizontalTriggerPosition.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_HorizontalTriggerPosition;
            labelTriggerLevel.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_TriggerLevel;
            labelTriggerSlope.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_TriggerSlope;
            labelTriggerSource.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_TriggerSource;
            // Tab page captions are localized as well, so tab headers change language along with
            // the controls on them.
            tabPageChannels.Text = GlobalResources.LocalizedText.LocalizedText.TabPage_Txt_Scope_Channels;
            tabPageTimeBaseAndTrigger.Text = GlobalResources.LocalizedText.LocalizedText.TabPage_Txt_Scope_Timebase_and_Trigger;
            labelScope.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Scope;
            // The start and stop buttons take their captions from resources; their enabled state
            // is not touched here.
            buttonStartRecording.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_Scope_StartRecording;
            buttonStopRecording.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_Scope_StopRecording;
            // The load and save buttons receive tooltips instead of captions; SetToolTip replaces
            // any tooltip already attached to the same control.
            toolTipScope.SetToolTip(buttonLoadFromFile, GlobalResources.LocalizedText.LocalizedText.ToolTip_Txt_Scope_LoadFromFile);
            toolTipScope.SetToolTip(buttonSaveToFile, GlobalResources.LocalizedText.LocalizedText.ToolTip_Txt_Scope_SaveToFile);
            // The back button reuses the main menu resource text rather than a scope-specific
            // string.
            buttonBack.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_MainMenu;
            labelShowPoints.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_ShowPoints;
            buttonLoadExisting.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_Scope_Load_Existing;
            labelVisible.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Visible;
            buttonLoadDefaultSettings.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_Scope_Load_Default_Settings;
            // The settings tab, its preset group and the preset buttons are localized from here
            // down.
            tabPageSettings.Text = GlobalResources.LocalizedText.LocalizedText.TabPage_Txt_Scope_Settings;
            groupBoxPresets.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Presets;
            // Preset button captions come from strings named Label_Txt_... even though they are
            // set on buttons.
            buttonControlParameter.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Preset_Control_Coefficients;
            buttonAccelerationSensors.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Preset_Acc_Sensor;
            buttonDigitalSignals.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Preset_Digital_Signals;
            buttonPositioning.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Preset_Positioning;
            buttonThermalValues.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_Preset_Thermal_Analysis;
            // The user settings label and its load, save and delete buttons are set last; the
            // combo box of setting names is left unchanged, since it holds file names rather than
            // translatable text.
            labelUserSettings.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_User_Settings;
            buttonLoadSetting.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_User_Settings_Load;
            buttonSaveSetting.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_User_Settings_Save;
            buttonDeleteSetting.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_Scope_User_Settings_Delete;
        }
    }
}
