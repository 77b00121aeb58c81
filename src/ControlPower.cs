/*
 * A WinForms page that shows a drive's power settings: DC link voltage rated, low and high limits,
 * max DC bus current, chopper control and chopper threshold. The constructor builds and localizes
 * the controls and hands the unit labels to the shared unit manager. start() binds six
 * object-dictionary entries to display controls, initializes cyclic data, and starts a one-second
 * timer that calls update with the dictionary; stop() halts it. Chopper control is polled into a
 * hidden text box whose 0/1 value picks the combo item, and a combo change writes the index back.
 * Only chopper threshold is editable: an edit turns its box yellow, and Enter or Tab commits it,
 * leaving it white or red.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace MotionControlInterface
{
    public class ControlPower : MotionControlInterface.Drive.Utilities.GUI.ControlCyclicCommunication, MotionControlInterface.Units.IUnitListener
    {
        // class attributes
        private const int TIMER_INTERVAL = 1000;
        // driver
        private MotionControlInterface.driver.can.DriveParameter driveParam;
        private MotionControlInterface.driver.CommInterface commDriver; // communication driver interface
        // object directory
        private MotionControlInterface.utils.canopen.CANopenObjectDictionary objectDict;

        //Value Of Chopper Control
        private int valueChopperControl;
        //For Control Chopper
        private string[] itemsComboBoxChopperControl = new string[]{MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Off,
                                                                    MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_On};

        private System.Windows.Forms.Label labelPowerDCLinkVoltageHighLimit;
        private System.Windows.Forms.Label labelPowerDCLinkVoltageLowLimit;
        private System.Windows.Forms.TextBox textBoxDCLinkVoltageHighLimit;
        private System.Windows.Forms.Timer updateTimer;

        private System.Windows.Forms.Label labelUnitDCLinkVoltageHighLimit;
        private System.Windows.Forms.Label labelUnitDCLinkVoltageLowLimit;
        private System.Windows.Forms.Label labelPower;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPower;
        private System.Windows.Forms.Label labelPowerDCLinkVoltageRated;
        private System.Windows.Forms.TextBox textBoxDCLinkVoltageRated;
        private System.Windows.Forms.Label labelUnitDCLinkVoltageRated;
        private System.Windows.Forms.Label labelPowerMaxDCBusCurrent;
        private System.Windows.Forms.TextBox textBoxMaxDCBusCurrent;

        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Label labelUnitMaxDCBusCurrent;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBoxDCLinkVoltageLowLimit;
        private System.Windows.Forms.Label labelPowerChopperControl;
        private System.Windows.Forms.Label labelPowerChopperThreshold;
        private System.Windows.Forms.TextBox textBoxChopperThreshold;
        private System.Windows.Forms.Label labelUnitChopperThreshold;
        /// <summary>
        /// Not visible; it is the display target for object 0x3A180000, so the polled value can be
        /// read back as text in start.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxChopperControl;
        private System.Windows.Forms.ComboBox comboBoxChopperControl;

        /// <summary>
        /// Owns updateTimer, so disposing this container disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ControlPower(MotionControlInterface.driver.CommInterface dr, MotionControlInterface.driver.can.DriveParameter drvParam, MotionControlInterface.utils.canopen.CANopenObjectDictionary od)
        {
            this.InitializeComponent();

            // Localize sets helpProvider.HelpNamespace and calls SetControlHelp, so these are
            // assigned before it runs.
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.Localize();

            comboBoxChopperControl.Items.AddRange(this.itemsComboBoxChopperControl);

            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Dock = DockStyle.Fill;

            driveParam = drvParam;
            commDriver = dr;
            objectDict = od;

            // register for unit changed messages
            MotionControlInterface.Units.UnitManager.UManager.VoltageLabels.Add(labelUnitDCLinkVoltageRated);       // Power settings	DC Link Voltage Rated	
            MotionControlInterface.Units.UnitManager.UManager.VoltageLabels.Add(labelUnitDCLinkVoltageLowLimit);    // Power settings	DC Link Voltage Low Limit	
            MotionControlInterface.Units.UnitManager.UManager.VoltageLabels.Add(labelUnitDCLinkVoltageHighLimit);   // Power settings	DC Link Voltage High Limit	
            MotionControlInterface.Units.UnitManager.UManager.CurrentLabels.Add(labelUnitMaxDCBusCurrent);           // Power settings	Max DC Bus Current
            MotionControlInterface.Units.UnitManager.UManager.VoltageLabels.Add(labelUnitChopperThreshold);           // Power settings	Chopper Threshold
        }

        /// <summary>
        /// Special text processing
        /// </summary>
        public override void Localize()
        {
            this.labelPowerDCLinkVoltageHighLimit.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_OverVoltageFaultLevel;
            this.labelPower.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_Power;
            this.labelPowerDCLinkVoltageLowLimit.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_UnderVoltageFaultLevel;
            this.labelPowerDCLinkVoltageRated.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_DCVoltageRated;
            this.labelPowerMaxDCBusCurrent.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_MaxDCBusCurrent;
            this.labelPowerChopperControl.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_ChopperControl;
            this.labelPowerChopperThreshold.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Label_Txt_Power_ChopperThreshold;
            buttonBack.Text = MotionControlInterface.GlobalResources.LocalizedText.LocalizedText.Button_Txt_SelectionMenu;

            // Update help file with index of current language
            helpProvider.HelpNamespace = MotionControlInterface.Drive.Utilities.GUI.HelpSupport.GetLanguageBasedHelp();

            // Each help entry uses the same object index that start binds to that box; the chopper
            // control combo gets none.
            this.SetControlHelp(this.textBoxDCLinkVoltageRated, 0x3A050000);
            this.SetControlHelp(this.textBoxDCLinkVoltageHighLimit, 0x3A070000);
            this.SetControlHelp(this.textBoxDCLinkVoltageLowLimit, 0x3A060000);
            this.SetControlHelp(this.textBoxMaxDCBusCurrent, 0x3A0B0000);
            this.SetControlHelp(this.textBoxChopperThreshold, 0x3A190000);
        }

        /// <summary>
        /// called from collection GUI to start the specific page
        /// </summary>
        public override void start()
        {
            // The binding list is emptied first because start can run each time the page is shown
            // and every run adds the six entries again.
            clearList();
            try
            {
                MotionControlInterface.utils.canopen.CANopenObjectDictionary.CANopenDictEntry setting;
                // The dictionary indexer throws KeyNotFoundException if the index is absent; the
                // catch below handles this. Each entry is tagged with its key, unit type and
                // display control before addList.
                setting = objectDict.list[0x3A050000];    // Power settings	DC Link Voltage Rated	
                setting.key = 0x3A050000;
                setting.unitType = MotionControlInterface.Units.UnitType.Voltage;
                setting.display = textBoxDCLinkVoltageRated;
                addList(setting);

                setting = objectDict.list[0x3A070000];    // Power settings	DC Link Voltage High Limit	
                setting.key = 0x3A070000;
                setting.unitType = MotionControlInterface.Units.UnitType.Voltage;
                setting.display = textBoxDCLinkVoltageHighLimit;
                addList(setting);

                setting = objectDict.list[0x3A060000];    // Power settings	DC Link Voltage Low Limit	
                setting.key = 0x3A060000;
                setting.unitType = MotionControlInterface.Units.UnitType.Voltage;
                setting.display = textBoxDCLinkVoltageLowLimit;
                addList(setting);

                setting = objectDict.list[0x3A0B0000];    // Power settings	Max DC Bus Current
                setting.key = 0x3A0B0000;
                setting.unitType = MotionControlInterface.Units.UnitType.Current;
                setting.display = textBoxMaxDCBusCurrent;
                addList(setting);

                // Chopper control is a plain 0/1 switch, so no unit type is set.
                setting = objectDict.list[0x3A180000];    // Power settings  Chopper Control
                setting.key = 0x3A180000;
                setting.display = this.textBoxChopperControl;
                this.addList(setting);

                setting = objectDict.list[0x3A190000];    // Power settings	Chopper Threshold
                setting.key = 0x3A190000;
                setting.unitType = MotionControlInterface.Units.UnitType.Voltage;
                setting.display = this.textBoxChopperThreshold;
                this.addList(setting);

                // Runs after all addList calls so it sees the full set of bound entries.
                this.initializeData(commDriver, driveParam);

                updateTimer.Interval = TIMER_INTERVAL;
                updateTimer.Start();
                // Blocks the UI thread for 500 ms; the timer's Tick runs on this thread too, so it
                // cannot fire meanwhile, and the explicit update below fills the boxes without
                // waiting a full second for the first tick.
                Thread.Sleep(500);
                this.update(objectDict);
            }
            catch (KeyNotFoundException exc)
            {
                // On a missing key, entries after it are not bound, initializeData is skipped and
                // the timer never starts, but the rest of start still runs.
                MessageBox.Show("Please load EDS-File" + "\n\n" + exc.Message + "\n" + exc.StackTrace, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Removing before adding keeps exactly one Click subscription however many times start
            // is called.
            this.buttonBack.Click -= this.backButtonClick;
            this.buttonBack.Click += this.backButtonClick;

            // Outside the try, so after a missing key this reads whatever text the hidden box
            // still holds, "0" on the first run.
            this.valueChopperControl = Convert.ToInt32(this.textBoxChopperControl.Text);

            // Values other than 0 and 1 leave the selection unchanged. Setting SelectedIndex to a
            // new value raises SelectedIndexChanged, which writes that value to the drive if
            // communication is active; for example, the first start moves the index from -1 to 0
            // or 1 and sends it.
            switch (this.valueChopperControl)
            {
                case 0:
                    this.comboBoxChopperControl.SelectedIndex = 0;
                    break;
                case 1:
                    this.comboBoxChopperControl.SelectedIndex = 1;
                    break;
            }
        }

        private void comboBoxChopperControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With communication inactive, the selection changes only on screen and nothing is
            // sent.
            if(this.IsCommunicationActive == true)
            {
                // The write goes to object 0x3A180000 on the SDO id from getCANopenSDOID(0), with
                // the selected index as the value.
                int canIDSdo = driveParam.getCANopenSDOID(0);
                commDriver.write(canIDSdo, 0x22, 0x3A180000, this.comboBoxChopperControl.SelectedIndex);    //Power settings	Chopper Control
            }
        }

        public override void stop()
        {
            // Only the timer stops; bindings and handlers stay, so a later start resumes polling.
            updateTimer.Stop();
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            this.update(objectDict);
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits the edit; Tab is committed in textBox_PreviewKeyDown. Afterwards the
            // box is white if the drive accepted the value and read it back, and red if it did not.
            if (e.KeyCode == Keys.Return)
            {
                if (downloadAndReadBack(sender, commDriver, driveParam))
                {
                    ((TextBox)sender).BackColor = Color.White;
                }
                else
                {
                    ((TextBox)sender).BackColor = Color.Red;
                    // Leaves focus in the red box so the value can be corrected.
                    return;
                }
            }

            if (e.KeyCode == Keys.Return)
            {
                // Moves forward to the next tab stop inside nested containers, wrapping from the
                // last control to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        // Tab without Shift commits as Enter does, on key-down, because focus has already moved to
        // the next control by the time its key-up arrives. Shift+Tab leaves without writing.
        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any modifier set other than Shift alone still commits; for example, Ctrl+Tab gives
            // Modifiers = Control, and Shift+Ctrl+Tab gives Shift|Control, both unequal to Shift.
            if (e.KeyCode == Keys.Tab && e.Modifiers != Keys.Shift)
            {
                ((TextBox)sender).BackColor = downloadAndReadBack(sender, commDriver, driveParam) ? Color.White : Color.Red;
            }
        }

        /// <summary>
        /// Wired to ModifiedChanged. The first keystroke sets Modified true and lands here;
        /// resetting it to false fires the event once more, which changes nothing, and re-arms it
        /// so the next keystroke marks the box yellow again until a commit recolors it.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
            ((TextBox)sender).Modified = false;
        }

        #region IUnitListener Members

        public void NotifyUnitChanged(MotionControlInterface.Units.UnitType type, int value)
        {

        }
        #endregion

        /// <summary>
        /// updateTimer sits in components, so disposing with disposing true disposes the timer too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row per setting in a three-column table: caption, value, unit. Chopper
        /// control puts the combo in the value column and the hidden box in the unit column. Only
        /// the chopper threshold box is not read-only and has the key and edit handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.tableLayoutPanelPower = new System.Windows.Forms.TableLayoutPanel();
            this.labelPowerDCLinkVoltageRated = new System.Windows.Forms.Label();
            this.textBoxDCLinkVoltageRated = new System.Windows.Forms.TextBox();
            this.labelUnitDCLinkVoltageRated = new System.Windows.Forms.Label();
            this.labelPowerDCLinkVoltageLowLimit = new System.Windows.Forms.Label();
            this.labelUnitDCLinkVoltageLowLimit = new System.Windows.Forms.Label();
            this.labelPowerDCLinkVoltageHighLimit = new System.Windows.Forms.Label();
            this.textBoxDCLinkVoltageHighLimit = new System.Windows.Forms.TextBox();
            this.labelUnitDCLinkVoltageHighLimit = new System.Windows.Forms.Label();
            this.labelPowerMaxDCBusCurrent = new System.Windows.Forms.Label();
            this.textBoxMaxDCBusCurrent = new System.Windows.Forms.TextBox();
            this.labelUnitMaxDCBusCurrent = new System.Windows.Forms.Label();
            this.textBoxDCLinkVoltageLowLimit = new System.Windows.Forms.TextBox();
            this.labelPowerChopperControl = new System.Windows.Forms.Label();
            this.labelPowerChopperThreshold = new System.Windows.Forms.Label();
            this.textBoxChopperThreshold = new System.Windows.Forms.TextBox();
            this.labelUnitChopperThreshold = new System.Windows.Forms.Label();
            this.textBoxChopperControl = new System.Windows.Forms.TextBox();
            this.comboBoxChopperControl = new System.Windows.Forms.ComboBox();
            this.labelPower = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsPower;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(166, 20);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 10;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPower
            // 
            this.tableLayoutPanelPower.ColumnCount = 3;
            this.tableLayoutPanelPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 175F));
            this.tableLayoutPanelPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanelPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerDCLinkVoltageRated, 0, 0);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxDCLinkVoltageRated, 1, 0);
            this.tableLayoutPanelPower.Controls.Add(this.labelUnitDCLinkVoltageRated, 2, 0);
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerDCLinkVoltageLowLimit, 0, 1);
            this.tableLayoutPanelPower.Controls.Add(this.labelUnitDCLinkVoltageLowLimit, 2, 1);
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerDCLinkVoltageHighLimit, 0, 2);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxDCLinkVoltageHighLimit, 1, 2);
            this.tableLayoutPanelPower.Controls.Add(this.labelUnitDCLinkVoltageHighLimit, 2, 2);
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerMaxDCBusCurrent, 0, 3);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxMaxDCBusCurrent, 1, 3);
            this.tableLayoutPanelPower.Controls.Add(this.labelUnitMaxDCBusCurrent, 2, 3);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxDCLinkVoltageLowLimit, 1, 1);
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerChopperControl, 0, 4);
            this.tableLayoutPanelPower.Controls.Add(this.labelPowerChopperThreshold, 0, 5);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxChopperThreshold, 1, 5);
            this.tableLayoutPanelPower.Controls.Add(this.labelUnitChopperThreshold, 2, 5);
            this.tableLayoutPanelPower.Controls.Add(this.textBoxChopperControl, 2, 4);
            this.tableLayoutPanelPower.Controls.Add(this.comboBoxChopperControl, 1, 4);
            this.tableLayoutPanelPower.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelPower.Location = new System.Drawing.Point(10, 77);
            this.tableLayoutPanelPower.Name = "tableLayoutPanelPower";
            this.tableLayoutPanelPower.RowCount = 7;
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPower.Size = new System.Drawing.Size(328, 213);
            this.tableLayoutPanelPower.TabIndex = 7;
            // 
            // labelPowerDCLinkVoltageRated
            // 
            this.labelPowerDCLinkVoltageRated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerDCLinkVoltageRated.AutoSize = true;
            this.labelPowerDCLinkVoltageRated.Location = new System.Drawing.Point(3, 8);
            this.labelPowerDCLinkVoltageRated.Name = "labelPowerDCLinkVoltageRated";
            this.labelPowerDCLinkVoltageRated.Size = new System.Drawing.Size(113, 14);
            this.labelPowerDCLinkVoltageRated.TabIndex = 7;
            this.labelPowerDCLinkVoltageRated.Text = "DC Link Voltage Rated";
            // 
            // textBoxDCLinkVoltageRated
            // 
            this.textBoxDCLinkVoltageRated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDCLinkVoltageRated.Location = new System.Drawing.Point(178, 5);
            this.textBoxDCLinkVoltageRated.Name = "textBoxDCLinkVoltageRated";
            this.textBoxDCLinkVoltageRated.ReadOnly = true;
            this.textBoxDCLinkVoltageRated.Size = new System.Drawing.Size(79, 20);
            this.textBoxDCLinkVoltageRated.TabIndex = 4;
            this.textBoxDCLinkVoltageRated.Text = "0";
            this.textBoxDCLinkVoltageRated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUnitDCLinkVoltageRated
            // 
            this.labelUnitDCLinkVoltageRated.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitDCLinkVoltageRated.AutoSize = true;
            this.labelUnitDCLinkVoltageRated.Location = new System.Drawing.Point(263, 8);
            this.labelUnitDCLinkVoltageRated.Name = "labelUnitDCLinkVoltageRated";
            this.labelUnitDCLinkVoltageRated.Size = new System.Drawing.Size(23, 14);
            this.labelUnitDCLinkVoltageRated.TabIndex = 9;
            this.labelUnitDCLinkVoltageRated.Text = "mV";
            // 
            // labelPowerDCLinkVoltageLowLimit
            // 
            this.labelPowerDCLinkVoltageLowLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerDCLinkVoltageLowLimit.AutoSize = true;
            this.labelPowerDCLinkVoltageLowLimit.Location = new System.Drawing.Point(3, 38);
            this.labelPowerDCLinkVoltageLowLimit.Name = "labelPowerDCLinkVoltageLowLimit";
            this.labelPowerDCLinkVoltageLowLimit.Size = new System.Drawing.Size(131, 14);
            this.labelPowerDCLinkVoltageLowLimit.TabIndex = 2;
            this.labelPowerDCLinkVoltageLowLimit.Text = "DC Link Voltage Low Limit";
            // 
            // labelUnitDCLinkVoltageLowLimit
            // 
            this.labelUnitDCLinkVoltageLowLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitDCLinkVoltageLowLimit.AutoSize = true;
            this.labelUnitDCLinkVoltageLowLimit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnitDCLinkVoltageLowLimit.Location = new System.Drawing.Point(263, 38);
            this.labelUnitDCLinkVoltageLowLimit.Name = "labelUnitDCLinkVoltageLowLimit";
            this.labelUnitDCLinkVoltageLowLimit.Size = new System.Drawing.Size(23, 14);
            this.labelUnitDCLinkVoltageLowLimit.TabIndex = 6;
            this.labelUnitDCLinkVoltageLowLimit.Text = "mV";
            // 
            // labelPowerDCLinkVoltageHighLimit
            // 
            this.labelPowerDCLinkVoltageHighLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerDCLinkVoltageHighLimit.AutoSize = true;
            this.labelPowerDCLinkVoltageHighLimit.Location = new System.Drawing.Point(3, 68);
            this.labelPowerDCLinkVoltageHighLimit.Name = "labelPowerDCLinkVoltageHighLimit";
            this.labelPowerDCLinkVoltageHighLimit.Size = new System.Drawing.Size(130, 14);
            this.labelPowerDCLinkVoltageHighLimit.TabIndex = 1;
            this.labelPowerDCLinkVoltageHighLimit.Text = "DC Link Voltage High Limit";
            // 
            // textBoxDCLinkVoltageHighLimit
            // 
            this.textBoxDCLinkVoltageHighLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDCLinkVoltageHighLimit.Location = new System.Drawing.Point(178, 65);
            this.textBoxDCLinkVoltageHighLimit.Name = "textBoxDCLinkVoltageHighLimit";
            this.textBoxDCLinkVoltageHighLimit.ReadOnly = true;
            this.textBoxDCLinkVoltageHighLimit.Size = new System.Drawing.Size(79, 20);
            this.textBoxDCLinkVoltageHighLimit.TabIndex = 6;
            this.textBoxDCLinkVoltageHighLimit.Text = "0";
            this.textBoxDCLinkVoltageHighLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUnitDCLinkVoltageHighLimit
            // 
            this.labelUnitDCLinkVoltageHighLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitDCLinkVoltageHighLimit.AutoSize = true;
            this.labelUnitDCLinkVoltageHighLimit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnitDCLinkVoltageHighLimit.Location = new System.Drawing.Point(263, 68);
            this.labelUnitDCLinkVoltageHighLimit.Name = "labelUnitDCLinkVoltageHighLimit";
            this.labelUnitDCLinkVoltageHighLimit.Size = new System.Drawing.Size(23, 14);
            this.labelUnitDCLinkVoltageHighLimit.TabIndex = 6;
            this.labelUnitDCLinkVoltageHighLimit.Text = "mV";
            // 
            // labelPowerMaxDCBusCurrent
            // 
            this.labelPowerMaxDCBusCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerMaxDCBusCurrent.AutoSize = true;
            this.labelPowerMaxDCBusCurrent.Location = new System.Drawing.Point(3, 98);
            this.labelPowerMaxDCBusCurrent.Name = "labelPowerMaxDCBusCurrent";
            this.labelPowerMaxDCBusCurrent.Size = new System.Drawing.Size(105, 14);
            this.labelPowerMaxDCBusCurrent.TabIndex = 13;
            this.labelPowerMaxDCBusCurrent.Text = "Max DC Bus Current";
            // 
            // textBoxMaxDCBusCurrent
            // 
            this.textBoxMaxDCBusCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxMaxDCBusCurrent.Location = new System.Drawing.Point(178, 95);
            this.textBoxMaxDCBusCurrent.Name = "textBoxMaxDCBusCurrent";
            this.textBoxMaxDCBusCurrent.ReadOnly = true;
            this.textBoxMaxDCBusCurrent.Size = new System.Drawing.Size(79, 20);
            this.textBoxMaxDCBusCurrent.TabIndex = 8;
            this.textBoxMaxDCBusCurrent.Text = "0";
            this.textBoxMaxDCBusCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelUnitMaxDCBusCurrent
            // 
            this.labelUnitMaxDCBusCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitMaxDCBusCurrent.AutoSize = true;
            this.labelUnitMaxDCBusCurrent.Location = new System.Drawing.Point(263, 98);
            this.labelUnitMaxDCBusCurrent.Name = "labelUnitMaxDCBusCurrent";
            this.labelUnitMaxDCBusCurrent.Size = new System.Drawing.Size(23, 14);
            this.labelUnitMaxDCBusCurrent.TabIndex = 18;
            this.labelUnitMaxDCBusCurrent.Text = "mA";
            // 
            // textBoxDCLinkVoltageLowLimit
            // 
            this.textBoxDCLinkVoltageLowLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDCLinkVoltageLowLimit.Location = new System.Drawing.Point(178, 35);
            this.textBoxDCLinkVoltageLowLimit.Name = "textBoxDCLinkVoltageLowLimit";
            this.textBoxDCLinkVoltageLowLimit.ReadOnly = true;
            this.textBoxDCLinkVoltageLowLimit.Size = new System.Drawing.Size(79, 20);
            this.textBoxDCLinkVoltageLowLimit.TabIndex = 20;
            this.textBoxDCLinkVoltageLowLimit.Text = "0";
            this.textBoxDCLinkVoltageLowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPowerChopperControl
            // 
            this.labelPowerChopperControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerChopperControl.AutoSize = true;
            this.labelPowerChopperControl.Location = new System.Drawing.Point(3, 128);
            this.labelPowerChopperControl.Name = "labelPowerChopperControl";
            this.labelPowerChopperControl.Size = new System.Drawing.Size(85, 14);
            this.labelPowerChopperControl.TabIndex = 21;
            this.labelPowerChopperControl.Text = "Chopper Control";
            // 
            // labelPowerChopperThreshold
            // 
            this.labelPowerChopperThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPowerChopperThreshold.AutoSize = true;
            this.labelPowerChopperThreshold.Location = new System.Drawing.Point(3, 158);
            this.labelPowerChopperThreshold.Name = "labelPowerChopperThreshold";
            this.labelPowerChopperThreshold.Size = new System.Drawing.Size(99, 14);
            this.labelPowerChopperThreshold.TabIndex = 22;
            this.labelPowerChopperThreshold.Text = "Chopper Threshold";
            // 
            // textBoxChopperThreshold
            // 
            this.textBoxChopperThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxChopperThreshold.Location = new System.Drawing.Point(178, 155);
            this.textBoxChopperThreshold.Name = "textBoxChopperThreshold";
            this.textBoxChopperThreshold.Size = new System.Drawing.Size(79, 20);
            this.textBoxChopperThreshold.TabIndex = 23;
            this.textBoxChopperThreshold.Text = "0";
            this.textBoxChopperThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxChopperThreshold.ModifiedChanged += this.textBox_TextChanged;
            this.textBoxChopperThreshold.KeyUp += this.textBox_KeyUp;
            this.textBoxChopperThreshold.PreviewKeyDown += this.textBox_PreviewKeyDown;
            // 
            // labelUnitChopperThreshold
            // 
            this.labelUnitChopperThreshold.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitChopperThreshold.AutoSize = true;
            this.labelUnitChopperThreshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelUnitChopperThreshold.Location = new System.Drawing.Point(263, 158);
            this.labelUnitChopperThreshold.Name = "labelUnitChopperThreshold";
            this.labelUnitChopperThreshold.Size = new System.Drawing.Size(23, 14);
            this.labelUnitChopperThreshold.TabIndex = 24;
            this.labelUnitChopperThreshold.Text = "mV";
            // 
            // textBoxChopperControl
            // 
            this.textBoxChopperControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxChopperControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxChopperControl.Location = new System.Drawing.Point(263, 125);
            this.textBoxChopperControl.Name = "textBoxChopperControl";
            this.textBoxChopperControl.ReadOnly = true;
            this.textBoxChopperControl.Size = new System.Drawing.Size(40, 20);
            this.textBoxChopperControl.TabIndex = 25;
            this.textBoxChopperControl.TabStop = false;
            this.textBoxChopperControl.Text = "0";
            this.textBoxChopperControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxChopperControl.Visible = false;
            // 
            // comboBoxChopperControl
            // 
            this.comboBoxChopperControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxChopperControl.FormattingEnabled = true;
            this.comboBoxChopperControl.Location = new System.Drawing.Point(178, 124);
            this.comboBoxChopperControl.Name = "comboBoxChopperControl";
            this.comboBoxChopperControl.Size = new System.Drawing.Size(79, 22);
            this.comboBoxChopperControl.TabIndex = 28;
            this.comboBoxChopperControl.SelectedIndexChanged += this.comboBoxChopperControl_SelectedIndexChanged;
            // 
            // labelPower
            // 
            this.labelPower.AutoSize = true;
            this.labelPower.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPower.Location = new System.Drawing.Point(70, 29);
            this.labelPower.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelPower.Name = "labelPower";
            this.labelPower.Size = new System.Drawing.Size(53, 18);
            this.labelPower.TabIndex = 0;
            this.labelPower.Text = "Power";
            // 
            // ControlPower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.tableLayoutPanelPower);
            this.Controls.Add(this.labelPower);
            this.Name = "ControlPower";
            this.Size = new System.Drawing.Size(358, 311);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelPower.ResumeLayout(false);
            this.tableLayoutPanelPower.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
