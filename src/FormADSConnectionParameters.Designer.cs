namespace MotionControlInterface
{
    partial class FormADSConnectionParameters
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxAmsNetID = new System.Windows.Forms.TextBox();
            this.textBoxConnectionID = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelAmsNetID = new System.Windows.Forms.Label();
            this.labelConnectionID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(110, 73);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(100, 20);
            this.textBoxPort.TabIndex = 2;
            // 
            // textBoxAmsNetID
            // 
            this.textBoxAmsNetID.Location = new System.Drawing.Point(110, 48);
            this.textBoxAmsNetID.Name = "textBoxAmsNetID";
            this.textBoxAmsNetID.Size = new System.Drawing.Size(126, 20);
            this.textBoxAmsNetID.TabIndex = 1;
            // 
            // textBoxConnectionID
            // 
            this.textBoxConnectionID.Location = new System.Drawing.Point(110, 22);
            this.textBoxConnectionID.Name = "textBoxConnectionID";
            this.textBoxConnectionID.Size = new System.Drawing.Size(150, 20);
            this.textBoxConnectionID.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(161, 109);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(33, 109);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(78, 76);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 13);
            this.labelPort.TabIndex = 5;
            this.labelPort.Text = "Port";
            // 
            // labelAmsNetID
            // 
            this.labelAmsNetID.AutoSize = true;
            this.labelAmsNetID.Location = new System.Drawing.Point(43, 51);
            this.labelAmsNetID.Name = "labelAmsNetID";
            this.labelAmsNetID.Size = new System.Drawing.Size(61, 13);
            this.labelAmsNetID.TabIndex = 6;
            this.labelAmsNetID.Text = "Ams Net ID";
            // 
            // labelConnectionID
            // 
            this.labelConnectionID.AutoSize = true;
            this.labelConnectionID.Location = new System.Drawing.Point(14, 25);
            this.labelConnectionID.Name = "labelConnectionID";
            this.labelConnectionID.Size = new System.Drawing.Size(90, 13);
            this.labelConnectionID.TabIndex = 7;
            this.labelConnectionID.Text = "Connection name";
            // 
            // FormADSConnectionParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 152);
            this.Controls.Add(this.labelConnectionID);
            this.Controls.Add(this.labelAmsNetID);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxConnectionID);
            this.Controls.Add(this.textBoxAmsNetID);
            this.Controls.Add(this.textBoxPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormADSConnectionParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter ADS Connection Parameters";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxAmsNetID;
        private System.Windows.Forms.TextBox textBoxConnectionID;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelAmsNetID;
        private System.Windows.Forms.Label labelConnectionID;
    }
}
