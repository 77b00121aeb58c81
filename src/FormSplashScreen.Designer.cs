namespace MotionControlInterface
{
    partial class FormSplashScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MotionControlInterface.Drive.Utilities.GUI.ExtendedForms.RichTextBoxEx screenTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Button buttonCANopenComm;
        private System.Windows.Forms.Button buttonSerialComm;
        private System.Windows.Forms.Button buttonADSCommunication;
        private System.Windows.Forms.Label labelSelectComm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonTCPIPComm;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.buttonCANopenComm = new System.Windows.Forms.Button();
            this.buttonSerialComm = new System.Windows.Forms.Button();
            this.buttonADSCommunication = new System.Windows.Forms.Button();
            this.labelSelectComm = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTCPIPComm = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MotionControlInterface.Properties.Resources.WI_motion_rgb;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(307, 118);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelVersion.Location = new System.Drawing.Point(321, 105);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 25);
            this.labelVersion.TabIndex = 2;
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.panelInfo.Location = new System.Drawing.Point(309, -1);
            this.panelInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(345, 481);
            this.panelInfo.TabIndex = 3;
            // 
            // buttonCANopenComm
            // 
            this.buttonCANopenComm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonCANopenComm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.buttonCANopenComm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCANopenComm.Location = new System.Drawing.Point(25, 83);
            this.buttonCANopenComm.Name = "buttonCANopenComm";
            this.buttonCANopenComm.Size = new System.Drawing.Size(240, 34);
            this.buttonCANopenComm.TabIndex = 0;
            this.buttonCANopenComm.Text = "CANopen communication";
            this.buttonCANopenComm.UseVisualStyleBackColor = false;
            this.buttonCANopenComm.Click += new System.EventHandler(this.buttonCANopenComm_Click);
            // 
            // buttonSerialComm
            // 
            this.buttonSerialComm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonSerialComm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.buttonSerialComm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSerialComm.Location = new System.Drawing.Point(25, 123);
            this.buttonSerialComm.Name = "buttonSerialComm";
            this.buttonSerialComm.Size = new System.Drawing.Size(240, 34);
            this.buttonSerialComm.TabIndex = 4;
            this.buttonSerialComm.Text = "Serial communication";
            this.buttonSerialComm.UseVisualStyleBackColor = false;
            this.buttonSerialComm.Click += new System.EventHandler(this.buttonSerialComm_Click);
            // 
            // buttonADSCommunication
            // 
            this.buttonADSCommunication.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonADSCommunication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.buttonADSCommunication.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonADSCommunication.Location = new System.Drawing.Point(25, 43);
            this.buttonADSCommunication.Name = "buttonADSCommunication";
            this.buttonADSCommunication.Size = new System.Drawing.Size(240, 34);
            this.buttonADSCommunication.TabIndex = 5;
            this.buttonADSCommunication.Text = "ADS communication";
            this.buttonADSCommunication.UseVisualStyleBackColor = false;
            this.buttonADSCommunication.Click += new System.EventHandler(this.buttonADSCommunication_Click);
            // 
            // labelSelectComm
            // 
            this.labelSelectComm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSelectComm.AutoSize = true;
            this.labelSelectComm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectComm.Location = new System.Drawing.Point(23, 11);
            this.labelSelectComm.Name = "labelSelectComm";
            this.labelSelectComm.Size = new System.Drawing.Size(244, 18);
            this.labelSelectComm.TabIndex = 6;
            this.labelSelectComm.Text = "Please select communication type";
            this.labelSelectComm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonTCPIPComm, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelSelectComm, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonSerialComm, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonADSCommunication, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonCANopenComm, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 209);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(291, 204);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // buttonTCPIPComm
            // 
            this.buttonTCPIPComm.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonTCPIPComm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.buttonTCPIPComm.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTCPIPComm.Location = new System.Drawing.Point(25, 165);
            this.buttonTCPIPComm.Name = "buttonTCPIPComm";
            this.buttonTCPIPComm.Size = new System.Drawing.Size(240, 34);
            this.buttonTCPIPComm.TabIndex = 9;
            this.buttonTCPIPComm.Text = "TCPIP communication";
            this.buttonTCPIPComm.UseVisualStyleBackColor = false;
            this.buttonTCPIPComm.Click += new System.EventHandler(this.buttonTCPIPComm_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(162)))), ((int)(((byte)(174)))));
            this.buttonClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.Location = new System.Drawing.Point(74, 433);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(153, 31);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close Application";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormSplashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(653, 479);
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
