using System.Windows.Forms;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    partial class ControlAccelerationSensor
    {
        #region Fields 
        
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Protected Methods

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 

        #region Private Methods

        #region Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlAccelerationSensor));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider = new HelpProvider();
            this.updateTimer = new Timer(this.components);
            this.pictureBoxDeviceAxes = new System.Windows.Forms.PictureBox();
            this.groupBoxAccelerationSensorControl = new System.Windows.Forms.GroupBox();
            this.labelOutputDataRate = new System.Windows.Forms.Label();
            this.buttonResetMaximumValue = new System.Windows.Forms.Button();
            this.comboBoxOutputDataRate = new System.Windows.Forms.ComboBox();
            this.comboBoxRangeSettings = new System.Windows.Forms.ComboBox();
            this.labelRangeSetting = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelAccelerationSensor = new System.Windows.Forms.Label();
            this.controlAccSensorAxisZ = new MotionControlInterface.ControlAccSensorAxis();
            this.controlAccSensorAxisY = new MotionControlInterface.ControlAccSensorAxis();
            this.controlAccSensorAxisX = new MotionControlInterface.ControlAccSensorAxis();
            this.buttonBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceAxes)).BeginInit();
            this.groupBoxAccelerationSensorControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // pictureBoxDeviceAxes
            // 
            this.pictureBoxDeviceAxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxDeviceAxes.BackgroundImage")));
            this.pictureBoxDeviceAxes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxDeviceAxes.Location = new System.Drawing.Point(543, 214);
            this.pictureBoxDeviceAxes.Name = "pictureBoxDeviceAxes";
            this.pictureBoxDeviceAxes.Size = new System.Drawing.Size(346, 537);
            this.pictureBoxDeviceAxes.TabIndex = 83;
            this.pictureBoxDeviceAxes.TabStop = false;
            // 
            // groupBoxAccelerationSensorControl
            // 
            this.groupBoxAccelerationSensorControl.Controls.Add(this.labelOutputDataRate);
            this.groupBoxAccelerationSensorControl.Controls.Add(this.buttonResetMaximumValue);
            this.groupBoxAccelerationSensorControl.Controls.Add(this.comboBoxOutputDataRate);
            this.groupBoxAccelerationSensorControl.Controls.Add(this.comboBoxRangeSettings);
            this.groupBoxAccelerationSensorControl.Controls.Add(this.labelRangeSetting);
            this.groupBoxAccelerationSensorControl.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAccelerationSensorControl.Location = new System.Drawing.Point(10, 77);
            this.groupBoxAccelerationSensorControl.Name = "groupBoxAccelerationSensorControl";
            this.groupBoxAccelerationSensorControl.Size = new System.Drawing.Size(208, 131);
            this.groupBoxAccelerationSensorControl.TabIndex = 82;
            this.groupBoxAccelerationSensorControl.TabStop = false;
            this.groupBoxAccelerationSensorControl.Text = "Control";
            // 
            // labelOutputDataRate
            // 
            this.labelOutputDataRate.AutoSize = true;
            this.labelOutputDataRate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOutputDataRate.Location = new System.Drawing.Point(6, 33);
            this.labelOutputDataRate.Name = "labelOutputDataRate";
            this.labelOutputDataRate.Size = new System.Drawing.Size(85, 14);
            this.labelOutputDataRate.TabIndex = 79;
            this.labelOutputDataRate.Text = "Output data rate";
            // 
            // buttonResetMaximumValue
            // 
            this.buttonResetMaximumValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonResetMaximumValue.Location = new System.Drawing.Point(9, 85);
            this.buttonResetMaximumValue.Name = "buttonResetMaximumValue";
            this.buttonResetMaximumValue.Size = new System.Drawing.Size(185, 31);
            this.buttonResetMaximumValue.TabIndex = 81;
            this.buttonResetMaximumValue.Text = "Reset Maximum Value";
            this.buttonResetMaximumValue.UseVisualStyleBackColor = true;
            this.buttonResetMaximumValue.Click += new System.EventHandler(this.buttonResetMaximumValue_Click);
            // 
            // comboBoxOutputDataRate
            // 
            this.comboBoxOutputDataRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputDataRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxOutputDataRate.FormattingEnabled = true;
            this.comboBoxOutputDataRate.Location = new System.Drawing.Point(106, 30);
            this.comboBoxOutputDataRate.Name = "comboBoxOutputDataRate";
            this.comboBoxOutputDataRate.Size = new System.Drawing.Size(88, 21);
            this.comboBoxOutputDataRate.TabIndex = 77;
            this.comboBoxOutputDataRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputDataRate_SelectedIndexChanged);
            // 
            // comboBoxRangeSettings
            // 
            this.comboBoxRangeSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRangeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.comboBoxRangeSettings.FormattingEnabled = true;
            this.comboBoxRangeSettings.Location = new System.Drawing.Point(106, 58);
            this.comboBoxRangeSettings.Name = "comboBoxRangeSettings";
            this.comboBoxRangeSettings.Size = new System.Drawing.Size(88, 21);
            this.comboBoxRangeSettings.TabIndex = 78;
            this.comboBoxRangeSettings.SelectedIndexChanged += new System.EventHandler(this.comboBoxRangeSettings_SelectedIndexChanged);
            // 
            // labelRangeSetting
            // 
            this.labelRangeSetting.AutoSize = true;
            this.labelRangeSetting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRangeSetting.Location = new System.Drawing.Point(6, 61);
            this.labelRangeSetting.Name = "labelRangeSetting";
            this.labelRangeSetting.Size = new System.Drawing.Size(79, 14);
            this.labelRangeSetting.TabIndex = 80;
            this.labelRangeSetting.Text = "Range settings";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.AccelerationSensorIcon;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 73;
            this.pictureBox1.TabStop = false;
            // 
            // labelAccelerationSensor
            // 
            this.labelAccelerationSensor.AutoSize = true;
            this.labelAccelerationSensor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccelerationSensor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAccelerationSensor.Location = new System.Drawing.Point(81, 30);
            this.labelAccelerationSensor.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelAccelerationSensor.Name = "labelAccelerationSensor";
            this.labelAccelerationSensor.Size = new System.Drawing.Size(149, 18);
            this.labelAccelerationSensor.TabIndex = 72;
            this.labelAccelerationSensor.Text = "Acceleration Sensor";
            // 
            // controlAccSensorAxisZ
            // 
            this.controlAccSensorAxisZ.Axis = MotionControlInterface.Axes.ZAxis;
            this.controlAccSensorAxisZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlAccSensorAxisZ.Location = new System.Drawing.Point(10, 576);
            this.controlAccSensorAxisZ.MaximumValue = 50;
            this.controlAccSensorAxisZ.Name = "controlAccSensorAxisZ";
            this.controlAccSensorAxisZ.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
            this.controlAccSensorAxisZ.SensorValue = 75D;
            this.controlAccSensorAxisZ.Size = new System.Drawing.Size(527, 175);
            this.controlAccSensorAxisZ.TabIndex = 76;
            this.controlAccSensorAxisZ.TimeStamp = 0;
            this.controlAccSensorAxisZ.WarningValue = 50;
            // 
            // controlAccSensorAxisY
            // 
            this.controlAccSensorAxisY.Axis = MotionControlInterface.Axes.YAxis;
            this.controlAccSensorAxisY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlAccSensorAxisY.Location = new System.Drawing.Point(10, 395);
            this.controlAccSensorAxisY.MaximumValue = 0;
            this.controlAccSensorAxisY.Name = "controlAccSensorAxisY";
            this.controlAccSensorAxisY.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
            this.controlAccSensorAxisY.SensorValue = -40D;
            this.controlAccSensorAxisY.Size = new System.Drawing.Size(527, 175);
            this.controlAccSensorAxisY.TabIndex = 75;
            this.controlAccSensorAxisY.TimeStamp = 0;
            this.controlAccSensorAxisY.WarningValue = 0;
            // 
            // controlAccSensorAxisX
            // 
            this.controlAccSensorAxisX.Axis = MotionControlInterface.Axes.XAxis;
            this.controlAccSensorAxisX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlAccSensorAxisX.Location = new System.Drawing.Point(10, 214);
            this.controlAccSensorAxisX.MaximumValue = 50;
            this.controlAccSensorAxisX.Name = "controlAccSensorAxisX";
            this.controlAccSensorAxisX.RangeSetting = MotionControlInterface.RangeSettings.Range2G;
            this.controlAccSensorAxisX.SensorValue = 50D;
            this.controlAccSensorAxisX.Size = new System.Drawing.Size(527, 175);
            this.controlAccSensorAxisX.TabIndex = 74;
            this.controlAccSensorAxisX.TimeStamp = 0;
            this.controlAccSensorAxisX.WarningValue = 50;
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(273, 21);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 84;
            this.buttonBack.Text = "Main menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // ControlAccelerationSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.pictureBoxDeviceAxes);
            this.Controls.Add(this.groupBoxAccelerationSensorControl);
            this.Controls.Add(this.controlAccSensorAxisZ);
            this.Controls.Add(this.controlAccSensorAxisY);
            this.Controls.Add(this.controlAccSensorAxisX);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelAccelerationSensor);
            this.Name = "ControlAccelerationSensor";
            this.Size = new System.Drawing.Size(905, 766);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceAxes)).EndInit();
            this.groupBoxAccelerationSensorControl.ResumeLayout(false);
            this.groupBoxAccelerationSensorControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region GUI-Items

        private ToolTip toolTip;
        private HelpProvider helpProvider;
        private Timer updateTimer;
        private PictureBox pictureBox1;
        private Label labelAccelerationSensor;
        private ControlAccSensorAxis controlAccSensorAxisX;
        private ControlAccSensorAxis controlAccSensorAxisY;
        private ControlAccSensorAxis controlAccSensorAxisZ;
        private ComboBox comboBoxOutputDataRate;
        private ComboBox comboBoxRangeSettings;
        private Label labelOutputDataRate;
        private Label labelRangeSetting;
        private Button buttonResetMaximumValue;
        private GroupBox groupBoxAccelerationSensorControl;
        private PictureBox pictureBoxDeviceAxes;
        private Button buttonBack;

        #endregion
    }
}
