/*
 * Serves the scope screen with unit lists, the recording-time display, saving to XML and the
 * designer-wired handlers. Selecting a channel source or the trigger source refills that control's
 * unit list from the selected entry's UnitTyp, and changing the sample count or sample time
 * recomputes the recording time. Every Visible and ShowPoints box rebuilds and redraws all curves,
 * and the continuous-recording box switches the time base and trigger controls on or off. Saving
 * reads the channel controls through parallel arrays indexed by channel, and the recorded points
 * from pointPairLists, actScopeData and rollingPointPairList.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Units;

namespace MotionControlInterface
{
    /// <summary>
    /// The part of ControlScope that the other parts and the designer call: unit lists, the
    /// recording time and the designer's handlers.
    /// </summary>
    public partial class ControlScope
    {
        /// <summary>
        /// Fills a unit list with the units of type: items are KeyValuePairs of the unit enum
        /// member (the value) and its description (the text); the unit chosen in the UnitManager
        /// is selected.
        /// </summary>
        private void FillUnitsDropDown(ComboBox comboBox, UnitType type)
        {
            Type unitEnum;
            Enum actualUnit;
            UnitManager units = UnitManager.UManager;
            // Each measured UnitType maps to its enum and the currently chosen unit; any other
            // type, None included, gets OtherUnits with OtherUnits.None selected.
            switch (type)
            {
                case UnitType.Position: unitEnum = typeof(PositionUnits); actualUnit = units.ActualPositionUnit; break;
                case UnitType.Velocity: unitEnum = typeof(VelocityUnits); actualUnit = units.ActualVelocityUnit; break;
                case UnitType.Acceleration: unitEnum = typeof(AccelerationUnits); actualUnit = units.ActualAccelerationUnit; break;
                case UnitType.Voltage: unitEnum = typeof(VoltageUnits); actualUnit = units.ActualVoltageUnit; break;
                case UnitType.Current: unitEnum = typeof(CurrentUnits); actualUnit = units.ActualCurrentUnit; break;
                case UnitType.Temperature: unitEnum = typeof(TemperatureUnits); actualUnit = units.ActualTemperatureUnit; break;
                case UnitType.Force: unitEnum = typeof(ForceUnits); actualUnit = units.ActualForceUnit; break;
                case UnitType.Torque: unitEnum = typeof(TorqueUnits); actualUnit = units.ActualTorqueUnit; break;
                default: unitEnum = typeof(OtherUnits); actualUnit = OtherUnits.None; break;
            }
            // A combo box that is not yet on a form has no BindingContext, and a DataSource
            // binding needs one before its items and SelectedValue take effect.
            if (comboBox.BindingContext == null)
                comboBox.BindingContext = new BindingContext();
            comboBox.DataSource = Unit.ToList(unitEnum);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = actualUnit;
        }

        /// <summary>
        /// Recording time in s = number of samples x sample time (SampleTimes are in ms).
        /// </summary>
        private void updateRecordingTime()
        {
            // With no sample time selected, the shown recording time is left unchanged.
            if (comboBoxSampleTime.SelectedItem == null)
                return;
            // The item's text is parsed with the application number format, so the items must be
            // written in that format.
            double sampleTime = Convert.ToDouble(comboBoxSampleTime.SelectedItem.ToString(), ApplicationSettings.ApplicationNumberFormat);
            // Example: 2000 samples at 0.5 ms give 2000 × 0.5 / 1000 = 1 s.
            textBoxRecordingTime.Text = ((double)numericUpDownNumberOfSamples.Value * sampleTime / 1000.0).ToString(ApplicationSettings.ApplicationNumberFormat);
        }

        /// <summary>
        /// Writes the channels, the time base and trigger and the curves in the form that
        /// buttonLoadFromFile_Click reads: empty channel/settings elements, one point per line,
        /// y of a channel point is the drive value (the loader converts it to the channel's unit).
        /// </summary>
        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            // Cancelling the dialog writes nothing.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // Parallel arrays indexed by channel number minus one; the loops run to MAX_CHANNELS,
            // so each array needs at least that many entries.
            ComboBox[] sources = { comboBoxSourceChannel1, comboBoxSourceChannel2, comboBoxSourceChannel3, comboBoxSourceChannel4, comboBoxSourceChannel5 };
            CheckBox[] actives = { checkBoxChannel1Active, checkBoxChannel2Active, checkBoxChannel3Active, checkBoxChannel4Active, checkBoxChannel5Active };
            ComboBox[] axes = { comboBoxAddAxis1, comboBoxAddAxis2, comboBoxAddAxis3, comboBoxAddAxis4, comboBoxAddAxis5 };
            ComboBox[] units = { comboBoxChannelUnits1, comboBoxChannelUnits2, comboBoxChannelUnits3, comboBoxChannelUnits4, comboBoxChannelUnits5 };
            TextBox[] offsets = { textBoxOffset1, textBoxOffset2, textBoxOffset3, textBoxOffset4, textBoxOffset5 };

            // The using block closes the writer and the file even when writing throws; the file is
            // written in UTF-8.
            using (XmlTextWriter writer = new XmlTextWriter(saveFileDialog.FileName, System.Text.Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("scope");
                for (int ch = 0; ch < MAX_CHANNELS; ch++)
                {
                    // Elements are named channel1, channel2 and so on, from the zero-based loop
                    // index plus one.
                    writer.WriteStartElement("channel" + (ch + 1));
                    // Source, axis and unit are stored as list positions, not values, so they only
                    // keep their meaning while each list holds the same items in the same order;
                    // -1 is written when nothing is selected.
                    writer.WriteAttributeString("source", sources[ch].SelectedIndex.ToString(CultureInfo.InvariantCulture));
                    // bool.ToString writes "True" or "False".
                    writer.WriteAttributeString("activ", actives[ch].Checked.ToString());
                    writer.WriteAttributeString("axis", axes[ch].SelectedIndex.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("unit", units[ch].SelectedIndex.ToString(CultureInfo.InvariantCulture));
                    // Offsets, trigger level and horizontal position are saved as the text typed,
                    // in the application number format rather than the invariant culture.
                    writer.WriteAttributeString("offset", offsets[ch].Text);
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("settings");
                // The numeric box's decimal value is cast to int, dropping any fraction, and
                // written in the invariant culture.
                writer.WriteAttributeString("numberSamples", ((int)numericUpDownNumberOfSamples.Value).ToString(CultureInfo.InvariantCulture));
                // The sample time is saved as its list position, not as milliseconds.
                writer.WriteAttributeString("sampleTime", comboBoxSampleTime.SelectedIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("triggerSource", comboBoxTriggerSource.SelectedIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("triggerSlope", comboBoxTriggerSlope.SelectedIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("triggerValue", textBoxTriggerLevel.Text);
                writer.WriteAttributeString("triggerHorizontalPosition", textBoxHorizontalTriggerPosition.Text);
                writer.WriteAttributeString("triggerSourceUnit", comboBoxTriggerSourceUnit.SelectedIndex.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
                for (int ch = 0; ch < MAX_CHANNELS; ch++)
                {
                    writer.WriteStartElement("pointpairlist");
                    // The point count is written before the points.
                    writer.WriteAttributeString("size", pointPairLists[ch].Count.ToString(CultureInfo.InvariantCulture));
                    for (int i = 0; i < pointPairLists[ch].Count; i++)
                        writePoint(writer, pointPairLists[ch][i].X, actScopeData[ch, i]);
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("rollingpointpairlist");
                writer.WriteAttributeString("size", rollingPointPairList.Count.ToString(CultureInfo.InvariantCulture));
                // The rolling list is saved with its plotted x and y.
                for (int i = 0; i < rollingPointPairList.Count; i++)
                    writePoint(writer, rollingPointPairList[i].X, rollingPointPairList[i].Y);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// "R" formatting round-trips each double exactly, and the invariant culture keeps '.' as
        /// the decimal separator in every locale.
        /// </summary>
        private static void writePoint(XmlTextWriter writer, double x, double y)
        {
            writer.WriteStartElement("point");
            writer.WriteAttributeString("x", x.ToString("R", CultureInfo.InvariantCulture));
            writer.WriteAttributeString("y", y.ToString("R", CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Rebuilds the curves from the recorded points with the current Visible / ShowPoints
        /// choices and redraws the graph.
        /// </summary>
        private void redrawCurves()
        {
            initScopeChannels(false);
            // A NullReferenceException from AxisChange is caught so the Refresh below still runs.
            try { scopeGraph.AxisChange(); }
            catch (NullReferenceException) { }
            scopeGraph.Refresh();
        }

        private void comboBoxSampleTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateRecordingTime();
        }

        private void comboBoxTriggerSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requires a ScopeEntry to be selected; the trigger unit list is then rebuilt for its
            // unit type, with the current unit selected.
            FillUnitsDropDown(comboBoxTriggerSourceUnit, ((ScopeEntry)comboBoxTriggerSource.SelectedItem).UnitTyp);
        }

        private void numericUpDownNumberOfSamples_ValueChanged(object sender, EventArgs e)
        {
            updateRecordingTime();
        }

        /// <summary>
        /// A continuous recording reads channel 1 only, without time base or trigger: those
        /// settings are only open for a single recording.
        /// </summary>
        private void checkBoxContinuousRecording_CheckedChanged(object sender, EventArgs e)
        {
            // single is true while continuous recording is off, which enables the time base and
            // trigger controls; checking the box disables all of them.
            bool single = !checkBoxContinuousRecording.Checked;
            numericUpDownNumberOfSamples.Enabled = single;
            comboBoxSampleTime.Enabled = single;
            textBoxHorizontalTriggerPosition.Enabled = single;
            comboBoxTriggerSource.Enabled = single;
            comboBoxTriggerSourceUnit.Enabled = single;
            comboBoxTriggerSlope.Enabled = single;
            textBoxTriggerLevel.Enabled = single;
        }

        /// <summary>
        /// Each source handler refills only its own channel's unit list and needs a ScopeEntry to
        /// be selected; channels 2 to 5 repeat this with their own controls.
        /// </summary>
        private void comboBoxSourceChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxChannelUnits1, ((ScopeEntry)comboBoxSourceChannel1.SelectedItem).UnitTyp);
        }

        private void comboBoxSourceChannel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxChannelUnits2, ((ScopeEntry)comboBoxSourceChannel2.SelectedItem).UnitTyp);
        }

        private void comboBoxSourceChannel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxChannelUnits3, ((ScopeEntry)comboBoxSourceChannel3.SelectedItem).UnitTyp);
        }

        private void comboBoxSourceChannel4_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxChannelUnits4, ((ScopeEntry)comboBoxSourceChannel4.SelectedItem).UnitTyp);
        }

        private void comboBoxSourceChannel5_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxChannelUnits5, ((ScopeEntry)comboBoxSourceChannel5.SelectedItem).UnitTyp);
        }

        /// <summary>
        /// Each of the ten Visible and ShowPoints handlers rebuilds and redraws every channel, not
        /// only the one whose box changed.
        /// </summary>
        private void checkBoxShowPoints1_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxShowPoints2_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxShowPoints3_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxShowPoints4_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxShowPoints5_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxVisible1_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxVisible2_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxVisible3_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxVisible4_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }

        private void checkBoxVisible5_CheckedChanged(object sender, EventArgs e)
        {
            redrawCurves();
        }
    }
}
