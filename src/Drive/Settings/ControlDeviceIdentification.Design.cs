/*
 * Lays out the identification panel as a table whose first column holds six title labels and whose
 * second holds the six matching value labels, with a reload button below it. It also creates an
 * update timer owned by the components container. The timer's Tick and the button's Click are
 * wired here to handlers in the other half of this partial class, so the timer does nothing until
 * that code starts it.
 */
namespace MotionControlInterface.Drive.Settings
{
    partial class ControlDeviceIdentification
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
            // Only an explicit Dispose call releases the container, and with it the update timer
            // that was registered in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call still runs on the finalizer path, so the child controls are always
            // handed to the base class.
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelIPAddressTitle = new System.Windows.Forms.Label();
            this.labelDeviceNameTitle = new System.Windows.Forms.Label();
            this.labelSubnetTitle = new System.Windows.Forms.Label();
            this.labelInterfaceMACTitle = new System.Windows.Forms.Label();
            this.labelPort1MACAddressTitle = new System.Windows.Forms.Label();
            this.labelDeviceName = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelInterfaceMacAddress = new System.Windows.Forms.Label();
            this.labelPort1MacAddress = new System.Windows.Forms.Label();
            this.labelPort2MacAddress = new System.Windows.Forms.Label();
            this.labelPort2MacAddressTitle = new System.Windows.Forms.Label();
            this.timerUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonReloadInfo = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelIPAddressTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceNameTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSubnetTitle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInterfaceMACTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelPort1MACAddressTitle, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPort2MacAddressTitle, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelDeviceName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelIPAddress, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSubnetMask, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInterfaceMacAddress, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelPort1MacAddress, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelPort2MacAddress, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(361, 183);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // labelIPAddressTitle
            // 
            this.labelIPAddressTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPAddressTitle.AutoSize = true;
            this.labelIPAddressTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIPAddressTitle.Location = new System.Drawing.Point(3, 38);
            this.labelIPAddressTitle.Name = "labelIPAddressTitle";
            this.labelIPAddressTitle.Size = new System.Drawing.Size(59, 14);
            this.labelIPAddressTitle.TabIndex = 2;
            this.labelIPAddressTitle.Text = "IP Address";
            // 
            // labelDeviceNameTitle
            // 
            this.labelDeviceNameTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDeviceNameTitle.AutoSize = true;
            this.labelDeviceNameTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceNameTitle.Location = new System.Drawing.Point(3, 8);
            this.labelDeviceNameTitle.Name = "labelDeviceNameTitle";
            this.labelDeviceNameTitle.Size = new System.Drawing.Size(70, 14);
            this.labelDeviceNameTitle.TabIndex = 0;
            this.labelDeviceNameTitle.Text = "Device Name";
            // 
            // labelSubnetTitle
            // 
            this.labelSubnetTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubnetTitle.AutoSize = true;
            this.labelSubnetTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetTitle.Location = new System.Drawing.Point(3, 68);
            this.labelSubnetTitle.Name = "labelSubnetTitle";
            this.labelSubnetTitle.Size = new System.Drawing.Size(69, 14);
            this.labelSubnetTitle.TabIndex = 3;
            this.labelSubnetTitle.Text = "Subnet Mask";
            // 
            // labelInterfaceMACTitle
            // 
            this.labelInterfaceMACTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInterfaceMACTitle.AutoSize = true;
            this.labelInterfaceMACTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterfaceMACTitle.Location = new System.Drawing.Point(3, 98);
            this.labelInterfaceMACTitle.Name = "labelInterfaceMACTitle";
            this.labelInterfaceMACTitle.Size = new System.Drawing.Size(120, 14);
            this.labelInterfaceMACTitle.TabIndex = 4;
            this.labelInterfaceMACTitle.Text = "Interface MAC Address";
            // 
            // labelPort1MACAddressTitle
            // 
            this.labelPort1MACAddressTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort1MACAddressTitle.AutoSize = true;
            this.labelPort1MACAddressTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort1MACAddressTitle.Location = new System.Drawing.Point(3, 128);
            this.labelPort1MACAddressTitle.Name = "labelPort1MACAddressTitle";
            this.labelPort1MACAddressTitle.Size = new System.Drawing.Size(105, 14);
            this.labelPort1MACAddressTitle.TabIndex = 5;
            this.labelPort1MACAddressTitle.Text = "Port 1 MAC Address";
            // 
            // labelDeviceName
            // 
            this.labelDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDeviceName.AutoSize = true;
            this.labelDeviceName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDeviceName.Location = new System.Drawing.Point(153, 8);
            this.labelDeviceName.Name = "labelDeviceName";
            this.labelDeviceName.Size = new System.Drawing.Size(89, 14);
            this.labelDeviceName.TabIndex = 7;
            this.labelDeviceName.Text = "labelDeviceName";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIPAddress.Location = new System.Drawing.Point(153, 38);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(78, 14);
            this.labelIPAddress.TabIndex = 8;
            this.labelIPAddress.Text = "labelIPAddress";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetMask.Location = new System.Drawing.Point(153, 68);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(88, 14);
            this.labelSubnetMask.TabIndex = 9;
            this.labelSubnetMask.Text = "labelSubnetMask";
            // 
            // labelInterfaceMacAddress
            // 
            this.labelInterfaceMacAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInterfaceMacAddress.AutoSize = true;
            this.labelInterfaceMacAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterfaceMacAddress.Location = new System.Drawing.Point(153, 98);
            this.labelInterfaceMacAddress.Name = "labelInterfaceMacAddress";
            this.labelInterfaceMacAddress.Size = new System.Drawing.Size(134, 14);
            this.labelInterfaceMacAddress.TabIndex = 10;
            this.labelInterfaceMacAddress.Text = "labelInterfaceMacAddress";
            // 
            // labelPort1MacAddress
            // 
            this.labelPort1MacAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort1MacAddress.AutoSize = true;
            this.labelPort1MacAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort1MacAddress.Location = new System.Drawing.Point(153, 128);
            this.labelPort1MacAddress.Name = "labelPort1MacAddress";
            this.labelPort1MacAddress.Size = new System.Drawing.Size(116, 14);
            this.labelPort1MacAddress.TabIndex = 11;
            this.labelPort1MacAddress.Text = "labelPort1MacAddress";
            // 
            // labelPort2MacAddress
            // 
            this.labelPort2MacAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort2MacAddress.AutoSize = true;
            this.labelPort2MacAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort2MacAddress.Location = new System.Drawing.Point(153, 159);
            this.labelPort2MacAddress.Name = "labelPort2MacAddress";
            this.labelPort2MacAddress.Size = new System.Drawing.Size(116, 14);
            this.labelPort2MacAddress.TabIndex = 12;
            this.labelPort2MacAddress.Text = "labelPort2MacAddress";
            // 
            // labelPort2MacAddressTitle
            // 
            this.labelPort2MacAddressTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPort2MacAddressTitle.AutoSize = true;
            this.labelPort2MacAddressTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPort2MacAddressTitle.Location = new System.Drawing.Point(3, 159);
            this.labelPort2MacAddressTitle.Name = "labelPort2MacAddressTitle";
            this.labelPort2MacAddressTitle.Size = new System.Drawing.Size(105, 14);
            this.labelPort2MacAddressTitle.TabIndex = 6;
            this.labelPort2MacAddressTitle.Text = "Port 2 MAC Address";
            // 
            // timerUpdateTimer
            // 
            this.timerUpdateTimer.Tick += new System.EventHandler(this.timerUpdateTimer_Tick);
            // 
            // buttonReloadInfo
            // 
            this.buttonReloadInfo.Location = new System.Drawing.Point(10, 208);
            this.buttonReloadInfo.Name = "buttonReloadInfo";
            this.buttonReloadInfo.Size = new System.Drawing.Size(151, 37);
            this.buttonReloadInfo.TabIndex = 4;
            this.buttonReloadInfo.Text = "Reload Device Info";
            this.buttonReloadInfo.UseVisualStyleBackColor = true;
            this.buttonReloadInfo.Click += new System.EventHandler(this.buttonReloadInfo_Click);
            // 
            // ControlDeviceIdentification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReloadInfo);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlDeviceIdentification";
            this.Size = new System.Drawing.Size(424, 259);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each value label sits in the same table row as its title label: device name, IP address,
        /// subnet mask, interface MAC, then port 1 and port 2 MACs.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelIPAddressTitle;
        private System.Windows.Forms.Label labelDeviceNameTitle;
        private System.Windows.Forms.Label labelSubnetTitle;
        private System.Windows.Forms.Label labelInterfaceMACTitle;
        private System.Windows.Forms.Label labelPort1MACAddressTitle;
        private System.Windows.Forms.Label labelDeviceName;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelInterfaceMacAddress;
        private System.Windows.Forms.Label labelPort1MacAddress;
        private System.Windows.Forms.Label labelPort2MacAddress;
        private System.Windows.Forms.Label labelPort2MacAddressTitle;
        private System.Windows.Forms.Timer timerUpdateTimer;
        private System.Windows.Forms.Button buttonReloadInfo;
    }
}
