/*
 * A Windows Forms control that opens and closes a TCP/IP link to a drive through a shared
 * communication driver, and finds and configures PROFINET devices with DCP over a raw Ethernet
 * adapter. On connect it sends four read requests. Their replies arrive through receiveMessage,
 * wait in a queue, and are decoded and logged by a 50 ms UI timer that start and stop switch on
 * and off. A scan sends one DCP identify multicast and collects replies for five seconds into
 * DCPDevices, which is mirrored into deviceTable. The grid's Set and Signal buttons rely on that
 * shared row order to find the device to address. Connection state is shared through FormMain and
 * ApplicationSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PcapDotNet.Core;
using PcapDotNet.Packets;
using MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet.DCP;
using System.Net.NetworkInformation;
using System.Data;
using System.Runtime.InteropServices;
using MotionControlInterface.driver;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Functions.Communication.Controls;
using MotionControlInterface.Drive;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver.can;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.utils;
using MotionControlInterface.Units;

namespace MotionControlInterface
{
	/// <summary>
	/// CANListenerItf supplies the receiveMessage entry point that feeds recMsgQueue; start and
	/// stop gate both the timer and the queuing of messages.
	/// </summary>
	public class ControlTCPIPCommunicationStartup : MotionControlInterface.Drive.Utilities.GUI.ControlTemplate, CANListenerItf 
	{
		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox groupBoxConnection;
		private System.Windows.Forms.Label labelStatusMessages;
		private MotionControlInterface.utils.gui.ExtendedForms.TextBoxEx textBoxStatusMessages;
		private System.Windows.Forms.Label labelTCPIPCommunication;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox checkBoxStopCyclicRequests;
		private System.Windows.Forms.PictureBox pictureBoxHelp;
		private System.Windows.Forms.Timer updateTimer;
		private MotionControlInterface.Drive.Functions.Communication.Controls.ControlStatusword controlStatusword;
		private System.Windows.Forms.CheckBox checkBoxLogCommunication;
		private System.Windows.Forms.TextBox textBoxIPAddress;
		private System.Windows.Forms.Label labelIP;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Button buttonDisconnect;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.GroupBox groupBoxMessages;
		private System.Windows.Forms.Label labelReplyTime;
		private System.Windows.Forms.TextBox textBoxReplyTime;
		private System.Windows.Forms.GroupBox groupBoxScanDevices;
		private System.Windows.Forms.Label labelScanDevices;
		private System.Windows.Forms.DataGridView dataGridViewPNDevices;
		private System.Windows.Forms.Button buttonScanDevices;
		private System.Windows.Forms.Label labelNetworkAdapter;
		private System.Windows.Forms.ComboBox comboBoxNetworkAdapter;
		private System.Windows.Forms.ProgressBar progressBarScanDevices;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components such as the timer are released only on an explicit dispose; the
			// base call runs in both cases.
			if( disposing )
            {
				if(components != null)
                {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout of three group boxes (connection, device scan, messages), with click,
		/// tick, selection and row-header events wired to the handlers below; the grid's button
		/// columns and its CellClick handler are added later in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxConnection = new System.Windows.Forms.GroupBox();
			this.textBoxIPAddress = new System.Windows.Forms.TextBox();
			this.labelIP = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.controlStatusword = new MotionControlInterface.Drive.Functions.Communication.Controls.ControlStatusword();
			this.checkBoxLogCommunication = new System.Windows.Forms.CheckBox();
			this.buttonDisconnect = new System.Windows.Forms.Button();
			this.buttonConnect = new System.Windows.Forms.Button();
			this.labelStatusMessages = new System.Windows.Forms.Label();
			this.textBoxStatusMessages = new MotionControlInterface.utils.gui.ExtendedForms.TextBoxEx();
			this.labelTCPIPCommunication = new System.Windows.Forms.Label();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.checkBoxStopCyclicRequests = new System.Windows.Forms.CheckBox();
			this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.groupBoxMessages = new System.Windows.Forms.GroupBox();
			this.labelReplyTime = new System.Windows.Forms.Label();
			this.textBoxReplyTime = new System.Windows.Forms.TextBox();
			this.groupBoxScanDevices = new System.Windows.Forms.GroupBox();
			this.labelNetworkAdapter = new System.Windows.Forms.Label();
			this.comboBoxNetworkAdapter = new System.Windows.Forms.ComboBox();
			this.buttonScanDevices = new System.Windows.Forms.Button();
			this.dataGridViewPNDevices = new System.Windows.Forms.DataGridView();
			this.labelScanDevices = new System.Windows.Forms.Label();
			this.progressBarScanDevices = new System.Windows.Forms.ProgressBar();
			this.groupBoxConnection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
			this.groupBoxMessages.SuspendLayout();
			this.groupBoxScanDevices.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPNDevices)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxConnection
			// 
			this.groupBoxConnection.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.groupBoxConnection.Controls.Add(this.textBoxIPAddress);
			this.groupBoxConnection.Controls.Add(this.labelIP);
			this.groupBoxConnection.Controls.Add(this.labelPort);
			this.groupBoxConnection.Controls.Add(this.textBoxPort);
			this.groupBoxConnection.Controls.Add(this.controlStatusword);
			this.groupBoxConnection.Controls.Add(this.checkBoxLogCommunication);
			this.groupBoxConnection.Controls.Add(this.buttonDisconnect);
			this.groupBoxConnection.Controls.Add(this.buttonConnect);
			this.groupBoxConnection.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxConnection.Location = new System.Drawing.Point(10, 68);
			this.groupBoxConnection.Name = "groupBoxConnection";
			this.groupBoxConnection.Size = new System.Drawing.Size(740, 186);
			this.groupBoxConnection.TabIndex = 0;
			this.groupBoxConnection.TabStop = false;
			// 
			// textBoxIPAddress
			// 
			this.textBoxIPAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxIPAddress.Location = new System.Drawing.Point(223, 22);
			this.textBoxIPAddress.Name = "textBoxIPAddress";
			this.textBoxIPAddress.Size = new System.Drawing.Size(177, 20);
			this.textBoxIPAddress.TabIndex = 1;
			// 
			// labelIP
			// 
			this.labelIP.AutoSize = true;
			this.labelIP.Location = new System.Drawing.Point(200, 25);
			this.labelIP.Name = "labelIP";
			this.labelIP.Size = new System.Drawing.Size(15, 14);
			this.labelIP.TabIndex = 0;
			this.labelIP.Text = "IP";
			// 
			// labelPort
			// 
			this.labelPort.AutoSize = true;
			this.labelPort.Location = new System.Drawing.Point(406, 25);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(26, 14);
			this.labelPort.TabIndex = 0;
			this.labelPort.Text = "Port";
			// 
			// textBoxPort
			// 
			this.textBoxPort.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxPort.Enabled = false;
			this.textBoxPort.Location = new System.Drawing.Point(434, 22);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(98, 20);
			this.textBoxPort.TabIndex = 1;
			// 
			// controlStatusword
			// 
			this.controlStatusword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.controlStatusword.Location = new System.Drawing.Point(9, 47);
			this.controlStatusword.Name = "controlStatusword";
			this.controlStatusword.Size = new System.Drawing.Size(719, 133);
			this.controlStatusword.TabIndex = 75;
			// 
			// checkBoxLogCommunication
			// 
			this.checkBoxLogCommunication.AutoSize = true;
			this.checkBoxLogCommunication.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxLogCommunication.Location = new System.Drawing.Point(554, 24);
			this.checkBoxLogCommunication.Name = "checkBoxLogCommunication";
			this.checkBoxLogCommunication.Size = new System.Drawing.Size(115, 18);
			this.checkBoxLogCommunication.TabIndex = 78;
			this.checkBoxLogCommunication.Text = "log Communication";
			this.checkBoxLogCommunication.UseVisualStyleBackColor = true;
			// 
			// buttonDisconnect
			// 
			this.buttonDisconnect.Location = new System.Drawing.Point(103, 19);
			this.buttonDisconnect.Name = "buttonDisconnect";
			this.buttonDisconnect.Size = new System.Drawing.Size(91, 23);
			this.buttonDisconnect.TabIndex = 3;
			this.buttonDisconnect.Text = "Disconnect";
			this.buttonDisconnect.UseVisualStyleBackColor = true;
			this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
			// 
			// buttonConnect
			// 
			this.buttonConnect.Location = new System.Drawing.Point(6, 19);
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Size = new System.Drawing.Size(91, 23);
			this.buttonConnect.TabIndex = 3;
			this.buttonConnect.Text = "Connect";
			this.buttonConnect.UseVisualStyleBackColor = true;
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			// 
			// labelStatusMessages
			// 
			this.labelStatusMessages.AutoSize = true;
			this.labelStatusMessages.Location = new System.Drawing.Point(15, 23);
			this.labelStatusMessages.Name = "labelStatusMessages";
			this.labelStatusMessages.Size = new System.Drawing.Size(91, 14);
			this.labelStatusMessages.TabIndex = 1;
			this.labelStatusMessages.Text = "Status messages";
			// 
			// textBoxStatusMessages
			// 
			this.textBoxStatusMessages.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxStatusMessages.Location = new System.Drawing.Point(9, 46);
			this.textBoxStatusMessages.Multiline = true;
			this.textBoxStatusMessages.Name = "textBoxStatusMessages";
			this.textBoxStatusMessages.ReadOnly = true;
			this.textBoxStatusMessages.Size = new System.Drawing.Size(560, 123);
			this.textBoxStatusMessages.TabIndex = 2;
			// 
			// labelTCPIPCommunication
			// 
			this.labelTCPIPCommunication.AutoSize = true;
			this.labelTCPIPCommunication.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTCPIPCommunication.Location = new System.Drawing.Point(70, 25);
			this.labelTCPIPCommunication.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
			this.labelTCPIPCommunication.Name = "labelTCPIPCommunication";
			this.labelTCPIPCommunication.Size = new System.Drawing.Size(167, 18);
			this.labelTCPIPCommunication.TabIndex = 3;
			this.labelTCPIPCommunication.Text = "TCPIP Communication";
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(575, 146);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(93, 23);
			this.buttonClear.TabIndex = 5;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonBack
			// 
			this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonBack.Image = MotionControlInterface.Properties.Resources.iconBack;
			this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonBack.Location = new System.Drawing.Point(280, 17);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(140, 40);
			this.buttonBack.TabIndex = 70;
			this.buttonBack.Text = "Main menu";
			this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBack.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = MotionControlInterface.Properties.Resources.iconCommunication;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(45, 45);
			this.pictureBox1.TabIndex = 72;
			this.pictureBox1.TabStop = false;
			// 
			// checkBoxStopCyclicRequests
			// 
			this.checkBoxStopCyclicRequests.AutoSize = true;
			this.checkBoxStopCyclicRequests.Location = new System.Drawing.Point(575, 123);
			this.checkBoxStopCyclicRequests.Name = "checkBoxStopCyclicRequests";
			this.checkBoxStopCyclicRequests.Size = new System.Drawing.Size(125, 18);
			this.checkBoxStopCyclicRequests.TabIndex = 73;
			this.checkBoxStopCyclicRequests.Text = "Stop cyclic requests";
			this.checkBoxStopCyclicRequests.UseVisualStyleBackColor = true;
			this.checkBoxStopCyclicRequests.CheckedChanged += new System.EventHandler(this.checkBoxStopCyclicRequests_CheckedChanged);
			// 
			// pictureBoxHelp
			// 
			this.pictureBoxHelp.BackgroundImage = MotionControlInterface.Properties.Resources.iconHelp;
			this.pictureBoxHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxHelp.Location = new System.Drawing.Point(432, 25);
			this.pictureBoxHelp.Name = "pictureBoxHelp";
			this.pictureBoxHelp.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxHelp.TabIndex = 11;
			this.pictureBoxHelp.TabStop = false;
			this.pictureBoxHelp.Click += new System.EventHandler(this.labelHelp_Click);
			// 
			// updateTimer
			// 
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
			// 
			// groupBoxMessages
			// 
			this.groupBoxMessages.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.groupBoxMessages.Controls.Add(this.labelReplyTime);
			this.groupBoxMessages.Controls.Add(this.textBoxReplyTime);
			this.groupBoxMessages.Controls.Add(this.textBoxStatusMessages);
			this.groupBoxMessages.Controls.Add(this.labelStatusMessages);
			this.groupBoxMessages.Controls.Add(this.checkBoxStopCyclicRequests);
			this.groupBoxMessages.Controls.Add(this.buttonClear);
			this.groupBoxMessages.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxMessages.Location = new System.Drawing.Point(10, 475);
			this.groupBoxMessages.Name = "groupBoxMessages";
			this.groupBoxMessages.Size = new System.Drawing.Size(740, 184);
			this.groupBoxMessages.TabIndex = 75;
			this.groupBoxMessages.TabStop = false;
			// 
			// labelReplyTime
			// 
			this.labelReplyTime.AutoSize = true;
			this.labelReplyTime.Location = new System.Drawing.Point(419, 23);
			this.labelReplyTime.Name = "labelReplyTime";
			this.labelReplyTime.Size = new System.Drawing.Size(79, 14);
			this.labelReplyTime.TabIndex = 76;
			this.labelReplyTime.Text = "Reply time [ms]";
			// 
			// textBoxReplyTime
			// 
			this.textBoxReplyTime.Location = new System.Drawing.Point(503, 20);
			this.textBoxReplyTime.Name = "textBoxReplyTime";
			this.textBoxReplyTime.Size = new System.Drawing.Size(66, 20);
			this.textBoxReplyTime.TabIndex = 74;
			// 
			// groupBoxScanDevices
			// 
			this.groupBoxScanDevices.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.groupBoxScanDevices.Controls.Add(this.progressBarScanDevices);
			this.groupBoxScanDevices.Controls.Add(this.labelNetworkAdapter);
			this.groupBoxScanDevices.Controls.Add(this.comboBoxNetworkAdapter);
			this.groupBoxScanDevices.Controls.Add(this.buttonScanDevices);
			this.groupBoxScanDevices.Controls.Add(this.dataGridViewPNDevices);
			this.groupBoxScanDevices.Controls.Add(this.labelScanDevices);
			this.groupBoxScanDevices.Location = new System.Drawing.Point(10, 260);
			this.groupBoxScanDevices.Name = "groupBoxScanDevices";
			this.groupBoxScanDevices.Size = new System.Drawing.Size(740, 209);
			this.groupBoxScanDevices.TabIndex = 76;
			this.groupBoxScanDevices.TabStop = false;
			// 
			// labelNetworkAdapter
			// 
			this.labelNetworkAdapter.AutoSize = true;
			this.labelNetworkAdapter.Location = new System.Drawing.Point(104, 29);
			this.labelNetworkAdapter.Name = "labelNetworkAdapter";
			this.labelNetworkAdapter.Size = new System.Drawing.Size(87, 13);
			this.labelNetworkAdapter.TabIndex = 6;
			this.labelNetworkAdapter.Text = "Network Adpater";
			// 
			// comboBoxNetworkAdapter
			// 
			this.comboBoxNetworkAdapter.FormattingEnabled = true;
			this.comboBoxNetworkAdapter.Location = new System.Drawing.Point(195, 26);
			this.comboBoxNetworkAdapter.Name = "comboBoxNetworkAdapter";
			this.comboBoxNetworkAdapter.Size = new System.Drawing.Size(309, 21);
			this.comboBoxNetworkAdapter.TabIndex = 5;
			this.comboBoxNetworkAdapter.SelectedIndexChanged += new System.EventHandler(this.comboBoxNetworkAdapter_SelectedIndexChanged);
			// 
			// buttonScanDevices
			// 
			this.buttonScanDevices.Location = new System.Drawing.Point(618, 24);
			this.buttonScanDevices.Name = "buttonScanDevices";
			this.buttonScanDevices.Size = new System.Drawing.Size(110, 23);
			this.buttonScanDevices.TabIndex = 4;
			this.buttonScanDevices.Text = "Scan";
			this.buttonScanDevices.UseVisualStyleBackColor = true;
			this.buttonScanDevices.Click += new System.EventHandler(this.buttonScanDevices_Click);
			// 
			// dataGridViewPNDevices
			// 
			this.dataGridViewPNDevices.AllowUserToAddRows = false;
			this.dataGridViewPNDevices.AllowUserToDeleteRows = false;
			this.dataGridViewPNDevices.AllowUserToResizeRows = false;
			this.dataGridViewPNDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewPNDevices.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewPNDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPNDevices.Location = new System.Drawing.Point(18, 53);
			this.dataGridViewPNDevices.Name = "dataGridViewPNDevices";
			this.dataGridViewPNDevices.Size = new System.Drawing.Size(710, 150);
			this.dataGridViewPNDevices.TabIndex = 3;
			this.dataGridViewPNDevices.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewPNDevices_RowHeaderMouseClick);
			// 
			// labelScanDevices
			// 
			this.labelScanDevices.AutoSize = true;
			this.labelScanDevices.Location = new System.Drawing.Point(15, 16);
			this.labelScanDevices.Name = "labelScanDevices";
			this.labelScanDevices.Size = new System.Drawing.Size(74, 13);
			this.labelScanDevices.TabIndex = 2;
			this.labelScanDevices.Text = "Scan Devices";
			// 
			// progressBarScanDevices
			// 
			this.progressBarScanDevices.Location = new System.Drawing.Point(511, 24);
			this.progressBarScanDevices.Name = "progressBarScanDevices";
			this.progressBarScanDevices.Size = new System.Drawing.Size(100, 23);
			this.progressBarScanDevices.TabIndex = 7;
			// 
			// ControlTCPIPCommunicationStartup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxScanDevices);
			this.Controls.Add(this.pictureBoxHelp);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.labelTCPIPCommunication);
			this.Controls.Add(this.groupBoxConnection);
			this.Controls.Add(this.groupBoxMessages);
			this.Name = "ControlTCPIPCommunicationStartup";
			this.Size = new System.Drawing.Size(767, 685);
			this.groupBoxConnection.ResumeLayout(false);
			this.groupBoxConnection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
			this.groupBoxMessages.ResumeLayout(false);
			this.groupBoxMessages.PerformLayout();
			this.groupBoxScanDevices.ResumeLayout(false);
			this.groupBoxScanDevices.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPNDevices)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// Filled by getCommStatus on every tick and reused, so no new object is made per tick.
        /// </summary>
        private CommBufferState commStatus = new CommBufferState();
		/// <summary>
		/// Timer period in milliseconds; 50 ms gives about 20 drains of the queue per second.
		/// </summary>
		private const int TIMER_INTERVAL = 50;
		private MotionControlInterface.driver.CommInterface commDriver;

		/// <summary>
		/// Buffers driver messages between receiveMessage and updateTimer_Tick, which empties it
		/// completely on each tick.
		/// </summary>
		private MotionControlInterface.Drive.Utilities.ThreadSafeQueue<CommMessage> recMsgQueue = new ThreadSafeQueue<CommMessage>();

		/// <summary>
		/// Capture-capable adapters in the same order as the combo box items, so combo index i
		/// selects allDevices[i]. Stays null if the capture library could not be loaded.
		/// </summary>
		private IList<LivePacketDevice> allDevices;
		public DataTable deviceTable;
		/// <summary>
		/// Grid indexes of the Set and Signal button columns, compared in dataGridPNDevices_Click
		/// to tell which button was pressed.
		/// </summary>
		private int SetColumnIndex;
		private int SignalColumnIndex;
		/// <summary>
		/// Devices from the last scan; a list index equals the deviceTable row index and the grid
		/// row index.
		/// </summary>
		private List<DCPDevice> DCPDevices = new List<DCPDevice>();

		/// <summary>
		/// Raised with a null sender when a device-type reply differs from the stored setting.
		/// </summary>
		public event System.EventHandler DeviceCommTypeChanged;

		public ControlTCPIPCommunicationStartup(MotionControlInterface.driver.CommInterface commDrv, MotionControlInterface.utils.canopen.CANopenObjectDictionary dict) 
		{
			InitializeComponent();
			Localize();
			this.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Dock = DockStyle.Fill;

            commDriver = commDrv;
			
			// Restores the last used IP and port; the port box is disabled in the designer, so
			// only the IP can be edited.
			textBoxIPAddress.Text = ApplicationSettings.IPAddress;
			textBoxPort.Text = ApplicationSettings.TCPPort;

			//Communication her marknad som disconnected inte som connected.

			buttonDisconnect.Enabled = false;
			buttonConnect.Enabled = true;
			textBoxStatusMessages.Text = String.Empty;

			buttonBack.Enabled = true;

			try 
			{
				// Throws when the packet capture library is missing; allDevices then stays null
				// and the user is told once.
				allDevices = LivePacketDevice.AllLocalMachine;
			}
			catch
			{
				MessageBox.Show(LocalizedText.MsgBox_PcapNotInstalled, "WinPcap", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			dataGridViewPNDevices.DataSource = null;
			deviceTable = new DataTable("PNDevices");
			deviceTable.Columns.Add(new DataColumn("Name", typeof(String)));
            deviceTable.Columns.Add(new DataColumn("Type", typeof(String)));
			deviceTable.Columns.Add(new DataColumn("MAC", typeof(String)));
			deviceTable.Columns.Add(new DataColumn("IP Address", typeof(String)));
			deviceTable.Columns.Add(new DataColumn("Subnet Mask", typeof(String)));
			deviceTable.Columns.Add(new DataColumn("Standard Gateway", typeof(String)));
			dataGridViewPNDevices.DataSource = deviceTable;

			// Button columns are added after binding, so they follow the six data columns;
			// Columns.Add returns their index, normally 6 and 7.
			DataGridViewButtonColumn setButton = new DataGridViewButtonColumn();
			setButton.Text = "Set";
			setButton.UseColumnTextForButtonValue = true;
			SetColumnIndex = this.dataGridViewPNDevices.Columns.Add(setButton);

			DataGridViewButtonColumn signalButton = new DataGridViewButtonColumn();
			signalButton.Text = "Signal";
			signalButton.UseColumnTextForButtonValue = true;
			SignalColumnIndex = this.dataGridViewPNDevices.Columns.Add(signalButton);

			// Columns 1 and 2 are Type and MAC. Name, IP, subnet and gateway stay editable because
			// the Set button reads them back from the row.
			dataGridViewPNDevices.Columns[1].ReadOnly = true;
			dataGridViewPNDevices.Columns[2].ReadOnly = true;
			dataGridViewPNDevices.CellClick += new DataGridViewCellEventHandler(dataGridPNDevices_Click);
			
			foreach (DataGridViewColumn column in dataGridViewPNDevices.Columns)
			{
			    // Sorting is disabled so a grid row index keeps pointing at the same deviceTable
			    // row and DCPDevices entry.
			    column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			try
            {
                // If capture failed above, allDevices is null; Count then throws and the empty
                // catch leaves the combo box empty.
                if (allDevices.Count == 0) 
				{    
                } 
				else 
				{
					for (int i = 0; i != allDevices.Count; ++i)
					{
						LivePacketDevice mySelectedDevices = allDevices[i];
						comboBoxNetworkAdapter.Items.Add(mySelectedDevices.Description);
					}
				}
			}
			catch (Exception)
			{
			}
            // Falls back to the first adapter when the saved index is too large: a saved 3 with
            // two adapters gives 0, and no adapters gives -1. Setting SelectedIndex fires
            // comboBoxNetworkAdapter_SelectedIndexChanged, which stores the index back.
            if (ApplicationSettings.NetworkAdapterNumber < comboBoxNetworkAdapter.Items.Count)
            {
                comboBoxNetworkAdapter.SelectedIndex = ApplicationSettings.NetworkAdapterNumber;
            }
            else
            {

                comboBoxNetworkAdapter.SelectedIndex = comboBoxNetworkAdapter.Items.Count > 0 ? 0 : -1;
            }

			// An initial scan runs during construction, with its receive loop taking up to five
			// seconds; with no adapter selected it only shows a message box.
			buttonScanDevices_Click(null, EventArgs.Empty);


		}

		#region Public Functions

		public override void start()
		{
			// Removing before adding keeps the handler attached exactly once when start is called
			// repeatedly.
			buttonBack.Click -= this.backButtonClick;
			buttonBack.Click += this.backButtonClick;

			updateTimer.Interval = TIMER_INTERVAL;
			// Each tick drains recMsgQueue; receiveMessage queues only while the timer runs.
			updateTimer.Start();
		}

		/// <summary>
		/// Stop periodic program alive.
		/// </summary>
		public override void stop()
		{
			// Once stopped, receiveMessage discards incoming messages because the timer is
			// disabled.
			updateTimer.Stop();
		}

		/// <summary>
		/// Set the text for the Push Buttons and the Lables of the Controls
		/// </summary>
		public override void Localize()
		{
			buttonConnect.Text = LocalizedText.Button_Txt_CAN_Connect;
			buttonDisconnect.Text = LocalizedText.Button_Txt_CAN_Disconnect;

		}
		#endregion

		
		public void receiveMessage(MotionControlInterface.driver.CommMessage msg) 
		{
			// Messages that arrive while stopped are dropped, so the queue does not grow while
			// nothing drains it.
			if (updateTimer.Enabled)
				recMsgQueue.push(msg);
		}
		#region Event Handling
		/// <summary>
		/// Function opens the TCP connection to the entered IP address and port.
		/// Only execute when the driver oppened the port correctly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        public void buttonConnect_Click(object sender, System.EventArgs e)
        {
            // Disabled during the attempt so a second click cannot start another connect; it is
            // re-enabled only on failure.
            buttonConnect.Enabled = false;
            string comErrString = string.Empty;
            bool logCom = checkBoxLogCommunication.Checked;
            // The driver address string is the IP text, an underscore and the port text; any error
            // text comes back through comErrString.
            CommPortState commResult = commDriver.connect(textBoxIPAddress.Text + "_" + textBoxPort.Text, logCom, ref comErrString);
            if (commResult != CommPortState.OPEN_SUCCESS)
            {
                textBoxStatusMessages.AppendText(comErrString);
                buttonConnect.Enabled = true;
                FormMain.CommConnectionActive = false;
                FormMain.connectionData = "";
                textBoxIPAddress.ReadOnly = false;
                textBoxIPAddress.Enabled = true;

            }
            else
            {
                commDriver.clearMessageQueue();
                FormMain.CommConnectionActive = true;
                FormMain.connectionData = "TCP IP:" + textBoxIPAddress.Text + " Port:" + textBoxPort.Text;
                textBoxStatusMessages.AppendText("Connected to IP:" + textBoxIPAddress.Text + " Port:" + textBoxPort.Text + "\r\n");
                buttonDisconnect.Enabled = true;
                // Four requests for keys handled in updateTimer_Tick: device type, software
                // string, spindle pitch and maximum stroke. Their replies update settings and
                // units there.
                commDriver.write(0, 0x40, 0x3E000000, 0);
                commDriver.write(0, 0x40, 0x100A0000, 0);
                commDriver.write(0, 0x40, 0x39100000, 0);
                commDriver.write(0, 0x40, 0x39110000, 0);
                // The IP box is locked while connected; RowHeaderMouseClick also checks the
                // connection flag before changing it.
                textBoxIPAddress.ReadOnly = true;
                textBoxIPAddress.Enabled = false;

            }

            // Saved whether or not the connection succeeded.
            ApplicationSettings.IPAddress = textBoxIPAddress.Text;
            ApplicationSettings.TCPPort = textBoxPort.Text;

        }

        public void buttonDisconnect_Click(object sender, System.EventArgs e)
        {
            // Returns the UI and the shared FormMain flags to the same disconnected state that a
            // failed connect leaves.
            commDriver.close();
            buttonConnect.Enabled = true;
            buttonDisconnect.Enabled = false;
            textBoxStatusMessages.AppendText("Disconnected.\r\n");
            FormMain.CommConnectionActive = false;
            FormMain.connectionData = "";
            textBoxIPAddress.ReadOnly = false;
            textBoxIPAddress.Enabled = true;


        }

        /// <summary>
        /// Function clear the print text window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            textBoxStatusMessages.Clear();
        }

        private void checkBoxStopCyclicRequests_CheckedChanged(object sender, EventArgs e)
        {
			FormMain.StopCyclicRequests = checkBoxStopCyclicRequests.Checked;
        }
		#endregion
		#region Events
        private void updateTimer_Tick(object sender, System.EventArgs e)
        {
            // Drains every queued message on each tick, so a burst is handled within one tick.
            while (recMsgQueue.size() > 0)
            {
                MotionControlInterface.driver.CommMessage msg = recMsgQueue.pop();
                switch (msg.key)
                {
                    case 0x3E000000: // device type
                        // Only a change updates the setting and raises DeviceCommTypeChanged, so
                        // repeated identical replies raise no event.
                        if ((int)ApplicationSettings.DeviceCommType != msg.data)
                        {
                            ApplicationSettings.DeviceCommType = (ApplicationSettings.DEVICE_COMM_TYPE)msg.data;
                            if (DeviceCommTypeChanged != null)
                                DeviceCommTypeChanged(null, EventArgs.Empty);
                        }
                        break;
                    case 0x100A0000: // software
                        // The reply bytes are read as an ASCII string and passed to the
                        // compatibility check; a failure only shows a warning.
                        if (!SoftwareVersion.CheckSoftwareCompatibility(System.Text.Encoding.ASCII.GetString(msg.bytes.ToArray())))
                            MessageBox.Show(LocalizedText.MsgBox_Software_Not_Compatible, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 0x39100000: // motor spindle pitch
                        UnitManager.LinearSpindlePitch = msg.data;
                        break;
                    case 0x39110000: // motor maximum stroke
                        UnitManager.LinearMaximumStroke = msg.data;
                        break;
                    // The statusword control receives two keys: 0x60610000 goes to setText and
                    // 0x60410000 goes to set.
                    case 0x60610000:
                        controlStatusword.setText(msg.data);
                        break;
                    case 0x60410000:
                        controlStatusword.set(msg.data);
                        break;
                    // A value of 1 shows the user-units warning; other values are ignored.
                    case 0x3B0C0001:
                        if (msg.data == 1)
                        {
                            MessageBox.Show("user units active\n position command and actual values in user units", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    default:
                        break;
                }

                // Every message is logged in hex, whether or not a case above handled it. For id
                // 0x12 with bytes 0x0A and 0xFF, key 0x60410000 and data 255, the line is "Id:0x12
                // Len:2   0xA  0xFF  key:0x60410000  val:0xFF  val:255", because "X" formatting
                // adds no leading zero.
                string tmpText = "Id:0x" + msg.id.ToString("X") + "  Len:" + msg.bytes.Count + "   ";
                for (int ii = 0; ii < msg.bytes.Count; ii++)
                {
                    tmpText += "0x" + msg.bytes[ii].ToString("X") + "  ";
                }
                tmpText += "key:0x" + msg.key.ToString("X") + "  val:0x" + msg.data.ToString("X") + "  val:" + msg.data.ToString();

                // Passes a limit of 10000 to the append so the log box does not grow without
                // bound.
                textBoxStatusMessages.AppendTextWithLimit(tmpText + "\n", 10000);
            }
            // Shows the reply time and the pending count as "t:<time>   p:<pending>".
            commDriver.getCommStatus(ref commStatus);
            textBoxReplyTime.Text = "t:" + Convert.ToString(commStatus.replyTime) + "   p:" + Convert.ToString(commStatus.replyPending);
        }
		#endregion

        private void labelHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, HelpSupport.GetLanguageBasedHelp(), HelpSupport.GetURLForContent(CHMContentKeys.CONTENT_COMMUNICATION));
        }

        #region DCP

        private void buttonScanDevices_Click(object sender, System.EventArgs e)
        {
            try
            {
                // DCPDevices is cleared first, but deviceTable is only rebuilt at the end of a
                // scan that completes.
                DCPDevices.Clear();
                //Gets the selected interface from the list
                if (comboBoxNetworkAdapter.SelectedIndex < 0)
                {
                    MessageBox.Show("Please Select a Network Adapter");
                    return;
                }
                PacketDevice selectedDevice = allDevices[comboBoxNetworkAdapter.SelectedIndex];
                String address = String.Empty;

                // Finds this adapter's own MAC by matching the capture device name against each
                // interface Id; the last match wins, and the address stays empty if none matches.
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (selectedDevice.Name.Contains(ni.Id))
                    {
                        address = ni.GetPhysicalAddress().ToString();
                    }
                }

                // The identify request is built with this host's MAC as its source.
                DCPProtocolMulticast identReq = new DCPProtocolMulticast(address);

                // Arguments are the snapshot length (65536 bytes), promiscuous mode and a 1000 ms
                // read timeout. Each captured frame is kept whole.
                PacketCommunicator communicator = selectedDevice.Open(65536,
                                                                      PacketDeviceOpenAttributes.Promiscuous,
                                                                      1000);

                // The timestamp only labels the outgoing packet.
                DateTime timestampSend = DateTime.Now;

                Byte[] buffer = identReq.GetBytes();
                Packet packet = new Packet(buffer, timestampSend, DataLinkKind.Ethernet); // Data link type.

                communicator.SendPacket(packet);


                Packet replyPacket;
                DateTime start = DateTime.Now;
                // Replies are collected for a fixed five seconds; each ReceivePacket call waits up
                // to the 1000 ms read timeout.
                TimeSpan maxWaitTimespan = new TimeSpan(0, 0, 5);

                while (DateTime.Now - start < maxWaitTimespan)
                {
                    PacketCommunicatorReceiveResult result = communicator.ReceivePacket(out replyPacket);

                    switch (result)
                    {
                        // On timeout the loop continues at once and skips the progress bar update.
                        case PacketCommunicatorReceiveResult.Timeout:
                            // Timeout elapsed
                            continue;
                        case PacketCommunicatorReceiveResult.Ok:
                            Byte[] replayBuffer = new Byte[replyPacket.Length];
                            replyPacket.CopyTo(replayBuffer, 0);

                            // Bytes 0–5 of an Ethernet frame are the destination MAC; only frames
                            // addressed to this adapter are kept, since promiscuous capture also
                            // delivers other traffic.
                            byte[] comparison = replayBuffer.Skip(0).Take(6).ToArray();

                            if (comparison.SequenceEqual(
                                    DCPHelperFunction.GetMacArray(address)))
                            {
                                
                                // Bytes 12–13 hold the EtherType, here 0x8892 for PROFINET, and
                                // byte 14 must also match before the frame is parsed as an
                                // identify response.
                                if(replayBuffer[12]==0X88 && replayBuffer[13]== 0X92 && replayBuffer[14]==0xFE)
                                {
                                    DCPProtocolIdentResponse identResp = new DCPProtocolIdentResponse(replayBuffer);
                                    DCPDevice tempDCPDevice = new DCPDevice(identResp.GetMacAddress(), identResp.GetIpAddress(), identResp.GetSubnetMask(), identResp.GetStandardGateway(), identResp.GetName(), identResp.GetDeviceType());
                                    DCPDevices.Add(tempDCPDevice);
                                }
                                
                            }
                            // This break leaves the switch, not the while loop, so collection goes
                            // on until five seconds have passed.
                            break;
                    }
                    // Elapsed share of the five seconds as a percentage: 2.5 s gives 50. It is
                    // clamped to 100 because the last pass can run past the limit.
                    int timeindex = Convert.ToInt32(((DateTime.Now - start).TotalMilliseconds / maxWaitTimespan.TotalMilliseconds) * 100);
                    if (timeindex < 100)
                    {
                        progressBarScanDevices.Value = timeindex;
                    }
                    else
                    {
                        progressBarScanDevices.Value = 100;
                    }
                }
                // Rows are built in DCPDevices order, which keeps a row index equal to the list
                // index.
                progressBarScanDevices.Value = 100;
                deviceTable.Rows.Clear();
                foreach (DCPDevice tempDCPDevice in DCPDevices)
                {
                    DataRow row = deviceTable.NewRow();

					// Trim removes leading and trailing 0x02 characters from the name and type
					// strings.
					row.SetField<String>(deviceTable.Columns[0].ColumnName, tempDCPDevice.GetDeviceNameString().Trim('\x02'));
					row.SetField<String>(deviceTable.Columns[1].ColumnName, tempDCPDevice.GetDeviceTypeString().Trim('\x02'));
					row.SetField<String>(deviceTable.Columns[2].ColumnName, tempDCPDevice.GetDeviceMacString());
					row.SetField<String>(deviceTable.Columns[3].ColumnName, tempDCPDevice.GetIpAddressString());
					row.SetField<String>(deviceTable.Columns[4].ColumnName, tempDCPDevice.GetSubnetMaskString());
					row.SetField<String>(deviceTable.Columns[5].ColumnName, tempDCPDevice.GetStandardGatewayString());
                    deviceTable.Rows.Add(row);
                }
                dataGridViewPNDevices.DataSource = deviceTable;
				dataGridViewPNDevices.AutoResizeColumns();

            }
            catch (Exception ex)
            {
                // Any failure, including a null adapter list, shows the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Handles clicks on the Set and Signal button columns; the clicked row index selects the
        /// DCPDevices entry.
        /// </summary>
        void dataGridPNDevices_Click(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row report index -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == SetColumnIndex)
            {

                PacketDevice selectedDevice = allDevices[comboBoxNetworkAdapter.SelectedIndex];
                String address = String.Empty;

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (selectedDevice.Name.Contains(ni.Id))
                    {
                        address = ni.GetPhysicalAddress().ToString();
                    }
                }

                // The set request is addressed to the device MAC, with this adapter's MAC as its
                // source.
                DCPProtocolSetRequest setIPRequest = new DCPProtocolSetRequest(DCPDevices[e.RowIndex].DeviceMAC, DCPHelperFunction.GetMacArray(address));

                DataRow dataGridRow = deviceTable.Rows[e.RowIndex];

                // The edited name is validated before anything is sent; the edited IP, mask and
                // gateway are passed on without a check here.
                if (checkPnName(dataGridRow.ItemArray[0].ToString()) == false)
                {
                    MessageBox.Show(LocalizedText.Msg_Box_Text_WrongPnName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Edited row values are written back into the DCPDevices entry, then used to build
                // the blocks.
                DCPDevices[e.RowIndex].SetDeviceNameString(dataGridRow.ItemArray[0].ToString());
                DCPDevices[e.RowIndex].SetIpAddressString(dataGridRow.ItemArray[3].ToString());
                DCPDevices[e.RowIndex].SetSubnetMaskString(dataGridRow.ItemArray[4].ToString());
                DCPDevices[e.RowIndex].SetStandardGatewayString(dataGridRow.ItemArray[5].ToString());

                DCPBlockSetIP setIP = new DCPBlockSetIP(DCPDevices[e.RowIndex].DeviceIpAddress, DCPDevices[e.RowIndex].DeviceSubnetmask, DCPDevices[e.RowIndex].DeviceStandardGateway);
                // The IP block and the end-of-transaction block are numbered 1 and 2 in the
                // request.
                setIPRequest.addDCPBlock(1, setIP.GetBytes());


                DCPBlockEndTransaction endTransaction = new DCPBlockEndTransaction();
                setIPRequest.addDCPBlock(2, endTransaction.GetBytes());
                // This handle is only used to send, so a 100-byte snapshot length is enough.
                PacketCommunicator communicator = selectedDevice.Open(100,
                                                                      PacketDeviceOpenAttributes.Promiscuous,
                                                                      1000);
                DateTime timestampSend = DateTime.Now;
                Packet packet = new Packet(setIPRequest.GetBytes(), timestampSend, DataLinkKind.Ethernet); // Data link type.

                communicator.SendPacket(packet);

                // IP and name go out as two separate requests one second apart; the UI thread
                // sleeps during the pause.
                System.Threading.Thread.Sleep(1000);

                // A new request carries the name so it does not repeat the IP block; the
                // end-of-transaction block is reused.
                setIPRequest = new DCPProtocolSetRequest(DCPDevices[e.RowIndex].DeviceMAC, DCPHelperFunction.GetMacArray(address));
                DCPBlockSetName setName = new DCPBlockSetName(DCPDevices[e.RowIndex].DeviceName);
                setIPRequest.addDCPBlock(1, setName.GetBytes());
                setIPRequest.addDCPBlock(2, endTransaction.GetBytes());
                timestampSend = DateTime.Now;
                packet = new Packet(setIPRequest.GetBytes(), timestampSend, DataLinkKind.Ethernet); // Data link type.

                communicator.SendPacket(packet);
            }


            if (e.ColumnIndex == SignalColumnIndex)
            {

                PacketDevice selectedDevice = allDevices[comboBoxNetworkAdapter.SelectedIndex];
                String address = String.Empty;

                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (selectedDevice.Name.Contains(ni.Id))
                    {
                        address = ni.GetPhysicalAddress().ToString();
                    }

                }
                // The signal request carries a single signal block, with no end-of-transaction
                // block.
                DCPProtocolSetRequest setIPRequest = new DCPProtocolSetRequest(DCPDevices[e.RowIndex].DeviceMAC, DCPHelperFunction.GetMacArray(address));
                DCPBlockSignal setSignal = new DCPBlockSignal();
                setIPRequest.addDCPBlock(1, setSignal.GetBytes());

                PacketCommunicator communicator = selectedDevice.Open(100,
                                                                      PacketDeviceOpenAttributes.Promiscuous,
                                                                      1000);
                DateTime timestampSend = DateTime.Now;
                Packet packet = new Packet(setIPRequest.GetBytes(), timestampSend, DataLinkKind.Ethernet); // Data link type.

                communicator.SendPacket(packet);
            }
        }


        private void dataGridViewPNDevices_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Copies the row's IP into the connect box only while disconnected and only for
            // devices whose type contains "SYVEVAN".
            DataRow dataGridRow = deviceTable.Rows[e.RowIndex];
            // Column 1 is Type and column 3 is IP Address.
            if (dataGridRow[1].ToString().Contains("SYVEVAN") && FormMain.CommConnectionActive == false)
                textBoxIPAddress.Text = dataGridRow[3].ToString();
        }
        /// <summary>
        /// Get notification that the IP Address was changed
        /// </summary>
        /// <param name="newIpAddress"></param>
        public void ipAddressChanged(string newIpAddress)
        {
            // Overwrites the IP box whether or not a connection is active.
            textBoxIPAddress.Text = newIpAddress;
        }


        private void comboBoxNetworkAdapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Persists the choice; this also runs when the constructor sets the index.
            ApplicationSettings.NetworkAdapterNumber = comboBoxNetworkAdapter.SelectedIndex;
        }

        #endregion

        #region Check Pn Name According to pn std d.2-23 and d.2-43  

        /// <summary>
        /// Check if the pn Name fits to the standar PNIO Definiton
        /// </summary>
        /// <returns>true if the pn name is valid</returns>
        private Boolean checkPnName(String name)
        {
            // A name may not begin or end with '.' or '-', so "-drive" and "drive." both fail.
            if (name.StartsWith(".") || name.StartsWith("-"))
                return false;
            if (name.EndsWith(".") || name.EndsWith("-"))
                return false;
            // Only lower-case letters, digits, '-', '.', NUL and char 1 are allowed, so "drive-1"
            // passes and "Drive1" fails on the capital D. An empty name passes every check.
            String legalOtherCharacter = "0123456789abcdefghijklmnopqrstuvwxyz-.\0";
            Char twosave = (char)1;
            foreach (Char c in name)
            {
                if (legalOtherCharacter.IndexOf(c) < 0 && c != twosave)
                    return false;
            }
            return true;
        }
        #endregion
    }
}
