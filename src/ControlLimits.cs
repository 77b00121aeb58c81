/*
 * A WinForms panel shows drive limit values held in a CANopen object dictionary, refreshes them on
 * a timer and writes back any value the user edits. start binds dictionary entries to text boxes,
 * loads their values through the base class, then starts a 250 ms timer whose ticks call update.
 * Each user edit turns its box yellow; Return, or Tab on key-down, downloads the value, reads it
 * back and re-requests every bound entry. stop halts the timer, and start may be called again
 * afterwards. The constructor also registers the unit labels with the shared UnitManager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using MotionControlInterface.Units;
using MotionControlInterface.driver.can;
using MotionControlInterface.driver;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.GlobalResources.LocalizedText;
using System.Drawing;
using MotionControlInterface.Drive.Utilities.GUI;


namespace MotionControlInterface
{
    /// <summary>
    /// The dictionary I/O comes from ControlCyclicCommunication: clearList, addList,
    /// initializeData, update, downloadAndReadBack and requestAllListEntries. This class only
    /// chooses which entries to bind and when to call those methods.
    /// </summary>
    public class ControlLimits : ControlCyclicCommunication
    {
        #region Attributes
        // Private constants
        private const int TIMER_INTERVAL = 250; // milliseconds

        // Private variables
        private DriveParameter driveParam;
        /// <summary>
        /// Kept from the constructor so that start and the key handlers can pass it to the
        /// base-class transfer methods.
        /// </summary>
        private CommInterface commDriver;
        /// <summary>
        /// Looked up by key in start and passed to update on every timer tick.
        /// </summary>
        private CANopenObjectDictionary objectDict;
        #endregion

        #region Controls
        private Label labelPositionRangeMax;
        private Label labelPositionRangeMin;
        private TextBox textBoxPositionRangeMin;
        private TextBox textBoxPositionRangeMax;
        private TextBox textBoxPositionLimitMin;
        private TextBox textBoxPositionLimitMax;
        private Label labelPositionLimitMin;
        private Label labelPositionLimitMax;
        private Label labelLimits;
        private TableLayoutPanel tableLayoutPanelLimits;
        private PictureBox pictureBox1;
        private Button buttonBack;
        private Label labelVelocityProfileMax;
        private Label labelOverspeed;
        private Label labelAccelerationMax;
        private Label labelDecelerationMax;
        private Label labelCurrentControlMax;
        private Label labelAmplifierMaximumCurrent;
        private Label labelTemperatureAmpMax;
        private Label labelCurrentDCBusMax;
        private System.Windows.Forms.TextBox textBoxVelocityProfileMax;
        private System.Windows.Forms.TextBox textBoxOverspeed;
        private System.Windows.Forms.TextBox textBoxAccelerationMax;
        private System.Windows.Forms.TextBox textBoxDecelerationMax;
        private System.Windows.Forms.TextBox textBoxCurrentControlMax;
        private System.Windows.Forms.TextBox textBoxAmplifierCurrentMax;
        private System.Windows.Forms.TextBox textBoxTemperatureAmpMax;
        private System.Windows.Forms.TextBox textBoxCurrentDCBusMax;
        private Label labelUnitPositionRangeMax;
        private Label labelUnitPositionRangeMin;
        private Label labelUnitPositionLimitMax;
        private Label labelUnitPositionLimitMin;
        private Label labelUnitVelocityProfileMax;
        private Label labelUnitOverspeed;
        private Label labelUnitAccelerationMax;
        private Label labelUnitDecelerationMax;
        private Label labelUnitCurrentControlMax;
        private Label labelUnitAmplifierCurrentMax;
        private Label labelUnitCurrentDCbusMax;
        private Label labelUnitTemperatureAmp;
        private Label labelFollowingErrorWindow;
        private System.Windows.Forms.TextBox textBoxFollowingErrorWindow;
        private Label labelUnitFollowingErrorWindow;
        private System.Windows.Forms.Timer timerLimits;
        #endregion
        /// <summary>
        /// Owns timerLimits, so disposing this container also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The three arguments are only stored here. No dictionary lookup happens until start runs,
        /// so a dictionary without the needed entries is not detected at construction.
        /// </summary>
        public ControlLimits(CommInterface dr, DriveParameter drvParam, CANopenObjectDictionary od)
        {
            InitializeComponent();

            // Tab moves focus before key-up, so Tab is confirmed on key-down while the edited box
            // still has focus.
            foreach (Control c in tableLayoutPanelLimits.Controls)
            {
                // Only TextBox children of the table get the handler, so each edit box in the grid
                // is covered, including the read-only ones.
                if (c is TextBox)
                    c.PreviewKeyDown += this.textBox_PreviewKeyDown;
            }

            // Both are created before Localize because Localize writes helpProvider.HelpNamespace
            // and registers help for each box.
            toolTip = new System.Windows.Forms.ToolTip();
            helpProvider = new System.Windows.Forms.HelpProvider();
            Localize();

            // These are assigned after Localize, which does not read them.
            driveParam = drvParam;
            commDriver = dr;
            objectDict = od;

            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            
            // Add unit lables to UnitManager
            UnitManager.UManager.PositionLabels.Add(labelUnitPositionLimitMax);
            // Each label added here stays in the UnitManager lists for as long as those lists hold
            // it. Every new ControlLimits adds five more position labels.
            UnitManager.UManager.PositionLabels.Add(labelUnitPositionLimitMin);
            UnitManager.UManager.PositionLabels.Add(labelUnitPositionRangeMax);
            UnitManager.UManager.PositionLabels.Add(labelUnitPositionRangeMin);
            UnitManager.UManager.PositionLabels.Add(labelUnitFollowingErrorWindow);

            UnitManager.UManager.VelocityLabels.Add(labelUnitVelocityProfileMax);
            UnitManager.UManager.VelocityLabels.Add(labelUnitOverspeed);

            UnitManager.UManager.AccelerationLabels.Add(labelUnitAccelerationMax);
            UnitManager.UManager.AccelerationLabels.Add(labelUnitDecelerationMax);

            UnitManager.UManager.CurrentLabels.Add(labelUnitCurrentControlMax);
            UnitManager.UManager.CurrentLabels.Add(labelUnitAmplifierCurrentMax);
            UnitManager.UManager.CurrentLabels.Add(labelUnitCurrentDCbusMax);
            
        }

        #region Public Methods
        /// <summary>
        /// Help is registered under the same keys that start binds, so each box's help and its live
        /// value refer to the same dictionary entry.
        /// </summary>
        public override void Localize()
        {
            // Set labels
            labelAccelerationMax.Text = LocalizedText.Label_Txt_Limits_AccelerationMax;
            labelCurrentControlMax.Text = LocalizedText.Label_Txt_Limits_CurrentControlMax;
            labelCurrentDCBusMax.Text = LocalizedText.Label_Txt_Limits_CurrentDCBusMax;
            labelDecelerationMax.Text = LocalizedText.Label_Txt_Limits_DecelerationMax;
            labelLimits.Text = LocalizedText.Label_Txt_Limits_Limits;
            labelFollowingErrorWindow.Text = LocalizedText.Label_Txt_Limits_FollowingErrorWindow;
            labelPositionLimitMax.Text = LocalizedText.Label_Txt_Limits_PositionLimitMax;
            labelPositionLimitMin.Text = LocalizedText.Label_Txt_Limits_PositionLimitMin;
            labelPositionRangeMax.Text = LocalizedText.Label_Txt_Limits_PositionRangeMax;
            labelPositionRangeMin.Text = LocalizedText.Label_Txt_Limits_PositionRangeMin;
            labelOverspeed.Text = LocalizedText.Label_Txt_Limits_OverSpeedMotorMax;
            labelTemperatureAmpMax.Text = LocalizedText.Label_Txt_Limits_TemperatureAmpMax;
            labelVelocityProfileMax.Text = LocalizedText.Label_Txt_Limits_VelocityProfileMax;
            labelAmplifierMaximumCurrent.Text = LocalizedText.Label_Txt_Limits_AmplifierCurrentMax;

            // Set buttons
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;

            // Set tool tip information
            helpProvider.HelpNamespace = HelpSupport.GetLanguageBasedHelp();
            // The read-only amplifier current, DC bus current and temperature boxes also get help,
            // even though they cannot be edited.
            base.SetControlHelp(this.textBoxPositionRangeMax, 0x607B0002);
            base.SetControlHelp(this.textBoxPositionRangeMin, 0x607B0001);
            base.SetControlHelp(this.textBoxPositionLimitMax, 0x607D0002);
            base.SetControlHelp(this.textBoxPositionLimitMin, 0x607D0001);
            base.SetControlHelp(this.textBoxFollowingErrorWindow, 0x60650000);
            base.SetControlHelp(this.textBoxVelocityProfileMax, 0x607F0000);
            base.SetControlHelp(this.textBoxOverspeed, 0x37040000);
            base.SetControlHelp(this.textBoxAccelerationMax, 0x60C50000);
            base.SetControlHelp(this.textBoxDecelerationMax, 0x60C60000);
            base.SetControlHelp(this.textBoxCurrentControlMax, 0x36110000);
            base.SetControlHelp(this.textBoxAmplifierCurrentMax, 0x3A040000);
            base.SetControlHelp(this.textBoxCurrentDCBusMax, 0x3A0B0000);
            base.SetControlHelp(this.textBoxTemperatureAmpMax, 0x3A010000);
        }
        #endregion

        /// <summary>
        /// Lookups run in order, and the first missing key throws. Entries added before that key
        /// stay in the list, while initializeData and the timer are skipped.
        /// </summary>
        public override void start()
        {
            // Fill list with CANopen variables
            clearList();
            
            try
            {
                // The same variable is reused for each entry. addList receives it after its key,
                // display box and unit type are set.
                CANopenObjectDictionary.CANopenDictEntry entry;

                // The indexer throws KeyNotFoundException when the loaded dictionary lacks the
                // key, and the catch below handles it.
                entry = objectDict.list[0x607B0002];
                entry.key = 0x607B0002;
                entry.display = textBoxPositionRangeMax;
                entry.unitType = UnitType.Position;
                addList(entry);

                entry = objectDict.list[0x607B0001];
                entry.key = 0x607B0001;
                entry.display = textBoxPositionRangeMin;
                entry.unitType = UnitType.Position;
                addList(entry);

                entry = objectDict.list[0x607D0002];
                entry.key = 0x607D0002;
                entry.display = textBoxPositionLimitMax;
                entry.unitType = UnitType.Position;
                addList(entry);

                entry = objectDict.list[0x607D0001];
                entry.key = 0x607D0001;
                entry.display = textBoxPositionLimitMin;
                entry.unitType = UnitType.Position;
                addList(entry);

                entry = objectDict.list[0x60650000];
                entry.key = 0x60650000;
                entry.display = textBoxFollowingErrorWindow;
                entry.unitType = UnitType.Position;
                addList(entry);

                entry = objectDict.list[0x607F0000];
                entry.key = 0x607F0000;
                entry.display = textBoxVelocityProfileMax;
                entry.unitType = UnitType.Velocity;
                addList(entry);

                entry = objectDict.list[0x37040000];
                entry.key = 0x37040000;
                entry.display = textBoxOverspeed;
                entry.unitType = UnitType.Velocity;
                addList(entry);

                entry = objectDict.list[0x60C50000];
                entry.key = 0x60C50000;
                entry.display = textBoxAccelerationMax;
                entry.unitType = UnitType.Acceleration;
                addList(entry);

                entry = objectDict.list[0x60C60000];
                entry.key = 0x60C60000;
                entry.display = textBoxDecelerationMax;
                entry.unitType = UnitType.Acceleration;
                addList(entry);

                entry = objectDict.list[0x36110000];
                entry.key = 0x36110000;
                entry.display = textBoxCurrentControlMax;
                entry.unitType = UnitType.Current;
                addList(entry);

                entry = objectDict.list[0x3A040000];
                entry.key = 0x3A040000;
                entry.display = textBoxAmplifierCurrentMax;
                entry.unitType = UnitType.Current;
                addList(entry);

                entry = objectDict.list[0x3A0B0000];
                entry.key = 0x3A0B0000;
                entry.display = textBoxCurrentDCBusMax;
                entry.unitType = UnitType.Current;
                addList(entry);

                // No unitType is set here, so this entry keeps whatever unit type the dictionary
                // entry already carries.
                entry = objectDict.list[0x3A010000];
                entry.key = 0x3A010000;
                entry.display = textBoxTemperatureAmpMax;
                addList(entry);

                // Initialize variables
                initializeData(commDriver, driveParam);
                
                // Start cyclic update
                this.timerLimits.Interval = TIMER_INTERVAL;
                // At 250 ms the panel refreshes four times per second until stop is called.
                timerLimits.Start();
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                // The timer stays stopped in this case, so the boxes show no cyclic values until
                // start succeeds.
                System.Windows.Forms.MessageBox.Show("Please load EDS-File\n\n" + e.Message + "\n" + e.StackTrace, "Info",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // Set buttons
            buttonBack.Click -= this.backButtonClick;
            // Removing the handler first means that repeated start calls leave only one Click
            // handler attached.
            buttonBack.Click += this.backButtonClick;
        }
        #region Public Methodes
        
        /// <summary>
        /// Only the timer is stopped. The bound list and the Click handler remain for the next
        /// start.
        /// </summary>
        public override void stop()
        {
            timerLimits.Stop();
        }
        #endregion

        #region EventHandling

        /// <summary>
        /// Example: Tab in the position range max box, which has TabIndex 1 and a yellow
        /// background, is sent to textBox_KeyUp as a handled Tab while that box still has focus.
        /// The key-up then lands on the next box with Handled false and is ignored.
        /// </summary>
        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Shift+Tab is excluded, so moving backwards never downloads the value.
            if ((e.KeyCode == Keys.Tab) && (e.Modifiers != Keys.Shift))
            {
                // Handled marks a Tab passed on from key-down, so the later key-up on the next box
                // is ignored.
                KeyEventArgs args = new KeyEventArgs(e.KeyData);
                args.Handled = true;
                textBox_KeyUp(sender, args);
            }
        }

        /// <summary>
        /// A plain Tab key-up always arrives with Handled false, so only the Tab passed on from
        /// textBox_PreviewKeyDown triggers a download.
        /// </summary>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Handling of return and Tab key
            if ((e.KeyCode == Keys.Return) || ((e.KeyCode == Keys.Tab) && (e.Modifiers != Keys.Shift) && e.Handled))
            {
                // Yellow is the only sign of a pending edit. Pressing Return on a white box just
                // moves focus.
                if (((System.Windows.Forms.TextBox)sender).BackColor == Color.Yellow)
                {
                    // On success the background returns to white. On failure it turns red, and
                    // only a new user edit makes it yellow again, which allows another download.
                    if (downloadAndReadBack(sender, commDriver, driveParam))
                    {
                        // This pause blocks the UI thread for 100 ms before every bound entry is
                        // requested again.
                        System.Threading.Thread.Sleep(100);
                        requestAllListEntries(commDriver, driveParam);
                        ((System.Windows.Forms.TextBox)sender).BackColor = Color.White;
                    }
                    else
                    {
                        ((System.Windows.Forms.TextBox)sender).BackColor = Color.Red;
                        // Returning here skips the focus move below, so after a failed Return the
                        // red box keeps focus for correction.
                        return;
                    }
                }
            }
            // Return moves forward through tab-stop controls and wraps at the end. The read-only
            // boxes have TabStop false, so they are skipped.
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// This handler is wired to ModifiedChanged. Resetting Modified to false lets the next user
        /// keystroke set it to true again and raise the event once more.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ((System.Windows.Forms.TextBox)sender).BackColor = Color.Yellow;
            ((System.Windows.Forms.TextBox)sender).Modified = false;
        }

        /// <summary>
        /// Every tick passes the whole dictionary to the base-class update while the timer runs.
        /// </summary>
        private void timerLimits_Tick(object sender, EventArgs e)
        {
            update(objectDict);
        }
        #endregion
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Labels added to UnitManager are not
            // removed from its lists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPositionRangeMax = new System.Windows.Forms.Label();
            this.labelPositionRangeMin = new System.Windows.Forms.Label();
            this.textBoxPositionRangeMin = new System.Windows.Forms.TextBox();
            this.textBoxPositionRangeMax = new System.Windows.Forms.TextBox();
            this.textBoxPositionLimitMin = new System.Windows.Forms.TextBox();
            this.textBoxPositionLimitMax = new System.Windows.Forms.TextBox();
            this.labelPositionLimitMin = new System.Windows.Forms.Label();
            this.labelPositionLimitMax = new System.Windows.Forms.Label();
            this.labelLimits = new System.Windows.Forms.Label();
            this.tableLayoutPanelLimits = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxTemperatureAmpMax = new System.Windows.Forms.TextBox();
            this.labelTemperatureAmpMax = new System.Windows.Forms.Label();
            this.labelVelocityProfileMax = new System.Windows.Forms.Label();
            this.labelOverspeed = new System.Windows.Forms.Label();
            this.labelAccelerationMax = new System.Windows.Forms.Label();
            this.labelDecelerationMax = new System.Windows.Forms.Label();
            this.labelCurrentControlMax = new System.Windows.Forms.Label();
            this.labelAmplifierMaximumCurrent = new System.Windows.Forms.Label();
            this.textBoxVelocityProfileMax = new System.Windows.Forms.TextBox();
            this.textBoxOverspeed = new System.Windows.Forms.TextBox();
            this.textBoxAccelerationMax = new System.Windows.Forms.TextBox();
            this.textBoxDecelerationMax = new System.Windows.Forms.TextBox();
            this.textBoxCurrentControlMax = new System.Windows.Forms.TextBox();
            this.textBoxAmplifierCurrentMax = new System.Windows.Forms.TextBox();
            this.labelCurrentDCBusMax = new System.Windows.Forms.Label();
            this.textBoxCurrentDCBusMax = new System.Windows.Forms.TextBox();
            this.labelUnitPositionRangeMax = new System.Windows.Forms.Label();
            this.labelUnitPositionRangeMin = new System.Windows.Forms.Label();
            this.labelUnitPositionLimitMax = new System.Windows.Forms.Label();
            this.labelUnitPositionLimitMin = new System.Windows.Forms.Label();
            this.labelUnitVelocityProfileMax = new System.Windows.Forms.Label();
            this.labelUnitOverspeed = new System.Windows.Forms.Label();
            this.labelUnitAccelerationMax = new System.Windows.Forms.Label();
            this.labelUnitDecelerationMax = new System.Windows.Forms.Label();
            this.labelUnitCurrentControlMax = new System.Windows.Forms.Label();
            this.labelUnitAmplifierCurrentMax = new System.Windows.Forms.Label();
            this.labelUnitCurrentDCbusMax = new System.Windows.Forms.Label();
            this.labelUnitTemperatureAmp = new System.Windows.Forms.Label();
            this.labelFollowingErrorWindow = new System.Windows.Forms.Label();
            this.textBoxFollowingErrorWindow = new System.Windows.Forms.TextBox();
            this.labelUnitFollowingErrorWindow = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.timerLimits = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanelLimits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPositionRangeMax
            // 
            this.labelPositionRangeMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionRangeMax.AutoSize = true;
            this.labelPositionRangeMax.Location = new System.Drawing.Point(3, 8);
            this.labelPositionRangeMax.Name = "labelPositionRangeMax";
            this.labelPositionRangeMax.Size = new System.Drawing.Size(101, 14);
            this.labelPositionRangeMax.TabIndex = 2;
            this.labelPositionRangeMax.Text = "Position Range Max";
            // 
            // labelPositionRangeMin
            // 
            this.labelPositionRangeMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionRangeMin.AutoSize = true;
            this.labelPositionRangeMin.Location = new System.Drawing.Point(3, 38);
            this.labelPositionRangeMin.Name = "labelPositionRangeMin";
            this.labelPositionRangeMin.Size = new System.Drawing.Size(97, 14);
            this.labelPositionRangeMin.TabIndex = 3;
            this.labelPositionRangeMin.Text = "Position Range Min";
            // 
            // textBoxPositionRangeMin
            // 
            this.textBoxPositionRangeMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionRangeMin.Location = new System.Drawing.Point(183, 35);
            this.textBoxPositionRangeMin.Name = "textBoxPositionRangeMin";
            this.textBoxPositionRangeMin.Size = new System.Drawing.Size(90, 20);
            this.textBoxPositionRangeMin.TabIndex = 2;
            this.textBoxPositionRangeMin.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionRangeMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxPositionRangeMax
            // 
            this.textBoxPositionRangeMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionRangeMax.Location = new System.Drawing.Point(183, 5);
            this.textBoxPositionRangeMax.Name = "textBoxPositionRangeMax";
            this.textBoxPositionRangeMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxPositionRangeMax.TabIndex = 1;
            this.textBoxPositionRangeMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionRangeMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxPositionLimitMin
            // 
            this.textBoxPositionLimitMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionLimitMin.Location = new System.Drawing.Point(183, 95);
            this.textBoxPositionLimitMin.Name = "textBoxPositionLimitMin";
            this.textBoxPositionLimitMin.Size = new System.Drawing.Size(90, 20);
            this.textBoxPositionLimitMin.TabIndex = 4;
            this.textBoxPositionLimitMin.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionLimitMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxPositionLimitMax
            // 
            this.textBoxPositionLimitMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionLimitMax.Location = new System.Drawing.Point(183, 65);
            this.textBoxPositionLimitMax.Name = "textBoxPositionLimitMax";
            this.textBoxPositionLimitMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxPositionLimitMax.TabIndex = 3;
            this.textBoxPositionLimitMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionLimitMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // labelPositionLimitMin
            // 
            this.labelPositionLimitMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionLimitMin.AutoSize = true;
            this.labelPositionLimitMin.Location = new System.Drawing.Point(3, 98);
            this.labelPositionLimitMin.Name = "labelPositionLimitMin";
            this.labelPositionLimitMin.Size = new System.Drawing.Size(132, 14);
            this.labelPositionLimitMin.TabIndex = 9;
            this.labelPositionLimitMin.Text = "Software position limit Min";
            // 
            // labelPositionLimitMax
            // 
            this.labelPositionLimitMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionLimitMax.AutoSize = true;
            this.labelPositionLimitMax.Location = new System.Drawing.Point(3, 68);
            this.labelPositionLimitMax.Name = "labelPositionLimitMax";
            this.labelPositionLimitMax.Size = new System.Drawing.Size(136, 14);
            this.labelPositionLimitMax.TabIndex = 8;
            this.labelPositionLimitMax.Text = "Software position limit Max";
            // 
            // labelLimits
            // 
            this.labelLimits.AutoSize = true;
            this.labelLimits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLimits.Location = new System.Drawing.Point(70, 26);
            this.labelLimits.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelLimits.Name = "labelLimits";
            this.labelLimits.Size = new System.Drawing.Size(50, 18);
            this.labelLimits.TabIndex = 0;
            this.labelLimits.Text = "Limits";
            // 
            // tableLayoutPanelLimits
            // 
            this.tableLayoutPanelLimits.ColumnCount = 3;
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxPositionLimitMin, 1, 3);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxPositionLimitMax, 1, 2);
            this.tableLayoutPanelLimits.Controls.Add(this.labelPositionRangeMax, 0, 0);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxPositionRangeMin, 1, 1);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxTemperatureAmpMax, 1, 12);
            this.tableLayoutPanelLimits.Controls.Add(this.labelTemperatureAmpMax, 0, 12);
            this.tableLayoutPanelLimits.Controls.Add(this.labelPositionRangeMin, 0, 1);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxPositionRangeMax, 1, 0);
            this.tableLayoutPanelLimits.Controls.Add(this.labelPositionLimitMax, 0, 2);
            this.tableLayoutPanelLimits.Controls.Add(this.labelPositionLimitMin, 0, 3);
            this.tableLayoutPanelLimits.Controls.Add(this.labelVelocityProfileMax, 0, 5);
            this.tableLayoutPanelLimits.Controls.Add(this.labelOverspeed, 0, 6);
            this.tableLayoutPanelLimits.Controls.Add(this.labelAccelerationMax, 0, 7);
            this.tableLayoutPanelLimits.Controls.Add(this.labelDecelerationMax, 0, 8);
            this.tableLayoutPanelLimits.Controls.Add(this.labelCurrentControlMax, 0, 9);
            this.tableLayoutPanelLimits.Controls.Add(this.labelAmplifierMaximumCurrent, 0, 10);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxVelocityProfileMax, 1, 5);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxOverspeed, 1, 6);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxAccelerationMax, 1, 7);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxDecelerationMax, 1, 8);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxCurrentControlMax, 1, 9);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxAmplifierCurrentMax, 1, 10);
            this.tableLayoutPanelLimits.Controls.Add(this.labelCurrentDCBusMax, 0, 11);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxCurrentDCBusMax, 1, 11);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitPositionRangeMax, 2, 0);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitPositionRangeMin, 2, 1);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitPositionLimitMax, 2, 2);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitPositionLimitMin, 2, 3);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitVelocityProfileMax, 2, 5);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitOverspeed, 2, 6);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitAccelerationMax, 2, 7);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitDecelerationMax, 2, 8);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitCurrentControlMax, 2, 9);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitAmplifierCurrentMax, 2, 10);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitCurrentDCbusMax, 2, 11);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitTemperatureAmp, 2, 12);
            this.tableLayoutPanelLimits.Controls.Add(this.labelFollowingErrorWindow, 0, 4);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxFollowingErrorWindow, 1, 4);
            this.tableLayoutPanelLimits.Controls.Add(this.labelUnitFollowingErrorWindow, 2, 4);
            this.tableLayoutPanelLimits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelLimits.Location = new System.Drawing.Point(10, 68);
            this.tableLayoutPanelLimits.Name = "tableLayoutPanelLimits";
            this.tableLayoutPanelLimits.RowCount = 13;
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.Size = new System.Drawing.Size(347, 391);
            this.tableLayoutPanelLimits.TabIndex = 12;
            // 
            // textBoxTemperatureAmpMax
            // 
            this.textBoxTemperatureAmpMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTemperatureAmpMax.Location = new System.Drawing.Point(183, 365);
            this.textBoxTemperatureAmpMax.Name = "textBoxTemperatureAmpMax";
            this.textBoxTemperatureAmpMax.ReadOnly = true;
            this.textBoxTemperatureAmpMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxTemperatureAmpMax.TabIndex = 34;
            this.textBoxTemperatureAmpMax.TabStop = false;
            this.textBoxTemperatureAmpMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxTemperatureAmpMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // labelTemperatureAmpMax
            // 
            this.labelTemperatureAmpMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTemperatureAmpMax.AutoSize = true;
            this.labelTemperatureAmpMax.Location = new System.Drawing.Point(3, 368);
            this.labelTemperatureAmpMax.Name = "labelTemperatureAmpMax";
            this.labelTemperatureAmpMax.Size = new System.Drawing.Size(114, 14);
            this.labelTemperatureAmpMax.TabIndex = 20;
            this.labelTemperatureAmpMax.Text = "Temperature Amp Max";
            // 
            // labelVelocityProfileMax
            // 
            this.labelVelocityProfileMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVelocityProfileMax.AutoSize = true;
            this.labelVelocityProfileMax.Location = new System.Drawing.Point(3, 158);
            this.labelVelocityProfileMax.Name = "labelVelocityProfileMax";
            this.labelVelocityProfileMax.Size = new System.Drawing.Size(101, 14);
            this.labelVelocityProfileMax.TabIndex = 14;
            this.labelVelocityProfileMax.Text = "Velocity Profile Max";
            // 
            // labelOverspeed
            // 
            this.labelOverspeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOverspeed.AutoSize = true;
            this.labelOverspeed.Location = new System.Drawing.Point(3, 188);
            this.labelOverspeed.Name = "labelOverspeed";
            this.labelOverspeed.Size = new System.Drawing.Size(91, 14);
            this.labelOverspeed.TabIndex = 15;
            this.labelOverspeed.Text = "Speed Motor Max";
            // 
            // labelAccelerationMax
            // 
            this.labelAccelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAccelerationMax.AutoSize = true;
            this.labelAccelerationMax.Location = new System.Drawing.Point(3, 218);
            this.labelAccelerationMax.Name = "labelAccelerationMax";
            this.labelAccelerationMax.Size = new System.Drawing.Size(91, 14);
            this.labelAccelerationMax.TabIndex = 16;
            this.labelAccelerationMax.Text = "Acceleration Max";
            // 
            // labelDecelerationMax
            // 
            this.labelDecelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDecelerationMax.AutoSize = true;
            this.labelDecelerationMax.Location = new System.Drawing.Point(3, 248);
            this.labelDecelerationMax.Name = "labelDecelerationMax";
            this.labelDecelerationMax.Size = new System.Drawing.Size(90, 14);
            this.labelDecelerationMax.TabIndex = 17;
            this.labelDecelerationMax.Text = "Deceleration Max";
            // 
            // labelCurrentControlMax
            // 
            this.labelCurrentControlMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentControlMax.AutoSize = true;
            this.labelCurrentControlMax.Location = new System.Drawing.Point(3, 278);
            this.labelCurrentControlMax.Name = "labelCurrentControlMax";
            this.labelCurrentControlMax.Size = new System.Drawing.Size(103, 14);
            this.labelCurrentControlMax.TabIndex = 18;
            this.labelCurrentControlMax.Text = "Current Control Max";
            // 
            // labelAmplifierMaximumCurrent
            // 
            this.labelAmplifierMaximumCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAmplifierMaximumCurrent.AutoSize = true;
            this.labelAmplifierMaximumCurrent.Location = new System.Drawing.Point(3, 308);
            this.labelAmplifierMaximumCurrent.Name = "labelAmplifierMaximumCurrent";
            this.labelAmplifierMaximumCurrent.Size = new System.Drawing.Size(103, 14);
            this.labelAmplifierMaximumCurrent.TabIndex = 19;
            this.labelAmplifierMaximumCurrent.Text = "Voltage Control Max";
            // 
            // textBoxVelocityProfileMax
            // 
            this.textBoxVelocityProfileMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxVelocityProfileMax.Location = new System.Drawing.Point(183, 155);
            this.textBoxVelocityProfileMax.Name = "textBoxVelocityProfileMax";
            this.textBoxVelocityProfileMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxVelocityProfileMax.TabIndex = 6;
            this.textBoxVelocityProfileMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxVelocityProfileMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxOverspeed
            // 
            this.textBoxOverspeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOverspeed.Location = new System.Drawing.Point(183, 185);
            this.textBoxOverspeed.Name = "textBoxOverspeed";
            this.textBoxOverspeed.Size = new System.Drawing.Size(90, 20);
            this.textBoxOverspeed.TabIndex = 7;
            this.textBoxOverspeed.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxOverspeed.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxAccelerationMax
            // 
            this.textBoxAccelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxAccelerationMax.Location = new System.Drawing.Point(183, 215);
            this.textBoxAccelerationMax.Name = "textBoxAccelerationMax";
            this.textBoxAccelerationMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxAccelerationMax.TabIndex = 8;
            this.textBoxAccelerationMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAccelerationMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxDecelerationMax
            // 
            this.textBoxDecelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDecelerationMax.Location = new System.Drawing.Point(183, 245);
            this.textBoxDecelerationMax.Name = "textBoxDecelerationMax";
            this.textBoxDecelerationMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxDecelerationMax.TabIndex = 9;
            this.textBoxDecelerationMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxDecelerationMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxCurrentControlMax
            // 
            this.textBoxCurrentControlMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCurrentControlMax.Location = new System.Drawing.Point(183, 275);
            this.textBoxCurrentControlMax.Name = "textBoxCurrentControlMax";
            this.textBoxCurrentControlMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxCurrentControlMax.TabIndex = 10;
            this.textBoxCurrentControlMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxCurrentControlMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // textBoxAmplifierCurrentMax
            // 
            this.textBoxAmplifierCurrentMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxAmplifierCurrentMax.Location = new System.Drawing.Point(183, 305);
            this.textBoxAmplifierCurrentMax.Name = "textBoxAmplifierCurrentMax";
            this.textBoxAmplifierCurrentMax.ReadOnly = true;
            this.textBoxAmplifierCurrentMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxAmplifierCurrentMax.TabIndex = 33;
            this.textBoxAmplifierCurrentMax.TabStop = false;
            this.textBoxAmplifierCurrentMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxAmplifierCurrentMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // labelCurrentDCBusMax
            // 
            this.labelCurrentDCBusMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentDCBusMax.AutoSize = true;
            this.labelCurrentDCBusMax.Location = new System.Drawing.Point(3, 338);
            this.labelCurrentDCBusMax.Name = "labelCurrentDCBusMax";
            this.labelCurrentDCBusMax.Size = new System.Drawing.Size(103, 14);
            this.labelCurrentDCBusMax.TabIndex = 21;
            this.labelCurrentDCBusMax.Text = "DC bus current Max";
            // 
            // textBoxCurrentDCBusMax
            // 
            this.textBoxCurrentDCBusMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCurrentDCBusMax.Location = new System.Drawing.Point(183, 335);
            this.textBoxCurrentDCBusMax.Name = "textBoxCurrentDCBusMax";
            this.textBoxCurrentDCBusMax.ReadOnly = true;
            this.textBoxCurrentDCBusMax.Size = new System.Drawing.Size(90, 20);
            this.textBoxCurrentDCBusMax.TabIndex = 35;
            this.textBoxCurrentDCBusMax.TabStop = false;
            this.textBoxCurrentDCBusMax.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxCurrentDCBusMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // labelUnitPositionRangeMax
            // 
            this.labelUnitPositionRangeMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitPositionRangeMax.AutoSize = true;
            this.labelUnitPositionRangeMax.Location = new System.Drawing.Point(283, 8);
            this.labelUnitPositionRangeMax.Name = "labelUnitPositionRangeMax";
            this.labelUnitPositionRangeMax.Size = new System.Drawing.Size(40, 14);
            this.labelUnitPositionRangeMax.TabIndex = 36;
            this.labelUnitPositionRangeMax.Text = "counts";
            // 
            // labelUnitPositionRangeMin
            // 
            this.labelUnitPositionRangeMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitPositionRangeMin.AutoSize = true;
            this.labelUnitPositionRangeMin.Location = new System.Drawing.Point(283, 38);
            this.labelUnitPositionRangeMin.Name = "labelUnitPositionRangeMin";
            this.labelUnitPositionRangeMin.Size = new System.Drawing.Size(40, 14);
            this.labelUnitPositionRangeMin.TabIndex = 36;
            this.labelUnitPositionRangeMin.Text = "counts";
            // 
            // labelUnitPositionLimitMax
            // 
            this.labelUnitPositionLimitMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitPositionLimitMax.AutoSize = true;
            this.labelUnitPositionLimitMax.Location = new System.Drawing.Point(283, 68);
            this.labelUnitPositionLimitMax.Name = "labelUnitPositionLimitMax";
            this.labelUnitPositionLimitMax.Size = new System.Drawing.Size(40, 14);
            this.labelUnitPositionLimitMax.TabIndex = 36;
            this.labelUnitPositionLimitMax.Text = "counts";
            // 
            // labelUnitPositionLimitMin
            // 
            this.labelUnitPositionLimitMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitPositionLimitMin.AutoSize = true;
            this.labelUnitPositionLimitMin.Location = new System.Drawing.Point(283, 98);
            this.labelUnitPositionLimitMin.Name = "labelUnitPositionLimitMin";
            this.labelUnitPositionLimitMin.Size = new System.Drawing.Size(40, 14);
            this.labelUnitPositionLimitMin.TabIndex = 36;
            this.labelUnitPositionLimitMin.Text = "counts";
            // 
            // labelUnitVelocityProfileMax
            // 
            this.labelUnitVelocityProfileMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitVelocityProfileMax.AutoSize = true;
            this.labelUnitVelocityProfileMax.Location = new System.Drawing.Point(283, 158);
            this.labelUnitVelocityProfileMax.Name = "labelUnitVelocityProfileMax";
            this.labelUnitVelocityProfileMax.Size = new System.Drawing.Size(49, 14);
            this.labelUnitVelocityProfileMax.TabIndex = 36;
            this.labelUnitVelocityProfileMax.Text = "counts/s";
            // 
            // labelUnitOverspeed
            // 
            this.labelUnitOverspeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitOverspeed.AutoSize = true;
            this.labelUnitOverspeed.Location = new System.Drawing.Point(283, 188);
            this.labelUnitOverspeed.Name = "labelUnitOverspeed";
            this.labelUnitOverspeed.Size = new System.Drawing.Size(49, 14);
            this.labelUnitOverspeed.TabIndex = 36;
            this.labelUnitOverspeed.Text = "counts/s";
            // 
            // labelUnitAccelerationMax
            // 
            this.labelUnitAccelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitAccelerationMax.AutoSize = true;
            this.labelUnitAccelerationMax.Location = new System.Drawing.Point(283, 218);
            this.labelUnitAccelerationMax.Name = "labelUnitAccelerationMax";
            this.labelUnitAccelerationMax.Size = new System.Drawing.Size(53, 14);
            this.labelUnitAccelerationMax.TabIndex = 36;
            this.labelUnitAccelerationMax.Text = "counts/s²";
            // 
            // labelUnitDecelerationMax
            // 
            this.labelUnitDecelerationMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitDecelerationMax.AutoSize = true;
            this.labelUnitDecelerationMax.Location = new System.Drawing.Point(283, 248);
            this.labelUnitDecelerationMax.Name = "labelUnitDecelerationMax";
            this.labelUnitDecelerationMax.Size = new System.Drawing.Size(53, 14);
            this.labelUnitDecelerationMax.TabIndex = 36;
            this.labelUnitDecelerationMax.Text = "counts/s²";
            // 
            // labelUnitCurrentControlMax
            // 
            this.labelUnitCurrentControlMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitCurrentControlMax.AutoSize = true;
            this.labelUnitCurrentControlMax.Location = new System.Drawing.Point(283, 278);
            this.labelUnitCurrentControlMax.Name = "labelUnitCurrentControlMax";
            this.labelUnitCurrentControlMax.Size = new System.Drawing.Size(23, 14);
            this.labelUnitCurrentControlMax.TabIndex = 36;
            this.labelUnitCurrentControlMax.Text = "mA";
            // 
            // labelUnitAmplifierCurrentMax
            // 
            this.labelUnitAmplifierCurrentMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitAmplifierCurrentMax.AutoSize = true;
            this.labelUnitAmplifierCurrentMax.Location = new System.Drawing.Point(283, 308);
            this.labelUnitAmplifierCurrentMax.Name = "labelUnitAmplifierCurrentMax";
            this.labelUnitAmplifierCurrentMax.Size = new System.Drawing.Size(23, 14);
            this.labelUnitAmplifierCurrentMax.TabIndex = 36;
            this.labelUnitAmplifierCurrentMax.Text = "mA";
            // 
            // labelUnitCurrentDCbusMax
            // 
            this.labelUnitCurrentDCbusMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitCurrentDCbusMax.AutoSize = true;
            this.labelUnitCurrentDCbusMax.Location = new System.Drawing.Point(283, 338);
            this.labelUnitCurrentDCbusMax.Name = "labelUnitCurrentDCbusMax";
            this.labelUnitCurrentDCbusMax.Size = new System.Drawing.Size(23, 14);
            this.labelUnitCurrentDCbusMax.TabIndex = 36;
            this.labelUnitCurrentDCbusMax.Text = "mA";
            // 
            // labelUnitTemperatureAmp
            // 
            this.labelUnitTemperatureAmp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitTemperatureAmp.AutoSize = true;
            this.labelUnitTemperatureAmp.Location = new System.Drawing.Point(283, 368);
            this.labelUnitTemperatureAmp.Name = "labelUnitTemperatureAmp";
            this.labelUnitTemperatureAmp.Size = new System.Drawing.Size(18, 14);
            this.labelUnitTemperatureAmp.TabIndex = 36;
            this.labelUnitTemperatureAmp.Text = "°C";
            // 
            // labelFollowingErrorWindow
            // 
            this.labelFollowingErrorWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFollowingErrorWindow.AutoSize = true;
            this.labelFollowingErrorWindow.Location = new System.Drawing.Point(3, 128);
            this.labelFollowingErrorWindow.Name = "labelFollowingErrorWindow";
            this.labelFollowingErrorWindow.Size = new System.Drawing.Size(123, 14);
            this.labelFollowingErrorWindow.TabIndex = 14;
            this.labelFollowingErrorWindow.Text = "Following error window";
            // 
            // textBoxFollowingErrorWindow
            // 
            this.textBoxFollowingErrorWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxFollowingErrorWindow.Location = new System.Drawing.Point(183, 125);
            this.textBoxFollowingErrorWindow.Name = "textBoxFollowingErrorWindow";
            this.textBoxFollowingErrorWindow.Size = new System.Drawing.Size(90, 20);
            this.textBoxFollowingErrorWindow.TabIndex = 5;
            this.textBoxFollowingErrorWindow.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxFollowingErrorWindow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            // 
            // labelUnitFollowingErrorWindow
            // 
            this.labelUnitFollowingErrorWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitFollowingErrorWindow.AutoSize = true;
            this.labelUnitFollowingErrorWindow.Location = new System.Drawing.Point(283, 128);
            this.labelUnitFollowingErrorWindow.Name = "labelUnitFollowingErrorWindow";
            this.labelUnitFollowingErrorWindow.Size = new System.Drawing.Size(40, 14);
            this.labelUnitFollowingErrorWindow.TabIndex = 36;
            this.labelUnitFollowingErrorWindow.Text = "counts";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsLimits;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(163, 17);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 14;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // timerLimits
            // 
            this.timerLimits.Tick += new System.EventHandler(this.timerLimits_Tick);
            // 
            // ControlLimits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanelLimits);
            this.Controls.Add(this.labelLimits);
            this.Name = "ControlLimits";
            this.Size = new System.Drawing.Size(367, 468);
            this.tableLayoutPanelLimits.ResumeLayout(false);
            this.tableLayoutPanelLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
    }
}
