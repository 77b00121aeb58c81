/*
 * Shows one axis of an acceleration sensor as a user control: a bar centred on zero, a large
 * readout in g, and a table holding the maximum value, its timestamp and an editable warning
 * value. InitialiseAxis has to run before start or UpdateData, because it stores the communication
 * driver, drive parameters and object dictionary that both use, and registers the control as a
 * listener. start looks up four dictionary entries for the selected axis and binds them to text
 * boxes. UpdateData requests those entries, calls update, then parses the boxes' text into the
 * properties, whose setters move the values onto the bar and readouts. Setting Axis recolours the
 * control, and setting RangeSetting rescales the bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using MotionControlInterface.utils.canopen;
using MotionControlInterface.driver.can;
using MotionControlInterface.driver;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    public partial class ControlAccSensorAxis : ControlCyclicCommunication
    {
        #region private properties

        /// <summary>
        /// Picks the colour and letter in ChangeAxisProperties and the set of entries that start
        /// registers.
        /// </summary>
        private Axes _axis;
        /// <summary>
        /// Raw sensor value; the readout divides it by 1,000,000 to show g, and the bar uses it
        /// undivided against the limits set in CheckRange.
        /// </summary>
        private double _sensorValue;
        private double _warningValue;
        private double _maximumValue;
        private double _timeStamp;
        /// <summary>
        /// Picks the bar limits and scale labels in CheckRange.
        /// </summary>
        private RangeSettings _rangeSettings;

        /// <summary>
        /// These three stay null until InitialiseAxis sets them; start and UpdateData use them
        /// without null checks.
        /// </summary>
        private CANopenObjectDictionary objectDict = null;
        private DriveParameter driveParam = null;
        private CommInterface commDriver = null;

        /// <summary>
        /// These three boxes are created in the constructor and not added to Controls, so they are
        /// not shown. They only act as display targets for dictionary entries, so UpdateData can
        /// read the values back from their text.
        /// </summary>
        private TextBox accValue;
        private TextBox accMaxValue;
        private TextBox accTimeValue;

        #endregion private properties

        #region public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ControlAccSensorAxis()
        {
            // This has to run first, because the lines below use pictureBoxWarning, which it
            // creates.
            InitializeComponent();

            pictureBoxWarning.Visible = false;

            accValue = new TextBox();
            accValue.Name = "textBoxAccValue";

            accMaxValue = new TextBox();
            accMaxValue.Name = "textBoxMaximumValue";

            accTimeValue = new TextBox();
            accTimeValue.Name = "textBoxTimeValue";
        }
        #endregion public methods

        #region public properties

        /// <summary>
        /// Gets or sets the axis.
        /// </summary>
        /// <value>
        /// the current selected axis.
        /// </value>
        public Axes Axis
        {
            // Setting the axis recolours the control at once, but the dictionary entries only
            // switch axis on the next call to start.
            set 
            { 
                _axis = value;
                ChangeAxisProperties();
            }
            get { return _axis; }

        }

        public double SensorValue
        {
            set 
            {
                _sensorValue = value;

                // The cast drops the fractional part; the bar's range is in the same raw units,
                // for example ±2,000,000 for Range2G.
                this.progressBarExAccSensor.Value = (int)value;
                // For example, 1234567 becomes 1.234567, which "0.###" rounds to "1.235g". The
                // decimal separator follows the current culture.
                this.richTextBoxAccelerationValue.Text = (_sensorValue / 1000000).ToString("0.###") + "g";
            }
            get { return _sensorValue; }

        }

        public double WarningValue
        {
            set 
            {
                _warningValue = value;

                this.progressBarExAccSensor.WarningValue = (int)value;
            }
            get { return _warningValue; }

        }

        public double MaximumValue
        {
            set 
            {
                _maximumValue = value;

                // The maximum is shown raw, without the division used for the readout, matching
                // the µg unit in its label.
                this.progressBarExAccSensor.MaximumValue = (int)value;
                this.textBoxMaxValue.Text = _maximumValue.ToString("0.###");
            }
            get { return _maximumValue; }

        }

        public double TimeStamp
        {
            set 
            {
                _timeStamp = value;

                // The value counts seconds from 1970-01-01 00:00. The DateTime has an unspecified
                // kind, so no time-zone conversion is applied; 86400 shows "02.01.1970 00:00:00".
                System.DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                timeStamp = timeStamp.AddSeconds(value);
                this.textBoxTimestamp.Text = timeStamp.ToString("dd.MM.yyyy HH:mm:ss"); 
            }
            get { return _timeStamp; }

        }

        public RangeSettings RangeSetting
        {
            set 
            { 
                _rangeSettings = value;
                // Rescales the bar and the scale labels to match the new range.
                CheckRange();
            }
            get { return _rangeSettings; }
        }

        #endregion public properties

        #region internal methods

        internal void InitialiseAxis(CommInterface commDrv, DriveParameter drvParam, CANopenObjectDictionary objdic)
        {
            commDriver = commDrv;
            driveParam = drvParam;
            objectDict = objdic;
            // Registers this control with the driver, so call it once per driver.
            commDriver.registerListener(this);
        }

        #endregion internal methods

        #region override methods

        /// <summary>
        /// start cyclic communication of the axis entries
        /// </summary>
        public override void start()
        {
            clearList();

            try
            {
                CANopenObjectDictionary.CANopenDictEntry dictEntry;
                if (_axis == Axes.XAxis)
                {
                    // Three entries per axis are flagged requestCyclically and bound to the hidden
                    // boxes. The warning entry is bound to the visible editable box and is not
                    // flagged. If _axis matches none of the three axes, nothing is added, but
                    // initializeData still runs.
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_X]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_X; dictEntry.display = accValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_X]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_X; dictEntry.display = accMaxValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_X]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_X; dictEntry.display = accTimeValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_X]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_X; dictEntry.display = textBoxWarningValue; this.addList(dictEntry);
                }
                else if (_axis == Axes.YAxis)
                {
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_Y]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_Y; dictEntry.display = accValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Y]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Y; dictEntry.display = accMaxValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Y]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Y; dictEntry.display = accTimeValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Y]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Y; dictEntry.display = textBoxWarningValue; this.addList(dictEntry);
                }
                else if (_axis == Axes.ZAxis)
                {
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_Z]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_Z; dictEntry.display = accValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Z]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_MAX_ACCELERATION_Z; dictEntry.display = accMaxValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Z]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_TIMESTAMP_MAX_ACCELERATION_Z; dictEntry.display = accTimeValue; dictEntry.requestCyclically = true; this.addList(dictEntry);
                    dictEntry = objectDict.list[ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Z]; dictEntry.key = ObjDictMacros.OD_ACCELERATION_SENSOR_ACCELERATION_WARNING_Z; dictEntry.display = textBoxWarningValue; this.addList(dictEntry);
                }

                // Runs only after the entry list has been built. An exception from any lookup
                // above skips it.
                initializeData(commDriver, driveParam);
            }
            catch (KeyNotFoundException e)
            {
                // The list indexer throws KeyNotFoundException when the dictionary has no such
                // entry, for example before an EDS file is loaded. The user is told, and the
                // control keeps running.
                MessageBox.Show("Please load EDS-File" + "\n\n" + e.Message + "\n" + e.StackTrace, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// stop cyclic communication
        /// </summary>
        public override void stop()
        {
            base.stop();
        }

        ///<summary>
        /// localize control
        /// </summary>
        public override void Localize()
        {
            // Only these three labels are localized; the scale labels and the axis letter are set
            // in code.
            this.labelMaximumValue.Text = LocalizedText.Label_Txt_AccSensor_MaximumValue;
            this.labelTimestamp.Text = LocalizedText.Label_Txt_AccSensor_Timestamp;
            this.labelWarningValue.Text = LocalizedText.Label_Txt_AccSensor_WarningValue;
        }

        #endregion override methods
        #region private methods

        /// <summary>
        /// Change the axis properties of the using controls.
        /// </summary>
        private void ChangeAxisProperties()
        {
            // new Color() is Color.Empty. For an axis outside the three cases, the label, readout
            // and bar all get the empty colour.
            Color color = new Color();

            switch (_axis)
            {
                case Axes.XAxis:
                    // An alpha of 128 makes each axis colour half transparent.
                    color = System.Drawing.Color.FromArgb(128, 107, 179, 137);
                    labelAxisDesignation.Text = "X";
                    break;
                case Axes.YAxis:
                    color = System.Drawing.Color.FromArgb(128, 76, 126, 191);
                    labelAxisDesignation.Text = "Y";
                    break;
                case Axes.ZAxis:
                    color = System.Drawing.Color.FromArgb(128, 191, 48, 48);
                    labelAxisDesignation.Text = "Z";
                    break;
                default:
                    break;
            }

            labelAxisDesignation.ForeColor = color;
            richTextBoxAccelerationValue.ForeColor = color;
            progressBarExAccSensor.Color = color;
        }

        private void CheckRange()
        {
            // Each range sets the bar limits to ±range × 1,000,000 and the inner labels to half
            // the range. For example, Range8G gives a bar of ±8,000,000 with labels ±4g and ±8g.
            // Any other value falls back to the 2g layout.
            switch (_rangeSettings)
            {
                case RangeSettings.Range2G:
                    this.progressBarExAccSensor.Maximum = 2000000;
                    this.progressBarExAccSensor.Minimum = -2000000;
                    labelHigherLimit.Text = "1g";
                    labelHighestLimit.Text = "2g";
                    labelLowerLimit.Text = "-1g";
                    labelLowestLimit.Text = "-2g";
                    break;
                case RangeSettings.Range4G:
                    this.progressBarExAccSensor.Maximum = 4000000;
                    this.progressBarExAccSensor.Minimum = -4000000;
                    labelHigherLimit.Text = "2g";
                    labelHighestLimit.Text = "4g";
                    labelLowerLimit.Text = "-2g";
                    labelLowestLimit.Text = "-4g";
                    break;
                case RangeSettings.Range8G:
                    this.progressBarExAccSensor.Maximum = 8000000;
                    this.progressBarExAccSensor.Minimum = -8000000;
                    labelHigherLimit.Text = "4g";
                    labelHighestLimit.Text = "8g";
                    labelLowerLimit.Text = "-4g";
                    labelLowestLimit.Text = "-8g";
                    break;
                case RangeSettings.Range16G:
                    this.progressBarExAccSensor.Maximum = 16000000;
                    this.progressBarExAccSensor.Minimum = -16000000;
                    labelHigherLimit.Text = "8g";
                    labelHighestLimit.Text = "16g";
                    labelLowerLimit.Text = "-8g";
                    labelLowestLimit.Text = "-16g";
                    break;
                default:
                    this.progressBarExAccSensor.Maximum = 2000000;
                    this.progressBarExAccSensor.Minimum = -2000000;
                    labelHigherLimit.Text = "1g";
                    labelHighestLimit.Text = "2g";
                    labelLowerLimit.Text = "-1g";
                    labelLowestLimit.Text = "-2g";
                    break;
            }
        }		
        
        /// <summary>
        /// Return writes the edited value to the device and reads it back. White marks success,
        /// red marks failure, and on failure focus does not advance.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // On failure the box turns red and the method returns, so focus stays on the value
                // the user has to correct.
                if (downloadAndReadBack(sender, commDriver, driveParam) == true)
                {
                    ((TextBox)sender).BackColor = Color.White;
                }
                else
                {
                    ((TextBox)sender).BackColor = Color.Red;
                    return;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                // Reached only for Return after a successful write; moves focus forward and wraps
                // around.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Tab without Shift writes the value as Return does. Focus has moved on by the time the
        /// key-up of Tab arrives, so Tab is handled on key-down while the edited box has focus.
        /// </summary>
        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only a bare Shift is excluded, so Shift+Tab moves back without writing, while other
            // modifier combinations with Tab still write.
            if (e.KeyCode == Keys.Tab && e.Modifiers != Keys.Shift)
            {
                ((TextBox)sender).BackColor = downloadAndReadBack(sender, commDriver, driveParam) ? Color.White : Color.Red;
            }
        }

        /// <summary>
        /// This is wired to ModifiedChanged, not TextChanged. Resetting Modified to false lets the
        /// next edit raise the event again, so any unsent edit turns the box yellow. The reset
        /// raises the event once more, and that call changes nothing further.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
            ((TextBox)sender).Modified = false;
        }

        public void UpdateData()
        {
            // The entries are requested first and update runs next; the boxes are read only
            // afterwards, so they hold the values just written in.
            this.requestAllListEntries(commDriver, driveParam);
            update(objectDict);

            if (!accValue.Text.Equals(string.Empty))
            {
                this.SensorValue = Convert.ToDouble(accValue.Text);
            }
            double warningValue;
            // TryParse quietly skips warning text that is not a number, since the user can type
            // into this box.
            if (double.TryParse(textBoxWarningValue.Text, out warningValue))
            {
                this.WarningValue = warningValue;
            }
            if (!accTimeValue.Text.Equals(string.Empty))
            {
                this.TimeStamp = Convert.ToDouble(accTimeValue.Text);
            }
            if (!accMaxValue.Text.Equals(string.Empty))
            {
                this.MaximumValue = Convert.ToDouble(accMaxValue.Text);
            }
        }
        #endregion private methods
    }
}
