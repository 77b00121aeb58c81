/*
 * Provides the units settings page as a docked user control. It offers drop-down lists for
 * position, velocity, acceleration, current and voltage units, and two text boxes for gear ratio
 * and feed constant. InitUnits copies the stored selections and ratios from ApplicationSettings
 * into these controls. After that, each change of a list's selection is passed to
 * UnitManager.UManager.UnitChanged with the quantity and the chosen index. The two ratios are
 * passed on through GearRatioChanged only when the Set button is clicked, and the constructor must
 * fill the lists before InitUnits selects items by index.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Units;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    public class ControlUnits : ControlCyclicCommunication
    {
        // Local class objects
        private CommInterface commDriver;
        private DriveParameter driveParam;
    
        // Class constructor
        public ControlUnits(CommInterface dr, DriveParameter drvParam)
        {
            // InitializeComponent creates the labels and buttons, so it has to run before Localize
            // writes their texts.
            InitializeComponent();
            Localize();
            // Fill this user control
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Dock = DockStyle.Fill;

            // Store local reference
            this.commDriver = dr;
            this.driveParam = drvParam;


            // Populate combobox items: the unit texts in enum order, so an item's index is its
            // enum value
            this.comboBoxPositionUnits.Items.AddRange(UnitManager.PositionUnitsStrings.Select(u => (object)Unit.GetUnitDescription(u)).ToArray());
            this.comboBoxVelocityUnits.Items.AddRange(UnitManager.VelocityUnitsStrings.Select(u => (object)Unit.GetUnitDescription(u)).ToArray());
            this.comboBoxAccelerationUnits.Items.AddRange(UnitManager.AccelerationUnitsStrings.Select(u => (object)Unit.GetUnitDescription(u)).ToArray());
            this.comboBoxCurrentUnits.Items.AddRange(UnitManager.CurrentUnitsStrings.Select(u => (object)Unit.GetUnitDescription(u)).ToArray());
            this.comboBoxVoltageUnits.Items.AddRange(UnitManager.VoltageUnitsStrings.Select(u => (object)Unit.GetUnitDescription(u)).ToArray());

        }

        /// <summary>
        /// Replaces the designer's fixed English texts on every label and button of the page with
        /// the matching LocalizedText strings.
        /// </summary>
        public override void Localize()
        {
            // Labels
            this.labelAccelerationUnits.Text = LocalizedText.Label_Txt_Units_AccelerationUnits;
            this.labelCurrentUnits.Text = LocalizedText.Label_Txt_Units_CurrentUnits;
            this.labelPositionUnits.Text = LocalizedText.Label_Txt_Units_PositionUnits;
            this.labelUnits.Text = LocalizedText.Label_Txt_Units_Units;
            this.labelVelocityUnits.Text = LocalizedText.Label_Txt_Units_VelocityUnits;
            this.labelVoltageUnits.Text = LocalizedText.Label_Txt_Units_VoltageUnits;

            // Buttons
            this.buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
            this.labelGearRatio.Text = LocalizedText.Label_Txt_Units_Gear_Ratio;
            this.labelFeedConstant.Text = LocalizedText.Label_Txt_Units_Feed_Constant;
            this.buttonSet.Text = LocalizedText.Button_Txt_Units_SetUnits;

        }

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription, so calling start more
        /// than once never makes one Back click run the handler several times.
        /// </summary>
        public override void start()
        {
            // Back button
            this.buttonBack.Click -= this.backButtonClick;
            this.buttonBack.Click += this.backButtonClick;
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged when the index really changes, so this
        /// also pushes each stored unit to UnitManager through the handlers below; for example, on
        /// the first call each list moves from -1 to its stored index and its handler fires. A
        /// stored index at or above the list's item count throws ArgumentOutOfRangeException.
        /// </summary>
        public void InitUnits()
        {
            // Init the combobox index
            this.comboBoxPositionUnits.SelectedIndex = ApplicationSettings.positionUnits;
            this.comboBoxVelocityUnits.SelectedIndex = ApplicationSettings.velocityUnits;
            this.comboBoxAccelerationUnits.SelectedIndex = ApplicationSettings.accelerationUnits;
            this.comboBoxCurrentUnits.SelectedIndex = ApplicationSettings.currentUnits;
            this.comboBoxVoltageUnits.SelectedIndex = ApplicationSettings.voltageUnits;

            // Init the gear ratio text box & feed constant
            this.textBoxGearRatioRotative.Text = Convert.ToString(ApplicationSettings.gearRatioRot);
            this.textBoxGearRatioLinear.Text = Convert.ToString(ApplicationSettings.gearRatioLin);
        }

        #region Event handlers
        /// <summary>
        /// The items were added in enum order, so the selected index is sent as the unit value; if
        /// the selection is cleared, -1 is sent unchanged.
        /// </summary>
        private void comboBoxPositionUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first argument tags the quantity with its UnitType value.
            UnitManager.UManager.UnitChanged((int)UnitType.Position, this.comboBoxPositionUnits.SelectedIndex);
        }

        private void comboBoxVelocityUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitManager.UManager.UnitChanged((int)UnitType.Velocity, this.comboBoxVelocityUnits.SelectedIndex);
        }

        private void comboBoxAccelerationUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitManager.UManager.UnitChanged((int)UnitType.Acceleration, this.comboBoxAccelerationUnits.SelectedIndex);
        }

        private void comboBoxCurrentUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitManager.UManager.UnitChanged((int)UnitType.Current, this.comboBoxCurrentUnits.SelectedIndex);
        }

        private void comboBoxVoltageUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitManager.UManager.UnitChanged((int)UnitType.Voltage, this.comboBoxVoltageUnits.SelectedIndex);
        }

        /// <summary>
        /// Both boxes are parsed before GearRatioChanged is called, so one bad entry blocks the
        /// whole call: rotative "3" with linear "abc" throws FormatException at the second
        /// conversion, and neither value reaches UnitManager. An empty box fails the same way.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                double gRRot = Convert.ToDouble(textBoxGearRatioRotative.Text);
                double gRLin = Convert.ToDouble(textBoxGearRatioLinear.Text);

                UnitManager.UManager.GearRatioChanged(gRRot,gRLin);
            }
            catch(Exception exception)
            {
                // Any failure, including one thrown inside GearRatioChanged, is shown to the
                // operator instead of propagating.
                MessageBox.Show(exception.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
                
        }

        #endregion


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit Dispose; the base
            // class then disposes the child controls.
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
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelLimits = new System.Windows.Forms.TableLayoutPanel();
            this.labelFeedConstant = new System.Windows.Forms.Label();
            this.comboBoxVoltageUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxCurrentUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxAccelerationUnits = new System.Windows.Forms.ComboBox();
            this.comboBoxVelocityUnits = new System.Windows.Forms.ComboBox();
            this.labelVelocityUnits = new System.Windows.Forms.Label();
            this.labelAccelerationUnits = new System.Windows.Forms.Label();
            this.labelPositionUnits = new System.Windows.Forms.Label();
            this.comboBoxPositionUnits = new System.Windows.Forms.ComboBox();
            this.labelCurrentUnits = new System.Windows.Forms.Label();
            this.labelVoltageUnits = new System.Windows.Forms.Label();
            this.labelGearRatio = new System.Windows.Forms.Label();
            this.textBoxGearRatioRotative = new System.Windows.Forms.TextBox();
            this.textBoxGearRatioLinear = new System.Windows.Forms.TextBox();
            this.labelUnits = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelLimits.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(182, 324);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(100, 30);
            this.buttonSet.TabIndex = 11;
            this.buttonSet.Text = "Set Units";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(162, 20);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 10;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MotionControlInterface.Properties.Resources.iconSettingsUnits;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(51, 50);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanelLimits
            // 
            this.tableLayoutPanelLimits.ColumnCount = 2;
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableLayoutPanelLimits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelLimits.Controls.Add(this.comboBoxVoltageUnits, 1, 4);
            this.tableLayoutPanelLimits.Controls.Add(this.comboBoxCurrentUnits, 1, 3);
            this.tableLayoutPanelLimits.Controls.Add(this.comboBoxAccelerationUnits, 1, 2);
            this.tableLayoutPanelLimits.Controls.Add(this.comboBoxVelocityUnits, 1, 1);
            this.tableLayoutPanelLimits.Controls.Add(this.labelVelocityUnits, 0, 1);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxGearRatioRotative, 1, 7);
            this.tableLayoutPanelLimits.Controls.Add(this.labelGearRatio, 0, 7);
            this.tableLayoutPanelLimits.Controls.Add(this.labelAccelerationUnits, 0, 2);
            this.tableLayoutPanelLimits.Controls.Add(this.labelPositionUnits, 0, 0);
            this.tableLayoutPanelLimits.Controls.Add(this.comboBoxPositionUnits, 1, 0);
            this.tableLayoutPanelLimits.Controls.Add(this.labelCurrentUnits, 0, 3);
            this.tableLayoutPanelLimits.Controls.Add(this.labelVoltageUnits, 0, 4);
            this.tableLayoutPanelLimits.Controls.Add(this.labelFeedConstant, 0, 6);
            this.tableLayoutPanelLimits.Controls.Add(this.textBoxGearRatioLinear, 1, 6);
            this.tableLayoutPanelLimits.Location = new System.Drawing.Point(10, 73);
            this.tableLayoutPanelLimits.Name = "tableLayoutPanelLimits";
            this.tableLayoutPanelLimits.RowCount = 8;
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelLimits.Size = new System.Drawing.Size(272, 245);
            this.tableLayoutPanelLimits.TabIndex = 12;
            // 
            // labelFeedConstant
            // 
            this.labelFeedConstant.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFeedConstant.AutoSize = true;
            this.labelFeedConstant.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFeedConstant.Location = new System.Drawing.Point(3, 188);
            this.labelFeedConstant.Name = "labelFeedConstant";
            this.labelFeedConstant.Size = new System.Drawing.Size(76, 14);
            this.labelFeedConstant.TabIndex = 19;
            this.labelFeedConstant.Text = "Feed constant";
            // 
            // comboBoxVoltageUnits
            // 
            this.comboBoxVoltageUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxVoltageUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVoltageUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVoltageUnits.FormattingEnabled = true;
            this.comboBoxVoltageUnits.Location = new System.Drawing.Point(147, 124);
            this.comboBoxVoltageUnits.Name = "comboBoxVoltageUnits";
            this.comboBoxVoltageUnits.Size = new System.Drawing.Size(110, 22);
            this.comboBoxVoltageUnits.TabIndex = 7;
            this.comboBoxVoltageUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxVoltageUnits_SelectedIndexChanged);
            // 
            // comboBoxCurrentUnits
            // 
            this.comboBoxCurrentUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxCurrentUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCurrentUnits.FormattingEnabled = true;
            this.comboBoxCurrentUnits.Location = new System.Drawing.Point(147, 94);
            this.comboBoxCurrentUnits.Name = "comboBoxCurrentUnits";
            this.comboBoxCurrentUnits.Size = new System.Drawing.Size(110, 22);
            this.comboBoxCurrentUnits.TabIndex = 6;
            this.comboBoxCurrentUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentUnits_SelectedIndexChanged);
            // 
            // comboBoxAccelerationUnits
            // 
            this.comboBoxAccelerationUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxAccelerationUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccelerationUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAccelerationUnits.FormattingEnabled = true;
            this.comboBoxAccelerationUnits.Location = new System.Drawing.Point(147, 64);
            this.comboBoxAccelerationUnits.Name = "comboBoxAccelerationUnits";
            this.comboBoxAccelerationUnits.Size = new System.Drawing.Size(110, 22);
            this.comboBoxAccelerationUnits.TabIndex = 5;
            this.comboBoxAccelerationUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccelerationUnits_SelectedIndexChanged);
            // 
            // comboBoxVelocityUnits
            // 
            this.comboBoxVelocityUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxVelocityUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVelocityUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVelocityUnits.FormattingEnabled = true;
            this.comboBoxVelocityUnits.Location = new System.Drawing.Point(147, 34);
            this.comboBoxVelocityUnits.Name = "comboBoxVelocityUnits";
            this.comboBoxVelocityUnits.Size = new System.Drawing.Size(110, 22);
            this.comboBoxVelocityUnits.TabIndex = 4;
            this.comboBoxVelocityUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxVelocityUnits_SelectedIndexChanged);
            // 
            // labelVelocityUnits
            // 
            this.labelVelocityUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVelocityUnits.AutoSize = true;
            this.labelVelocityUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVelocityUnits.Location = new System.Drawing.Point(3, 38);
            this.labelVelocityUnits.Name = "labelVelocityUnits";
            this.labelVelocityUnits.Size = new System.Drawing.Size(72, 14);
            this.labelVelocityUnits.TabIndex = 1;
            this.labelVelocityUnits.Text = "Velocity Units";
            // 
            // labelAccelerationUnits
            // 
            this.labelAccelerationUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAccelerationUnits.AutoSize = true;
            this.labelAccelerationUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccelerationUnits.Location = new System.Drawing.Point(3, 68);
            this.labelAccelerationUnits.Name = "labelAccelerationUnits";
            this.labelAccelerationUnits.Size = new System.Drawing.Size(95, 14);
            this.labelAccelerationUnits.TabIndex = 2;
            this.labelAccelerationUnits.Text = "Acceleration Units";
            // 
            // labelPositionUnits
            // 
            this.labelPositionUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionUnits.AutoSize = true;
            this.labelPositionUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositionUnits.Location = new System.Drawing.Point(3, 8);
            this.labelPositionUnits.Name = "labelPositionUnits";
            this.labelPositionUnits.Size = new System.Drawing.Size(71, 14);
            this.labelPositionUnits.TabIndex = 0;
            this.labelPositionUnits.Text = "Position Units";
            // 
            // comboBoxPositionUnits
            // 
            this.comboBoxPositionUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxPositionUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPositionUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPositionUnits.FormattingEnabled = true;
            this.comboBoxPositionUnits.Location = new System.Drawing.Point(147, 4);
            this.comboBoxPositionUnits.Name = "comboBoxPositionUnits";
            this.comboBoxPositionUnits.Size = new System.Drawing.Size(110, 22);
            this.comboBoxPositionUnits.TabIndex = 3;
            this.comboBoxPositionUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxPositionUnits_SelectedIndexChanged);
            // 
            // labelCurrentUnits
            // 
            this.labelCurrentUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentUnits.AutoSize = true;
            this.labelCurrentUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentUnits.Location = new System.Drawing.Point(3, 98);
            this.labelCurrentUnits.Name = "labelCurrentUnits";
            this.labelCurrentUnits.Size = new System.Drawing.Size(70, 14);
            this.labelCurrentUnits.TabIndex = 16;
            this.labelCurrentUnits.Text = "Current Units";
            // 
            // labelVoltageUnits
            // 
            this.labelVoltageUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVoltageUnits.AutoSize = true;
            this.labelVoltageUnits.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVoltageUnits.Location = new System.Drawing.Point(3, 128);
            this.labelVoltageUnits.Name = "labelVoltageUnits";
            this.labelVoltageUnits.Size = new System.Drawing.Size(70, 14);
            this.labelVoltageUnits.TabIndex = 17;
            this.labelVoltageUnits.Text = "Voltage Units";
            // 
            // labelGearRatio
            // 
            this.labelGearRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGearRatio.AutoSize = true;
            this.labelGearRatio.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGearRatio.Location = new System.Drawing.Point(3, 220);
            this.labelGearRatio.Name = "labelGearRatio";
            this.labelGearRatio.Size = new System.Drawing.Size(55, 14);
            this.labelGearRatio.TabIndex = 18;
            this.labelGearRatio.Text = "Gear ratio";
            // 
            // textBoxGearRatioRotative
            // 
            this.textBoxGearRatioRotative.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxGearRatioRotative.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGearRatioRotative.Location = new System.Drawing.Point(147, 217);
            this.textBoxGearRatioRotative.Name = "textBoxGearRatioRotative";
            this.textBoxGearRatioRotative.Size = new System.Drawing.Size(110, 20);
            this.textBoxGearRatioRotative.TabIndex = 8;
            // 
            // textBoxGearRatioLinear
            // 
            this.textBoxGearRatioLinear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxGearRatioLinear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxGearRatioLinear.Location = new System.Drawing.Point(147, 185);
            this.textBoxGearRatioLinear.Name = "textBoxGearRatioLinear";
            this.textBoxGearRatioLinear.Size = new System.Drawing.Size(110, 20);
            this.textBoxGearRatioLinear.TabIndex = 9;
            // 
            // labelUnits
            // 
            this.labelUnits.AutoSize = true;
            this.labelUnits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnits.Location = new System.Drawing.Point(76, 29);
            this.labelUnits.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelUnits.Name = "labelUnits";
            this.labelUnits.Size = new System.Drawing.Size(43, 18);
            this.labelUnits.TabIndex = 0;
            this.labelUnits.Text = "Units";
            // 
            // ControlUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanelLimits);
            this.Controls.Add(this.labelUnits);
            this.Name = "ControlUnits";
            this.Size = new System.Drawing.Size(318, 361);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelLimits.ResumeLayout(false);
            this.tableLayoutPanelLimits.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Child controls created in InitializeComponent. The combo boxes use the DropDownList
        /// style, so only listed units can be chosen and their index always matches the item order.
        /// </summary>
        private Label labelUnits;
        private Label labelPositionUnits;
        private Label labelAccelerationUnits;
        private Label labelVelocityUnits;
        private TableLayoutPanel tableLayoutPanelLimits;
        private ComboBox comboBoxPositionUnits;
        private ComboBox comboBoxAccelerationUnits;
        private ComboBox comboBoxVelocityUnits;
        private PictureBox pictureBox1;
        private Button buttonBack;
        private ComboBox comboBoxVoltageUnits;
        private ComboBox comboBoxCurrentUnits;
        private Label labelCurrentUnits;
        private Label labelVoltageUnits;
        private Label labelFeedConstant;
        private Label labelGearRatio;
        private TextBox textBoxGearRatioRotative;
        private TextBox textBoxGearRatioLinear;
        private Button buttonSet;
    }
}
