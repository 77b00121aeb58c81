namespace MotionControlInterface
{
    public partial class ControlScope
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scopeGraph = new ZedGraph.ZedGraphControl();
            this.timerScope = new System.Windows.Forms.Timer(this.components);
            this.textBoxRecordingStatus = new System.Windows.Forms.TextBox();
            this.tabPageTimeBaseAndTrigger = new System.Windows.Forms.TabPage();
            this.tableTimebaseAndTrigger = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSampleTime = new System.Windows.Forms.ComboBox();
            this.textBoxHorizontalTriggerPosition = new System.Windows.Forms.TextBox();
            this.labelPercent = new System.Windows.Forms.Label();
            this.labelHorizontalTriggerPosition = new System.Windows.Forms.Label();
            this.labelNumSamples = new System.Windows.Forms.Label();
            this.labelSampleTime = new System.Windows.Forms.Label();
            this.textBoxTriggerLevel = new System.Windows.Forms.TextBox();
            this.comboBoxTriggerSlope = new System.Windows.Forms.ComboBox();
            this.labelTriggerLevel = new System.Windows.Forms.Label();
            this.comboBoxTriggerSource = new System.Windows.Forms.ComboBox();
            this.labelMS = new System.Windows.Forms.Label();
            this.labelTriggerSlope = new System.Windows.Forms.Label();
            this.labelTriggerSource = new System.Windows.Forms.Label();
            this.numericUpDownNumberOfSamples = new System.Windows.Forms.NumericUpDown();
            this.checkBoxContinuousRecording = new System.Windows.Forms.CheckBox();
            this.labelRecordingTime = new System.Windows.Forms.Label();
            this.textBoxRecordingTime = new System.Windows.Forms.TextBox();
            this.labelS = new System.Windows.Forms.Label();
            this.labelTriggerSourceUnits = new System.Windows.Forms.Label();
            this.comboBoxTriggerSourceUnit = new System.Windows.Forms.ComboBox();
            this.tabPageChannels = new System.Windows.Forms.TabPage();
            this.tableChannels = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxOffset5 = new System.Windows.Forms.TextBox();
            this.textBoxOffset4 = new System.Windows.Forms.TextBox();
            this.textBoxOffset3 = new System.Windows.Forms.TextBox();
            this.textBoxOffset2 = new System.Windows.Forms.TextBox();
            this.textBoxOffset1 = new System.Windows.Forms.TextBox();
            this.labelOffset = new System.Windows.Forms.Label();
            this.comboBoxSourceChannel5 = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceChannel4 = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceChannel3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceChannel2 = new System.Windows.Forms.ComboBox();
            this.labelChannel5 = new System.Windows.Forms.Label();
            this.labelChannel4 = new System.Windows.Forms.Label();
            this.labelChannel3 = new System.Windows.Forms.Label();
            this.labelChannel2 = new System.Windows.Forms.Label();
            this.labelChannel1 = new System.Windows.Forms.Label();
            this.labelChannelID = new System.Windows.Forms.Label();
            this.labelChannelSource = new System.Windows.Forms.Label();
            this.comboBoxSourceChannel1 = new System.Windows.Forms.ComboBox();
            this.labelYAxis = new System.Windows.Forms.Label();
            this.comboBoxAddAxis1 = new System.Windows.Forms.ComboBox();
            this.comboBoxAddAxis2 = new System.Windows.Forms.ComboBox();
            this.comboBoxAddAxis3 = new System.Windows.Forms.ComboBox();
            this.comboBoxAddAxis4 = new System.Windows.Forms.ComboBox();
            this.comboBoxAddAxis5 = new System.Windows.Forms.ComboBox();
            this.checkBoxChannel5Active = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel4Active = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel3Active = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel2Active = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel1Active = new System.Windows.Forms.CheckBox();
            this.labelChannelActive = new System.Windows.Forms.Label();
            this.labelChannelColor = new System.Windows.Forms.Label();
            this.colorComboBoxChannel1 = new ColorComboTestApp.ColorComboBox();
            this.colorComboBoxChannel2 = new ColorComboTestApp.ColorComboBox();
            this.colorComboBoxChannel3 = new ColorComboTestApp.ColorComboBox();
            this.colorComboBoxChannel4 = new ColorComboTestApp.ColorComboBox();
            this.colorComboBoxChannel5 = new ColorComboTestApp.ColorComboBox();
            this.labelShowPoints = new System.Windows.Forms.Label();
            this.checkBoxShowPoints1 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPoints2 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPoints3 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPoints4 = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPoints5 = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible1 = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible2 = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible3 = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible4 = new System.Windows.Forms.CheckBox();
            this.checkBoxVisible5 = new System.Windows.Forms.CheckBox();
            this.labelUnits = new System.Windows.Forms.Label();
            this.comboBoxChannelUnits1 = new System.Windows.Forms.ComboBox();
            this.comboBoxChannelUnits2 = new System.Windows.Forms.ComboBox();
            this.comboBoxChannelUnits3 = new System.Windows.Forms.ComboBox();
            this.comboBoxChannelUnits4 = new System.Windows.Forms.ComboBox();
            this.comboBoxChannelUnits5 = new System.Windows.Forms.ComboBox();
            this.labelVisible = new System.Windows.Forms.Label();
            this.tabControlScope = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.buttonDeleteSetting = new System.Windows.Forms.Button();
            this.buttonSaveSetting = new System.Windows.Forms.Button();
            this.buttonLoadSetting = new System.Windows.Forms.Button();
            this.comboBoxSettingNames = new System.Windows.Forms.ComboBox();
            this.labelSettingName = new System.Windows.Forms.Label();
            this.labelUserSettings = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPresets = new System.Windows.Forms.GroupBox();
            this.buttonElvinor = new System.Windows.Forms.Button();
            this.buttonThermalValues = new System.Windows.Forms.Button();
            this.buttonControlParameter = new System.Windows.Forms.Button();
            this.buttonDigitalSignals = new System.Windows.Forms.Button();
            this.buttonPositioning = new System.Windows.Forms.Button();
            this.buttonAccelerationSensors = new System.Windows.Forms.Button();
            this.buttonSaveToFile = new System.Windows.Forms.Button();
            this.buttonLoadFromFile = new System.Windows.Forms.Button();
            this.buttonStartRecording = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonStopRecording = new System.Windows.Forms.Button();
            this.labelScope = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTipScope = new System.Windows.Forms.ToolTip(this.components);
            this.buttonLoadExisting = new System.Windows.Forms.Button();
            this.buttonLoadDefaultSettings = new System.Windows.Forms.Button();
            this.tabPageTimeBaseAndTrigger.SuspendLayout();
            this.tableTimebaseAndTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfSamples)).BeginInit();
            this.tabPageChannels.SuspendLayout();
            this.tableChannels.SuspendLayout();
            this.tabControlScope.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.groupBoxPresets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // scopeGraph
            // 
            this.scopeGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scopeGraph.Location = new System.Drawing.Point(10, 68);
            this.scopeGraph.Name = "scopeGraph";
            this.scopeGraph.ScrollGrace = 0;
            this.scopeGraph.ScrollMaxX = 0;
            this.scopeGraph.ScrollMaxY = 0;
            this.scopeGraph.ScrollMaxY2 = 0;
            this.scopeGraph.ScrollMinX = 0;
            this.scopeGraph.ScrollMinY = 0;
            this.scopeGraph.ScrollMinY2 = 0;
            this.scopeGraph.Size = new System.Drawing.Size(1098, 455);
            this.scopeGraph.TabIndex = 0;
            // 
            // timerScope
            // 
            this.timerScope.Interval = TIMER_INTERVAL;
            this.timerScope.Tick += new System.EventHandler(this.timerScope_Tick);
            // 
            // textBoxRecordingStatus
            // 
            this.textBoxRecordingStatus.Location = new System.Drawing.Point(948, 707);
            this.textBoxRecordingStatus.Name = "textBoxRecordingStatus";
            this.textBoxRecordingStatus.Size = new System.Drawing.Size(160, 20);
            this.textBoxRecordingStatus.TabIndex = 4;
            this.textBoxRecordingStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageTimeBaseAndTrigger
            // 
            this.tabPageTimeBaseAndTrigger.Controls.Add(this.tableTimebaseAndTrigger);
            this.tabPageTimeBaseAndTrigger.Location = new System.Drawing.Point(4, 22);
            this.tabPageTimeBaseAndTrigger.Name = "tabPageTimeBaseAndTrigger";
            this.tabPageTimeBaseAndTrigger.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTimeBaseAndTrigger.Size = new System.Drawing.Size(924, 172);
            this.tabPageTimeBaseAndTrigger.TabIndex = 1;
            this.tabPageTimeBaseAndTrigger.Text = "Time-base and Trigger";
            this.tabPageTimeBaseAndTrigger.UseVisualStyleBackColor = true;
            // 
            // tableTimebaseAndTrigger
            // 
            this.tableTimebaseAndTrigger.ColumnCount = 6;
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableTimebaseAndTrigger.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableTimebaseAndTrigger.Controls.Add(this.comboBoxSampleTime, 1, 1);
            this.tableTimebaseAndTrigger.Controls.Add(this.textBoxHorizontalTriggerPosition, 1, 2);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelPercent, 2, 2);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelHorizontalTriggerPosition, 0, 2);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelNumSamples, 0, 0);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelSampleTime, 0, 1);
            this.tableTimebaseAndTrigger.Controls.Add(this.textBoxTriggerLevel, 4, 2);
            this.tableTimebaseAndTrigger.Controls.Add(this.comboBoxTriggerSlope, 4, 1);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelTriggerLevel, 3, 2);
            this.tableTimebaseAndTrigger.Controls.Add(this.comboBoxTriggerSource, 4, 0);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelMS, 2, 1);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelTriggerSlope, 3, 1);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelTriggerSource, 3, 0);
            this.tableTimebaseAndTrigger.Controls.Add(this.numericUpDownNumberOfSamples, 1, 0);
            this.tableTimebaseAndTrigger.Controls.Add(this.checkBoxContinuousRecording, 4, 3);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelRecordingTime, 0, 3);
            this.tableTimebaseAndTrigger.Controls.Add(this.textBoxRecordingTime, 1, 3);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelS, 2, 3);
            this.tableTimebaseAndTrigger.Controls.Add(this.labelTriggerSourceUnits, 5, 3);
            this.tableTimebaseAndTrigger.Controls.Add(this.comboBoxTriggerSourceUnit, 5, 0);
            this.tableTimebaseAndTrigger.Location = new System.Drawing.Point(6, 18);
            this.tableTimebaseAndTrigger.Name = "tableTimebaseAndTrigger";
            this.tableTimebaseAndTrigger.RowCount = 4;
            this.tableTimebaseAndTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableTimebaseAndTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableTimebaseAndTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableTimebaseAndTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableTimebaseAndTrigger.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableTimebaseAndTrigger.Size = new System.Drawing.Size(731, 126);
            this.tableTimebaseAndTrigger.TabIndex = 19;
            // 
            // comboBoxSampleTime
            // 
            this.comboBoxSampleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxSampleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSampleTime.FormattingEnabled = true;
            this.comboBoxSampleTime.Location = new System.Drawing.Point(139, 34);
            this.comboBoxSampleTime.Name = "comboBoxSampleTime";
            this.comboBoxSampleTime.Size = new System.Drawing.Size(135, 21);
            this.comboBoxSampleTime.TabIndex = 14;
            this.comboBoxSampleTime.SelectedIndexChanged += new System.EventHandler(this.comboBoxSampleTime_SelectedIndexChanged);
            // 
            // textBoxHorizontalTriggerPosition
            // 
            this.textBoxHorizontalTriggerPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxHorizontalTriggerPosition.Location = new System.Drawing.Point(139, 65);
            this.textBoxHorizontalTriggerPosition.Name = "textBoxHorizontalTriggerPosition";
            this.textBoxHorizontalTriggerPosition.Size = new System.Drawing.Size(135, 20);
            this.textBoxHorizontalTriggerPosition.TabIndex = 14;
            // 
            // labelPercent
            // 
            this.labelPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPercent.AutoSize = true;
            this.labelPercent.Location = new System.Drawing.Point(280, 68);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(15, 13);
            this.labelPercent.TabIndex = 17;
            this.labelPercent.Text = "%";
            // 
            // labelHorizontalTriggerPosition
            // 
            this.labelHorizontalTriggerPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHorizontalTriggerPosition.AutoSize = true;
            this.labelHorizontalTriggerPosition.Location = new System.Drawing.Point(3, 68);
            this.labelHorizontalTriggerPosition.Name = "labelHorizontalTriggerPosition";
            this.labelHorizontalTriggerPosition.Size = new System.Drawing.Size(130, 13);
            this.labelHorizontalTriggerPosition.TabIndex = 15;
            this.labelHorizontalTriggerPosition.Text = "Horizontal Trigger Position";
            // 
            // labelNumSamples
            // 
            this.labelNumSamples.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumSamples.AutoSize = true;
            this.labelNumSamples.Location = new System.Drawing.Point(3, 8);
            this.labelNumSamples.Name = "labelNumSamples";
            this.labelNumSamples.Size = new System.Drawing.Size(101, 13);
            this.labelNumSamples.TabIndex = 6;
            this.labelNumSamples.Text = "Number Of Samples";
            // 
            // labelSampleTime
            // 
            this.labelSampleTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSampleTime.AutoSize = true;
            this.labelSampleTime.Location = new System.Drawing.Point(3, 38);
            this.labelSampleTime.Name = "labelSampleTime";
            this.labelSampleTime.Size = new System.Drawing.Size(68, 13);
            this.labelSampleTime.TabIndex = 14;
            this.labelSampleTime.Text = "Sample Time";
            // 
            // textBoxTriggerLevel
            // 
            this.textBoxTriggerLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTriggerLevel.Location = new System.Drawing.Point(427, 65);
            this.textBoxTriggerLevel.Name = "textBoxTriggerLevel";
            this.textBoxTriggerLevel.Size = new System.Drawing.Size(77, 20);
            this.textBoxTriggerLevel.TabIndex = 5;
            // 
            // comboBoxTriggerSlope
            // 
            this.comboBoxTriggerSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxTriggerSlope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSlope.FormattingEnabled = true;
            this.comboBoxTriggerSlope.Items.AddRange(new object[] {
            "Immediate",
            "Positive",
            "Negative"});
            this.comboBoxTriggerSlope.Location = new System.Drawing.Point(427, 34);
            this.comboBoxTriggerSlope.Name = "comboBoxTriggerSlope";
            this.comboBoxTriggerSlope.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSlope.TabIndex = 3;
            // 
            // labelTriggerLevel
            // 
            this.labelTriggerLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTriggerLevel.AutoSize = true;
            this.labelTriggerLevel.Location = new System.Drawing.Point(344, 68);
            this.labelTriggerLevel.Name = "labelTriggerLevel";
            this.labelTriggerLevel.Size = new System.Drawing.Size(69, 13);
            this.labelTriggerLevel.TabIndex = 4;
            this.labelTriggerLevel.Text = "Trigger Level";
            // 
            // comboBoxTriggerSource
            // 
            this.comboBoxTriggerSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxTriggerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSource.FormattingEnabled = true;
            this.comboBoxTriggerSource.Location = new System.Drawing.Point(427, 4);
            this.comboBoxTriggerSource.Name = "comboBoxTriggerSource";
            this.comboBoxTriggerSource.Size = new System.Drawing.Size(176, 21);
            this.comboBoxTriggerSource.TabIndex = 1;
            this.comboBoxTriggerSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxTriggerSource_SelectedIndexChanged);
            // 
            // labelMS
            // 
            this.labelMS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMS.AutoSize = true;
            this.labelMS.Location = new System.Drawing.Point(280, 38);
            this.labelMS.Name = "labelMS";
            this.labelMS.Size = new System.Drawing.Size(20, 13);
            this.labelMS.TabIndex = 16;
            this.labelMS.Text = "ms";
            // 
            // labelTriggerSlope
            // 
            this.labelTriggerSlope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTriggerSlope.AutoSize = true;
            this.labelTriggerSlope.Location = new System.Drawing.Point(344, 38);
            this.labelTriggerSlope.Name = "labelTriggerSlope";
            this.labelTriggerSlope.Size = new System.Drawing.Size(70, 13);
            this.labelTriggerSlope.TabIndex = 2;
            this.labelTriggerSlope.Text = "Trigger Slope";
            // 
            // labelTriggerSource
            // 
            this.labelTriggerSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTriggerSource.AutoSize = true;
            this.labelTriggerSource.Location = new System.Drawing.Point(344, 8);
            this.labelTriggerSource.Name = "labelTriggerSource";
            this.labelTriggerSource.Size = new System.Drawing.Size(77, 13);
            this.labelTriggerSource.TabIndex = 0;
            this.labelTriggerSource.Text = "Trigger Source";
            // 
            // numericUpDownNumberOfSamples
            // 
            this.numericUpDownNumberOfSamples.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNumberOfSamples.Location = new System.Drawing.Point(139, 5);
            this.numericUpDownNumberOfSamples.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownNumberOfSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfSamples.Name = "numericUpDownNumberOfSamples";
            this.numericUpDownNumberOfSamples.Size = new System.Drawing.Size(135, 20);
            this.numericUpDownNumberOfSamples.TabIndex = 12;
            this.numericUpDownNumberOfSamples.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownNumberOfSamples.ValueChanged += new System.EventHandler(this.numericUpDownNumberOfSamples_ValueChanged);
            // 
            // checkBoxContinuousRecording
            // 
            this.checkBoxContinuousRecording.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxContinuousRecording.AutoSize = true;
            this.checkBoxContinuousRecording.Location = new System.Drawing.Point(427, 99);
            this.checkBoxContinuousRecording.Name = "checkBoxContinuousRecording";
            this.checkBoxContinuousRecording.Size = new System.Drawing.Size(131, 17);
            this.checkBoxContinuousRecording.TabIndex = 18;
            this.checkBoxContinuousRecording.Text = "Continuous Recording";
            this.checkBoxContinuousRecording.UseVisualStyleBackColor = true;
            this.checkBoxContinuousRecording.CheckedChanged += new System.EventHandler(this.checkBoxContinuousRecording_CheckedChanged);
            // 
            // labelRecordingTime
            // 
            this.labelRecordingTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRecordingTime.AutoSize = true;
            this.labelRecordingTime.Location = new System.Drawing.Point(3, 101);
            this.labelRecordingTime.Name = "labelRecordingTime";
            this.labelRecordingTime.Size = new System.Drawing.Size(82, 13);
            this.labelRecordingTime.TabIndex = 9;
            this.labelRecordingTime.Text = "Recording Time";
            // 
            // textBoxRecordingTime
            // 
            this.textBoxRecordingTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxRecordingTime.Location = new System.Drawing.Point(139, 98);
            this.textBoxRecordingTime.Name = "textBoxRecordingTime";
            this.textBoxRecordingTime.ReadOnly = true;
            this.textBoxRecordingTime.Size = new System.Drawing.Size(135, 20);
            this.textBoxRecordingTime.TabIndex = 8;
            // 
            // labelS
            // 
            this.labelS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelS.AutoSize = true;
            this.labelS.Location = new System.Drawing.Point(280, 101);
            this.labelS.Name = "labelS";
            this.labelS.Size = new System.Drawing.Size(12, 13);
            this.labelS.TabIndex = 17;
            this.labelS.Text = "s";
            // 
            // labelTriggerSourceUnits
            // 
            this.labelTriggerSourceUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTriggerSourceUnits.AutoSize = true;
            this.labelTriggerSourceUnits.Location = new System.Drawing.Point(614, 101);
            this.labelTriggerSourceUnits.Name = "labelTriggerSourceUnits";
            this.labelTriggerSourceUnits.Size = new System.Drawing.Size(49, 13);
            this.labelTriggerSourceUnits.TabIndex = 17;
            this.labelTriggerSourceUnits.Text = "counts/s";
            // 
            // comboBoxTriggerSourceUnit
            // 
            this.comboBoxTriggerSourceUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxTriggerSourceUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTriggerSourceUnit.FormattingEnabled = true;
            this.comboBoxTriggerSourceUnit.Location = new System.Drawing.Point(614, 4);
            this.comboBoxTriggerSourceUnit.Name = "comboBoxTriggerSourceUnit";
            this.comboBoxTriggerSourceUnit.Size = new System.Drawing.Size(91, 21);
            this.comboBoxTriggerSourceUnit.TabIndex = 19;
            // 
            // tabPageChannels
            // 
            this.tabPageChannels.Controls.Add(this.tableChannels);
            this.tabPageChannels.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannels.Name = "tabPageChannels";
            this.tabPageChannels.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannels.Size = new System.Drawing.Size(924, 172);
            this.tabPageChannels.TabIndex = 0;
            this.tabPageChannels.Text = "Channels";
            this.tabPageChannels.UseVisualStyleBackColor = true;
            // 
            // tableChannels
            // 
            this.tableChannels.ColumnCount = 9;
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableChannels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableChannels.Controls.Add(this.textBoxOffset5, 3, 5);
            this.tableChannels.Controls.Add(this.textBoxOffset4, 3, 4);
            this.tableChannels.Controls.Add(this.textBoxOffset3, 3, 3);
            this.tableChannels.Controls.Add(this.textBoxOffset2, 3, 2);
            this.tableChannels.Controls.Add(this.textBoxOffset1, 3, 1);
            this.tableChannels.Controls.Add(this.labelOffset, 3, 0);
            this.tableChannels.Controls.Add(this.comboBoxSourceChannel5, 1, 5);
            this.tableChannels.Controls.Add(this.comboBoxSourceChannel4, 1, 4);
            this.tableChannels.Controls.Add(this.comboBoxSourceChannel3, 1, 3);
            this.tableChannels.Controls.Add(this.comboBoxSourceChannel2, 1, 2);
            this.tableChannels.Controls.Add(this.labelChannel5, 0, 5);
            this.tableChannels.Controls.Add(this.labelChannel4, 0, 4);
            this.tableChannels.Controls.Add(this.labelChannel3, 0, 3);
            this.tableChannels.Controls.Add(this.labelChannel2, 0, 2);
            this.tableChannels.Controls.Add(this.labelChannel1, 0, 1);
            this.tableChannels.Controls.Add(this.labelChannelID, 0, 0);
            this.tableChannels.Controls.Add(this.labelChannelSource, 1, 0);
            this.tableChannels.Controls.Add(this.comboBoxSourceChannel1, 1, 1);
            this.tableChannels.Controls.Add(this.labelYAxis, 6, 0);
            this.tableChannels.Controls.Add(this.comboBoxAddAxis1, 6, 1);
            this.tableChannels.Controls.Add(this.comboBoxAddAxis2, 6, 2);
            this.tableChannels.Controls.Add(this.comboBoxAddAxis3, 6, 3);
            this.tableChannels.Controls.Add(this.comboBoxAddAxis4, 6, 4);
            this.tableChannels.Controls.Add(this.comboBoxAddAxis5, 6, 5);
            this.tableChannels.Controls.Add(this.checkBoxChannel5Active, 5, 5);
            this.tableChannels.Controls.Add(this.checkBoxChannel4Active, 5, 4);
            this.tableChannels.Controls.Add(this.checkBoxChannel3Active, 5, 3);
            this.tableChannels.Controls.Add(this.checkBoxChannel2Active, 5, 2);
            this.tableChannels.Controls.Add(this.checkBoxChannel1Active, 5, 1);
            this.tableChannels.Controls.Add(this.labelChannelActive, 5, 0);
            this.tableChannels.Controls.Add(this.labelChannelColor, 4, 0);
            this.tableChannels.Controls.Add(this.colorComboBoxChannel1, 4, 1);
            this.tableChannels.Controls.Add(this.colorComboBoxChannel2, 4, 2);
            this.tableChannels.Controls.Add(this.colorComboBoxChannel3, 4, 3);
            this.tableChannels.Controls.Add(this.colorComboBoxChannel4, 4, 4);
            this.tableChannels.Controls.Add(this.colorComboBoxChannel5, 4, 5);
            this.tableChannels.Controls.Add(this.labelShowPoints, 7, 0);
            this.tableChannels.Controls.Add(this.checkBoxShowPoints1, 7, 1);
            this.tableChannels.Controls.Add(this.checkBoxShowPoints2, 7, 2);
            this.tableChannels.Controls.Add(this.checkBoxShowPoints3, 7, 3);
            this.tableChannels.Controls.Add(this.checkBoxShowPoints4, 7, 4);
            this.tableChannels.Controls.Add(this.checkBoxShowPoints5, 7, 5);
            this.tableChannels.Controls.Add(this.checkBoxVisible1, 8, 1);
            this.tableChannels.Controls.Add(this.checkBoxVisible2, 8, 2);
            this.tableChannels.Controls.Add(this.checkBoxVisible3, 8, 3);
            this.tableChannels.Controls.Add(this.checkBoxVisible4, 8, 4);
            this.tableChannels.Controls.Add(this.checkBoxVisible5, 8, 5);
            this.tableChannels.Controls.Add(this.labelUnits, 2, 0);
            this.tableChannels.Controls.Add(this.comboBoxChannelUnits1, 2, 1);
            this.tableChannels.Controls.Add(this.comboBoxChannelUnits2, 2, 2);
            this.tableChannels.Controls.Add(this.comboBoxChannelUnits3, 2, 3);
            this.tableChannels.Controls.Add(this.comboBoxChannelUnits4, 2, 4);
            this.tableChannels.Controls.Add(this.comboBoxChannelUnits5, 2, 5);
            this.tableChannels.Controls.Add(this.labelVisible, 8, 0);
            this.tableChannels.Location = new System.Drawing.Point(3, 3);
            this.tableChannels.Name = "tableChannels";
            this.tableChannels.RowCount = 6;
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableChannels.Size = new System.Drawing.Size(915, 152);
            this.tableChannels.TabIndex = 1;
            // 
            // textBoxOffset5
            // 
            this.textBoxOffset5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset5.Location = new System.Drawing.Point(355, 128);
            this.textBoxOffset5.Name = "textBoxOffset5";
            this.textBoxOffset5.Size = new System.Drawing.Size(70, 20);
            this.textBoxOffset5.TabIndex = 16;
            // 
            // textBoxOffset4
            // 
            this.textBoxOffset4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset4.Location = new System.Drawing.Point(355, 103);
            this.textBoxOffset4.Name = "textBoxOffset4";
            this.textBoxOffset4.Size = new System.Drawing.Size(70, 20);
            this.textBoxOffset4.TabIndex = 16;
            // 
            // textBoxOffset3
            // 
            this.textBoxOffset3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset3.Location = new System.Drawing.Point(355, 78);
            this.textBoxOffset3.Name = "textBoxOffset3";
            this.textBoxOffset3.Size = new System.Drawing.Size(70, 20);
            this.textBoxOffset3.TabIndex = 16;
            // 
            // textBoxOffset2
            // 
            this.textBoxOffset2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset2.Location = new System.Drawing.Point(355, 53);
            this.textBoxOffset2.Name = "textBoxOffset2";
            this.textBoxOffset2.Size = new System.Drawing.Size(70, 20);
            this.textBoxOffset2.TabIndex = 16;
            // 
            // textBoxOffset1
            // 
            this.textBoxOffset1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset1.Location = new System.Drawing.Point(355, 28);
            this.textBoxOffset1.Name = "textBoxOffset1";
            this.textBoxOffset1.Size = new System.Drawing.Size(70, 20);
            this.textBoxOffset1.TabIndex = 15;
            // 
            // labelOffset
            // 
            this.labelOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelOffset.AutoSize = true;
            this.labelOffset.Location = new System.Drawing.Point(372, 6);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(35, 13);
            this.labelOffset.TabIndex = 14;
            this.labelOffset.Text = "Offset";
            // 
            // comboBoxSourceChannel5
            // 
            this.comboBoxSourceChannel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSourceChannel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceChannel5.FormattingEnabled = true;
            this.comboBoxSourceChannel5.Location = new System.Drawing.Point(35, 128);
            this.comboBoxSourceChannel5.Name = "comboBoxSourceChannel5";
            this.comboBoxSourceChannel5.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSourceChannel5.TabIndex = 12;
            this.comboBoxSourceChannel5.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceChannel5_SelectedIndexChanged);
            // 
            // comboBoxSourceChannel4
            // 
            this.comboBoxSourceChannel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSourceChannel4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceChannel4.FormattingEnabled = true;
            this.comboBoxSourceChannel4.Location = new System.Drawing.Point(35, 103);
            this.comboBoxSourceChannel4.Name = "comboBoxSourceChannel4";
            this.comboBoxSourceChannel4.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSourceChannel4.TabIndex = 11;
            this.comboBoxSourceChannel4.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceChannel4_SelectedIndexChanged);
            // 
            // comboBoxSourceChannel3
            // 
            this.comboBoxSourceChannel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSourceChannel3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceChannel3.FormattingEnabled = true;
            this.comboBoxSourceChannel3.Location = new System.Drawing.Point(35, 78);
            this.comboBoxSourceChannel3.Name = "comboBoxSourceChannel3";
            this.comboBoxSourceChannel3.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSourceChannel3.TabIndex = 11;
            this.comboBoxSourceChannel3.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceChannel3_SelectedIndexChanged);
            // 
            // comboBoxSourceChannel2
            // 
            this.comboBoxSourceChannel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSourceChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceChannel2.FormattingEnabled = true;
            this.comboBoxSourceChannel2.Location = new System.Drawing.Point(35, 53);
            this.comboBoxSourceChannel2.Name = "comboBoxSourceChannel2";
            this.comboBoxSourceChannel2.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSourceChannel2.TabIndex = 11;
            this.comboBoxSourceChannel2.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceChannel2_SelectedIndexChanged);
            // 
            // labelChannel5
            // 
            this.labelChannel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannel5.AutoSize = true;
            this.labelChannel5.Location = new System.Drawing.Point(8, 132);
            this.labelChannel5.Name = "labelChannel5";
            this.labelChannel5.Size = new System.Drawing.Size(13, 13);
            this.labelChannel5.TabIndex = 9;
            this.labelChannel5.Text = "5";
            // 
            // labelChannel4
            // 
            this.labelChannel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannel4.AutoSize = true;
            this.labelChannel4.Location = new System.Drawing.Point(8, 106);
            this.labelChannel4.Name = "labelChannel4";
            this.labelChannel4.Size = new System.Drawing.Size(13, 13);
            this.labelChannel4.TabIndex = 9;
            this.labelChannel4.Text = "4";
            // 
            // labelChannel3
            // 
            this.labelChannel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannel3.AutoSize = true;
            this.labelChannel3.Location = new System.Drawing.Point(8, 81);
            this.labelChannel3.Name = "labelChannel3";
            this.labelChannel3.Size = new System.Drawing.Size(13, 13);
            this.labelChannel3.TabIndex = 8;
            this.labelChannel3.Text = "3";
            // 
            // labelChannel2
            // 
            this.labelChannel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannel2.AutoSize = true;
            this.labelChannel2.Location = new System.Drawing.Point(8, 56);
            this.labelChannel2.Name = "labelChannel2";
            this.labelChannel2.Size = new System.Drawing.Size(13, 13);
            this.labelChannel2.TabIndex = 7;
            this.labelChannel2.Text = "2";
            // 
            // labelChannel1
            // 
            this.labelChannel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannel1.AutoSize = true;
            this.labelChannel1.Location = new System.Drawing.Point(8, 31);
            this.labelChannel1.Name = "labelChannel1";
            this.labelChannel1.Size = new System.Drawing.Size(13, 13);
            this.labelChannel1.TabIndex = 6;
            this.labelChannel1.Text = "1";
            // 
            // labelChannelID
            // 
            this.labelChannelID.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannelID.AutoSize = true;
            this.labelChannelID.Location = new System.Drawing.Point(7, 6);
            this.labelChannelID.Name = "labelChannelID";
            this.labelChannelID.Size = new System.Drawing.Size(16, 13);
            this.labelChannelID.TabIndex = 5;
            this.labelChannelID.Text = "Id";
            // 
            // labelChannelSource
            // 
            this.labelChannelSource.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannelSource.AutoSize = true;
            this.labelChannelSource.Location = new System.Drawing.Point(114, 6);
            this.labelChannelSource.Name = "labelChannelSource";
            this.labelChannelSource.Size = new System.Drawing.Size(41, 13);
            this.labelChannelSource.TabIndex = 4;
            this.labelChannelSource.Text = "Source";
            // 
            // comboBoxSourceChannel1
            // 
            this.comboBoxSourceChannel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxSourceChannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSourceChannel1.FormattingEnabled = true;
            this.comboBoxSourceChannel1.Location = new System.Drawing.Point(35, 28);
            this.comboBoxSourceChannel1.Name = "comboBoxSourceChannel1";
            this.comboBoxSourceChannel1.Size = new System.Drawing.Size(200, 21);
            this.comboBoxSourceChannel1.TabIndex = 10;
            this.comboBoxSourceChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceChannel1_SelectedIndexChanged);
            // 
            // labelYAxis
            // 
            this.labelYAxis.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelYAxis.AutoSize = true;
            this.labelYAxis.Location = new System.Drawing.Point(632, 6);
            this.labelYAxis.Name = "labelYAxis";
            this.labelYAxis.Size = new System.Drawing.Size(36, 13);
            this.labelYAxis.TabIndex = 12;
            this.labelYAxis.Text = "Y-Axis";
            // 
            // comboBoxAddAxis1
            // 
            this.comboBoxAddAxis1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAddAxis1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddAxis1.FormattingEnabled = true;
            this.comboBoxAddAxis1.Items.AddRange(new object[] {
            "new Y-Axis left",
            "new Y-Axis right",
            "add Y-Axis left",
            "add Y-Axis right",
            "X-Axis"});
            this.comboBoxAddAxis1.Location = new System.Drawing.Point(590, 28);
            this.comboBoxAddAxis1.Name = "comboBoxAddAxis1";
            this.comboBoxAddAxis1.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAddAxis1.TabIndex = 14;
            // 
            // comboBoxAddAxis2
            // 
            this.comboBoxAddAxis2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAddAxis2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddAxis2.FormattingEnabled = true;
            this.comboBoxAddAxis2.Items.AddRange(new object[] {
            "new Y-Axis left",
            "new Y-Axis right",
            "add Y-Axis left",
            "add Y-Axis right"});
            this.comboBoxAddAxis2.Location = new System.Drawing.Point(590, 53);
            this.comboBoxAddAxis2.Name = "comboBoxAddAxis2";
            this.comboBoxAddAxis2.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAddAxis2.TabIndex = 15;
            // 
            // comboBoxAddAxis3
            // 
            this.comboBoxAddAxis3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAddAxis3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddAxis3.FormattingEnabled = true;
            this.comboBoxAddAxis3.Items.AddRange(new object[] {
            "new Y-Axis left",
            "new Y-Axis right",
            "add Y-Axis left",
            "add Y-Axis right"});
            this.comboBoxAddAxis3.Location = new System.Drawing.Point(590, 78);
            this.comboBoxAddAxis3.Name = "comboBoxAddAxis3";
            this.comboBoxAddAxis3.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAddAxis3.TabIndex = 15;
            // 
            // comboBoxAddAxis4
            // 
            this.comboBoxAddAxis4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAddAxis4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddAxis4.FormattingEnabled = true;
            this.comboBoxAddAxis4.Items.AddRange(new object[] {
            "new Y-Axis left",
            "new Y-Axis right",
            "add Y-Axis left",
            "add Y-Axis right"});
            this.comboBoxAddAxis4.Location = new System.Drawing.Point(590, 103);
            this.comboBoxAddAxis4.Name = "comboBoxAddAxis4";
            this.comboBoxAddAxis4.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAddAxis4.TabIndex = 15;
            // 
            // comboBoxAddAxis5
            // 
            this.comboBoxAddAxis5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxAddAxis5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAddAxis5.FormattingEnabled = true;
            this.comboBoxAddAxis5.Items.AddRange(new object[] {
            "new Y-Axis left",
            "new Y-Axis right",
            "add Y-Axis left",
            "add Y-Axis right"});
            this.comboBoxAddAxis5.Location = new System.Drawing.Point(590, 128);
            this.comboBoxAddAxis5.Name = "comboBoxAddAxis5";
            this.comboBoxAddAxis5.Size = new System.Drawing.Size(120, 21);
            this.comboBoxAddAxis5.TabIndex = 15;
            // 
            // checkBoxChannel5Active
            // 
            this.checkBoxChannel5Active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxChannel5Active.AutoSize = true;
            this.checkBoxChannel5Active.Location = new System.Drawing.Point(537, 131);
            this.checkBoxChannel5Active.Name = "checkBoxChannel5Active";
            this.checkBoxChannel5Active.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChannel5Active.TabIndex = 19;
            this.checkBoxChannel5Active.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel4Active
            // 
            this.checkBoxChannel4Active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxChannel4Active.AutoSize = true;
            this.checkBoxChannel4Active.Location = new System.Drawing.Point(537, 105);
            this.checkBoxChannel4Active.Name = "checkBoxChannel4Active";
            this.checkBoxChannel4Active.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChannel4Active.TabIndex = 1;
            this.checkBoxChannel4Active.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel3Active
            // 
            this.checkBoxChannel3Active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxChannel3Active.AutoSize = true;
            this.checkBoxChannel3Active.Location = new System.Drawing.Point(537, 80);
            this.checkBoxChannel3Active.Name = "checkBoxChannel3Active";
            this.checkBoxChannel3Active.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChannel3Active.TabIndex = 1;
            this.checkBoxChannel3Active.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel2Active
            // 
            this.checkBoxChannel2Active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxChannel2Active.AutoSize = true;
            this.checkBoxChannel2Active.Location = new System.Drawing.Point(537, 55);
            this.checkBoxChannel2Active.Name = "checkBoxChannel2Active";
            this.checkBoxChannel2Active.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChannel2Active.TabIndex = 1;
            this.checkBoxChannel2Active.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel1Active
            // 
            this.checkBoxChannel1Active.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxChannel1Active.AutoSize = true;
            this.checkBoxChannel1Active.Checked = true;
            this.checkBoxChannel1Active.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxChannel1Active.Location = new System.Drawing.Point(537, 30);
            this.checkBoxChannel1Active.Name = "checkBoxChannel1Active";
            this.checkBoxChannel1Active.Size = new System.Drawing.Size(15, 14);
            this.checkBoxChannel1Active.TabIndex = 0;
            this.checkBoxChannel1Active.UseVisualStyleBackColor = true;
            // 
            // labelChannelActive
            // 
            this.labelChannelActive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannelActive.AutoSize = true;
            this.labelChannelActive.Location = new System.Drawing.Point(526, 6);
            this.labelChannelActive.Name = "labelChannelActive";
            this.labelChannelActive.Size = new System.Drawing.Size(37, 13);
            this.labelChannelActive.TabIndex = 2;
            this.labelChannelActive.Text = "Active";
            // 
            // labelChannelColor
            // 
            this.labelChannelColor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelChannelColor.AutoSize = true;
            this.labelChannelColor.Location = new System.Drawing.Point(454, 6);
            this.labelChannelColor.Name = "labelChannelColor";
            this.labelChannelColor.Size = new System.Drawing.Size(31, 13);
            this.labelChannelColor.TabIndex = 3;
            this.labelChannelColor.Text = "Color";
            // 
            // colorComboBoxChannel1
            // 
            this.colorComboBoxChannel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorComboBoxChannel1.Extended = false;
            this.colorComboBoxChannel1.Location = new System.Drawing.Point(435, 28);
            this.colorComboBoxChannel1.Name = "colorComboBoxChannel1";
            this.colorComboBoxChannel1.SelectedColor = System.Drawing.Color.Red;
            this.colorComboBoxChannel1.Size = new System.Drawing.Size(70, 19);
            this.colorComboBoxChannel1.TabIndex = 13;
            // 
            // colorComboBoxChannel2
            // 
            this.colorComboBoxChannel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorComboBoxChannel2.Extended = false;
            this.colorComboBoxChannel2.Location = new System.Drawing.Point(435, 53);
            this.colorComboBoxChannel2.Name = "colorComboBoxChannel2";
            this.colorComboBoxChannel2.SelectedColor = System.Drawing.Color.Black;
            this.colorComboBoxChannel2.Size = new System.Drawing.Size(70, 18);
            this.colorComboBoxChannel2.TabIndex = 14;
            // 
            // colorComboBoxChannel3
            // 
            this.colorComboBoxChannel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorComboBoxChannel3.Extended = false;
            this.colorComboBoxChannel3.Location = new System.Drawing.Point(435, 78);
            this.colorComboBoxChannel3.Name = "colorComboBoxChannel3";
            this.colorComboBoxChannel3.SelectedColor = System.Drawing.Color.Blue;
            this.colorComboBoxChannel3.Size = new System.Drawing.Size(70, 18);
            this.colorComboBoxChannel3.TabIndex = 15;
            // 
            // colorComboBoxChannel4
            // 
            this.colorComboBoxChannel4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorComboBoxChannel4.Extended = false;
            this.colorComboBoxChannel4.Location = new System.Drawing.Point(435, 103);
            this.colorComboBoxChannel4.Name = "colorComboBoxChannel4";
            this.colorComboBoxChannel4.SelectedColor = System.Drawing.Color.Green;
            this.colorComboBoxChannel4.Size = new System.Drawing.Size(70, 18);
            this.colorComboBoxChannel4.TabIndex = 16;
            // 
            // colorComboBoxChannel5
            // 
            this.colorComboBoxChannel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorComboBoxChannel5.Extended = false;
            this.colorComboBoxChannel5.Location = new System.Drawing.Point(435, 129);
            this.colorComboBoxChannel5.Name = "colorComboBoxChannel5";
            this.colorComboBoxChannel5.SelectedColor = System.Drawing.Color.Magenta;
            this.colorComboBoxChannel5.Size = new System.Drawing.Size(70, 18);
            this.colorComboBoxChannel5.TabIndex = 17;
            // 
            // labelShowPoints
            // 
            this.labelShowPoints.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelShowPoints.AutoSize = true;
            this.labelShowPoints.Location = new System.Drawing.Point(736, 6);
            this.labelShowPoints.Name = "labelShowPoints";
            this.labelShowPoints.Size = new System.Drawing.Size(66, 13);
            this.labelShowPoints.TabIndex = 20;
            this.labelShowPoints.Text = "Show Points";
            // 
            // checkBoxShowPoints1
            // 
            this.checkBoxShowPoints1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowPoints1.AutoSize = true;
            this.checkBoxShowPoints1.Location = new System.Drawing.Point(762, 30);
            this.checkBoxShowPoints1.Name = "checkBoxShowPoints1";
            this.checkBoxShowPoints1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowPoints1.TabIndex = 21;
            this.checkBoxShowPoints1.UseVisualStyleBackColor = true;
            this.checkBoxShowPoints1.CheckedChanged += new System.EventHandler(this.checkBoxShowPoints1_CheckedChanged);
            // 
            // checkBoxShowPoints2
            // 
            this.checkBoxShowPoints2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowPoints2.AutoSize = true;
            this.checkBoxShowPoints2.Location = new System.Drawing.Point(762, 55);
            this.checkBoxShowPoints2.Name = "checkBoxShowPoints2";
            this.checkBoxShowPoints2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowPoints2.TabIndex = 22;
            this.checkBoxShowPoints2.UseVisualStyleBackColor = true;
            this.checkBoxShowPoints2.CheckedChanged += new System.EventHandler(this.checkBoxShowPoints2_CheckedChanged);
            // 
            // checkBoxShowPoints3
            // 
            this.checkBoxShowPoints3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowPoints3.AutoSize = true;
            this.checkBoxShowPoints3.Location = new System.Drawing.Point(762, 80);
            this.checkBoxShowPoints3.Name = "checkBoxShowPoints3";
            this.checkBoxShowPoints3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowPoints3.TabIndex = 23;
            this.checkBoxShowPoints3.UseVisualStyleBackColor = true;
            this.checkBoxShowPoints3.CheckedChanged += new System.EventHandler(this.checkBoxShowPoints3_CheckedChanged);
            // 
            // checkBoxShowPoints4
            // 
            this.checkBoxShowPoints4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowPoints4.AutoSize = true;
            this.checkBoxShowPoints4.Location = new System.Drawing.Point(762, 105);
            this.checkBoxShowPoints4.Name = "checkBoxShowPoints4";
            this.checkBoxShowPoints4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowPoints4.TabIndex = 24;
            this.checkBoxShowPoints4.UseVisualStyleBackColor = true;
            this.checkBoxShowPoints4.CheckedChanged += new System.EventHandler(this.checkBoxShowPoints4_CheckedChanged);
            // 
            // checkBoxShowPoints5
            // 
            this.checkBoxShowPoints5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxShowPoints5.AutoSize = true;
            this.checkBoxShowPoints5.Location = new System.Drawing.Point(762, 131);
            this.checkBoxShowPoints5.Name = "checkBoxShowPoints5";
            this.checkBoxShowPoints5.Size = new System.Drawing.Size(15, 14);
            this.checkBoxShowPoints5.TabIndex = 25;
            this.checkBoxShowPoints5.UseVisualStyleBackColor = true;
            this.checkBoxShowPoints5.CheckedChanged += new System.EventHandler(this.checkBoxShowPoints5_CheckedChanged);
            // 
            // checkBoxVisible1
            // 
            this.checkBoxVisible1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxVisible1.AutoSize = true;
            this.checkBoxVisible1.Checked = true;
            this.checkBoxVisible1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible1.Location = new System.Drawing.Point(859, 30);
            this.checkBoxVisible1.Name = "checkBoxVisible1";
            this.checkBoxVisible1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible1.TabIndex = 22;
            this.checkBoxVisible1.UseVisualStyleBackColor = true;
            this.checkBoxVisible1.CheckedChanged += new System.EventHandler(this.checkBoxVisible1_CheckedChanged);
            // 
            // checkBoxVisible2
            // 
            this.checkBoxVisible2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxVisible2.AutoSize = true;
            this.checkBoxVisible2.Checked = true;
            this.checkBoxVisible2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible2.Location = new System.Drawing.Point(859, 55);
            this.checkBoxVisible2.Name = "checkBoxVisible2";
            this.checkBoxVisible2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible2.TabIndex = 26;
            this.checkBoxVisible2.UseVisualStyleBackColor = true;
            this.checkBoxVisible2.CheckedChanged += new System.EventHandler(this.checkBoxVisible2_CheckedChanged);
            // 
            // checkBoxVisible3
            // 
            this.checkBoxVisible3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxVisible3.AutoSize = true;
            this.checkBoxVisible3.Checked = true;
            this.checkBoxVisible3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible3.Location = new System.Drawing.Point(859, 80);
            this.checkBoxVisible3.Name = "checkBoxVisible3";
            this.checkBoxVisible3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible3.TabIndex = 27;
            this.checkBoxVisible3.UseVisualStyleBackColor = true;
            this.checkBoxVisible3.CheckedChanged += new System.EventHandler(this.checkBoxVisible3_CheckedChanged);
            // 
            // checkBoxVisible4
            // 
            this.checkBoxVisible4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxVisible4.AutoSize = true;
            this.checkBoxVisible4.Checked = true;
            this.checkBoxVisible4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible4.Location = new System.Drawing.Point(859, 105);
            this.checkBoxVisible4.Name = "checkBoxVisible4";
            this.checkBoxVisible4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible4.TabIndex = 28;
            this.checkBoxVisible4.UseVisualStyleBackColor = true;
            this.checkBoxVisible4.CheckedChanged += new System.EventHandler(this.checkBoxVisible4_CheckedChanged);
            // 
            // checkBoxVisible5
            // 
            this.checkBoxVisible5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxVisible5.AutoSize = true;
            this.checkBoxVisible5.Checked = true;
            this.checkBoxVisible5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVisible5.Location = new System.Drawing.Point(859, 131);
            this.checkBoxVisible5.Name = "checkBoxVisible5";
            this.checkBoxVisible5.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVisible5.TabIndex = 29;
            this.checkBoxVisible5.UseVisualStyleBackColor = true;
            this.checkBoxVisible5.CheckedChanged += new System.EventHandler(this.checkBoxVisible5_CheckedChanged);
            // 
            // labelUnits
            // 
            this.labelUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelUnits.AutoSize = true;
            this.labelUnits.Location = new System.Drawing.Point(279, 6);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(31, 13);
            this.labelUnits.TabIndex = 21;
            this.labelUnits.Text = "Units";
            // 
            // comboBoxChannelUnits1
            // 
            this.comboBoxChannelUnits1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxChannelUnits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannelUnits1.FormattingEnabled = true;
            this.comboBoxChannelUnits1.Location = new System.Drawing.Point(243, 28);
            this.comboBoxChannelUnits1.Name = "comboBoxChannelUnits1";
            this.comboBoxChannelUnits1.Size = new System.Drawing.Size(104, 21);
            this.comboBoxChannelUnits1.TabIndex = 10;
            this.comboBoxChannelUnits1.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelUnits1_SelectedIndexChanged);
            // 
            // comboBoxChannelUnits2
            // 
            this.comboBoxChannelUnits2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxChannelUnits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannelUnits2.FormattingEnabled = true;
            this.comboBoxChannelUnits2.Location = new System.Drawing.Point(243, 53);
            this.comboBoxChannelUnits2.Name = "comboBoxChannelUnits2";
            this.comboBoxChannelUnits2.Size = new System.Drawing.Size(104, 21);
            this.comboBoxChannelUnits2.TabIndex = 10;
            this.comboBoxChannelUnits2.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelUnits2_SelectedIndexChanged);
            // 
            // comboBoxChannelUnits3
            // 
            this.comboBoxChannelUnits3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxChannelUnits3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannelUnits3.FormattingEnabled = true;
            this.comboBoxChannelUnits3.Location = new System.Drawing.Point(243, 78);
            this.comboBoxChannelUnits3.Name = "comboBoxChannelUnits3";
            this.comboBoxChannelUnits3.Size = new System.Drawing.Size(104, 21);
            this.comboBoxChannelUnits3.TabIndex = 10;
            this.comboBoxChannelUnits3.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelUnits3_SelectedIndexChanged);
            // 
            // comboBoxChannelUnits4
            // 
            this.comboBoxChannelUnits4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxChannelUnits4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannelUnits4.FormattingEnabled = true;
            this.comboBoxChannelUnits4.Location = new System.Drawing.Point(243, 103);
            this.comboBoxChannelUnits4.Name = "comboBoxChannelUnits4";
            this.comboBoxChannelUnits4.Size = new System.Drawing.Size(104, 21);
            this.comboBoxChannelUnits4.TabIndex = 10;
            this.comboBoxChannelUnits4.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelUnits4_SelectedIndexChanged);
            // 
            // comboBoxChannelUnits5
            // 
            this.comboBoxChannelUnits5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxChannelUnits5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannelUnits5.FormattingEnabled = true;
            this.comboBoxChannelUnits5.Location = new System.Drawing.Point(243, 128);
            this.comboBoxChannelUnits5.Name = "comboBoxChannelUnits5";
            this.comboBoxChannelUnits5.Size = new System.Drawing.Size(104, 21);
            this.comboBoxChannelUnits5.TabIndex = 10;
            this.comboBoxChannelUnits5.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelUnits5_SelectedIndexChanged);
            // 
            // labelVisible
            // 
            this.labelVisible.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelVisible.AutoSize = true;
            this.labelVisible.Location = new System.Drawing.Point(851, 6);
            this.labelVisible.Name = "labelVisible";
            this.labelVisible.Size = new System.Drawing.Size(31, 13);
            this.labelVisible.TabIndex = 21;
            this.labelVisible.Text = "Units";
            // 
            // tabControlScope
            // 
            this.tabControlScope.Controls.Add(this.tabPageChannels);
            this.tabControlScope.Controls.Add(this.tabPageTimeBaseAndTrigger);
            this.tabControlScope.Controls.Add(this.tabPageSettings);
            this.tabControlScope.Location = new System.Drawing.Point(10, 529);
            this.tabControlScope.Name = "tabControlScope";
            this.tabControlScope.SelectedIndex = 0;
            this.tabControlScope.Size = new System.Drawing.Size(932, 198);
            this.tabControlScope.TabIndex = 1;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.buttonDeleteSetting);
            this.tabPageSettings.Controls.Add(this.buttonSaveSetting);
            this.tabPageSettings.Controls.Add(this.buttonLoadSetting);
            this.tabPageSettings.Controls.Add(this.comboBoxSettingNames);
            this.tabPageSettings.Controls.Add(this.labelSettingName);
            this.tabPageSettings.Controls.Add(this.labelUserSettings);
            this.tabPageSettings.Controls.Add(this.label1);
            this.tabPageSettings.Controls.Add(this.groupBoxPresets);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Size = new System.Drawing.Size(924, 172);
            this.tabPageSettings.TabIndex = 2;
            this.tabPageSettings.Text = "Settings";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // buttonDeleteSetting
            // 
            this.buttonDeleteSetting.Location = new System.Drawing.Point(667, 39);
            this.buttonDeleteSetting.Name = "buttonDeleteSetting";
            this.buttonDeleteSetting.Size = new System.Drawing.Size(69, 23);
            this.buttonDeleteSetting.TabIndex = 14;
            this.buttonDeleteSetting.Text = "Delete";
            this.buttonDeleteSetting.UseVisualStyleBackColor = true;
            this.buttonDeleteSetting.Click += new System.EventHandler(this.buttonDeleteSetting_Click);
            // 
            // buttonSaveSetting
            // 
            this.buttonSaveSetting.Location = new System.Drawing.Point(592, 39);
            this.buttonSaveSetting.Name = "buttonSaveSetting";
            this.buttonSaveSetting.Size = new System.Drawing.Size(69, 23);
            this.buttonSaveSetting.TabIndex = 13;
            this.buttonSaveSetting.Text = "Save";
            this.buttonSaveSetting.UseVisualStyleBackColor = true;
            this.buttonSaveSetting.Click += new System.EventHandler(this.buttonSaveSetting_Click);
            // 
            // buttonLoadSetting
            // 
            this.buttonLoadSetting.Location = new System.Drawing.Point(517, 39);
            this.buttonLoadSetting.Name = "buttonLoadSetting";
            this.buttonLoadSetting.Size = new System.Drawing.Size(69, 23);
            this.buttonLoadSetting.TabIndex = 12;
            this.buttonLoadSetting.Text = "Load";
            this.buttonLoadSetting.UseVisualStyleBackColor = true;
            this.buttonLoadSetting.Click += new System.EventHandler(this.buttonLoadSetting_Click);
            // 
            // comboBoxSettingNames
            // 
            this.comboBoxSettingNames.FormattingEnabled = true;
            this.comboBoxSettingNames.Location = new System.Drawing.Point(353, 41);
            this.comboBoxSettingNames.Name = "comboBoxSettingNames";
            this.comboBoxSettingNames.Size = new System.Drawing.Size(158, 21);
            this.comboBoxSettingNames.TabIndex = 11;
            // 
            // labelSettingName
            // 
            this.labelSettingName.AutoSize = true;
            this.labelSettingName.Location = new System.Drawing.Point(309, 44);
            this.labelSettingName.Name = "labelSettingName";
            this.labelSettingName.Size = new System.Drawing.Size(35, 13);
            this.labelSettingName.TabIndex = 10;
            this.labelSettingName.Text = "Name";
            // 
            // labelUserSettings
            // 
            this.labelUserSettings.AutoSize = true;
            this.labelUserSettings.Location = new System.Drawing.Point(309, 12);
            this.labelUserSettings.Name = "labelUserSettings";
            this.labelUserSettings.Size = new System.Drawing.Size(70, 13);
            this.labelUserSettings.TabIndex = 9;
            this.labelUserSettings.Text = "User Settings";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(299, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 160);
            this.label1.TabIndex = 8;
            // 
            // groupBoxPresets
            // 
            this.groupBoxPresets.Controls.Add(this.buttonElvinor);
            this.groupBoxPresets.Controls.Add(this.buttonThermalValues);
            this.groupBoxPresets.Controls.Add(this.buttonControlParameter);
            this.groupBoxPresets.Controls.Add(this.buttonDigitalSignals);
            this.groupBoxPresets.Controls.Add(this.buttonPositioning);
            this.groupBoxPresets.Controls.Add(this.buttonAccelerationSensors);
            this.groupBoxPresets.Location = new System.Drawing.Point(13, 12);
            this.groupBoxPresets.Name = "groupBoxPresets";
            this.groupBoxPresets.Size = new System.Drawing.Size(273, 143);
            this.groupBoxPresets.TabIndex = 7;
            this.groupBoxPresets.TabStop = false;
            this.groupBoxPresets.Text = "Presets";
            // 
            // buttonElvinor
            // 
            this.buttonElvinor.Location = new System.Drawing.Point(18, 30);
            this.buttonElvinor.Name = "buttonElvinor";
            this.buttonElvinor.Size = new System.Drawing.Size(75, TIMER_INTERVAL);
            this.buttonElvinor.TabIndex = 0;
            this.buttonElvinor.Text = "Elvinor 5";
            this.buttonElvinor.UseVisualStyleBackColor = true;
            this.buttonElvinor.Click += new System.EventHandler(this.buttonElvinor_Click);
            // 
            // buttonThermalValues
            // 
            this.buttonThermalValues.Location = new System.Drawing.Point(180, 87);
            this.buttonThermalValues.Name = "buttonThermalValues";
            this.buttonThermalValues.Size = new System.Drawing.Size(75, 35);
            this.buttonThermalValues.TabIndex = 6;
            this.buttonThermalValues.Text = "Thermal Analysis";
            this.buttonThermalValues.UseVisualStyleBackColor = true;
            this.buttonThermalValues.Click += new System.EventHandler(this.buttonThermalValues_Click);
            // 
            // buttonControlParameter
            // 
            this.buttonControlParameter.Location = new System.Drawing.Point(99, 30);
            this.buttonControlParameter.Name = "buttonControlParameter";
            this.buttonControlParameter.Size = new System.Drawing.Size(75, TIMER_INTERVAL);
            this.buttonControlParameter.TabIndex = 2;
            this.buttonControlParameter.Text = "Control Coefficients";
            this.buttonControlParameter.UseVisualStyleBackColor = true;
            this.buttonControlParameter.Click += new System.EventHandler(this.buttonControlParameter_Click);
            // 
            // buttonDigitalSignals
            // 
            this.buttonDigitalSignals.Location = new System.Drawing.Point(99, 87);
            this.buttonDigitalSignals.Name = "buttonDigitalSignals";
            this.buttonDigitalSignals.Size = new System.Drawing.Size(75, 35);
            this.buttonDigitalSignals.TabIndex = 5;
            this.buttonDigitalSignals.Text = "Digital Signals";
            this.buttonDigitalSignals.UseVisualStyleBackColor = true;
            this.buttonDigitalSignals.Click += new System.EventHandler(this.buttonDigitalSignals_Click);
            // 
            // buttonPositioning
            // 
            this.buttonPositioning.Location = new System.Drawing.Point(180, 30);
            this.buttonPositioning.Name = "buttonPositioning";
            this.buttonPositioning.Size = new System.Drawing.Size(75, TIMER_INTERVAL);
            this.buttonPositioning.TabIndex = 3;
            this.buttonPositioning.Text = "Positioning";
            this.buttonPositioning.UseVisualStyleBackColor = true;
            this.buttonPositioning.Click += new System.EventHandler(this.buttonPositioning_Click);
            // 
            // buttonAccelerationSensors
            // 
            this.buttonAccelerationSensors.Location = new System.Drawing.Point(18, 87);
            this.buttonAccelerationSensors.Name = "buttonAccelerationSensors";
            this.buttonAccelerationSensors.Size = new System.Drawing.Size(75, 35);
            this.buttonAccelerationSensors.TabIndex = 4;
            this.buttonAccelerationSensors.Text = "Acc. Sensors";
            this.buttonAccelerationSensors.UseVisualStyleBackColor = true;
            this.buttonAccelerationSensors.Click += new System.EventHandler(this.buttonAccelerationSensors_Click);
            // 
            // buttonSaveToFile
            // 
            this.buttonSaveToFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonSaveToFile.Image = global::MotionControlInterface.Properties.Resources.iconParameterSaveFile;
            this.buttonSaveToFile.Location = new System.Drawing.Point(522, 7);
            this.buttonSaveToFile.Name = "buttonSaveToFile";
            this.buttonSaveToFile.Size = new System.Drawing.Size(62, 55);
            this.buttonSaveToFile.TabIndex = 10;
            this.buttonSaveToFile.UseVisualStyleBackColor = true;
            this.buttonSaveToFile.Click += new System.EventHandler(this.buttonSaveToFile_Click);
            // 
            // buttonLoadFromFile
            // 
            this.buttonLoadFromFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.buttonLoadFromFile.Image = global::MotionControlInterface.Properties.Resources.iconParameterLoadFile;
            this.buttonLoadFromFile.Location = new System.Drawing.Point(590, 7);
            this.buttonLoadFromFile.Name = "buttonLoadFromFile";
            this.buttonLoadFromFile.Size = new System.Drawing.Size(62, 55);
            this.buttonLoadFromFile.TabIndex = 11;
            this.buttonLoadFromFile.UseVisualStyleBackColor = true;
            this.buttonLoadFromFile.Click += new System.EventHandler(this.buttonLoadFromFile_Click);
            // 
            // buttonStartRecording
            // 
            this.buttonStartRecording.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStartRecording.Image = global::MotionControlInterface.Properties.Resources.iconRecord2;
            this.buttonStartRecording.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartRecording.Location = new System.Drawing.Point(948, 551);
            this.buttonStartRecording.Name = "buttonStartRecording";
            this.buttonStartRecording.Size = new System.Drawing.Size(160, TIMER_INTERVAL);
            this.buttonStartRecording.TabIndex = 2;
            this.buttonStartRecording.Text = "         Start recording";
            this.buttonStartRecording.UseVisualStyleBackColor = true;
            this.buttonStartRecording.Click += new System.EventHandler(this.buttonStartRecording_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(186, 15);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, TIMER_INTERVAL);
            this.buttonBack.TabIndex = 3;
            this.buttonBack.Text = "Main menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // buttonStopRecording
            // 
            this.buttonStopRecording.Image = MotionControlInterface.Properties.Resources.iconStop1;
            this.buttonStopRecording.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStopRecording.Location = new System.Drawing.Point(948, 595);
            this.buttonStopRecording.Name = "buttonStopRecording";
            this.buttonStopRecording.Size = new System.Drawing.Size(160, TIMER_INTERVAL);
            this.buttonStopRecording.TabIndex = 3;
            this.buttonStopRecording.Text = "         Stop recording";
            this.buttonStopRecording.UseVisualStyleBackColor = true;
            this.buttonStopRecording.Click += new System.EventHandler(this.buttonStopRecording_Click);
            // 
            // labelScope
            // 
            this.labelScope.AutoSize = true;
            this.labelScope.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScope.Location = new System.Drawing.Point(68, 24);
            this.labelScope.Name = "labelScope";
            this.labelScope.Size = new System.Drawing.Size(54, 18);
            this.labelScope.TabIndex = 12;
            this.labelScope.Text = "Scope";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconScope;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // buttonLoadExisting
            // 
            this.buttonLoadExisting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLoadExisting.Location = new System.Drawing.Point(948, 641);
            this.buttonLoadExisting.Name = "buttonLoadExisting";
            this.buttonLoadExisting.Size = new System.Drawing.Size(160, 30);
            this.buttonLoadExisting.TabIndex = 14;
            this.buttonLoadExisting.Text = "load exisiting";
            this.buttonLoadExisting.UseVisualStyleBackColor = true;
            this.buttonLoadExisting.Click += new System.EventHandler(this.buttonLoadExisting_Click);
            // 
            // buttonLoadDefaultSettings
            // 
            this.buttonLoadDefaultSettings.Location = new System.Drawing.Point(948, 676);
            this.buttonLoadDefaultSettings.Name = "buttonLoadDefaultSettings";
            this.buttonLoadDefaultSettings.Size = new System.Drawing.Size(160, 23);
            this.buttonLoadDefaultSettings.TabIndex = 15;
            this.buttonLoadDefaultSettings.Text = "Load default settings";
            this.buttonLoadDefaultSettings.UseVisualStyleBackColor = true;
            this.buttonLoadDefaultSettings.Click += new System.EventHandler(this.buttonLoadDefaultSettings_Click);
            // 
            // ControlScope
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.buttonLoadDefaultSettings);
            this.Controls.Add(this.buttonLoadExisting);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelScope);
            this.Controls.Add(this.buttonLoadFromFile);
            this.Controls.Add(this.buttonSaveToFile);
            this.Controls.Add(this.buttonStartRecording);
            this.Controls.Add(this.textBoxRecordingStatus);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonStopRecording);
            this.Controls.Add(this.tabControlScope);
            this.Controls.Add(this.scopeGraph);
            this.Name = "ControlScope";
            this.Size = new System.Drawing.Size(1122, 748);
            this.tabPageTimeBaseAndTrigger.ResumeLayout(false);
            this.tableTimebaseAndTrigger.ResumeLayout(false);
            this.tableTimebaseAndTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfSamples)).EndInit();
            this.tabPageChannels.ResumeLayout(false);
            this.tableChannels.ResumeLayout(false);
            this.tableChannels.PerformLayout();
            this.tabControlScope.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            this.groupBoxPresets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
