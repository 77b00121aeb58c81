namespace MotionControlInterface.Drive.Settings
{
    partial class ControlCommutation
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelOffset = new System.Windows.Forms.Label();
            this.timerControlSystem = new System.Windows.Forms.Timer(this.components);
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonGenerateOffset = new System.Windows.Forms.Button();
            this.textBoxOffsetCnt = new System.Windows.Forms.TextBox();
            this.labelCommutation = new System.Windows.Forms.Label();
            this.pictureBoxCommutation = new System.Windows.Forms.PictureBox();
            this.textBoxOffsetDegElec = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelCommutation = new System.Windows.Forms.TableLayoutPanel();
            this.labelUnitCounts = new System.Windows.Forms.Label();
            this.labelUnitDegElec = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommutation)).BeginInit();
            this.tableLayoutPanelCommutation.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOffset
            // 
            this.labelOffset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOffset.AutoSize = true;
            this.labelOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOffset.Location = new System.Drawing.Point(3, 8);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(38, 14);
            this.labelOffset.TabIndex = 2;
            this.labelOffset.Text = "Offset";
            // 
            // timerControlSystem
            // 
            this.timerControlSystem.Tick += new System.EventHandler(this.timerControlSystem_Tick);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(221, 17);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(10);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 13;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // buttonGenerateOffset
            // 
            this.buttonGenerateOffset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGenerateOffset.Location = new System.Drawing.Point(16, 135);
            this.buttonGenerateOffset.Name = "buttonGenerateOffset";
            this.buttonGenerateOffset.Size = new System.Drawing.Size(279, 37);
            this.buttonGenerateOffset.TabIndex = 6;
            this.buttonGenerateOffset.Text = "Calculate offset";
            this.buttonGenerateOffset.UseVisualStyleBackColor = true;
            this.buttonGenerateOffset.Click += new System.EventHandler(this.buttonGenerateOffset_Click);
            // 
            // textBoxOffsetCnt
            // 
            this.textBoxOffsetCnt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOffsetCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOffsetCnt.Location = new System.Drawing.Point(62, 35);
            this.textBoxOffsetCnt.Name = "textBoxOffsetCnt";
            this.textBoxOffsetCnt.ReadOnly = true;
            this.textBoxOffsetCnt.Size = new System.Drawing.Size(100, 20);
            this.textBoxOffsetCnt.TabIndex = 7;
            // 
            // labelCommutation
            // 
            this.labelCommutation.AutoSize = true;
            this.labelCommutation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCommutation.Location = new System.Drawing.Point(70, 26);
            this.labelCommutation.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelCommutation.Name = "labelCommutation";
            this.labelCommutation.Size = new System.Drawing.Size(101, 18);
            this.labelCommutation.TabIndex = 17;
            this.labelCommutation.Text = "Commutation";
            // 
            // pictureBoxCommutation
            // 
            this.pictureBoxCommutation.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsCommutation;
            this.pictureBoxCommutation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxCommutation.Location = new System.Drawing.Point(10, 10);
            this.pictureBoxCommutation.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBoxCommutation.Name = "pictureBoxCommutation";
            this.pictureBoxCommutation.Size = new System.Drawing.Size(45, 45);
            this.pictureBoxCommutation.TabIndex = 18;
            this.pictureBoxCommutation.TabStop = false;
            // 
            // textBoxOffsetDegElec
            // 
            this.textBoxOffsetDegElec.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxOffsetDegElec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxOffsetDegElec.Location = new System.Drawing.Point(62, 5);
            this.textBoxOffsetDegElec.Name = "textBoxOffsetDegElec";
            this.textBoxOffsetDegElec.ReadOnly = true;
            this.textBoxOffsetDegElec.Size = new System.Drawing.Size(100, 20);
            this.textBoxOffsetDegElec.TabIndex = 5;
            // 
            // tableLayoutPanelCommutation
            // 
            this.tableLayoutPanelCommutation.ColumnCount = 3;
            this.tableLayoutPanelCommutation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanelCommutation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanelCommutation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tableLayoutPanelCommutation.Controls.Add(this.labelUnitCounts, 2, 1);
            this.tableLayoutPanelCommutation.Controls.Add(this.labelUnitDegElec, 2, 0);
            this.tableLayoutPanelCommutation.Controls.Add(this.labelOffset, 0, 0);
            this.tableLayoutPanelCommutation.Controls.Add(this.textBoxOffsetDegElec, 1, 0);
            this.tableLayoutPanelCommutation.Controls.Add(this.textBoxOffsetCnt, 1, 1);
            this.tableLayoutPanelCommutation.Location = new System.Drawing.Point(10, 68);
            this.tableLayoutPanelCommutation.Name = "tableLayoutPanelCommutation";
            this.tableLayoutPanelCommutation.RowCount = 2;
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCommutation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCommutation.Size = new System.Drawing.Size(285, 61);
            this.tableLayoutPanelCommutation.TabIndex = 20;
            // 
            // labelUnitCounts
            // 
            this.labelUnitCounts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitCounts.AutoSize = true;
            this.labelUnitCounts.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnitCounts.Location = new System.Drawing.Point(174, 38);
            this.labelUnitCounts.Name = "labelUnitCounts";
            this.labelUnitCounts.Size = new System.Drawing.Size(28, 14);
            this.labelUnitCounts.TabIndex = 22;
            this.labelUnitCounts.Text = "[cnt]";
            // 
            // labelUnitDegElec
            // 
            this.labelUnitDegElec.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnitDegElec.AutoSize = true;
            this.labelUnitDegElec.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnitDegElec.Location = new System.Drawing.Point(174, 8);
            this.labelUnitDegElec.Name = "labelUnitDegElec";
            this.labelUnitDegElec.Size = new System.Drawing.Size(54, 14);
            this.labelUnitDegElec.TabIndex = 21;
            this.labelUnitDegElec.Text = "[deg elec]";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxStatus.Location = new System.Drawing.Point(73, 189);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.Size = new System.Drawing.Size(222, 20);
            this.textBoxStatus.TabIndex = 8;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(21, 189);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 14);
            this.labelStatus.TabIndex = 16;
            this.labelStatus.Text = "Status";
            // 
            // ControlCommutation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanelCommutation);
            this.Controls.Add(this.pictureBoxCommutation);
            this.Controls.Add(this.labelCommutation);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonGenerateOffset);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.labelStatus);
            this.Name = "ControlCommutation";
            this.Size = new System.Drawing.Size(383, 224);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommutation)).EndInit();
            this.tableLayoutPanelCommutation.ResumeLayout(false);
            this.tableLayoutPanelCommutation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelOffset;
        private System.Windows.Forms.Timer timerControlSystem;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonGenerateOffset;
        private System.Windows.Forms.TextBox textBoxOffsetCnt;
        private System.Windows.Forms.Label labelCommutation;
        private System.Windows.Forms.PictureBox pictureBoxCommutation;
        private System.Windows.Forms.TextBox textBoxOffsetDegElec;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCommutation;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxStatus;
        private System.Windows.Forms.Label labelUnitCounts;
        private System.Windows.Forms.Label labelUnitDegElec;
    }
}
