using System;
using System.Windows.Forms;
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
        /// member (the value) and its description (the text).
        /// </summary>
        private void FillUnitsDropDown(ComboBox comboBox, UnitType type)
        {
            Type unitEnum;
            switch (type)
            {
                case UnitType.Position: unitEnum = typeof(PositionUnits); break;
                case UnitType.Velocity: unitEnum = typeof(VelocityUnits); break;
                case UnitType.Acceleration: unitEnum = typeof(AccelerationUnits); break;
                case UnitType.Voltage: unitEnum = typeof(VoltageUnits); break;
                case UnitType.Current: unitEnum = typeof(CurrentUnits); break;
                case UnitType.Temperature: unitEnum = typeof(TemperatureUnits); break;
                case UnitType.Force: unitEnum = typeof(ForceUnits); break;
                case UnitType.Torque: unitEnum = typeof(TorqueUnits); break;
                default: unitEnum = typeof(OtherUnits); break;
            }
            if (comboBox.BindingContext == null)
                comboBox.BindingContext = new BindingContext();
            comboBox.DataSource = Unit.ToList(unitEnum);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }

        private void updateRecordingTime()
        {
        }

        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
        }

        private void comboBoxSampleTime_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBoxTriggerSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillUnitsDropDown(comboBoxTriggerSourceUnit, ((ScopeEntry)comboBoxTriggerSource.SelectedItem).UnitTyp);
        }

        private void numericUpDownNumberOfSamples_ValueChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxContinuousRecording_CheckedChanged(object sender, EventArgs e)
        {
        }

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

        private void checkBoxShowPoints1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowPoints2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowPoints3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowPoints4_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxShowPoints5_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxVisible1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxVisible2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxVisible3_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxVisible4_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxVisible5_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
