/*
 * Hosts three per-axis acceleration sensor views and lets the user set the sensor's output data
 * rate and range on a drive. Between start and stop, a 500 ms timer polls three object dictionary
 * entries through the cyclic communication list. The polled values arrive as text in hidden text
 * boxes, which the timer then copies into the combo boxes and the device picture. Combo box
 * changes and the reset button write values back to the drive by SDO. Reading and writing share
 * the same entry keys, so the combo box index is the raw device value.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    public partial class ControlAccelerationSensor : Drive.Utilities.GUI.ControlCyclicCommunication
    {
        #region Constants

        /// <summary>
        /// Poll period in milliseconds, assigned to the timer each time start runs.
        /// </summary>
        private const int TIMER_INTERVAL = 500;

        #endregion

        #region GUI-Items

        /// <summary>
        /// These text boxes are never added to Controls. They only serve as display targets for the
        /// polled list entries, and the timer reads them and then empties them.
        /// </summary>
        TextBox accRangeSettings;
        TextBox accOutputDataRate;
        TextBox accDriveCatalogueNumber;

        #endregion

        #region Fields

        #region Mapping Data

        private MotionControlInterface.utils.canopen.CANopenObjectDictionary objectDict;
        private MotionControlInterface.driver.can.DriveParameter driveParam;
        private MotionControlInterface.driver.CommInterface commDriver;

        /// <summary>
        /// The position in this array is the value sent to entry 0x3A120005, so the 16 entries must
        /// stay in device order.
        /// </summary>
        public static string[] OutputDataRate = new string[]
        { "0.10 Hz", "0.20 Hz", "0.39 Hz", "0.78 Hz", "1.56 Hz", "3.13 Hz", "6.25 Hz", "12.5 Hz", 
          "25.0 Hz", "50.0 Hz", "100.0 Hz", "200.0 Hz", "400.0 Hz", "800.0 Hz", "1600.0 Hz", "3200.0 Hz" };
        /// <summary>
        /// The position in this array (0 to 3) is the value sent to entry 0x3A120004, and
        /// ChangeRangeSettings relies on the same order.
        /// </summary>
        public static string[] RangeSettings = new string[] { "± 2g", "± 4g", "± 8g", "± 16g" };   

        #endregion
        #endregion

        #region Constructor

        public ControlAccelerationSensor(
            MotionControlInterface.driver.CommInterface commDrv,
            MotionControlInterface.driver.can.DriveParameter drvParam,
            MotionControlInterface.utils.canopen.CANopenObjectDictionary objdic)
        {
            // This must run first, because every control used below is created here.
            InitializeComponent();

            // initialize Mapping Data
            this.commDriver = commDrv;
            this.driveParam = drvParam;
            this.objectDict = objdic;

            // These replace the tool tip and help provider that InitializeComponent created.
            this.helpProvider = new HelpProvider();
            this.toolTip = new ToolTip();
            this.accRangeSettings = new TextBox();
            this.accOutputDataRate = new TextBox();
            this.accDriveCatalogueNumber = new TextBox();

            this.comboBoxRangeSettings.Items.Clear();
            this.comboBoxRangeSettings.Items.AddRange(RangeSettings);
            // Both combo boxes start with no selection until the first polled value arrives.
            this.comboBoxRangeSettings.SelectedIndex = -1;

            this.comboBoxOutputDataRate.Items.Clear();
            this.comboBoxOutputDataRate.Items.AddRange(OutputDataRate);
            this.comboBoxOutputDataRate.SelectedIndex = -1;

            // All three axis views share the same driver, parameters and dictionary as this
            // control.
            this.controlAccSensorAxisX.InitialiseAxis(commDrv, drvParam, objdic);
            this.controlAccSensorAxisY.InitialiseAxis(commDrv, drvParam, objdic);
            this.controlAccSensorAxisZ.InitialiseAxis(commDrv, drvParam, objdic);

            this.pictureBoxDeviceAxes.BackgroundImage = Properties.Resources.AccSensorIP20;

            Localize();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Sets this control's own captions and then passes localization on to each axis view.
        /// </summary>
        public override void Localize()
        {
            this.labelAccelerationSensor.Text = LocalizedText.Label_Txt_AccSensor_AccelerationSensor;
            this.labelOutputDataRate.Text = LocalizedText.Label_Txt_AccSensor_OutputDataRate;
            this.labelRangeSetting.Text = LocalizedText.Label_Txt_AccSensor_RangeSettings;
            this.groupBoxAccelerationSensorControl.Text = LocalizedText.GroupBox_Txt_AccSensor_Control;
            this.buttonResetMaximumValue.Text = LocalizedText.Button_Txt_AccSensor_ResetMaximumValue;

            this.controlAccSensorAxisX.Localize();
            this.controlAccSensorAxisY.Localize();
            this.controlAccSensorAxisZ.Localize();
        }

        /// <summary>
        /// Rebuilds the poll list from scratch, so calling start more than once does not pile up
        /// entries.
        /// </summary>
        public override void start()
        {
            this.clearList();

            try
            {
                MotionControlInterface.utils.canopen.CANopenObjectDictionary.CANopenDictEntry entry;

                // The dictionary lookup throws KeyNotFoundException if the key is absent. In that
                // case the remaining registration, the axis starts and the timer start are all
                // skipped.
                entry = objectDict.list[0x3A120005];
                entry.key = 0x3A120005;
                // Each entry's display is set to a hidden text box, where the polled value will
                // appear.
                entry.display = this.accOutputDataRate;
                this.addList(entry);

                entry = objectDict.list[0x3A120004];
                entry.key = 0x3A120004;
                entry.display = this.accRangeSettings;
                this.addList(entry);

                entry = objectDict.list[0x65030000];
                entry.key = 0x65030000;
                entry.display = this.accDriveCatalogueNumber;
                this.addList(entry);

                this.controlAccSensorAxisX.start();
                this.controlAccSensorAxisY.start();
                this.controlAccSensorAxisZ.start();

                // This runs only after all entries are registered, so it covers the full list.
                this.initializeData(commDriver, driveParam);

                this.updateTimer.Interval = TIMER_INTERVAL;
                this.updateTimer.Start();
            }
            catch (KeyNotFoundException ex)
            {
                // A missing key is reported as a request to load an EDS file, and the control
                // stays without polling.
                MessageBox.Show("Please load EDS-File" + "\n\n" + ex.Message + "\n" + ex.StackTrace, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Removing the handler before adding it keeps a single subscription across repeated
            // start calls. This step runs even when the lookup failed.
            this.buttonBack.Click -= new EventHandler(this.backButtonClick);
            this.buttonBack.Click += new EventHandler(this.backButtonClick);
        }

        /// <summary>
        /// Stops this control's timer first, then each axis view.
        /// </summary>
        public override void stop()
        {
            this.updateTimer.Stop();

            this.controlAccSensorAxisX.stop();
            this.controlAccSensorAxisY.stop();
            this.controlAccSensorAxisZ.stop();
        }

        #endregion

        #region Event Handlers

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            // The request is issued before update, so the hidden text boxes reflect the latest
            // poll before they are read below.
            this.requestAllListEntries(this.commDriver, this.driveParam);
            this.update(this.objectDict);

            if (FormMain.CommConnectionActive == true)
            {
                try
                {
                    this.controlAccSensorAxisX.UpdateData();
                    this.controlAccSensorAxisY.UpdateData();
                    this.controlAccSensorAxisZ.UpdateData();

                    // Each value is applied once and then cleared, so only a newly polled value
                    // changes the selection. Setting SelectedIndex from code raises
                    // SelectedIndexChanged, which writes that value back to the drive.
                    if (this.accRangeSettings.Text != string.Empty)
                    {
                        // Non-numeric text or an index outside 0..3 throws here. The catch below
                        // then skips the remaining checks for this tick, and because the text is
                        // not cleared, the same value is tried again on the next tick.
                        this.comboBoxRangeSettings.SelectedIndex = Convert.ToInt32(this.accRangeSettings.Text);
                        this.accRangeSettings.Text = string.Empty;
                    }
                    if (this.accOutputDataRate.Text != string.Empty)
                    {
                        this.comboBoxOutputDataRate.SelectedIndex = Convert.ToInt32(this.accOutputDataRate.Text);
                        this.accOutputDataRate.Text = string.Empty;
                    }
                    if (this.accDriveCatalogueNumber.Text != string.Empty)
                    {
                        // The character at index 9 of the trimmed catalogue number picks the
                        // picture. For example, if index 9 is 'F', the IP65 picture is shown, and
                        // any other character shows IP20. A string shorter than 10 characters
                        // throws, and the catch handles it.
                        string hardwareDescription = accDriveCatalogueNumber.Text.Trim();

                        if (hardwareDescription[9] == 'F')
                        { this.pictureBoxDeviceAxes.BackgroundImage = Properties.Resources.AccSensorIP65; }
                        else if (hardwareDescription[9] == 'C')
                        { this.pictureBoxDeviceAxes.BackgroundImage = Properties.Resources.AccSensorIP20; }
                        else
                        { this.pictureBoxDeviceAxes.BackgroundImage = Properties.Resources.AccSensorIP20; }

                        this.accDriveCatalogueNumber.Text = string.Empty;
                    }
                }
                catch(Exception exc)
                {
                    // Exceptions are only written to the console, so the timer keeps polling.
                    Console.WriteLine(exc.Message);
                }
            }
        }

        private void buttonResetMaximumValue_Click(object sender, EventArgs e)
        {
            // The SDO base ID for node 0 is used as the target for every write in this control.
            int canBase = this.driveParam.getCANopenSDOID(0);
            // Writes 1 to entry 0x3A120006.
            this.commDriver.write(canBase, 0x2B, 0x3A120006, 1);
        }

        /// <summary>
        /// Maps the combo box index to a range on all three axes: 0 to 2g, 1 to 4g, 2 to 8g and 3
        /// to 16g. The default case covers -1 (no selection) and sets 2g.
        /// </summary>
        private void ChangeRangeSettings()
        {
            switch (this.comboBoxRangeSettings.SelectedIndex)
            {
                case 0:
                {
                    this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                    this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                    this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                    break;
                }
                case 1:
                {
                    this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range4G;
                    this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range4G;
                    this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range4G;
                    break;
                }
                case 2:
                {
                    this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range8G;
                    this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range8G;
                    this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range8G;
                    break;
                }
                case 3:
                {
                    this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range16G;
                    this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range16G;
                    this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range16G;
                    break;
                }
                default:
                    {
                        this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                        this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                        this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
                        break;
                    }
            }
        }

        private void comboBoxOutputDataRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int canBase = this.driveParam.getCANopenSDOID(0);
            // Sends the selected array index as the raw rate value. This is the same entry that
            // start polls into accOutputDataRate.
            this.commDriver.write(canBase, 0x2B, 0x3A120005, this.comboBoxOutputDataRate.SelectedIndex);
        }

        private void comboBoxRangeSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The axis views are updated before the write, so the displayed scale changes even if
            // the drive write fails.
            ChangeRangeSettings();

            int canBase = this.driveParam.getCANopenSDOID(0);
            this.commDriver.write(canBase, 0x2B, 0x3A120004, this.comboBoxRangeSettings.SelectedIndex);
        }

        #endregion
    }
}
