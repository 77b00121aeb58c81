/*
 * Shows a drive's EtherNet/IP network settings on a Windows Forms page. start() and the Load
 * button each send the same seven read requests through the communication driver, each identified
 * by a key. Replies arrive later through receiveMessage, which matches the key, decodes the data
 * and posts label updates to the UI thread with Invoke. IP, subnet and gateway arrive as packed
 * integers, the configuration type as a flag, and the MAC address, domain and station name
 * together in one byte block. Localize must run after InitializeComponent, since it writes into
 * the labels that method creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Properties;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Drive.Utilities.GUI;
using System.Text;
using System.Drawing;


namespace MotionControlInterface.Drive.Settings
{
    /// <summary>
    /// The 'Sys EIP settings' tab in single drive parameters
    /// </summary>
    public class ControlEIPSettings : ControlTemplate, CANListenerItf
    {
        private CommInterface commDriver;                   /* Interface supporting communication with the drive */
        private DriveParameter driveParam;

        /// <summary>
        /// Set to true once a MAC, domain and station-name block has been decoded and passed to the
        /// labels; nothing in this class sets it back to false.
        /// </summary>
        private Boolean updateAvailable = false;
        /// <summary>
        /// True only while receiveMessage decodes the MAC block, and reset to false after the label
        /// update has been posted.
        /// </summary>
        private Boolean softMutex = false;                              /* To protect callback from unconsistent setup (write/read) */
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Label labelEIPSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelIPAddressTitle;
        private System.Windows.Forms.Label labelSubnetTitle;
        private System.Windows.Forms.Label labelInterfaceMACTitle;
        private System.Windows.Forms.Label labelGatewayValue;
        private System.Windows.Forms.Label labelSubnetValue;
        private System.Windows.Forms.Label labelIPAddressValue;
        private System.Windows.Forms.Label labelNameServer1Value;
        private System.Windows.Forms.Label labelNameServer2Value;
        private System.Windows.Forms.Label labelDomainNameValue;
        private System.Windows.Forms.Label labelHostNameValue;
        private System.Windows.Forms.Label labelGatewayAddress;
        private System.Windows.Forms.Label labelNameServer2;
        private System.Windows.Forms.Label labelNameServer;
        private System.Windows.Forms.Label labelDomainName;
        private System.Windows.Forms.Label labelHostName;
        private System.Windows.Forms.Label labelInterfaceMacAddress;
        private System.Windows.Forms.Label labelConfigurationType;
        private System.Windows.Forms.Label labelConfigurationTypeValue;
        private System.Windows.Forms.Button buttonLoadInfo;
        private IContainer components = null;

        ///////////////////////////////////////////////////////////////////////
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="commDrv">The communication driver</param>
        /// <param name="drvParam">The drive parameters</param>
        public ControlEIPSettings(CommInterface commDrv, DriveParameter drvParam)
        {
            // The controls must exist before Localize writes their text; swapping these two calls
            // would reach labels that are still null.
            InitializeComponent();
            Localize();

            // Docking with Fill makes the page take the parent's whole client area.
            this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.Dock = DockStyle.Fill;

            // Only the references are stored here; no request goes to the drive until start is
            // called.
            commDriver = commDrv;
            driveParam = drvParam;
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////
        #region Public Methods

        /// <summary>
        /// Called at page loading. Subscribes to the needed events and requests the EIP settings.
        /// </summary>
        public override void start()
        {
            // Removing the handler before adding it keeps exactly one subscription, so calling
            // start on every page load never makes one click run the handler twice.
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;

            // Each write asks the drive for one value, and the key passed here is the one
            // receiveMessage switches on when the reply comes. Keys 0x3F090000 and 0x3F0A0000 have
            // no case there, so their replies change nothing.
            commDriver.write(0, 0x40, 0x3F040000, 0);
            commDriver.write(0, 0x40, 0x3F050000, 0);
            commDriver.write(0, 0x40, 0x3F060000, 0);
            commDriver.write(0, 0x40, 0x00000001, 0);
            commDriver.write(0, 0x40, 0x3F090000, 0);
            commDriver.write(0, 0x40, 0x3F0A0000, 0);
            commDriver.write(0, 0x40, 0x3F010000, 0);
        }

        /// <summary>
        /// Called after page unloading.
        /// </summary>
        override public void stop()
        {

        }

        /// <summary>
        /// Updates the text messages according to the selected language
        /// </summary>
        override public void Localize()
        {
            // Replaces the designer's default captions with the resource strings for the current
            // language; the name-server captions keep their designer text.
            labelEIPSettings.Text = LocalizedText.Label_Text_EIP_Settings;
            labelConfigurationType.Text = LocalizedText.Label_Text_EIP_Config_Type;
            labelDomainName.Text = LocalizedText.Label_Text_EIP_Domain_Name;
            labelGatewayAddress.Text = LocalizedText.Label_Text_EIP_Gateway;
            labelHostName.Text = LocalizedText.Label_Text_EIP_Host_Name;
            labelInterfaceMACTitle.Text = LocalizedText.Label_Text_EIP_MAC_Address;
            labelIPAddressTitle.Text = LocalizedText.Label_Text_EIP_IP_Address;
            labelSubnetTitle.Text = LocalizedText.Label_Text_EIP_Subnet;
            buttonLoadInfo.Text = LocalizedText.Button_Text_EIP_Load;
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
        }


        /// <summary>
        /// Called every time a requested data has been received.
        /// Updates the EIP labels.
        /// </summary>
        /// <param name="msg">The received message</param>
        public void receiveMessage(CommMessage msg)
        {
            // A key with no case leaves the page unchanged.
            switch (msg.key)
            {
                case 0x3F040000:
                    {
                        // The four octets are packed lowest byte first. For example, data
                        // 0x0100A8C0 gives bytes C0, A8, 00 and 01, which display as 192.168.0.1.
                        // Each byte cast keeps only the low 8 bits after the shift, so a negative
                        // int still yields octets from 0 to 255.
                        int ipAddr = msg.data;
                        if (labelIPAddressValue.InvokeRequired)
                        {
                            // The text is built inside the delegate, so the captured value is
                            // formatted on the UI thread.
                            labelIPAddressValue.Invoke((MethodInvoker)delegate
                            {
                                labelIPAddressValue.Text = ((byte)ipAddr).ToString() + "." + ((byte)(ipAddr >> 8)).ToString() + "." + ((byte)(ipAddr >> 16)).ToString() + "." + ((byte)(ipAddr >> 24)).ToString();
                            });
                        }
                        break;
                    }
                case 0x3F050000:
                    {
                        // Same lowest-byte-first layout as the IP address; for example, 0x00FFFFFF
                        // becomes 255.255.255.0.
                        int subnet = msg.data;
                        if (labelSubnetValue.InvokeRequired)
                        {
                            labelSubnetValue.Invoke((MethodInvoker)delegate
                            {
                                labelSubnetValue.Text = ((byte)subnet).ToString() + "." + ((byte)(subnet >> 8)).ToString() + "." + ((byte)(subnet >> 16)).ToString() + "." + ((byte)(subnet >> 24)).ToString();
                            });
                        }
                        break;
                    }
                case 0x3F060000:
                    {
                        // Decoded the same way as the IP address.
                        int gateway = msg.data;
                        if (labelGatewayValue.InvokeRequired)
                        {
                            labelGatewayValue.Invoke((MethodInvoker)delegate
                            {
                                labelGatewayValue.Text = ((byte)gateway).ToString() + "." + ((byte)(gateway >> 8)).ToString() + "." + ((byte)(gateway >> 16)).ToString() + "." + ((byte)(gateway >> 24)).ToString();
                            });
                        }
                        break;
                    }
                case 0x3F010000:
                    {
                        int configControl = msg.data;
                        if (labelConfigurationTypeValue.InvokeRequired)
                        {
                            labelConfigurationTypeValue.Invoke((MethodInvoker)delegate
                            {
                                // Zero shows "Stored Value"; any other value, negative ones
                                // included, shows "DHCP".
                                if(configControl == 0)
                                    labelConfigurationTypeValue.Text = "Stored Value";
                                else
                                    labelConfigurationTypeValue.Text = "DHCP";
                            });
                        }
                        break;
                    }
                case 0x00000001:
                    {
                        if (labelInterfaceMacAddress.InvokeRequired)
                        {
                            List<byte> value = msg.bytes;
                            // An empty reply is skipped, and the labels keep their previous text.
                            if (value.Count > 0)
                            {
                                softMutex = true;
                                // The block holds the MAC in bytes 0-5, the domain in bytes 6-54
                                // (49 bytes) and the station name in bytes 55-119 (65 bytes). A
                                // list shorter than 120 bytes makes GetRange throw
                                // ArgumentException before any label changes.
                                byte[] mac = value.GetRange(0, 6).ToArray();
                                // Zero padding in these fixed-size fields is decoded as NUL
                                // characters and stays in the label text.
                                string domain = System.Text.Encoding.Default.GetString(value.GetRange(6, 49).ToArray());
                                string nameOfStation = System.Text.Encoding.Default.GetString(value.GetRange(55, 65).ToArray());
                                string interfaceMacAddress = string.Empty;
                                // Joins upper-case hex pairs with colons and puts none after the
                                // last byte; for example, 00 1A 2B 3C 4D 5E gives
                                // 00:1A:2B:3C:4D:5E.
                                for (int i = 0; i < 6; i++)
                                {
                                    interfaceMacAddress = interfaceMacAddress + mac[i].ToString("X2") + (i == 5 ? "" : ":");
                                }
                                // Invoke runs the delegate on the thread that owns labelHostName.
                                // All three target labels sit in the same table, so this one
                                // marshalled call updates them together.
                                labelHostName.Invoke((MethodInvoker)delegate
                                {
                                    labelInterfaceMacAddress.Text = interfaceMacAddress;
                                    labelDomainNameValue.Text = domain;
                                    labelHostNameValue.Text = nameOfStation;
                                });
                                updateAvailable = true;
                                softMutex = false;
                            }
                        }
                        break;
                    }
            }
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////
        #region Private Methods

        private void textboxIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            try
            {
                // Blank or whitespace-only text is accepted without a check.
                if (textbox.Text.Trim() != String.Empty)
                {
                    // Non-numeric text, or a number outside the Int32 range, makes Convert throw,
                    // and the catch also cancels. For example, "300" is cancelled by the range
                    // check and "abc" by the catch.
                    int ip = Convert.ToInt32(textbox.Text);
                    if (ip < 0 || ip > 255)
                    {
                        // Cancelling keeps focus in the textbox until its text passes.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Sends the same seven requests as start, so the labels refresh as the replies come in.
        /// </summary>
        private void buttonLoadInfo_Click(object sender, EventArgs e)
        {
            commDriver.write(0, 0x40, 0x3F040000, 0);
            commDriver.write(0, 0x40, 0x3F050000, 0);
            commDriver.write(0, 0x40, 0x3F060000, 0);
            commDriver.write(0, 0x40, 0x00000001, 0);
            commDriver.write(0, 0x40, 0x3F090000, 0);
            commDriver.write(0, 0x40, 0x3F0A0000, 0);
            commDriver.write(0, 0x40, 0x3F010000, 0);
        }
        /// <summary>
        /// Designer components are disposed only on explicit disposal; the base class then releases
        /// the controls.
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
        /// Builds a two-column table with the titles in column 0 and their values in column 1 of
        /// the same row: IP in row 0, subnet in row 1, gateway in row 2, MAC in row 3, host in row
        /// 4, domain in row 5 and configuration type in row 6. The name-server rows 7 and 8 start
        /// hidden. The designer placeholder texts remain on screen until replies or Localize
        /// overwrite them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.labelEIPSettings = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelGatewayValue = new System.Windows.Forms.Label();
            this.labelSubnetValue = new System.Windows.Forms.Label();
            this.labelIPAddressValue = new System.Windows.Forms.Label();
            this.labelNameServer1Value = new System.Windows.Forms.Label();
            this.labelNameServer2Value = new System.Windows.Forms.Label();
            this.labelDomainNameValue = new System.Windows.Forms.Label();
            this.labelHostNameValue = new System.Windows.Forms.Label();
            this.labelGatewayAddress = new System.Windows.Forms.Label();
            this.labelInterfaceMacAddress = new System.Windows.Forms.Label();
            this.labelIPAddressTitle = new System.Windows.Forms.Label();
            this.labelSubnetTitle = new System.Windows.Forms.Label();
            this.labelNameServer2 = new System.Windows.Forms.Label();
            this.labelDomainName = new System.Windows.Forms.Label();
            this.labelHostName = new System.Windows.Forms.Label();
            this.labelInterfaceMACTitle = new System.Windows.Forms.Label();
            this.labelNameServer = new System.Windows.Forms.Label();
            this.labelConfigurationType = new System.Windows.Forms.Label();
            this.buttonLoadInfo = new System.Windows.Forms.Button();
            this.labelConfigurationTypeValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            // labelEIPSettings
            // 
            this.labelEIPSettings.AutoSize = true;
            this.labelEIPSettings.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEIPSettings.Location = new System.Drawing.Point(250, 24);
            this.labelEIPSettings.Name = "labelEIPSettings";
            this.labelEIPSettings.Size = new System.Drawing.Size(182, 22);
            this.labelEIPSettings.TabIndex = 73;
            this.labelEIPSettings.Text = "EtherNet/IP Settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 174F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.tableLayoutPanel1.Controls.Add(this.labelConfigurationTypeValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelGatewayValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelSubnetValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelIPAddressValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNameServer1Value, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelNameServer2Value, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDomainNameValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelHostNameValue, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelGatewayAddress, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInterfaceMacAddress, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelIPAddressTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSubnetTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNameServer2, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelDomainName, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelHostName, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelInterfaceMACTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelNameServer, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelConfigurationType, 0, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(19, 84);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(325, 272);
            this.tableLayoutPanel1.TabIndex = 76;
            // 
            // labelGatewayValue
            // 
            this.labelGatewayValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGatewayValue.AutoSize = true;
            this.labelGatewayValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGatewayValue.Location = new System.Drawing.Point(177, 68);
            this.labelGatewayValue.Name = "labelGatewayValue";
            this.labelGatewayValue.Size = new System.Drawing.Size(101, 14);
            this.labelGatewayValue.TabIndex = 124;
            this.labelGatewayValue.Text = "labelGatewayValue";
            // 
            // labelSubnetValue
            // 
            this.labelSubnetValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubnetValue.AutoSize = true;
            this.labelSubnetValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetValue.Location = new System.Drawing.Point(177, 38);
            this.labelSubnetValue.Name = "labelSubnetValue";
            this.labelSubnetValue.Size = new System.Drawing.Size(88, 14);
            this.labelSubnetValue.TabIndex = 124;
            this.labelSubnetValue.Text = "labelsubnetvalue";
            // 
            // labelIPAddressValue
            // 
            this.labelIPAddressValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPAddressValue.AutoSize = true;
            this.labelIPAddressValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIPAddressValue.Location = new System.Drawing.Point(177, 8);
            this.labelIPAddressValue.Name = "labelIPAddressValue";
            this.labelIPAddressValue.Size = new System.Drawing.Size(103, 14);
            this.labelIPAddressValue.TabIndex = 124;
            this.labelIPAddressValue.Text = "labelipaddressvalue";
            // 
            // labelNameServer1Value
            // 
            this.labelNameServer1Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameServer1Value.AutoSize = true;
            this.labelNameServer1Value.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameServer1Value.Location = new System.Drawing.Point(177, 249);
            this.labelNameServer1Value.Name = "labelNameServer1Value";
            this.labelNameServer1Value.Size = new System.Drawing.Size(76, 14);
            this.labelNameServer1Value.TabIndex = 124;
            this.labelNameServer1Value.Text = "labelhostname";
            this.labelNameServer1Value.Visible = false;
            // 
            // labelNameServer2Value
            // 
            this.labelNameServer2Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameServer2Value.AutoSize = true;
            this.labelNameServer2Value.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameServer2Value.Location = new System.Drawing.Point(177, 218);
            this.labelNameServer2Value.Name = "labelNameServer2Value";
            this.labelNameServer2Value.Size = new System.Drawing.Size(76, 14);
            this.labelNameServer2Value.TabIndex = 124;
            this.labelNameServer2Value.Text = "labelhostname";
            this.labelNameServer2Value.Visible = false;
            // 
            // labelDomainNameValue
            // 
            this.labelDomainNameValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDomainNameValue.AutoSize = true;
            this.labelDomainNameValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDomainNameValue.Location = new System.Drawing.Point(177, 158);
            this.labelDomainNameValue.Name = "labelDomainNameValue";
            this.labelDomainNameValue.Size = new System.Drawing.Size(115, 14);
            this.labelDomainNameValue.TabIndex = 5;
            this.labelDomainNameValue.Text = "labeldomainnamevalue";
            // 
            // labelHostNameValue
            // 
            this.labelHostNameValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHostNameValue.AutoSize = true;
            this.labelHostNameValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostNameValue.Location = new System.Drawing.Point(177, 128);
            this.labelHostNameValue.Name = "labelHostNameValue";
            this.labelHostNameValue.Size = new System.Drawing.Size(76, 14);
            this.labelHostNameValue.TabIndex = 123;
            this.labelHostNameValue.Text = "labelhostname";
            // 
            // labelGatewayAddress
            // 
            this.labelGatewayAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelGatewayAddress.AutoSize = true;
            this.labelGatewayAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGatewayAddress.Location = new System.Drawing.Point(3, 68);
            this.labelGatewayAddress.Name = "labelGatewayAddress";
            this.labelGatewayAddress.Size = new System.Drawing.Size(96, 14);
            this.labelGatewayAddress.TabIndex = 11;
            this.labelGatewayAddress.Text = "Gateway Address";
            // 
            // labelInterfaceMacAddress
            // 
            this.labelInterfaceMacAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInterfaceMacAddress.AutoSize = true;
            this.labelInterfaceMacAddress.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInterfaceMacAddress.Location = new System.Drawing.Point(177, 98);
            this.labelInterfaceMacAddress.Name = "labelInterfaceMacAddress";
            this.labelInterfaceMacAddress.Size = new System.Drawing.Size(92, 14);
            this.labelInterfaceMacAddress.TabIndex = 0;
            this.labelInterfaceMacAddress.Text = "labelinterfacemac";
            // 
            // labelIPAddressTitle
            // 
            this.labelIPAddressTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIPAddressTitle.AutoSize = true;
            this.labelIPAddressTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIPAddressTitle.Location = new System.Drawing.Point(3, 8);
            this.labelIPAddressTitle.Name = "labelIPAddressTitle";
            this.labelIPAddressTitle.Size = new System.Drawing.Size(59, 14);
            this.labelIPAddressTitle.TabIndex = 2;
            this.labelIPAddressTitle.Text = "IP Address";
            // 
            // labelSubnetTitle
            // 
            this.labelSubnetTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubnetTitle.AutoSize = true;
            this.labelSubnetTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetTitle.Location = new System.Drawing.Point(3, 38);
            this.labelSubnetTitle.Name = "labelSubnetTitle";
            this.labelSubnetTitle.Size = new System.Drawing.Size(69, 14);
            this.labelSubnetTitle.TabIndex = 3;
            this.labelSubnetTitle.Text = "Subnet Mask";
            // 
            // labelNameServer2
            // 
            this.labelNameServer2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameServer2.AutoSize = true;
            this.labelNameServer2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameServer2.Location = new System.Drawing.Point(3, 218);
            this.labelNameServer2.Name = "labelNameServer2";
            this.labelNameServer2.Size = new System.Drawing.Size(79, 14);
            this.labelNameServer2.TabIndex = 10;
            this.labelNameServer2.Text = "Name Server 2";
            this.labelNameServer2.Visible = false;
            // 
            // labelDomainName
            // 
            this.labelDomainName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDomainName.AutoSize = true;
            this.labelDomainName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDomainName.Location = new System.Drawing.Point(3, 158);
            this.labelDomainName.Name = "labelDomainName";
            this.labelDomainName.Size = new System.Drawing.Size(72, 14);
            this.labelDomainName.TabIndex = 8;
            this.labelDomainName.Text = "Domain Name";
            // 
            // labelHostName
            // 
            this.labelHostName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHostName.AutoSize = true;
            this.labelHostName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostName.Location = new System.Drawing.Point(3, 128);
            this.labelHostName.Name = "labelHostName";
            this.labelHostName.Size = new System.Drawing.Size(59, 14);
            this.labelHostName.TabIndex = 7;
            this.labelHostName.Text = "Host Name";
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
            // labelNameServer
            // 
            this.labelNameServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNameServer.AutoSize = true;
            this.labelNameServer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNameServer.Location = new System.Drawing.Point(3, 249);
            this.labelNameServer.Name = "labelNameServer";
            this.labelNameServer.Size = new System.Drawing.Size(70, 14);
            this.labelNameServer.TabIndex = 9;
            this.labelNameServer.Text = "Name Server";
            this.labelNameServer.Visible = false;
            // 
            // labelConfigurationType
            // 
            this.labelConfigurationType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurationType.AutoSize = true;
            this.labelConfigurationType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfigurationType.Location = new System.Drawing.Point(3, 188);
            this.labelConfigurationType.Name = "labelConfigurationType";
            this.labelConfigurationType.Size = new System.Drawing.Size(91, 14);
            this.labelConfigurationType.TabIndex = 12;
            this.labelConfigurationType.Text = "Configration Type";
            // 
            // buttonLoadInfo
            // 
            this.buttonLoadInfo.Location = new System.Drawing.Point(19, 362);
            this.buttonLoadInfo.Name = "buttonLoadInfo";
            this.buttonLoadInfo.Size = new System.Drawing.Size(174, 37);
            this.buttonLoadInfo.TabIndex = 121;
            this.buttonLoadInfo.Text = "Load Device Info";
            this.buttonLoadInfo.UseVisualStyleBackColor = true;
            this.buttonLoadInfo.Click += new System.EventHandler(this.buttonLoadInfo_Click);
            // 
            // labelConfigurationTypeValue
            // 
            this.labelConfigurationTypeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConfigurationTypeValue.AutoSize = true;
            this.labelConfigurationTypeValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfigurationTypeValue.Location = new System.Drawing.Point(177, 188);
            this.labelConfigurationTypeValue.Name = "labelConfigurationTypeValue";
            this.labelConfigurationTypeValue.Size = new System.Drawing.Size(115, 14);
            this.labelConfigurationTypeValue.TabIndex = 122;
            this.labelConfigurationTypeValue.Text = "labeldomainnamevalue";
            // 
            // ControlEIPSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(440, 400);
            this.Controls.Add(this.buttonLoadInfo);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.labelEIPSettings);
            this.Name = "ControlEIPSettings";
            this.Size = new System.Drawing.Size(441, 409);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
}
