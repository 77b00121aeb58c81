/*
 * Restores the scope page's graph, channel and trigger controls from Settings.Default, copies them
 * back, and turns them into recording commands sent through commDriver to the drive at
 * getCANopenSDOID(0). initUI fills the channel combo boxes from ChannelSources before restoring
 * any selected index, and StoreCurrentSettings writes the same fields back. Starting a recording
 * takes one of two paths. Continuous mode configures only channel 1; single-shot mode sends all
 * five channel words, the trigger and the timing values, with the upload mode written last. Both
 * paths set the shared fields stateUpload and FormMain.StopCyclicRequests; the stop button and
 * stop() clear them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Properties;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using ColorComboTestApp;
using MotionControlInterface.Drive.Utilities;
using ZedGraph;
using MotionControlInterface.Units;


namespace MotionControlInterface
{
    /// <summary>
    /// Control Implementierung für Messen
    /// </summary>
    public partial class ControlScope : ControlTemplate
                                      , IUnitListener
                                      , CANListenerItf
    {


        /// <summary>
        /// Order matters here: each combo box gets its items before its SelectedIndex is restored,
        /// because WinForms throws ArgumentOutOfRangeException for an index past the item count.
        /// Only the unit combo boxes guard against a stored index that is too large; source, axis,
        /// sample time and trigger indices are used as stored.
        /// </summary>
        private void initUI()
        {
            // ZedGraph Einstellungen                        
            scopeGraph.GraphPane.Title.Text = "";
            scopeGraph.GraphPane.Legend.FontSpec.Size = 10;
            scopeGraph.GraphPane.XAxis.Title.Text = LocalizedText.Label_Txt_Scope_Time;
            scopeGraph.GraphPane.XAxis.Title.FontSpec.Size = 10;
            scopeGraph.GraphPane.XAxis.Scale.FontSpec.Size = 10;
            scopeGraph.GraphPane.XAxis.MinorGrid.IsVisible = false;
            scopeGraph.GraphPane.XAxis.MajorGrid.IsVisible = true;

            // Channels
            comboBoxSourceChannel1.Items.AddRange(ChannelSources);
            // All five channel boxes and the trigger source box share the ChannelSources array, so
            // an index means the same source in every box; DisplayMember "Name" shows each item's
            // Name property.
            comboBoxSourceChannel2.Items.AddRange(ChannelSources);
            comboBoxSourceChannel3.Items.AddRange(ChannelSources);
            comboBoxSourceChannel4.Items.AddRange(ChannelSources);
            comboBoxSourceChannel5.Items.AddRange(ChannelSources);
            comboBoxTriggerSource.Items.AddRange(ChannelSources);
            comboBoxSourceChannel1.DisplayMember = "Name";
            comboBoxSourceChannel2.DisplayMember = "Name";
            comboBoxSourceChannel3.DisplayMember = "Name";
            comboBoxSourceChannel4.DisplayMember = "Name";
            comboBoxSourceChannel5.DisplayMember = "Name";
            comboBoxTriggerSource.DisplayMember = "Name";

            // Sampletime
            comboBoxSampleTime.Items.AddRange(SampleTimes);
            // This index 0 is only a starting value; the stored sample time index replaces it
            // further down.
            comboBoxSampleTime.SelectedIndex = 0;

            buttonLoadExisting.Enabled = false;
         
            // The page always opens with the trigger status idle, no upload pending and
            // activeUpload at 0, whatever state a previous recording left.
            updateTextboxStatus(StatesTrigger.STATE_IDLE);

            stateUpload = StatesUpload.STATE_UPLOAD_IDLE;

            activeUpload = 0;

            //initialize channels
            comboBoxSourceChannel1.SelectedIndex = Settings.Default.scopeChannel1Source;
            comboBoxSourceChannel2.SelectedIndex = Settings.Default.scopeChannel2Source;
            comboBoxSourceChannel3.SelectedIndex = Settings.Default.scopeChannel3Source;
            comboBoxSourceChannel4.SelectedIndex = Settings.Default.scopeChannel4Source;
            comboBoxSourceChannel5.SelectedIndex = Settings.Default.scopeChannel5Source;

            // A stored unit index at or past the item count falls back to 0; for example a stored
            // 3 with only two units listed selects index 0. Each unit box also gets a MouseWheel
            // subscription to comboBox_MouseWheelDisable, added once per initUI call.
            comboBoxChannelUnits1.SelectedIndex = Settings.Default.scopeChannel1Unit < comboBoxChannelUnits1.Items.Count ? Settings.Default.scopeChannel1Unit : 0;
            comboBoxChannelUnits1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);
            comboBoxChannelUnits2.SelectedIndex = Settings.Default.scopeChannel2Unit < comboBoxChannelUnits2.Items.Count ? Settings.Default.scopeChannel2Unit : 0;
            comboBoxChannelUnits2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);
            comboBoxChannelUnits3.SelectedIndex = Settings.Default.scopeChannel3Unit < comboBoxChannelUnits3.Items.Count ? Settings.Default.scopeChannel3Unit : 0;
            comboBoxChannelUnits3.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);
            comboBoxChannelUnits4.SelectedIndex = Settings.Default.scopeChannel4Unit < comboBoxChannelUnits4.Items.Count ? Settings.Default.scopeChannel4Unit : 0;
            comboBoxChannelUnits4.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);            
            comboBoxChannelUnits5.SelectedIndex = Settings.Default.scopeChannel5Unit < comboBoxChannelUnits5.Items.Count ? Settings.Default.scopeChannel5Unit : 0;
            comboBoxChannelUnits5.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);

            // An empty stored offset becomes "0", so the offset boxes start with text that
            // Convert.ToInt32 can parse when a recording starts.
            textBoxOffset1.Text = Settings.Default.scopeChannel1Offset == string.Empty ? "0" : Settings.Default.scopeChannel1Offset;
            colorComboBoxChannel1.SelectedColor = Settings.Default.scopeChannel1Color;
            checkBoxChannel1Active.Checked = Settings.Default.scopeChannel1Active;
            comboBoxAddAxis1.SelectedIndex = Settings.Default.scopeChannel1YAxis;
            checkBoxShowPoints1.Checked = Settings.Default.scopeChannel1ShowPoints;
            checkBoxVisible1.Checked = Settings.Default.scopeChannel1Visible;

            textBoxOffset2.Text = Settings.Default.scopeChannel2Offset == string.Empty ? "0" : Settings.Default.scopeChannel2Offset;
            colorComboBoxChannel2.SelectedColor = Settings.Default.scopeChannel2Color;
            checkBoxChannel2Active.Checked = Settings.Default.scopeChannel2Active;
            comboBoxAddAxis2.SelectedIndex = Settings.Default.scopeChannel2YAxis;
            checkBoxShowPoints2.Checked = Settings.Default.scopeChannel2ShowPoints;
            checkBoxVisible2.Checked = Settings.Default.scopeChannel2Visible;

            textBoxOffset3.Text = Settings.Default.scopeChannel3Offset == string.Empty ? "0" : Settings.Default.scopeChannel3Offset;
            colorComboBoxChannel3.SelectedColor = Settings.Default.scopeChannel3Color;
            checkBoxChannel3Active.Checked = Settings.Default.scopeChannel3Active;
            comboBoxAddAxis3.SelectedIndex = Settings.Default.scopeChannel3YAxis;
            checkBoxShowPoints3.Checked = Settings.Default.scopeChannel3ShowPoints;
            checkBoxVisible3.Checked = Settings.Default.scopeChannel3Visible;

            textBoxOffset4.Text = Settings.Default.scopeChannel4Offset == string.Empty ? "0" : Settings.Default.scopeChannel4Offset;
            colorComboBoxChannel4.SelectedColor = Settings.Default.scopeChannel4Color;
            checkBoxChannel4Active.Checked = Settings.Default.scopeChannel4Active;
            comboBoxAddAxis4.SelectedIndex = Settings.Default.scopeChannel4YAxis;
            checkBoxShowPoints4.Checked = Settings.Default.scopeChannel4ShowPoints;
            checkBoxVisible4.Checked = Settings.Default.scopeChannel4Visible;

            textBoxOffset5.Text = Settings.Default.scopeChannel5Offset == string.Empty ? "0" : Settings.Default.scopeChannel5Offset;
            colorComboBoxChannel5.SelectedColor = Settings.Default.scopeChannel5Color;
            checkBoxChannel5Active.Checked = Settings.Default.scopeChannel5Active;
            comboBoxAddAxis5.SelectedIndex = Settings.Default.scopeChannel5YAxis;
            checkBoxShowPoints5.Checked = Settings.Default.scopeChannel5ShowPoints;
            checkBoxVisible5.Checked = Settings.Default.scopeChannel5Visible;

            //initialize Time
            numericUpDownNumberOfSamples.Value = Settings.Default.scopeTimeNoSamples;
            comboBoxSampleTime.SelectedIndex = Settings.Default.scopeTimeSampleTime;
            // Called only after both the sample count and the sample time are restored, so it sees
            // the stored pair and not the starting index 0.
            updateRecordingTime();
            comboBoxTriggerSlope.SelectedIndex = Settings.Default.scopeTimeTriggerSlope;
            textBoxTriggerLevel.Text = Settings.Default.scopeTimeTriggerLevel;
            textBoxHorizontalTriggerPosition.Text = Settings.Default.scopeTimeHorizontalTriggerPosition;
            comboBoxTriggerSource.SelectedIndex = Settings.Default.scopeTimeTriggerSource;
            checkBoxContinuousRecording.Checked = Settings.Default.scopeTimeContinousReading;

            // Clamped the same way as the channel units: an index past the item count falls back
            // to 0.
            comboBoxTriggerSourceUnit.SelectedIndex = Settings.Default.scopeTriggerSourceUnit < comboBoxTriggerSourceUnit.Items.Count ? Settings.Default.scopeTriggerSourceUnit : 0;
            comboBoxTriggerSourceUnit.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.comboBox_MouseWheelDisable);
        }

        /// <summary>
        /// Called, when switched to this control
        /// </summary>
        public override void start()
        {
            // backButton
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;

            timerScope.Interval = TIMER_INTERVAL;
            timerScope.Start();

            // The write uses 0x40 and zero data to object 0x3C030007, unlike the 0x22 writes that
            // carry configuration values when recording starts.
            commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x3C030007, 0);
        }

        /// <summary>
        /// Called before other Page becomes visible
        /// </summary>
        public override void stop()
        {
            // Releases the flag that the recording and load buttons set to true, then stops the
            // page timer.
            FormMain.StopCyclicRequests = false;
            timerScope.Stop();
        }

        /// <summary>
        /// Mirrors initUI field by field so the two stay symmetric. Empty offset boxes are stored
        /// as "0", but trigger level and horizontal position are stored as raw text without checks.
        /// Settings.Default.Save is not called here, so persisting to disk is up to the caller.
        /// </summary>
        public void StoreCurrentSettings()
        {
            Settings.Default.scopeChannel1Source = comboBoxSourceChannel1.SelectedIndex;
            Settings.Default.scopeChannel1Offset = textBoxOffset1.Text== string.Empty ? "0" : textBoxOffset1.Text; ;
            Settings.Default.scopeChannel1Color = colorComboBoxChannel1.SelectedColor;
            Settings.Default.scopeChannel1Active = checkBoxChannel1Active.Checked;
            Settings.Default.scopeChannel1YAxis = comboBoxAddAxis1.SelectedIndex;
            Settings.Default.scopeChannel1ShowPoints = checkBoxShowPoints1.Checked;
            Settings.Default.scopeChannel1Visible = checkBoxVisible1.Checked;
            Settings.Default.scopeChannel1Unit = comboBoxChannelUnits1.SelectedIndex;

            Settings.Default.scopeChannel2Source = comboBoxSourceChannel2.SelectedIndex;
            Settings.Default.scopeChannel2Offset = textBoxOffset2.Text == string.Empty ? "0" : textBoxOffset2.Text;
            Settings.Default.scopeChannel2Color = colorComboBoxChannel2.SelectedColor;
            Settings.Default.scopeChannel2Active = checkBoxChannel2Active.Checked;
            Settings.Default.scopeChannel2YAxis = comboBoxAddAxis2.SelectedIndex;
            Settings.Default.scopeChannel2ShowPoints = checkBoxShowPoints2.Checked;
            Settings.Default.scopeChannel2Visible = checkBoxVisible2.Checked;
            Settings.Default.scopeChannel2Unit = comboBoxChannelUnits2.SelectedIndex;

            Settings.Default.scopeChannel3Source = comboBoxSourceChannel3.SelectedIndex;
            Settings.Default.scopeChannel3Offset = textBoxOffset3.Text == string.Empty ? "0" : textBoxOffset3.Text;
            Settings.Default.scopeChannel3Color = colorComboBoxChannel3.SelectedColor;
            Settings.Default.scopeChannel3Active = checkBoxChannel3Active.Checked;
            Settings.Default.scopeChannel3YAxis = comboBoxAddAxis3.SelectedIndex;
            Settings.Default.scopeChannel3ShowPoints = checkBoxShowPoints3.Checked;
            Settings.Default.scopeChannel3Visible = checkBoxVisible3.Checked;
            Settings.Default.scopeChannel3Unit = comboBoxChannelUnits3.SelectedIndex;

            Settings.Default.scopeChannel4Source = comboBoxSourceChannel4.SelectedIndex;
            Settings.Default.scopeChannel4Offset = textBoxOffset4.Text == string.Empty ? "0" : textBoxOffset4.Text;
            Settings.Default.scopeChannel4Color = colorComboBoxChannel4.SelectedColor;
            Settings.Default.scopeChannel4Active = checkBoxChannel4Active.Checked;
            Settings.Default.scopeChannel4YAxis = comboBoxAddAxis4.SelectedIndex;
            Settings.Default.scopeChannel4ShowPoints = checkBoxShowPoints4.Checked;
            Settings.Default.scopeChannel4Visible = checkBoxVisible4.Checked;
            Settings.Default.scopeChannel4Unit = comboBoxChannelUnits4.SelectedIndex;
            
            Settings.Default.scopeChannel5Source = comboBoxSourceChannel5.SelectedIndex;
            Settings.Default.scopeChannel5Offset = textBoxOffset5.Text == string.Empty ? "0" : textBoxOffset5.Text;
            Settings.Default.scopeChannel5Color = colorComboBoxChannel5.SelectedColor;
            Settings.Default.scopeChannel5Active = checkBoxChannel5Active.Checked;
            Settings.Default.scopeChannel5YAxis = comboBoxAddAxis5.SelectedIndex;
            Settings.Default.scopeChannel5ShowPoints = checkBoxShowPoints5.Checked;
            Settings.Default.scopeChannel5Visible = checkBoxVisible5.Checked;
            Settings.Default.scopeChannel5Unit = comboBoxChannelUnits5.SelectedIndex;

            Settings.Default.scopeTimeNoSamples = numericUpDownNumberOfSamples.Value;
            Settings.Default.scopeTimeSampleTime = comboBoxSampleTime.SelectedIndex;
            Settings.Default.scopeTimeTriggerSlope = comboBoxTriggerSlope.SelectedIndex;
            Settings.Default.scopeTimeTriggerLevel = textBoxTriggerLevel.Text;
            Settings.Default.scopeTimeHorizontalTriggerPosition = textBoxHorizontalTriggerPosition.Text;
            Settings.Default.scopeTimeTriggerSource = comboBoxTriggerSource.SelectedIndex;
            Settings.Default.scopeTimeContinousReading = checkBoxContinuousRecording.Checked;

            Settings.Default.scopeTriggerSourceUnit = comboBoxTriggerSourceUnit.SelectedIndex;
        }

        private void buttonStartRecording_Click(object sender, EventArgs e)
        {
            // Without active communication nothing is sent and only ShowCommError runs; the unit
            // boxes are re-enabled only on the active path.
            if (IsCommunicationActive)
            {
                int targetID = driveParam.getCANopenSDOID(0);

                comboBoxChannelUnits1.Enabled = true;
                comboBoxChannelUnits2.Enabled = true;
                comboBoxChannelUnits3.Enabled = true;
                comboBoxChannelUnits4.Enabled = true;
                comboBoxChannelUnits5.Enabled = true;                


                if (checkBoxContinuousRecording.Checked)
                {
                    // Continuous mode parses only the channel 1 offset. On a FormatException it
                    // shows the message and returns before touching the graph, stateUpload, the
                    // drive or StopCyclicRequests.
                    int offset1;
                    try
                    {
                        offset1 = Convert.ToInt32(textBoxOffset1.Text);
                    }
                    catch (FormatException fe)
                    {
                        MessageBox.Show(fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Zoom, panning and the context menu stay off while recording;
                    // buttonStopRecording_Click turns them back on.
                    scopeGraph.IsEnableZoom = false;
                    scopeGraph.IsEnableHPan = false;
                    scopeGraph.IsEnableVPan = false;

                    scopeGraph.IsShowContextMenu = false;
                    // The X axis is pinned to steps of 1 and rollingListX restarts at 0 for the
                    // new continuous run.
                    scopeGraph.GraphPane.XAxis.Scale.MinorStep = 1;
                    scopeGraph.GraphPane.XAxis.Scale.MajorStep = 1;
                    scopeGraph.GraphPane.XAxis.Scale.MajorStepAuto = false;
                    rollingListX = 0;

                    initScopeChannels(true);

                    //Channel 1
                    continuousUploadKey = 0x3C040006;
                    stateUpload = StatesUpload.STATE_UPLOAD_CONTINUOUS;
                    // The channel word is built inline as index plus offset shifted to bit 16,
                    // without the bit 31 active flag that getChannelSource adds. For example,
                    // index 5 and offset 2 give 5 + 131072 = 131077.
                    commDriver.write(targetID, 0x22, 0x3C040001
                        , actScopeIdx[0] + (offset1 << 16));
                    // Upload mode CONTINUOUS goes out after the channel word, as the last write.
                    commDriver.write(targetID, 0x22, 0x3C030006, (int)DriveParameter.UploadModes.CONTINUOUS);
                }
                else
                {
                    // Trigger level, horizontal position and sample time are parsed before any
                    // write. The offsets of channels 2 to 5 are parsed between writes, though, so
                    // a bad offset3 leaves channels 1 and 2 already sent. Only FormatException is
                    // caught; an OverflowException from a too-large number propagates.
                    try
                    {
                        activeUpload = 0;
                        initScopeChannels(true);
                        int triggerSource = comboBoxTriggerSource.SelectedIndex;
                        int triggerSlope = comboBoxTriggerSlope.SelectedIndex;
                        // The sample time text is parsed with ApplicationNumberFormat, so the
                        // decimal separator follows the application format, not the system
                        // culture.
                        double sampleTime = Convert.ToDouble(comboBoxSampleTime.SelectedItem.ToString(), ApplicationSettings.ApplicationNumberFormat);
                        // Convert.ToInt32 rounds to nearest, with ties going to even: a sample
                        // time of 0.5 gives 4, 1.0 gives 8, and 0.0625 gives 0.5, which rounds to
                        // 0.
                        int sampleTimeFactor = Convert.ToInt32(8.0 * sampleTime);
                        int numberOfSamples = (int)numericUpDownNumberOfSamples.Value;
                        double triggerLevel = Convert.ToDouble(textBoxTriggerLevel.Text, ApplicationSettings.ApplicationNumberFormat);
                        // The trigger level is typed in the unit chosen in
                        // comboBoxTriggerSourceUnit. UnitManager converts it to drive units using
                        // the UnitTyp of the selected trigger source.
                        int triggerLevelInt = UnitManager.ConvertSourceToDriveUnits(triggerLevel, ChannelSources[triggerSource].UnitTyp,comboBoxTriggerSourceUnit.SelectedIndex);
                        int triggerHorizontalPosition = Convert.ToInt32(textBoxHorizontalTriggerPosition.Text);

                        // The queue is cleared so replies left from earlier traffic are not mixed
                        // with replies to this configuration.
                        commDriver.clearMessageQueue();
                        // channelActive and actScopeIdx are read after initScopeChannels(true), at
                        // the same positions 0 to 4 as the five channel objects 0x3C040001 to
                        // 0x3C040005.
                        int channelSourceValue = getChannelSource(actScopeIdx[0], Convert.ToInt32(textBoxOffset1.Text), channelActive[0]);
                        commDriver.write(targetID, 0x22, 0x3C040001, channelSourceValue);

                        channelSourceValue = getChannelSource(actScopeIdx[1], Convert.ToInt32(textBoxOffset2.Text), channelActive[1]);
                        commDriver.write(targetID, 0x22, 0x3C040002, channelSourceValue);

                        channelSourceValue = getChannelSource(actScopeIdx[2], Convert.ToInt32(textBoxOffset3.Text), channelActive[2]);
                        commDriver.write(targetID, 0x22, 0x3C040003, channelSourceValue);

                        channelSourceValue = getChannelSource(actScopeIdx[3], Convert.ToInt32(textBoxOffset4.Text), channelActive[3]);
                        commDriver.write(targetID, 0x22, 0x3C040004, channelSourceValue);

                        channelSourceValue = getChannelSource(actScopeIdx[4], Convert.ToInt32(textBoxOffset5.Text), channelActive[4]);
                        commDriver.write(targetID, 0x22, 0x3C040005, channelSourceValue);

                        // Trigger and timing values follow the channel words; the SINGLE upload
                        // mode is written last, after everything it depends on has been sent.
                        commDriver.write(targetID, 0x22, 0x3C030001, triggerSource);
                        commDriver.write(targetID, 0x22, 0x3C030002, triggerSlope);
                        commDriver.write(targetID, 0x22, 0x3C030003, triggerLevelInt);
                        commDriver.write(targetID, 0x22, 0x3C030008, triggerHorizontalPosition);
                        commDriver.write(targetID, 0x22, 0x3C030004, sampleTimeFactor);
                        commDriver.write(targetID, 0x22, 0x3C030005, numberOfSamples);
                        commDriver.write(targetID, 0x22, 0x3C030006, (int)DriveParameter.UploadModes.SINGLE);

                        // Status and upload state change only once every write has been issued; a
                        // caught FormatException leaves both as they were.
                        updateTextboxStatus(StatesTrigger.STATE_STARTED);
                        stateUpload = StatesUpload.STATE_UPLOAD_REQUESTED;
                        // Equal to 1000 × factor / frequency. With a 16000 Hz current loop and a
                        // factor of 8 it gives 0.5 ms. The double cast keeps the division in
                        // floating point; a factor of 0 gives a divisor of infinity and an
                        // interval of 0.
                        samplingIntervalMS = 1000 / (driveParam.currentLoopFrequHz / (double)sampleTimeFactor);


                        scopeGraph.IsEnableZoom = false;
                        scopeGraph.IsEnableHPan = false;
                        scopeGraph.IsEnableVPan = false;

                        scopeGraph.IsShowContextMenu = false;
                    }
                    catch (FormatException fe)
                    {
                        MessageBox.Show(fe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // This runs for both modes, including after a FormatException caught in
                // single-shot mode, because that catch does not return; only the continuous parse
                // failure skips it.
                FormMain.StopCyclicRequests = true;
            }
            else
            {
                ShowCommError();
            }
        }

        /// <summary>
        /// Builds the channel source word from index, offset and active flag
        /// </summary>
        private int getChannelSource(int idx, int offset, bool active)
        {
            // Packs the channel index into the low bits, the offset from bit 16 up, and bit 31 as
            // the active flag. For example, idx 5, offset 2 and active give 0x80020005, which as
            // an int is -2147352571. Neither field is masked, so an index of 65536 or more
            // overlaps the offset bits.
            uint idxUInt;

            if (active) idxUInt = (uint)(idx | (offset << 16) | (1 << 31));
            else idxUInt = (uint)(idx | (offset << 16));

            return (int)idxUInt;
        }

        private void buttonStopRecording_Click(object sender, EventArgs e)
        {
            // Returning to idle and emptying both queues discards any upload still in progress.
            // FormMain.StopCyclicRequests stays set until stop() runs.
            stateUpload = StatesUpload.STATE_UPLOAD_IDLE;
            messageQueue.clear();
            commDriver.clearMessageQueue();
            updateTextboxStatus(StatesTrigger.STATE_IDLE);

            scopeGraph.IsEnableZoom = true;
            scopeGraph.IsEnableHPan = true;
            scopeGraph.IsEnableVPan = true;
            // The fixed time step of a continuous recording is given back to automatic steps.
            scopeGraph.GraphPane.XAxis.Scale.MajorStepAuto = scopeGraph.GraphPane.XAxis.Scale.MinorStepAuto = true;

            scopeGraph.IsShowContextMenu = true;
        }

        private void buttonLoadExisting_Click(object sender, EventArgs e)
        {
            // Like the start button, this sends nothing without communication. StopCyclicRequests
            // is set before the writes.
            if (IsCommunicationActive)
            {

                FormMain.StopCyclicRequests = true;
                int targetID = driveParam.getCANopenSDOID(0);
                
                // Each of the five channel objects, then the sample count and sample factor
                // objects, gets a 0x40 write with zero data; stateUpload is left unchanged.
                commDriver.write(targetID, 0x40, 0x3C040001, 0);
                commDriver.write(targetID, 0x40, 0x3C040002, 0);
                commDriver.write(targetID, 0x40, 0x3C040003, 0);
                commDriver.write(targetID, 0x40, 0x3C040004, 0);
                commDriver.write(targetID, 0x40, 0x3C040005, 0);
                commDriver.write(targetID, 0x40, 0x3C030005, 0);
                commDriver.write(targetID, 0x40, 0x3C030004, 0);

                // The button disables itself after sending; initUI also starts it disabled.
                buttonLoadExisting.Enabled = false;
            }
            else
            {
                ShowCommError();
            }
        }

        /// <summary>
        /// Lädt Scopeeinstellungen in den GUI neu
        /// </summary>
        private void buttonLoadDefaultSettings_Click(object sender, EventArgs e)
        {
            // The indexes are first reset to 0 and then set to fixed positions, which expects
            // ChannelSources to hold at least 18 entries.
            comboBoxSourceChannel1.SelectedIndex = 0;
            comboBoxSourceChannel2.SelectedIndex = 0;
            comboBoxSourceChannel3.SelectedIndex = 0;
            comboBoxSourceChannel4.SelectedIndex = 0;
            comboBoxSourceChannel5.SelectedIndex = 0;
            textBoxOffset1.Text = "0";
            textBoxOffset2.Text = "0";
            textBoxOffset3.Text = "0";
            textBoxOffset4.Text = "0";
            textBoxOffset5.Text = "0";

            comboBoxSourceChannel1.SelectedIndex = 5;
            comboBoxSourceChannel2.SelectedIndex = 6;
            comboBoxSourceChannel3.SelectedIndex = 7;
            comboBoxSourceChannel4.SelectedIndex = 8;
            comboBoxSourceChannel5.SelectedIndex = 17;


            comboBoxAddAxis1.SelectedIndex = 0;
            comboBoxAddAxis2.SelectedIndex = 0;
            comboBoxAddAxis3.SelectedIndex = 0;
            comboBoxAddAxis4.SelectedIndex = 0;
            comboBoxAddAxis5.SelectedIndex = 0;

            // updateRecordingTime runs only after both the default sample count and the default
            // sample time index are set.
            numericUpDownNumberOfSamples.Value = 100;
            comboBoxSampleTime.SelectedIndex = 6;
            updateRecordingTime();
            comboBoxTriggerSlope.SelectedIndex = 0;
            textBoxTriggerLevel.Text = "0.0";
            textBoxHorizontalTriggerPosition.Text = "20";
            // The trigger source index matches channel 1's default source index 5, and the trigger
            // unit goes back to index 0.
            comboBoxTriggerSource.SelectedIndex = 5;
            comboBoxTriggerSourceUnit.SelectedIndex = 0;
            checkBoxContinuousRecording.Checked = false;

            // Each channel gets a different fixed colour, so the default traces can be told apart.
            colorComboBoxChannel1.SelectedColor = Color.Red;
            colorComboBoxChannel2.SelectedColor = Color.Black;
            colorComboBoxChannel3.SelectedColor = Color.Blue;
            colorComboBoxChannel4.SelectedColor = Color.Green;
            colorComboBoxChannel5.SelectedColor = Color.Magenta;

            // Only channel 1 is active by default; all five stay visible and none shows points.
            // Nothing is written to Settings.Default here; the defaults persist only once
            // StoreCurrentSettings copies them back.
            checkBoxChannel1Active.Checked = true;
            checkBoxChannel2Active.Checked = false;
            checkBoxChannel3Active.Checked = false;
            checkBoxChannel4Active.Checked = false;
            checkBoxChannel5Active.Checked = false;

            checkBoxVisible1.Checked = true;
            checkBoxVisible2.Checked = true;
            checkBoxVisible3.Checked = true;
            checkBoxVisible4.Checked = true;
            checkBoxVisible5.Checked = true;

            checkBoxShowPoints1.Checked = false;
            checkBoxShowPoints2.Checked = false;
            checkBoxShowPoints3.Checked = false;
            checkBoxShowPoints4.Checked = false;
            checkBoxShowPoints5.Checked = false;
        }
    }
}
