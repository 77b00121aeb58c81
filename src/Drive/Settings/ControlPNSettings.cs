/*
 * Hosts a device-identification control inside a fill-docked settings page. It passes lifecycle
 * calls, localization and incoming messages through to that control. The constructor stores the
 * comm driver and parameters. start wires the back button and initialises the child with the
 * driver, stop de-initialises it, and receiveMessage forwards every message unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver.can;

namespace MotionControlInterface.Drive.Settings
{
    public class ControlPNSettings : ControlTemplate, CANListenerItf
    {
        CommInterface commDriver;
        DriveParameter driveParam;

        //Controls
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Label labelProfinetSettings;
        private ControlDeviceIdentification controlDeviceIdentification;
        private System.Windows.Forms.GroupBox groupBoxDeviceID;

        //Locator components for this container
        private System.ComponentModel.IContainer components = null;

        //default constructor
        public ControlPNSettings(CommInterface commDrv, DriveParameter drvParam)
        {
            // Localize runs after InitializeComponent because it writes to controls that method
            // creates.
            InitializeComponent();
            this.Localize();

            Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            commDriver = commDrv;
            driveParam = drvParam;

        }
        //start
        public override void start()
        {
            // Removing the handler before adding it keeps a single back-button subscription,
            // however many times start is called.
            this.buttonBack.Click -= backButtonClick;
            this.buttonBack.Click += backButtonClick;

            controlDeviceIdentification.InitialiseControl(this.commDriver);
        }

        //stop
        public override void stop()
        {
            // Pairs with the InitialiseControl call in start.
            controlDeviceIdentification.DeInitialiseControl();
        }

        //Localize
        public override void Localize()
        {
            //Translate controls and their associated tooltips as appropriate.
            labelProfinetSettings.Text = GlobalResources.LocalizedText.LocalizedText.Label_Text_Profinet_Settings;

            buttonBack.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_SelectionMenu;

            // Child text is updated in the same pass, so one Localize call covers the whole page.
            controlDeviceIdentification.Localize();
        }

        //Receive notification
        public void receiveMessage(CommMessage msg)
        {
            // Every message is passed on without filtering.
            controlDeviceIdentification.ReceiveMessage(msg);
        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Layout of the control.
        private void InitializeComponent()
        {
            this.groupBoxDeviceID = new System.Windows.Forms.GroupBox();
            this.controlDeviceIdentification = new ControlDeviceIdentification();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.labelProfinetSettings = new System.Windows.Forms.Label();
            this.groupBoxDeviceID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDeviceID
            // 
            this.groupBoxDeviceID.Controls.Add(this.controlDeviceIdentification);
            this.groupBoxDeviceID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDeviceID.Location = new System.Drawing.Point(11, 77);
            this.groupBoxDeviceID.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxDeviceID.Name = "groupBoxDeviceID";
            this.groupBoxDeviceID.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxDeviceID.Size = new System.Drawing.Size(442, 297);
            this.groupBoxDeviceID.TabIndex = 77;
            this.groupBoxDeviceID.TabStop = false;
            this.groupBoxDeviceID.Text = "Device Identification";
            // 
            // controlDeviceIdentification
            // 
            this.controlDeviceIdentification.Location = new System.Drawing.Point(7, 19);
            this.controlDeviceIdentification.Margin = new System.Windows.Forms.Padding(4);
            this.controlDeviceIdentification.Name = "controlDeviceIdentification";
            this.controlDeviceIdentification.Size = new System.Drawing.Size(429, 270);
            this.controlDeviceIdentification.TabIndex = 76;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconCommunication;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(199, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.TabIndex = 75;
            this.pictureBox1.TabStop = false;
            // 
            // buttonBack
            // 
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonBack.Location = new System.Drawing.Point(19, 16);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(174, 43);
            this.buttonBack.TabIndex = 74;
            this.buttonBack.Text = "Main menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // labelProfinetSettings
            // 
            this.labelProfinetSettings.AutoSize = true;
            this.labelProfinetSettings.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProfinetSettings.Location = new System.Drawing.Point(250, 24);
            this.labelProfinetSettings.Name = "labelProfinetSettings";
            this.labelProfinetSettings.Size = new System.Drawing.Size(182, 22);
            this.labelProfinetSettings.TabIndex = 73;
            this.labelProfinetSettings.Text = "PROFINET Settings";
            // 
            // ControlPNSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(450, 370);
            this.Controls.Add(this.groupBoxDeviceID);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.labelProfinetSettings);
            this.Name = "ControlPNSettings";
            this.Size = new System.Drawing.Size(496, 391);
            this.groupBoxDeviceID.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }//CLASS END
}//NAMESPACE END
