namespace MotionControlInterface
{
    partial class ControlAccSensorAxis
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAccSensorAxis));
            this.labelAxisDesignation = new System.Windows.Forms.Label();
            this.labelWarningValue = new System.Windows.Forms.Label();
            this.labelTimestamp = new System.Windows.Forms.Label();
            this.textBoxWarningValue = new System.Windows.Forms.TextBox();
            this.textBoxTimestamp = new System.Windows.Forms.TextBox();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.labelLowestLimit = new System.Windows.Forms.Label();
            this.labelLowerLimit = new System.Windows.Forms.Label();
            this.labelZero = new System.Windows.Forms.Label();
            this.labelHigherLimit = new System.Windows.Forms.Label();
            this.labelHighestLimit = new System.Windows.Forms.Label();
            this.textBoxMaxValue = new System.Windows.Forms.TextBox();
            this.labelMaximumValue = new System.Windows.Forms.Label();
            this.progressBarExAccSensor = new MotionControlInterface.Drive.Utilities.GUI.ProgressBarEx();
            this.richTextBoxAccelerationValue = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAxisDesignation
            // 
            this.labelAxisDesignation.AutoSize = true;
            this.labelAxisDesignation.Font = new System.Drawing.Font("Arial", 45F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisDesignation.Location = new System.Drawing.Point(3, 0);
            this.labelAxisDesignation.Name = "labelAxisDesignation";
            this.labelAxisDesignation.Size = new System.Drawing.Size(68, 67);
            this.labelAxisDesignation.TabIndex = 0;
            this.labelAxisDesignation.Text = "X";
            // 
            // labelWarningValue
            // 
            this.labelWarningValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelWarningValue.AutoSize = true;
            this.labelWarningValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningValue.Location = new System.Drawing.Point(24, 58);
            this.labelWarningValue.Name = "labelWarningValue";
            this.labelWarningValue.Size = new System.Drawing.Size(97, 14);
            this.labelWarningValue.TabIndex = 3;
            this.labelWarningValue.Text = "Warning value [µg]";
            // 
            // labelTimestamp
            // 
            this.labelTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTimestamp.AutoSize = true;
            this.labelTimestamp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimestamp.Location = new System.Drawing.Point(63, 32);
            this.labelTimestamp.Name = "labelTimestamp";
            this.labelTimestamp.Size = new System.Drawing.Size(58, 14);
            this.labelTimestamp.TabIndex = 4;
            this.labelTimestamp.Text = "Timestamp";
            // 
            // textBoxWarningValue
            // 
            this.textBoxWarningValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxWarningValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWarningValue.Location = new System.Drawing.Point(127, 55);
            this.textBoxWarningValue.Name = "textBoxWarningValue";
            this.textBoxWarningValue.Size = new System.Drawing.Size(131, 20);
            this.textBoxWarningValue.TabIndex = 5;
            this.textBoxWarningValue.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxWarningValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBoxWarningValue.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
            // 
            // textBoxTimestamp
            // 
            this.textBoxTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxTimestamp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTimestamp.Location = new System.Drawing.Point(127, 29);
            this.textBoxTimestamp.Name = "textBoxTimestamp";
            this.textBoxTimestamp.ReadOnly = true;
            this.textBoxTimestamp.Size = new System.Drawing.Size(131, 20);
            this.textBoxTimestamp.TabIndex = 6;
            this.textBoxTimestamp.Text = "25.02.2015 11:02:59";
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarning.Image")));
            this.pictureBoxWarning.Location = new System.Drawing.Point(165, 91);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWarning.TabIndex = 7;
            this.pictureBoxWarning.TabStop = false;
            this.pictureBoxWarning.Visible = false;
            // 
            // labelLowestLimit
            // 
            this.labelLowestLimit.AutoSize = true;
            this.labelLowestLimit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLowestLimit.Location = new System.Drawing.Point(81, 60);
            this.labelLowestLimit.Name = "labelLowestLimit";
            this.labelLowestLimit.Size = new System.Drawing.Size(33, 16);
            this.labelLowestLimit.TabIndex = 9;
            this.labelLowestLimit.Text = "-16g";
            // 
            // labelLowerLimit
            // 
            this.labelLowerLimit.AutoSize = true;
            this.labelLowerLimit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLowerLimit.Location = new System.Drawing.Point(184, 60);
            this.labelLowerLimit.Name = "labelLowerLimit";
            this.labelLowerLimit.Size = new System.Drawing.Size(26, 16);
            this.labelLowerLimit.TabIndex = 10;
            this.labelLowerLimit.Text = "-8g";
            // 
            // labelZero
            // 
            this.labelZero.AutoSize = true;
            this.labelZero.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZero.Location = new System.Drawing.Point(290, 60);
            this.labelZero.Name = "labelZero";
            this.labelZero.Size = new System.Drawing.Size(15, 16);
            this.labelZero.TabIndex = 11;
            this.labelZero.Text = "0";
            // 
            // labelHigherLimit
            // 
            this.labelHigherLimit.AutoSize = true;
            this.labelHigherLimit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHigherLimit.Location = new System.Drawing.Point(387, 60);
            this.labelHigherLimit.Name = "labelHigherLimit";
            this.labelHigherLimit.Size = new System.Drawing.Size(22, 16);
            this.labelHigherLimit.TabIndex = 12;
            this.labelHigherLimit.Text = "8g";
            // 
            // labelHighestLimit
            // 
            this.labelHighestLimit.AutoSize = true;
            this.labelHighestLimit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHighestLimit.Location = new System.Drawing.Point(484, 60);
            this.labelHighestLimit.Name = "labelHighestLimit";
            this.labelHighestLimit.Size = new System.Drawing.Size(29, 16);
            this.labelHighestLimit.TabIndex = 13;
            this.labelHighestLimit.Text = "16g";
            // 
            // textBoxMaxValue
            // 
            this.textBoxMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxMaxValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMaxValue.Location = new System.Drawing.Point(127, 3);
            this.textBoxMaxValue.Name = "textBoxMaxValue";
            this.textBoxMaxValue.ReadOnly = true;
            this.textBoxMaxValue.Size = new System.Drawing.Size(131, 20);
            this.textBoxMaxValue.TabIndex = 15;
            this.textBoxMaxValue.Text = "99.99999";
            // 
            // labelMaximumValue
            // 
            this.labelMaximumValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelMaximumValue.AutoSize = true;
            this.labelMaximumValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMaximumValue.Location = new System.Drawing.Point(40, 6);
            this.labelMaximumValue.Name = "labelMaximumValue";
            this.labelMaximumValue.Size = new System.Drawing.Size(81, 14);
            this.labelMaximumValue.TabIndex = 14;
            this.labelMaximumValue.Text = "Max. Value [µg]";
            // 
            // progressBarExAccSensor
            // 
            this.progressBarExAccSensor.BorderStyle = MotionControlInterface.Drive.Utilities.GUI.BorderStyles.Classic;
            this.progressBarExAccSensor.Color = System.Drawing.Color.Blue;
            this.progressBarExAccSensor.Location = new System.Drawing.Point(95, 9);
            this.progressBarExAccSensor.Maximum = 100;
            this.progressBarExAccSensor.MaximumValue = 100;
            this.progressBarExAccSensor.Minimum = -100;
            this.progressBarExAccSensor.Name = "progressBarExAccSensor";
            this.progressBarExAccSensor.Orientation = MotionControlInterface.Drive.Utilities.GUI.Orientations.Horizontal;
            this.progressBarExAccSensor.ShowMajorUnits = true;
            this.progressBarExAccSensor.ShowMaximumValue = true;
            this.progressBarExAccSensor.ShowSmallerUnits = true;
            this.progressBarExAccSensor.ShowUnitText = false;
            this.progressBarExAccSensor.ShowWarningValue = true;
            this.progressBarExAccSensor.Size = new System.Drawing.Size(405, 48);
            this.progressBarExAccSensor.Step = 10;
            this.progressBarExAccSensor.Style = MotionControlInterface.Drive.Utilities.GUI.Styles.Solid;
            this.progressBarExAccSensor.TabIndex = 8;
            this.progressBarExAccSensor.Value = 50;
            this.progressBarExAccSensor.WarningValue = 100;
            this.progressBarExAccSensor.ZeroPosition = MotionControlInterface.Drive.Utilities.GUI.ZeroPositions.Centre;
            // 
            // richTextBoxAccelerationValue
            // 
            this.richTextBoxAccelerationValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxAccelerationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.richTextBoxAccelerationValue.Location = new System.Drawing.Point(15, 97);
            this.richTextBoxAccelerationValue.Multiline = false;
            this.richTextBoxAccelerationValue.Name = "richTextBoxAccelerationValue";
            this.richTextBoxAccelerationValue.ReadOnly = true;
            this.richTextBoxAccelerationValue.Size = new System.Drawing.Size(128, 31);
            this.richTextBoxAccelerationValue.TabIndex = 17;
            this.richTextBoxAccelerationValue.Text = "";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel1.Controls.Add(this.labelMaximumValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMaxValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTimestamp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTimestamp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWarningValue, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWarningValue, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(236, 91);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(264, 79);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // ControlAccSensorAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.richTextBoxAccelerationValue);
            this.Controls.Add(this.labelHighestLimit);
            this.Controls.Add(this.labelHigherLimit);
            this.Controls.Add(this.labelZero);
            this.Controls.Add(this.labelLowerLimit);
            this.Controls.Add(this.labelLowestLimit);
            this.Controls.Add(this.progressBarExAccSensor);
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.labelAxisDesignation);
            this.Name = "ControlAccSensorAxis";
            this.Size = new System.Drawing.Size(520, 175);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAxisDesignation;
        private System.Windows.Forms.Label labelWarningValue;
        private System.Windows.Forms.Label labelTimestamp;
        /// <summary>
        /// The only editable box; its KeyUp and ModifiedChanged handlers carry the write-back to
        /// the device.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxWarningValue;
        private System.Windows.Forms.TextBox textBoxTimestamp;
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        /// <summary>
        /// The designer limits of ±100 are placeholders only; CheckRange replaces them with µg
        /// limits once a range is set.
        /// </summary>
        private Drive.Utilities.GUI.ProgressBarEx progressBarExAccSensor;
        private System.Windows.Forms.Label labelLowestLimit;
        private System.Windows.Forms.Label labelLowerLimit;
        private System.Windows.Forms.Label labelZero;
        private System.Windows.Forms.Label labelHigherLimit;
        private System.Windows.Forms.Label labelHighestLimit;
        private System.Windows.Forms.TextBox textBoxMaxValue;
        private System.Windows.Forms.Label labelMaximumValue;
        private System.Windows.Forms.RichTextBox richTextBoxAccelerationValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;


    }
}
