/*
 * Runs the scope part of ControlScope. It turns the channel rows of the form into ZedGraph curves
 * and axes, and runs a timer-driven state machine that polls the drive for trigger status, reads
 * channel settings back into the form and uploads each active channel's recorded samples into
 * point lists. Replies are queued by receiveMessage only while timerScope runs. Each tick first
 * writes the requests for the current stateUpload and then drains the queue, so a reply is handled
 * in whatever state holds when it is popped. State is shared through stateUpload, activeUpload,
 * uploadKey, the raw sample array actScopeData and the per-channel arrays that initScopeChannels
 * fills; on the idle path initScopeChannels runs just before an upload starts. Unit drop-down
 * handlers convert the kept raw samples again, and the preset buttons overwrite channel selections
 * after a confirmation.
 */
using System;
using ZedGraph; //Referenz per NuGet - Zoomen & Plotten http://www.codeproject.com/Articles/135001/ZedGraph-C-Charting-Class-Library
using System.Text.RegularExpressions; //regex auswerten
using System.Diagnostics;
using System.Windows.Forms;

using MotionControlInterface.Drive;
using MotionControlInterface.Drive.Utilities.GUI;

using MotionControlInterface.Drive.Utilities;

using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Units;


using Message = MotionControlInterface.driver.CommMessage;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// This class holds and manages all functionality related to the oscillospscope.
    /// Additionally implements interfaces to forward asynchronous received CAN and unit messages
    /// </summary>
    public partial class ControlScope : ControlTemplate,
        CANListenerItf,
        IUnitListener
    {
        #region ScopeWindowHandling        
        /// <summary>
        /// Reads the five channel rows of the form into the shared per-channel arrays, then removes
        /// every curve and both Y-axis lists from the graph and builds curves again for the active
        /// channels. With clearLists true the point lists of active channels are emptied, which a
        /// fresh upload needs; with false the existing points are kept and only the curve objects
        /// are rebuilt on them.
        /// </summary>
        private void initScopeChannels(bool clearLists)
        {
            // The five controls of each setting are mapped by hand to indices 0 to 4, so
            // MAX_CHANNELS must be at least five for these arrays and the shared ones.
            string[] sourceNames = new string[MAX_CHANNELS];
            System.Drawing.Color[] colorsFromTextfields = new System.Drawing.Color[MAX_CHANNELS];            
            int[] axisFromTextfields = new int[MAX_CHANNELS];            

            //scope comboboxes, means they have inconsistent indeces because channel 2 might be from another parameter when just comboBoxSourceChannel1 was loaded from device
            actScopeIdx[0] = comboBoxSourceChannel1.SelectedIndex;
            // actScopeIdx keeps each channel's source index so that the upload and the unit
            // handlers can look up the unit type of that source in ChannelSources.
            actScopeIdx[1] = comboBoxSourceChannel2.SelectedIndex;
            actScopeIdx[2] = comboBoxSourceChannel3.SelectedIndex;
            actScopeIdx[3] = comboBoxSourceChannel4.SelectedIndex;
            actScopeIdx[4] = comboBoxSourceChannel5.SelectedIndex;
            
            //get names of sources to assign to curves.
            sourceNames[0] = comboBoxSourceChannel1.Text;
            // The combo box text becomes the curve label and also the name that addAxis and
            // assignCurveToAxis receive, so the axis a curve goes on is found by this name.
            sourceNames[1] = comboBoxSourceChannel2.Text;
            sourceNames[2] = comboBoxSourceChannel3.Text;
            sourceNames[3] = comboBoxSourceChannel4.Text;
            sourceNames[4] = comboBoxSourceChannel5.Text;
            
            //colors
            colorsFromTextfields[0] = colorComboBoxChannel1.SelectedColor;
            colorsFromTextfields[1] = colorComboBoxChannel2.SelectedColor;
            colorsFromTextfields[2] = colorComboBoxChannel3.SelectedColor;
            colorsFromTextfields[3] = colorComboBoxChannel4.SelectedColor;
            colorsFromTextfields[4] = colorComboBoxChannel5.SelectedColor;

            //X-AXIS
            scopeGraph.GraphPane.XAxis.Title.Text = LocalizedText.Label_Txt_Scope_Time;          

            // Reset before the loop: it becomes true only if a visible channel in the
            // non-continuous mode picks the X-axis entry, and that channel's name then replaces
            // the time title set above.
            useChannel0AsXAxis = false;
            
            //axis
            axisFromTextfields[0] = comboBoxAddAxis1.SelectedIndex;
            // These selector indices are interpreted by the switch in the loop below.
            axisFromTextfields[1] = comboBoxAddAxis2.SelectedIndex;
            axisFromTextfields[2] = comboBoxAddAxis3.SelectedIndex;
            axisFromTextfields[3] = comboBoxAddAxis4.SelectedIndex;
            axisFromTextfields[4] = comboBoxAddAxis5.SelectedIndex;
            
            //active
            channelActive[0] = checkBoxChannel1Active.Checked;
            channelActive[1] = checkBoxChannel2Active.Checked;
            channelActive[2] = checkBoxChannel3Active.Checked;
            channelActive[3] = checkBoxChannel4Active.Checked;
            channelActive[4] = checkBoxChannel5Active.Checked;

            //visible
            channelVisible[0] = checkBoxVisible1.Checked;
            channelVisible[1] = checkBoxVisible2.Checked;
            channelVisible[2] = checkBoxVisible3.Checked;
            channelVisible[3] = checkBoxVisible4.Checked;
            channelVisible[4] = checkBoxVisible5.Checked;

            //symbol type     
            channelSymbolType[0] = checkBoxShowPoints1.Checked ? SymbolType.Circle : SymbolType.None;
            // Circle markers are used only for non-continuous curves; in continuous mode every
            // curve is created with SymbolType.None.
            channelSymbolType[1] = checkBoxShowPoints2.Checked ? SymbolType.Circle : SymbolType.None;
            channelSymbolType[2] = checkBoxShowPoints3.Checked ? SymbolType.Circle : SymbolType.None;
            channelSymbolType[3] = checkBoxShowPoints4.Checked ? SymbolType.Circle : SymbolType.None;
            channelSymbolType[4] = checkBoxShowPoints5.Checked ? SymbolType.Circle : SymbolType.None;


            //channel units
            channelUnits[0] = (int)comboBoxChannelUnits1.SelectedValue;
            // Unboxing requires SelectedValue to hold an int; a null or a value of another type
            // throws here, before any curve has been cleared.
            channelUnits[1] = (int)comboBoxChannelUnits2.SelectedValue;
            channelUnits[2] = (int)comboBoxChannelUnits3.SelectedValue;
            channelUnits[3] = (int)comboBoxChannelUnits4.SelectedValue;
            channelUnits[4] = (int)comboBoxChannelUnits5.SelectedValue;

            //clear old curves
            scopeGraph.GraphPane.CurveList.Clear();
            // Both Y-axis lists are emptied together with the curves, so the only axes left
            // afterwards are the ones the loop creates.
            scopeGraph.GraphPane.YAxisList.Clear();
            scopeGraph.GraphPane.Y2AxisList.Clear();

            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                // Inactive channels get no curve, and their point lists are not touched even when
                // clearLists is true.
                if (channelActive[i] == true)
                {
                    LineItem tempCurve;

                    // In continuous mode every active channel shares rollingPointPairList and is
                    // put on a new axis created with the true flag, whatever its visible and axis
                    // settings are.
                    if (checkBoxContinuousRecording.Checked == true)
                    {
                        // The shared list is cleared once per active channel; after the first
                        // clear the later ones find it already empty.
                        if (clearLists == true) rollingPointPairList.Clear();
                        tempCurve = scopeGraph.GraphPane.AddCurve(sourceNames[i], rollingPointPairList, colorsFromTextfields[i], ZedGraph.SymbolType.None);
                        //create axis
                        scopeGraph.addAxis(true, sourceNames[i]);
                        scopeGraph.assignCurveToAxis(tempCurve, true, sourceNames[i]);

                    }
                    else
                    {
                        // Lists are cleared even for hidden channels, so a hidden channel still
                        // collects points during the next upload but has no curve to show them.
                        if (clearLists == true) pointPairLists[i].Clear();
                        
                        // Hidden channels get no curve, so their axis selection, including the
                        // X-axis entry, is ignored.
                        if (channelVisible[i])
                        {
                            //check if xychart or normal plot and create curve and axis accordingly    
                            tempCurve = scopeGraph.GraphPane.AddCurve(sourceNames[i], pointPairLists[i], colorsFromTextfields[i], channelSymbolType[i]);

                            // Cases 0 and 1 create an axis named after the source and put the
                            // curve on it, and cases 2 and 3 only assign the curve by name to an
                            // existing axis. The true or false flag picks between the two axis
                            // kinds. An index outside 0 to 4, such as -1 for no selection, leaves
                            // the curve without an assignment.
                            switch (axisFromTextfields[i])
                            {
                                case 0:
                                    //create axis
                                    scopeGraph.addAxis(true, sourceNames[i]);
                                    scopeGraph.assignCurveToAxis(tempCurve, true, sourceNames[i]);
                                    break;
                                case 1://2 axis
                                    scopeGraph.addAxis(false, sourceNames[i]);
                                    scopeGraph.assignCurveToAxis(tempCurve, false, sourceNames[i]);
                                    break;
                                case 2://assign existing axis
                                    scopeGraph.assignCurveToAxis(tempCurve, true, sourceNames[i]);
                                    break;
                                case 3://assign existing axis
                                    scopeGraph.assignCurveToAxis(tempCurve, false, sourceNames[i]);
                                    break;
                                // This case makes the channel the X axis: its curve is still added
                                // but gets no Y axis, and during the upload channel 0's values
                                // become the X values of the other channels.
                                case 4://x axis
                                    useChannel0AsXAxis = true;
                                    scopeGraph.GraphPane.XAxis.Title.Text = sourceNames[i];
                                    break;

                            }

                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Called by CAN framework when drive answered
        /// </summary>
        /// <param name="msg">Message from CAN device to be parsed</param>
        public void receiveMessage(Message msg)
        {         
            // Replies that arrive while the scope timer is stopped are dropped, so the queue only
            // collects messages while sendRequests is polling; processMessages drains it on each
            // tick.
            if (timerScope.Enabled)
            { 
                messageQueue.push(msg); 
            }        
        }
        
        #region SCOPE
        /// <summary>
        /// Tick of scope timer, is periodically executed when scope is activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerScope_Tick(object sender, EventArgs e)
        {
            // Requests are written before the queue is drained. The drain handles whatever
            // receiveMessage has queued so far, so each reply is checked against stateUpload as it
            // stands when the reply is popped, not when its request was sent.
            sendRequests();
            processMessages();   
        }

        /// <summary>
        /// Send request from scope state
        /// </summary>
        private void sendRequests()
        {
            // These two reads are written on every tick in every state. No key check in
            // processMessages names these keys; under ADS in the requested state, though, their
            // replies are tested against TRIGGER_FINISHED like any other message.
            commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x3D000002, 0);
            commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x3D010002, 0);

            // Only the requested, available and continuous states write a further request; the
            // idle, receiving and finished states wait for replies.
            switch (stateUpload)
            {
                case StatesUpload.STATE_UPLOAD_IDLE: //wait until something is received
                case StatesUpload.STATE_UPLOAD_RECEIVING_STARTED:
                case StatesUpload.STATE_UPLOAD_FINISHED:
                    break;

                case StatesUpload.STATE_UPLOAD_REQUESTED:
                    // While the trigger is pending, the status key is polled on each tick;
                    // processMessages moves to STATE_UPLOAD_AVAILABLE once a reply reports
                    // TRIGGER_FINISHED.
                    commDriver.write(driveParam.getCANopenSDOID(0), 0x40, 0x3C030007, 0);
                    break;
                case StatesUpload.STATE_UPLOAD_AVAILABLE:
                    // activeUpload walks channels 0 to MAX_CHANNELS - 1, one step per tick. An
                    // inactive channel costs one tick. An active one sends its request and waits
                    // in STATE_UPLOAD_RECEIVING_STARTED until processMessages stores its data and
                    // advances the index.
                    if (activeUpload >= MAX_CHANNELS)
                    {
                        //all channels uploaded
                        messageQueue.clear();
                        // The queue has just been cleared, so replies left over from the upload
                        // cannot reach the idle state, where a sample-time reply would start a new
                        // upload. The steps that follow reset the status text and
                        // FormMain.StopCyclicRequests and turn the graph's zoom, pan and context
                        // menu back on.
                        stateUpload = StatesUpload.STATE_UPLOAD_IDLE;
                        updateTextboxStatus(StatesTrigger.TRIGGER_FINISHED);
                        FormMain.StopCyclicRequests = false;
                        scopeGraph.IsEnableZoom = true;
                        scopeGraph.IsEnableHPan = true;
                        scopeGraph.IsEnableVPan = true;
                        scopeGraph.IsShowContextMenu = true;
                    }
                    else if (channelActive[activeUpload] == true)
                    {
                        // Each requested channel index is appended to the status text, so
                        // uploading channels 0, 2 and 3 adds " 0 2 3".
                        textBoxRecordingStatus.Text += " " + activeUpload;

                        // Each channel has its own key, offset from the first: channel 2 gives
                        // 0x3C050003. processMessages accepts only a reply whose key equals
                        // uploadKey.
                        uploadKey = 0x3C050001 + activeUpload;
                        // The driver's own queue is emptied before this channel's request is
                        // written.
                        commDriver.clearMessageQueue();
                        commDriver.write(driveParam.getCANopenSDOID(0), 0x40, uploadKey, 0);
                        stateUpload = StatesUpload.STATE_UPLOAD_RECEIVING_STARTED;
                    }
                    else
                    {
                        // A skipped channel keeps its old actScopeData row and an unchanged point
                        // list.
                        activeUpload++;
                    }
                    break;
                case StatesUpload.STATE_UPLOAD_CONTINUOUS:
                    // In continuous mode one value is requested per tick, and only while channel
                    // 1's active box is checked; processMessages matches the reply by
                    // continuousUploadKey.
                    if (checkBoxChannel1Active.Checked)
                    {
                        commDriver.write(driveParam.getCANopenSDOID(0), 0x40, continuousUploadKey, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Process get answers which came in
        /// NOTE: Accessing to can messages has to be exclusive
        /// </summary>
        private void processMessages()
        {
            // The whole queue is drained in one call, and stateUpload can change during the drain,
            // so later messages are handled under the new state. After a channel has been decoded,
            // for example, the remaining messages meet STATE_UPLOAD_AVAILABLE and are discarded.
            while (!messageQueue.empty())
            {
                CommMessage message = messageQueue.pop();

                switch (stateUpload)
                {
                    case StatesUpload.STATE_UPLOAD_IDLE:
                        // In the idle state, replies are written into the form controls. The
                        // sample-time key also starts an upload of the recording held by the
                        // drive.
                        switch (message.key)
                        {
                            case 0x3C030007:
                                // TRIGGER_FINISHED is the only status that enables loading an
                                // existing recording from the idle state.
                                if (message.data == (int)StatesTrigger.TRIGGER_FINISHED)
                                {
                                    buttonLoadExisting.Enabled = true;
                                }
                                break;
                            case 0x3C040001:
                                // Each channel word packs three fields: the low 16 bits hold the
                                // source index, bits 16 to 30 the offset and the top bit the
                                // active flag. For example, 0x80030002 gives index 2, offset 3 and
                                // active true.
                                comboBoxSourceChannel1.SelectedIndex = message.data & 0xFFFF;
                                textBoxOffset1.Text = Convert.ToString((message.data & 0x7FFF0000) >> 16);
                                checkBoxChannel1Active.Checked = (message.data & 0x80000000) != 0;
                                break;
                            case 0x3C040002:
                                comboBoxSourceChannel2.SelectedIndex = message.data & 0xFFFF;
                                textBoxOffset2.Text = Convert.ToString((message.data & 0x7FFF0000) >> 16);
                                checkBoxChannel2Active.Checked = (message.data & 0x80000000) != 0;
                                break;
                            case 0x3C040003:
                                comboBoxSourceChannel3.SelectedIndex = message.data & 0xFFFF;
                                textBoxOffset3.Text = Convert.ToString((message.data & 0x7FFF0000) >> 16);
                                checkBoxChannel3Active.Checked = (message.data & 0x80000000) != 0;
                                break;
                            case 0x3C040004:
                                comboBoxSourceChannel4.SelectedIndex = message.data & 0xFFFF;
                                textBoxOffset4.Text = Convert.ToString((message.data & 0x7FFF0000) >> 16);
                                checkBoxChannel4Active.Checked = (message.data & 0x80000000) != 0;
                                break;
                            case 0x3C040005:
                                comboBoxSourceChannel5.SelectedIndex = message.data & 0xFFFF;
                                textBoxOffset5.Text = Convert.ToString((message.data & 0x7FFF0000) >> 16);
                                checkBoxChannel5Active.Checked = (message.data & 0x80000000) != 0;
                                break;
                            case 0x3C030005:
                                // The sample count goes straight into the numeric control; a value
                                // outside its Minimum to Maximum range makes the Value setter
                                // throw.
                                numericUpDownNumberOfSamples.Value = (decimal)message.data;
                                break;
                            case 0x3C030004:
                                {
                                    // The reply is divided by 8 to get the value compared with the
                                    // SampleTimes entries; a reply of 20 gives 2.5.
                                    double sampleTime = message.data / 8d;
                                    // A matching entry is selected by its index, and SelectedText
                                    // is also written with the computed value on each pass.
                                    for (int i = 0; i < SampleTimes.Length; i++)
                                    {
                                        if (Convert.ToDouble(SampleTimes[i]) == sampleTime)
                                        {
                                            comboBoxSampleTime.SelectedIndex = i;
                                        }
                                        comboBoxSampleTime.SelectedText = sampleTime.ToString();
                                    }
                                    // Milliseconds per sample: with currentLoopFrequHz 16000 and a
                                    // reply of 16, 16000 / 16 = 1000 and 1000 / 1000 = 1 ms. The
                                    // upload later uses this value to space the X values of the
                                    // points.
                                    samplingIntervalMS = 1000d / (driveParam.currentLoopFrequHz / message.data);
                                    // Curves are rebuilt with cleared lists before activeUpload is
                                    // reset and the state is switched, so the upload that
                                    // sendRequests starts on the next tick fills empty lists using
                                    // the current units and X-axis choice.
                                    initScopeChannels(true);
                                    activeUpload = 0;
                                    stateUpload = StatesUpload.STATE_UPLOAD_AVAILABLE;
                                }
                                break;
                            case 0x3C030006:
                                break;
                        }
                        break;

                    // Replies in the available and finished states are discarded; in AVAILABLE,
                    // sendRequests requests or skips the next channel on its next tick.
                    case StatesUpload.STATE_UPLOAD_AVAILABLE:
                    case StatesUpload.STATE_UPLOAD_FINISHED:
                        break;

                    case StatesUpload.STATE_UPLOAD_REQUESTED:
                        // How a finished trigger is recognised depends on the transport. CANopen,
                        // serial and TCP/IP replies must carry the status key, and every such
                        // status updates the text. For ADS, any message whose data equals
                        // TRIGGER_FINISHED moves on, and only that status is shown.
                        switch (ApplicationSettings.CommType)
                        {
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_CANopen:
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_Serial:
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_TCPIP:
                                if (message.key == 0x3C030007)
                                {
                                    if (message.data == (int)StatesTrigger.TRIGGER_FINISHED)
                                    {
                                        stateUpload = StatesUpload.STATE_UPLOAD_AVAILABLE;
                                    }
                                    updateTextboxStatus((StatesTrigger)message.data);
                                }
                                break;
                            case ApplicationSettings.COMM_TYPE.COMM_TYPE_ADS:
                                if (message.data == (int)StatesTrigger.TRIGGER_FINISHED)
                                {
                                    stateUpload = StatesUpload.STATE_UPLOAD_AVAILABLE;
                                    updateTextboxStatus((StatesTrigger)message.data);
                                }
                                break;
                        }
                        break;

                    case StatesUpload.STATE_UPLOAD_RECEIVING_STARTED:
                        // Only the reply to the current channel's request is decoded; other
                        // messages in this state are discarded.
                        if (message.key == uploadKey)
                        {
                            stateUpload = StatesUpload.STATE_UPLOAD_FINISHED;

                            int sampleCount = 0;
                            // Every four bytes form one little-endian 32-bit sample, and each
                            // actScopeData row must have room for that many samples. A 10-byte
                            // reply yields two samples and its last two bytes are ignored. The
                            // bytes 0x10, 0x27, 0x00, 0x00 give 0x2710, which is 10000.
                            while (sampleCount < message.bytes.Count / 4)
                            {
                                int byte0 = message.bytes[4 * sampleCount];
                                int byte1 = message.bytes[4 * sampleCount + 1];
                                int byte2 = message.bytes[4 * sampleCount + 2];
                                int byte3 = message.bytes[4 * sampleCount + 3];
                                // The shifted bytes are combined with OR into an int, so a last
                                // byte of 0x80 or more gives a negative sample.
                                actScopeData[activeUpload, sampleCount] = byte0 | byte1 << 8 | byte2 << 16 | byte3 << 24;
                                sampleCount++;
                            }

                            try
                            {
                                // Raw values are converted from drive units to the channel's
                                // selected unit, using the unit type of the source chosen for this
                                // channel. The raw row is kept so the unit handlers can convert it
                                // again later.
                                for (int j = 0; j < sampleCount; j++)
                                {
                                    double valueTarget = UnitManager.ConvertDriveToTargetUnits(actScopeData[activeUpload, j], ChannelSources[actScopeIdx[activeUpload]].UnitTyp, channelUnits[activeUpload]);
                                    // With the X-axis option set, channel 0 supplies the X values
                                    // and adds no points itself. Because activeUpload counts up
                                    // from 0, channel 0's row, when that channel is active, is
                                    // written before any later channel of the same upload is
                                    // converted.
                                    if (useChannel0AsXAxis)
                                    {
                                        if (activeUpload > 0)
                                        {
                                            // Channel 0's raw value j is converted with channel
                                            // 0's own source and unit, so the X values follow
                                            // channel 0's unit choice.
                                            double valueX = UnitManager.ConvertDriveToTargetUnits(actScopeData[0, j], ChannelSources[actScopeIdx[0]].UnitTyp, channelUnits[0]);
                                            pointPairLists[activeUpload].Add(valueX, valueTarget);
                                        }
                                    }
                                    else
                                    {
                                        // Without the X-axis option, X is time: sample 3 at 1 ms
                                        // per sample lands at 3 ms.
                                        pointPairLists[activeUpload].Add(j * samplingIntervalMS, valueTarget);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception stops only the remaining points of this channel;
                                // the state is still advanced below, so the next channel is
                                // uploaded.
                                Console.WriteLine(ex.Message);
                                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
                            }

                            // AxisChange rescales the axes. A NullReferenceException from it is
                            // swallowed so that the graph is still redrawn.
                            try { scopeGraph.AxisChange(); }
                            catch (NullReferenceException) { }
                            scopeGraph.Refresh();

                            // Advancing the index and returning to STATE_UPLOAD_AVAILABLE lets
                            // sendRequests request the next channel on the next tick.
                            activeUpload++;
                            stateUpload = StatesUpload.STATE_UPLOAD_AVAILABLE;
                        }
                        break;

                    case StatesUpload.STATE_UPLOAD_CONTINUOUS:
                        if (message.key == continuousUploadKey)
                        {
                            // Continuous points use a running counter as X, one step per received
                            // value, rather than time.
                            rollingListX++;
                            // Only channel 0's source and unit are used to convert continuous
                            // values.
                            double valueTarget = UnitManager.ConvertDriveToTargetUnits(message.data, ChannelSources[actScopeIdx[0]].UnitTyp, channelUnits[0]);
                            // Every continuous curve was built on this one shared list in
                            // initScopeChannels, so each of them shows the new point.
                            rollingPointPairList.Add(rollingListX, valueTarget);
                        }

                        // The axes are rescaled and the graph redrawn for every message popped in
                        // this state, whether its key matched or not.
                        try { scopeGraph.AxisChange(); }
                        catch (NullReferenceException) { }
                        scopeGraph.Refresh();
                        break;
                }
            }
        }

        /// <summary>
        /// Disable mousewheel for scrolling on dropdownbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_MouseWheelDisable(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //cast interess, weil oberereferenz auf subklasse transformiert wird
            ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Units have been changed in drop down for scope channel, verify plot once again
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxChannelUnits1_SelectedIndexChanged(object sender, EventArgs e)
        {                                              
            // Recomputes channel 1's plotted Y values from the stored raw samples with the newly
            // chosen unit; X values stay as they are. This handler stores SelectedIndex as the
            // unit code, while initScopeChannels stores SelectedValue.
            try
            {
                channelUnits[0] = comboBoxChannelUnits1.SelectedIndex;

                // With no points there is nothing to convert, and the graph is not redrawn.
                if (pointPairLists[0].Count > 0)
                {
                    int count = pointPairLists[0].Count;                    
                    // Point i is taken to come from raw sample i, which matches the time-based
                    // upload, where each sample adds one point in order.
                    for (int i = 0; i < count; i++)
                    {
                        double value = UnitManager.ConvertDriveToTargetUnits(actScopeData[0, i], ChannelSources[actScopeIdx[0]].UnitTyp, channelUnits[0]);                      
                        // The point object is changed in place, so the curve built on this list
                        // shows the new value after the refresh.
                        pointPairLists[0][i].Y = value;
                    }
                   
                    try { scopeGraph.AxisChange(); }
                    catch (NullReferenceException) { }
                    scopeGraph.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Conversion or indexing failures are reported with the same scale message as in
                // the upload path.
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
            }
        }

        /// <summary>
        /// Same recomputation for channel 2, using row and array index 1.
        /// </summary>
        private void comboBoxChannelUnits2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                channelUnits[1] = comboBoxChannelUnits2.SelectedIndex;

                if (pointPairLists[1].Count > 0)
                {
                    int count = pointPairLists[1].Count;
                    for (int i = 0; i < count; i++)
                    {
                        double value = UnitManager.ConvertDriveToTargetUnits(actScopeData[1, i], ChannelSources[actScopeIdx[1]].UnitTyp, channelUnits[1]);
                        pointPairLists[1][i].Y = value;
                    }
                    try { scopeGraph.AxisChange(); }
                    catch (NullReferenceException) { }
                    scopeGraph.Refresh();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
            }          
        }

        /// <summary>
        /// Same recomputation for channel 3, using row and array index 2.
        /// </summary>
        private void comboBoxChannelUnits3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                channelUnits[2] = comboBoxChannelUnits3.SelectedIndex;

                if (pointPairLists[2].Count > 0)
                {
                    int count = pointPairLists[2].Count;
                    for (int i = 0; i < count; i++)
                    {
                        double value = UnitManager.ConvertDriveToTargetUnits(actScopeData[2, i], ChannelSources[actScopeIdx[2]].UnitTyp, channelUnits[2]);
                        pointPairLists[2][i].Y = value;
                    }
                    try { scopeGraph.AxisChange(); }
                    catch (NullReferenceException) { }
                    scopeGraph.Refresh();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
            }
        }

        /// <summary>
        /// Same recomputation for channel 4, using index 3, except that the rescale and redraw run
        /// after the try, even when there were no points or the conversion failed.
        /// </summary>
        private void comboBoxChannelUnits4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                channelUnits[3] = comboBoxChannelUnits4.SelectedIndex;

                if (pointPairLists[3].Count > 0)
                {
                    int count = pointPairLists[3].Count;
                    for (int i = 0; i < count; i++)
                    {
                        double value = UnitManager.ConvertDriveToTargetUnits(actScopeData[3, i], ChannelSources[actScopeIdx[3]].UnitTyp, channelUnits[3]);
                        pointPairLists[3][i].Y = value;
                    }
                }                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
            }
            try { scopeGraph.AxisChange(); }
            catch (NullReferenceException) { }
            scopeGraph.Refresh();
        }

        /// <summary>
        /// Same as the channel 4 handler, for channel 5 and index 4.
        /// </summary>
        private void comboBoxChannelUnits5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                channelUnits[4] = comboBoxChannelUnits5.SelectedIndex;

                if (pointPairLists[4].Count > 0)
                {
                    int count = pointPairLists[4].Count;
                    for (int i = 0; i < count; i++)
                    {
                        double value = UnitManager.ConvertDriveToTargetUnits(actScopeData[4, i], ChannelSources[actScopeIdx[4]].UnitTyp, channelUnits[4]);
                        pointPairLists[4][i].Y = value;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Please enter a valid number in text field scale");
            }
            try { scopeGraph.AxisChange(); }
            catch (NullReferenceException) { }
            scopeGraph.Refresh();
        }

       /// <summary>
       /// Update textbox with current scope status displayed in right corner
       /// </summary>
       /// <param name="state">Current scope status</param>
        private void updateTextboxStatus(StatesTrigger state)
        {
            // The trigger state's integer value indexes StatesTriggerTxt, spaces are removed and
            // the result is appended to Txt_Scope_States_ to form the resource key; an entry such
            // as "Run Now" would look up Txt_Scope_States_RunNow. ResourceManager.GetString
            // returns null for a missing key, and the text box then shows nothing.
            this.textBoxRecordingStatus.Text = LocalizedText.ResourceManager.GetString("Txt_Scope_States_" + StatesTriggerTxt[(int)state].Replace(" ", ""));
        }
        #endregion

        /// <summary>
        /// Update all combo boxes with new units to be displayed
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        public void NotifyUnitChanged(UnitType type, int value)
        {
            //init text of comboboxes
            ScopeEntry scopeEntry = (ScopeEntry)comboBoxSourceChannel1.SelectedItem;

            // Each channel whose selected source has the changed unit type gets its unit drop-down
            // refilled. Every source box needs a ScopeEntry selected, because a null selection
            // fails at the UnitTyp access.
            if (scopeEntry.UnitTyp == type)
            {
                FillUnitsDropDown(this.comboBoxChannelUnits1, type);
            }

            scopeEntry = (ScopeEntry)comboBoxSourceChannel2.SelectedItem;
            if (scopeEntry.UnitTyp == type)
            {
                FillUnitsDropDown(this.comboBoxChannelUnits2, type);
            }

            scopeEntry = (ScopeEntry)comboBoxSourceChannel3.SelectedItem;
            if (scopeEntry.UnitTyp == type)
            {
                FillUnitsDropDown(this.comboBoxChannelUnits3, type);
            }

            scopeEntry = (ScopeEntry)comboBoxSourceChannel4.SelectedItem;
            if (scopeEntry.UnitTyp == type)
            {
                FillUnitsDropDown(this.comboBoxChannelUnits4, type);
            }

            scopeEntry = (ScopeEntry)comboBoxSourceChannel5.SelectedItem;
            if (scopeEntry.UnitTyp == type)
            {
                FillUnitsDropDown(this.comboBoxChannelUnits5, type);
            }
        }

        /// <summary>
        /// Preset for paramter ELVINOR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonElvinor_Click(object sender, EventArgs e)
        {
            // Each preset asks for confirmation first, because it overwrites the channel
            // selections; answering No leaves everything unchanged.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
            
                // Source indices are positions in the source drop-downs, so each preset depends on
                // the order of that list; unused channels get index 0 and are switched off.
                comboBoxSourceChannel1.SelectedIndex = 5;
                comboBoxSourceChannel2.SelectedIndex = 7;
                comboBoxSourceChannel3.SelectedIndex = 0;
                comboBoxSourceChannel4.SelectedIndex = 0;
                comboBoxSourceChannel5.SelectedIndex = 0;

                checkBoxChannel1Active.Checked = true;
                checkBoxChannel2Active.Checked = true;
                checkBoxChannel3Active.Checked = false;
                checkBoxChannel4Active.Checked = false;
                checkBoxChannel5Active.Checked = false;

                checkBoxVisible1.Checked = true;
                checkBoxVisible2.Checked = true;
                checkBoxVisible3.Checked = false;
                checkBoxVisible4.Checked = false;
                checkBoxVisible5.Checked = false;
            
                // Only channel 1's unit is set by value; the other unit boxes keep their current
                // selection.
                this.comboBoxChannelUnits1.SelectedValue = VelocityUnits.RevolutionsPerMinute;
            // Switches back to the first tab of tabControlScope.
            tabControlScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Preset for parameter control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonControlParameter_Click(object sender, EventArgs e)
        {
            // This preset makes all five channels active and visible and also sets the trigger
            // source by index.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
                
                    this.comboBoxSourceChannel1.SelectedIndex = 5;
                    this.comboBoxSourceChannel2.SelectedIndex = 6;
                    this.comboBoxSourceChannel3.SelectedIndex = 8;
                    this.comboBoxSourceChannel4.SelectedIndex = 1;
                    this.comboBoxSourceChannel5.SelectedIndex = 2;

                    this.checkBoxChannel1Active.Checked = true;
                    this.checkBoxChannel2Active.Checked = true;
                    this.checkBoxChannel3Active.Checked = true;
                    this.checkBoxChannel4Active.Checked = true;
                    this.checkBoxChannel5Active.Checked = true;

                    this.checkBoxVisible1.Checked = true;
                    this.checkBoxVisible2.Checked = true;
                    this.checkBoxVisible3.Checked = true;
                    this.checkBoxVisible4.Checked = true;
                    this.checkBoxVisible5.Checked = true;

                    comboBoxTriggerSource.SelectedIndex = 5;
                
            tabControlScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Preset for parameter positioning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPositioning_Click(object sender, EventArgs e)
        {
            // This preset uses three active channels and leaves the trigger source unchanged.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
            
                this.comboBoxSourceChannel1.SelectedIndex = 1;
                this.comboBoxSourceChannel2.SelectedIndex = 2;
                this.comboBoxSourceChannel3.SelectedIndex = 33;
                this.comboBoxSourceChannel4.SelectedIndex = 0;
                this.comboBoxSourceChannel5.SelectedIndex = 0;

                this.checkBoxChannel1Active.Checked = true;
                this.checkBoxChannel2Active.Checked = true;
                this.checkBoxChannel3Active.Checked = true;
                this.checkBoxChannel4Active.Checked = false;
                this.checkBoxChannel5Active.Checked = false;

                this.checkBoxVisible1.Checked = true;
                this.checkBoxVisible2.Checked = true;
                this.checkBoxVisible3.Checked = true;
                this.checkBoxVisible4.Checked = false;
                this.checkBoxVisible5.Checked = false;

            tabControlScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Preset for acceleration sensors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAccelerationSensors_Click(object sender, EventArgs e)
        {
            // This preset uses three consecutive source entries as active channels and leaves the
            // trigger source unchanged.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
                        
                this.comboBoxSourceChannel1.SelectedIndex = 26;
                this.comboBoxSourceChannel2.SelectedIndex = 27;
                this.comboBoxSourceChannel3.SelectedIndex = 28;
                this.comboBoxSourceChannel4.SelectedIndex = 0;
                this.comboBoxSourceChannel5.SelectedIndex = 0;

                this.checkBoxChannel1Active.Checked = true;
                this.checkBoxChannel2Active.Checked = true;
                this.checkBoxChannel3Active.Checked = true;
                this.checkBoxChannel4Active.Checked = false;
                this.checkBoxChannel5Active.Checked = false;

                this.checkBoxVisible1.Checked = true;
                this.checkBoxVisible2.Checked = true;
                this.checkBoxVisible3.Checked = true;
                this.checkBoxVisible4.Checked = false;
                this.checkBoxVisible5.Checked = false;

            tabControlScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Preset for digital signals
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDigitalSignals_Click(object sender, EventArgs e)
        {
            // This preset uses five consecutive source entries, all active, and sets the same
            // trigger source index as the control preset.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
            
                this.comboBoxSourceChannel1.SelectedIndex = 20;
                this.comboBoxSourceChannel2.SelectedIndex = 21;
                this.comboBoxSourceChannel3.SelectedIndex = 22;
                this.comboBoxSourceChannel4.SelectedIndex = 23;
                this.comboBoxSourceChannel5.SelectedIndex = 24;

                this.checkBoxChannel1Active.Checked = true;
                this.checkBoxChannel2Active.Checked = true;
                this.checkBoxChannel3Active.Checked = true;
                this.checkBoxChannel4Active.Checked = true;
                this.checkBoxChannel5Active.Checked = true;

                this.checkBoxVisible1.Checked = true;
                this.checkBoxVisible2.Checked = true;
                this.checkBoxVisible3.Checked = true;
                this.checkBoxVisible4.Checked = true;
                this.checkBoxVisible5.Checked = true;

                this.comboBoxTriggerSource.SelectedIndex = 5;

                tabControlScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Preset for therma signals
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonThermalValues_Click(object sender, EventArgs e)
        {
            // This preset uses four active channels and sets the trigger source index used by the
            // control and digital presets.
            DialogResult dialogResult = MessageBox.Show(@LocalizedText.Txt_Warning_Scope_Preset_Overwrite,
                LocalizedText.Txt_Warning_Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dialogResult == DialogResult.No)
                return;
            
                this.comboBoxSourceChannel1.SelectedIndex = 19;
                this.comboBoxSourceChannel2.SelectedIndex = 41;
                this.comboBoxSourceChannel3.SelectedIndex = 39;
                this.comboBoxSourceChannel4.SelectedIndex = 38;
                this.comboBoxSourceChannel5.SelectedIndex = 0;

                this.checkBoxChannel1Active.Checked = true;
                this.checkBoxChannel2Active.Checked = true;
                this.checkBoxChannel3Active.Checked = true;
                this.checkBoxChannel4Active.Checked = true;
                this.checkBoxChannel5Active.Checked = false;

                this.checkBoxVisible1.Checked = true;
                this.checkBoxVisible2.Checked = true;
                this.checkBoxVisible3.Checked = true;
                this.checkBoxVisible4.Checked = true;
                this.checkBoxVisible5.Checked = false;

                this.comboBoxTriggerSource.SelectedIndex = 5;
                tabControlScope.SelectedIndex = 0;
        }
        
    }
}
