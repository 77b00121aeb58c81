/*
 * Restores a scope session from an XML file the user picks. One forward pass with XmlTextReader
 * writes the per-channel settings, the trigger settings and the recorded samples straight into the
 * form's controls, the pointPairLists and rollingPointPairList series, and a freshly allocated
 * actScopeData array. After the pass, initScopeChannels(false) runs, and the five unit selectors
 * are enabled or disabled together depending on whether any channel element carried a unit
 * attribute. The graph is then rescaled and redrawn. The enums at the end give fixed numbers to
 * channel sources, scope commands and the trigger and upload states.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing.Drawing2D;

using MotionControlInterface.driver.can;

using ZedGraph;

using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Units;

namespace MotionControlInterface
{
    /* GUI for the Scope functionality of the drives. 
     * Only the CAN interface has scope-functionality in current designs. 
     */
    public partial class ControlScope : ControlTemplate, CANListenerItf, IUnitListener
    {
        // location of the scope settings in %AppData%
        static string ScopeSettingsAppDataLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                                    + "\\" + Application.CompanyName + "\\" + "MotionGUI\\ScopeSettings\\";

        #region ScopeGUI

        /// <summary>
        /// Does nothing unless the dialog returns OK. Only XmlException is caught here, and it is
        /// reported with a message box.
        /// </summary>
        private void buttonLoadFromFile_Click(object sender, EventArgs e)
        {
            bool gotUnits = false; // old scope files do not contain channel units

            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes, so browsing does not change relative paths elsewhere.
            openFileDialog.RestoreDirectory = true;
            // There are two filter entries, XML first, so XML files are shown by default.
            openFileDialog.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            DialogResult result = openFileDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The reader streams the file node by node. Each test below compares
                    // reader.Name on whatever node is current, so the order of elements in the
                    // file decides the order in which controls are updated.
                    XmlTextReader reader = new XmlTextReader(openFileDialog.FileName);
                    // With no resolver, external resources such as DTDs referenced by the file are
                    // not fetched.
                    reader.XmlResolver = null;
                    // Counts pointpairlist elements in document order. The nth list goes to
                    // pointPairLists[n-1] and row n-1 of actScopeData, whatever channel attributes
                    // came before it.
                    int index = 0; // counter for channelX-sections

                    // file may have more than 1000 entries!
                    actScopeData = new int[MAX_CHANNELS, 1000];

                    // Each channelX block reads the same attribute set into that channel's
                    // controls. Convert.ToInt32 of a missing attribute (null) gives 0, so an
                    // absent source, axis or unit selects the first entry.
                    while (reader.Read())
                    {
                        // read attributes of <channelX>-sections
                        if (reader.Name == "channel1")
                        {
                            // source
                            comboBoxSourceChannel1.SelectedIndex = Convert.ToInt32(reader.GetAttribute("source"), CultureInfo.InvariantCulture);
                            // activ
                            checkBoxChannel1Active.Checked = reader.GetAttribute("activ") == "True";
                            // axis
                            comboBoxAddAxis1.SelectedIndex = Convert.ToInt32(reader.GetAttribute("axis"));

                            // unit 
                            if (null != reader.GetAttribute("unit"))
                            {
                                // Enabled is set before SelectedIndex here. Whatever this sets is
                                // overwritten after the loop by the file-wide gotUnits decision.
                                comboBoxChannelUnits1.Enabled = true;
                                comboBoxChannelUnits1.SelectedIndex = Convert.ToInt32(reader.GetAttribute("unit"), CultureInfo.InvariantCulture);

                                // One channel with a unit attribute is enough to treat the whole
                                // file as carrying units.
                                gotUnits = true;
                            }
                            else
                            {
                                comboBoxChannelUnits1.Enabled = false;
                            }

                            // If the offset attribute is missing, the text box keeps its previous
                            // text. If it is whitespace only, the box is cleared rather than given
                            // the blanks.
                            if (null != reader.GetAttribute("offset"))
                            {
                                string temp = reader.GetAttribute("offset");
                                if (temp.Trim() != String.Empty)
                                {
                                    textBoxOffset1.Text = temp;
                                }
                                else
                                {
                                    textBoxOffset1.Text = String.Empty;
                                }
                            }
                        }
                        // Same handling as channel1, applied to the second channel's controls.
                        if (reader.Name == "channel2")
                        {
                            // source
                            comboBoxSourceChannel2.SelectedIndex = Convert.ToInt32(reader.GetAttribute("source"), CultureInfo.InvariantCulture);
                            // activ
                            checkBoxChannel2Active.Checked = reader.GetAttribute("activ") == "True";
                            // axis
                            comboBoxAddAxis2.SelectedIndex = Convert.ToInt32(reader.GetAttribute("axis"));

                            // unit 
                            if (null != reader.GetAttribute("unit"))
                            {
                                comboBoxChannelUnits2.Enabled = true;
                                comboBoxChannelUnits2.SelectedIndex = Convert.ToInt32(reader.GetAttribute("unit"), CultureInfo.InvariantCulture);

                                gotUnits = true;
                            }
                            else
                            {
                                comboBoxChannelUnits2.Enabled = false;
                            }
                            // offset
                            if (null != reader.GetAttribute("offset"))
                            {
                                string temp = reader.GetAttribute("offset");
                                if (temp.Trim() != String.Empty)
                                {
                                    textBoxOffset2.Text = temp;
                                }
                                else
                                {
                                    textBoxOffset2.Text = String.Empty;
                                }
                            }
                        }
                        // Same handling as channel1, applied to the third channel's controls.
                        if (reader.Name == "channel3")
                        {
                            // source
                            comboBoxSourceChannel3.SelectedIndex = Convert.ToInt32(reader.GetAttribute("source"), CultureInfo.InvariantCulture);
                            // activ
                            checkBoxChannel3Active.Checked = reader.GetAttribute("activ") == "True";
                            // axis
                            comboBoxAddAxis3.SelectedIndex = Convert.ToInt32(reader.GetAttribute("axis"));

                            // unit
                            if (null != reader.GetAttribute("unit"))
                            {
                                comboBoxChannelUnits3.Enabled = true;
                                comboBoxChannelUnits3.SelectedIndex = Convert.ToInt32(reader.GetAttribute("unit"), CultureInfo.InvariantCulture);

                                gotUnits = true;
                            }
                            else
                            {
                                comboBoxChannelUnits3.Enabled = false;
                            }
                            // offset
                            if (null != reader.GetAttribute("offset"))
                            {
                                string temp = reader.GetAttribute("offset");
                                if (temp.Trim() != String.Empty)
                                {
                                    textBoxOffset3.Text = temp;
                                }
                                else
                                {
                                    textBoxOffset3.Text = String.Empty;
                                }
                            }
                        }
                        // Same handling as channel1, applied to the fourth channel's controls.
                        if (reader.Name == "channel4")
                        {
                            // source
                            comboBoxSourceChannel4.SelectedIndex = Convert.ToInt32(reader.GetAttribute("source"), CultureInfo.InvariantCulture);
                            // activ
                            checkBoxChannel4Active.Checked = reader.GetAttribute("activ") == "True";
                            // axis
                            comboBoxAddAxis4.SelectedIndex = Convert.ToInt32(reader.GetAttribute("axis"));

                            // unit
                            if (null != reader.GetAttribute("unit"))
                            {
                                comboBoxChannelUnits4.Enabled = true;
                                comboBoxChannelUnits4.SelectedIndex = Convert.ToInt32(reader.GetAttribute("unit"), CultureInfo.InvariantCulture);

                                gotUnits = true;
                            }
                            else
                            {
                                comboBoxChannelUnits4.Enabled = false;
                            }
                            // offset
                            if (null != reader.GetAttribute("offset"))
                            {
                                string temp = reader.GetAttribute("offset");
                                if (temp.Trim() != String.Empty)
                                {
                                    textBoxOffset4.Text = temp;
                                }
                                else
                                {
                                    textBoxOffset4.Text = String.Empty;
                                }
                            }
                        }
                        // Same handling as channel1, applied to the fifth channel's controls.
                        if (reader.Name == "channel5")
                        {
                            // source
                            comboBoxSourceChannel5.SelectedIndex = Convert.ToInt32(reader.GetAttribute("source"), CultureInfo.InvariantCulture);
                            // activ
                            checkBoxChannel5Active.Checked = reader.GetAttribute("activ") == "True";
                            // axis
                            comboBoxAddAxis5.SelectedIndex = Convert.ToInt32(reader.GetAttribute("axis"));

                            // unit
                            if (null != reader.GetAttribute("unit"))
                            {
                                comboBoxChannelUnits5.Enabled = true;
                                comboBoxChannelUnits5.SelectedIndex = Convert.ToInt32(reader.GetAttribute("unit"), CultureInfo.InvariantCulture);

                                gotUnits = true;
                            }
                            else
                            {
                                comboBoxChannelUnits5.Enabled = false;
                            }
                            // offset
                            if (null != reader.GetAttribute("offset"))
                            {
                                string temp = reader.GetAttribute("offset");
                                if (temp.Trim() != String.Empty)
                                {
                                    textBoxOffset5.Text = temp;
                                }
                                else
                                {
                                    textBoxOffset5.Text = String.Empty;
                                }
                            }
                        }

                        // The trigger level and horizontal position are copied as raw text and not
                        // parsed here, so a floating-point value survives unchanged. The index
                        // fields are parsed into combo box positions.
                        if (reader.Name == "settings")
                        {
                            // numberSamples is parsed as an integer and assigned to the up-down
                            // control's decimal Value.
                            numericUpDownNumberOfSamples.Value = Convert.ToInt32(reader.GetAttribute("numberSamples"));

                            comboBoxSampleTime.SelectedIndex = Convert.ToInt32(reader.GetAttribute("sampleTime"));

                            comboBoxTriggerSource.SelectedIndex = Convert.ToInt32(reader.GetAttribute("triggerSource"));
                            comboBoxTriggerSlope.SelectedIndex = Convert.ToInt32(reader.GetAttribute("triggerSlope"));
                            textBoxTriggerLevel.Text = reader.GetAttribute("triggerValue"); // might be floating point
                            textBoxHorizontalTriggerPosition.Text = reader.GetAttribute("triggerHorizontalPosition");
                            // Only this index and the channel ones pass InvariantCulture. The
                            // others use the current culture, which makes no difference for plain
                            // integers.
                            comboBoxTriggerSourceUnit.SelectedIndex = Convert.ToInt32(reader.GetAttribute("triggerSourceUnit"), CultureInfo.InvariantCulture);
                        }

                        // read data from <pointpairlist> to ZedGraph
                        if (reader.Name == "pointpairlist")
                        {
                            // The series is cleared before size is checked, so a list with size 0
                            // still empties the channel's previous curve.
                            pointPairLists[index].Clear();

                            int size = Convert.ToInt32(reader.GetAttribute("size"));

                            // A channel counts as active only when its stored list has at least
                            // one point. This flag is set separately from the activ checkbox read
                            // earlier.
                            if (size > 0)
                            {
                                channelActive[index] = true;

                                // Example: a list of 2500 samples against the 1000-column buffer
                                // allocates a 2500-column array of the same row count and copies
                                // each row's 1000 old values. The remaining cells stay 0.
                                if (size > actScopeData.GetLength(1))
                                {
                                    int[,] widened = new int[actScopeData.GetLength(0), size];
                                    for (int c = 0; c < actScopeData.GetLength(0); c++)
                                    {
                                        for (int s = 0; s < actScopeData.GetLength(1); s++)
                                        {
                                            widened[c, s] = actScopeData[c, s];
                                        }
                                    }
                                    actScopeData = widened;
                                }

                                // The two reads step from the list's start tag past the node
                                // between elements, such as indentation whitespace, onto the first
                                // point element. This relies on exactly one node sitting between
                                // consecutive elements.
                                reader.Read();
                                reader.Read();

                                // Exactly size points are read. The size attribute, not the number
                                // of child elements present, controls how far the reader advances.
                                for (int i = 0; i < size; i++)
                                {
                                    // InvariantCulture makes "1.5" parse the same way on machines
                                    // whose locale uses a decimal comma.
                                    double xval = Convert.ToDouble(reader.GetAttribute("x"), CultureInfo.InvariantCulture);
                                    double yval = Convert.ToDouble(reader.GetAttribute("y"), CultureInfo.InvariantCulture);

                                    // Samples are kept here as whole numbers, channel first and
                                    // then sample index. The array is widened above when a list
                                    // holds more samples than it currently fits.
                                    actScopeData[index, i] = Convert.ToInt32(yval);  // actScopeData in old format: channel first, then data - used for properties

                                    // The graph keeps the unrounded double values, while
                                    // actScopeData holds the rounded ones. Convert.ToInt32 rounds
                                    // halves to even, so y = 2.5 stores 2 and y = 3.5 stores 4.
                                    PointPair dataPair = new PointPair(xval, yval);

                                    pointPairLists[index].Add(dataPair);

                                    // These two reads move from the current point past the
                                    // separating node onto the next point element, mirroring the
                                    // reads before the loop.
                                    reader.Read();
                                    reader.Read();
                                }
                            }
                            else
                            {
                                // An empty list still consumes an index, so later lists keep their
                                // channel positions.
                                channelActive[index] = false;
                            }
                            // Advanced for empty and filled lists alike.
                            index++;
                        }

                        // read data from <rollingpointpairlist> to ZedGraph
                        if (reader.Name == "rollingpointpairlist")
                        {
                            // The rolling series is a single list, not indexed by channel. A later
                            // rollingpointpairlist element in the same file replaces an earlier
                            // one.
                            rollingPointPairList.Clear();

                            // Unlike the channel lists, the two reads below happen even when size
                            // is 0, and nothing in actScopeData is touched for this list.
                            int size = Convert.ToInt32(reader.GetAttribute("size"));
                            reader.Read();
                            reader.Read();

                            for (int i = 0; i < size; i++)
                            {
                                double xval = Convert.ToDouble(reader.GetAttribute("x"), CultureInfo.InvariantCulture);
                                double yval = Convert.ToDouble(reader.GetAttribute("y"), CultureInfo.InvariantCulture);

                                PointPair dataPair = new PointPair(xval, yval);
                                rollingPointPairList.Add(dataPair);
                                // Same two-node step as in the channel loop, assuming the same
                                // one-node spacing between point elements.
                                reader.Read();
                                reader.Read();
                            }
                        }

                    }
                    // Runs only after the whole file has been read, so channel setup sees the
                    // final control values and channelActive flags.
                    initScopeChannels(false);

                    // The five selectors are enabled or disabled together, so a file where only
                    // some channels have units still enables all of them.
                    if (gotUnits)
                    {
                        comboBoxChannelUnits1.Enabled = true;
                        comboBoxChannelUnits2.Enabled = true;
                        comboBoxChannelUnits3.Enabled = true;
                        comboBoxChannelUnits4.Enabled = true;
                        comboBoxChannelUnits5.Enabled = true;

                        // update properties depending on channel units
                        comboBoxChannelUnits1_SelectedIndexChanged(null, null);
                        // The handlers are called directly, after all channel data and enabled
                        // states are in place, so each one works on the finished load.
                        comboBoxChannelUnits2_SelectedIndexChanged(null, null);
                        comboBoxChannelUnits3_SelectedIndexChanged(null, null);
                        comboBoxChannelUnits4_SelectedIndexChanged(null, null);
                        comboBoxChannelUnits5_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        comboBoxChannelUnits1.Enabled = false;
                        comboBoxChannelUnits2.Enabled = false;
                        comboBoxChannelUnits3.Enabled = false;
                        comboBoxChannelUnits4.Enabled = false;
                        comboBoxChannelUnits5.Enabled = false;

                        // Files without unit attributes still load; the user is only warned that
                        // unit selection is unavailable.
                        MessageBox.Show("This file was generated from a older version of MotionGUI\nand does not contain channel unit information.",
                            "Scope Data File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    try
                    {
                        scopeGraph.AxisChange();
                    }
                    catch (NullReferenceException)
                    {
                        // seems like the AxisChange has run into some NULL reference
                        // -> do not care, as the graph will be updated during refresh later
                    }

                    // Refresh repaints the control even if AxisChange above threw and was ignored.
                    scopeGraph.Refresh();

                    // The reader is closed only on this normal path.
                    reader.Close();

                }
                catch (XmlException ex)
                {
                    // The message shows the chosen path with the parser's text, which usually
                    // gives the line and position.
                    MessageBox.Show("could not load " + openFileDialog.FileName + " " + ex.Message);
                }
            }
        }

        #endregion


        // for new settings.xml files
        enum ChannelSourceIndices
        {
            /// <summary>
            /// Every member has an explicit number, running without gaps from 0 to 50, so adding or
            /// reordering members does not shift existing values.
            /// </summary>
            NONE = 0,
            POSITION_COMMAND = 1,
            POSITION_ACTUAL = 2,
            POSITION_VEL_FFW = 3,
            VELOCITY_ACC_FFW = 4,
            VELOCITY_COMMAND = 5,
            VELOCITY_ACTUAL = 6,

            CURRENT_Q_COMMAND = 7,
            CURRENT_Q_ACTUAL = 8,
            CURRENT_Q_ACTUAL_FILTERED = 9,

            CURRENT_D_COMMAND = 10,
            CURRENT_D_ACTUAL = 11,
            CURRENT_D_ACTUAL_FILTERED = 12,

            CURRENT_U_ACTUAL = 13,
            CURRENT_W_ACTUAL = 14,
            VOLTAGE_UQ_ACTUAL = 15,
            VOLTAGE_UD_ACTUAL = 16,

            DCLINK_VOLTAGE = 17,
            DCBUS_CURRENT = 18,
            AMPLIFIER_TEMPERATURE = 19,

            DIGITAL_INPUT1 = 20,
            DIGITAL_INPUT2 = 21,
            DIGITAL_INPUT3 = 22,
            DIGITAL_INPUT4 = 23,
            DIGITAL_OUTPUT1 = 24,
            DIGITAL_OUTPUT2 = 25,

            ACCELERATION_X = 26,
            ACCELERATION_Y = 27,
            ACCELERATION_Z = 28,

            ERRORS = 29,
            WARNINGS = 30,
            CONTROLWORD = 31,
            DRIVE_STATE = 32,

            FOLLOWING_ERROR = 33,
            IPO_COMMAND_POSITION = 34,
            IPO_ACTUAL_POSITION = 35,
            IPO_COMMAND_VELOCITY = 36,
            IPO_TIME_DIFF = 37,
            MOTOR_I2T_ACTUAL = 38,
            AMP_I2T_ACTUAL = 39,
            VELOCITY_MONITOR = 40,

            MOTOR_TEMPERATURE = 41,
            EXPERT_POSITION = 42,
            EXPERT_VELOCITY = 43,
            EXPERT_CURRENT = 44,
            EXPERT_INTERPOLATION = 45,
            EXPERT_ENCODER = 46,
            EXPERT_MOTOR_PARAMETER = 47,
            EXPERT_DRIVE = 48,
            EXPERT_SYSTEM = 49,

            MOTIONTASK_INDEX = 50, // for MotionTask Programming
        }

        #region ScopeKernel

        /// <summary>
        /// The numbers here are implicit, so NONE is 0, START 1 and START_CONTINUOUS 2. Reordering
        /// members would change them.
        /// </summary>
        enum SCOPEDRIVEDATA_Cmd
        {
            SCOPEDRIVEDATA_CMD_NONE = 0,
            SCOPEDRIVEDATA_CMD_START,
            SCOPEDRIVEDATA_CMD_START_CONTINUOUS
        };

        /// <summary>
        /// The trigger states are numbered implicitly from 0 (STATE_IDLE) to 6 (TRIGGER_FINISHED)
        /// in the order listed.
        /// </summary>
        enum StatesTrigger
        {
            STATE_IDLE = 0,
            STATE_STARTED,
            STATE_BUFFER_FILL,
            STATE_TRIGGER_PRECOND,
            STATE_TRIGGERED,
            SCOPEDRIVEDATA_STATE_COPY_RESULT,
            TRIGGER_FINISHED
        };

        /// <summary>
        /// The upload states run implicitly from 0 (STATE_UPLOAD_IDLE) to 5
        /// (STATE_UPLOAD_CONTINUOUS) in the order listed.
        /// </summary>
        enum StatesUpload
        {
            STATE_UPLOAD_IDLE = 0,
            STATE_UPLOAD_REQUESTED,
            STATE_UPLOAD_AVAILABLE,
            STATE_UPLOAD_RECEIVING_STARTED,
            STATE_UPLOAD_FINISHED,
            STATE_UPLOAD_CONTINUOUS
        };
        #endregion
    }
}
