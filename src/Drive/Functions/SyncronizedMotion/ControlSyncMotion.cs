/*
 * Runs one CANopen drive back and forth between a positive and a negative target in profile
 * position mode, from a WinForms panel. Init configures the drive with SDO writes. Start sends the
 * first target in a receive PDO, followed by a SYNC frame, and the 20 ms timer sends each frame
 * after that. receiveMessage and the timer share state through newData: the drive's transmit PDO
 * sets it, and the timer sends one frame only once it is set, then clears it. Stop clears
 * motionRunning and halts the drive over SDO.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Properties;

namespace MotionControlInterface.Drive.Functions.SyncronizedMotion
{
	public class ControlSyncMotion : ControlTemplate, CANListenerItf
	{
		/// <summary>
		/// Used both as the timer period in milliseconds and, in updateTimer_Tick, as the number of
		/// response cycles allowed before motion is stopped.
		/// </summary>
		private const int TIMER_INTERVAL=20;

		// SDO download command specifiers
		private const int SDO_DOWNLOAD=0x22;
		private const int SDO_DOWNLOAD_2BYTE=0x2B;
		private const int SDO_DOWNLOAD_1BYTE=0x2F;

		// object dictionary entries (index << 16 | subindex)
		private const int OBJ_PROFILE_JERK_1=0x60A40001;
		/// <summary>
		/// Example of the layout: 0x60830000 is index 0x6083, subindex 0.
		/// </summary>
		private const int OBJ_PROFILE_ACC=0x60830000;
		private const int OBJ_PROFILE_DEC=0x60840000;
		private const int OBJ_PROFILE_VELOCITY=0x60810000;
		private const int OBJ_TARGET_POSITION=0x607A0000;
		private const int OBJ_CONTROLWORD=0x60400000;
		private const int OBJ_TPDO1_COB_ID=0x18000001;
		private const int OBJ_TPDO2_COB_ID=0x18010001;
		private const int OBJ_TPDO2_TRANSMISSION_TYPE=0x18010002;
		private const int OBJ_MOTION_PROFILE_TYPE=0x60860000;
		private const uint OBJ_MODES_OF_OPERATION_DISPLAY=0x60610000;

		/// <summary>
		/// Value 1 in the modes of operation display is profile position mode, the only mode in
		/// which Start and the timer send frames.
		/// </summary>
		private const int OP_MODE_PROFILE_POSITION=1;

		private CommInterface commDriver;
		private CANopenObjectDictionary objectDict;
		private DriveParameter driveParam;
		/// <summary>
		/// Set by Start and cleared by Stop or by the timeout. While it is false the timer keeps
		/// ticking but sends nothing.
		/// </summary>
		private bool motionRunning=false;
		
		double frequency=0;
		double amplitude=0;

		int actualPosition=0;
		int actualState=0;
		
		bool targetReached=false;
		bool setpointAck=false;
		
		/// <summary>
		/// Last target sent. The timer flips its sign each time the drive reports the target
		/// reached.
		/// </summary>
		int targetValue=0;
		/// <summary>
		/// Only the low 16 bits are sent, in bytes 6-7 of each frame, so the counter wraps on the
		/// bus after 65535.
		/// </summary>
		int msgCnt=0;
		int numCyclesNoTargetReached=0;
		
		/// <summary>
		/// Handshake flag: receiveMessage sets it, and Start or the timer clear it after sending,
		/// so each received status frame is answered by one command frame.
		/// </summary>
		bool newData;

		private System.Windows.Forms.PictureBox pictureBoxMotionTasks;
		private System.Windows.Forms.Label labelSyncronizedMotion;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Timer updateTimer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMonitor;
		private System.Windows.Forms.TextBox textBoxPosition;
		private System.Windows.Forms.TextBox textBoxVelocity;
		private System.Windows.Forms.Label labelVelocity;
		private System.Windows.Forms.Label labellPosition;
		private System.Windows.Forms.TextBox textBoxActualState;
		private System.Windows.Forms.Button buttonInit;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Label labelAcceleration;
		private System.Windows.Forms.TextBox textBoxAcceleration;
		private System.ComponentModel.IContainer components = null;

		public ControlSyncMotion(CommInterface dr,DriveParameter param,CANopenObjectDictionary dict)
		{
			InitializeComponent();
			
			commDriver = dr;
			driveParam=param;
			objectDict=dict;
			
			textBoxPosition.Text="20000";
			textBoxVelocity.Text="5000000";
			textBoxAcceleration.Text="10000000";
		}

		public override void start()		
		{
			// Add event listener to the back button (triggered if the user clicks on the back button)
			buttonBack.Click -= new System.EventHandler(backButtonClick);
			// Removing the handler first keeps repeated start() calls from subscribing
			// backButtonClick twice.
			buttonBack.Click += new System.EventHandler(backButtonClick);
			updateTimer.Interval = TIMER_INTERVAL;
			updateTimer.Start();
		}		
		
		public override void stop()
		{
			// Only the timer stops. motionRunning keeps its value, so frames resume after the next
			// start() if motion was running.
			updateTimer.Stop();
		}

		private void buttonInit_Click(object sender, System.EventArgs e)
		{
			int nodeID = driveParam.getCANopenSDOID(0);

			commDriver.write(nodeID,SDO_DOWNLOAD,OBJ_PROFILE_JERK_1,1000000);
			commDriver.write(nodeID,SDO_DOWNLOAD,OBJ_PROFILE_ACC,1000000);
			commDriver.write(nodeID,SDO_DOWNLOAD,OBJ_PROFILE_DEC,1000000);
			commDriver.write(nodeID,SDO_DOWNLOAD,OBJ_PROFILE_VELOCITY,100000);
			commDriver.write(nodeID,SDO_DOWNLOAD,OBJ_TARGET_POSITION,0);		
			// Writing the new-setpoint bit and then clearing it gives the rising edge that commits
			// target 0, and operation stays enabled.
			commDriver.write(nodeID,SDO_DOWNLOAD_2BYTE,OBJ_CONTROLWORD,Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
			commDriver.write(nodeID,SDO_DOWNLOAD_2BYTE,OBJ_CONTROLWORD,Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

			int pdoTPDO1ID= PDOManager.getCANopenTransmitPDOID(0, driveParam.CANopenID, false);
			commDriver.write(nodeID, SDO_DOWNLOAD, OBJ_TPDO1_COB_ID, pdoTPDO1ID);

			int pdoTPDO1ID2= PDOManager.getCANopenTransmitPDOID(1, driveParam.CANopenID, true);
			commDriver.write(nodeID, SDO_DOWNLOAD, OBJ_TPDO2_COB_ID, pdoTPDO1ID2);
			// Sync-cyclic transmission makes TPDO2 answer each SYNC frame with the drive's status
			// and position, which receiveMessage decodes.
			commDriver.write(nodeID, SDO_DOWNLOAD_1BYTE, OBJ_TPDO2_TRANSMISSION_TYPE, PDOManager.TRANSMIT_PDO_TYPE_SYNC_CYCLIC);

			commDriver.write(nodeID, SDO_DOWNLOAD_2BYTE, OBJ_MOTION_PROFILE_TYPE, 0);

			// These writes replace the profile values written above, and the acceleration is also
			// used as the deceleration. Convert.ToInt32 throws on non-numeric text.
			int velocity=Convert.ToInt32(textBoxVelocity.Text);
			commDriver.write(nodeID, SDO_DOWNLOAD, OBJ_PROFILE_VELOCITY, velocity);

			int acceleration=Convert.ToInt32(textBoxAcceleration.Text);
			commDriver.write(nodeID, SDO_DOWNLOAD, OBJ_PROFILE_ACC, acceleration);
			commDriver.write(nodeID, SDO_DOWNLOAD, OBJ_PROFILE_DEC, acceleration);
		}		
		
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
		}
		
		private void buttonStart_Click(object sender, System.EventArgs e)
		{

			// Frame layout, little-endian: bytes 0-1 hold the controlword, 2-5 the target and 6-7
			// the message counter.
			int pdoTPDO1ID2= PDOManager.getCANopenReceivePDOID(1, driveParam.CANopenID, true);
			byte[] data=new byte[8];
			frequency=Convert.ToDouble(textBoxVelocity.Text);
			amplitude=Convert.ToInt32(textBoxPosition.Text);

			// operation mode reported by the drive
			int operationMode=(int)objectDict.list[OBJ_MODES_OF_OPERATION_DISPLAY].value;
			// In any other mode no frame is sent, but motionRunning is still set.
			switch(operationMode) {
				case OP_MODE_PROFILE_POSITION:
					data[0]=(byte)(Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT);
					data[1]=(byte)((Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT) >> 8);
			
					targetValue=Convert.ToInt32(textBoxPosition.Text);
					msgCnt+=1;
					// Example: a target of 20000 (0x4E20) puts bytes 32, 78, 0, 0 into data[2..5].
					data[2]=(byte)targetValue;
					data[3]=(byte)(targetValue>>8);
					data[4]=(byte)(targetValue>>16);
					data[5]=(byte)(targetValue>>24);
					
					data[6]=(byte)msgCnt;
					data[7]=(byte)(msgCnt>>8);

					int numBytes=8;
					commDriver.write(pdoTPDO1ID2,numBytes,data);
					// A zero-length frame on COB-ID 0x080 is the CANopen SYNC, which triggers the
					// drive's TPDO2 reply.
					commDriver.write(0x080,0,new byte[]{0,0,0,0,0,0,0,0});
					newData=false;
					break;
			}
			motionRunning=true;
		}

		private void buttonStop_Click(object sender, System.EventArgs e)
		{
			// Cleared first so the timer stops sending targets before the halt is written.
			motionRunning=false;
			int nodeID = driveParam.getCANopenSDOID(0);
			commDriver.write(nodeID, SDO_DOWNLOAD_2BYTE, OBJ_CONTROLWORD, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);
			commDriver.write(nodeID, SDO_DOWNLOAD_2BYTE, OBJ_CONTROLWORD, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT|Controlword.CONTROLWORD_PROFILEPOS_CHANGE_SET_IMMEDIATELY);
		}

		public void receiveMessage(CommMessage msg)
		{
			if (msg.id == PDOManager.getCANopenTransmitPDOID(1, driveParam.CANopenID, true))
			{
				actualPosition = msg.bytes[2] | (msg.bytes[3] << 8) | (msg.bytes[4] << 16) | (msg.bytes[5] << 24);
				actualState = msg.bytes[0] | (msg.bytes[1] << 8); 
				// In profile position mode, statusword bit 10 means target reached and bit 12
				// means setpoint acknowledged.
				targetReached = MathUtils.isBitSet(actualState, 10);
				setpointAck = MathUtils.isBitSet(actualState, 12);
				newData=true;
			}
		}

		private void updateTimer_Tick(object sender, System.EventArgs e)
		{
			int nodeID = driveParam.getCANopenSDOID(0);
			int pdoTPDO1ID2= PDOManager.getCANopenReceivePDOID(1, driveParam.CANopenID, true);
			int pdoheartbeatID= PDOManager.getCANopenReceivePDOID(2, driveParam.CANopenID, true);
			int op_modus=(int)objectDict.list[OBJ_MODES_OF_OPERATION_DISPLAY].value;

			if (motionRunning)
			{
				byte[] data = new byte[8];
				int numBytes;
				switch(op_modus) {
					case OP_MODE_PROFILE_POSITION:
						// only sent new command when new data was received...
						if (newData) {
							// A new target is sent only when the old one is reached and no
							// setpoint is still acknowledged. Otherwise the old target is repeated
							// without the new-setpoint bit, which prepares a clean edge for the
							// next command.
							if (targetReached && !setpointAck) {
								data[0]=(byte)(Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT);
								data[1]=(byte)((Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT) >> 8);
		
								// toggle target value...
								int position;
								// If the text does not parse, the amplitude stored by Start is
								// used. With 20000, a target of 20000 becomes -20000 and any other
								// value becomes 20000.
								if (!int.TryParse(textBoxPosition.Text, out position)) {
									position = (int)amplitude;
								}
								if (targetValue == position) {
									targetValue =-position;
								} else {
									targetValue = position;
								}

								// Set to 0 here and raised to 1 below, so counting restarts after
								// each toggle.
								numCyclesNoTargetReached=0;
							} else {
								data[0]=(byte)(Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
								data[1]=(byte)((Controlword.CONTROLWORD_ENABLE_OPERATION_CMD) >> 8);
							}

							numCyclesNoTargetReached++;

							// Time out: no response from drive after x cycles
							if (numCyclesNoTargetReached > TIMER_INTERVAL)
							{
								// After 20 more frames without a toggle the count exceeds
								// TIMER_INTERVAL. The time is then logged and motion stops, but
								// this tick's frame is still sent.
								DateTime TimeNow = DateTime.Now;
								textBoxActualState.AppendText(TimeNow.ToString());
								motionRunning=false;
							}

							msgCnt+=1;
							data[2]=(byte)targetValue;
							data[3]=(byte)(targetValue>>8);
							data[4]=(byte)(targetValue>>16);
							data[5]=(byte)(targetValue>>24);
							data[6]=(byte)msgCnt;
							data[7]=(byte)(msgCnt>>8);
							numBytes=8;
							commDriver.write(pdoTPDO1ID2,numBytes,data);

							// Each command is followed by a SYNC, so the drive's reply sets
							// newData for the next tick.
							commDriver.write(0x080,0,new byte[]{0,0,0,0,0,0,0,0});


							newData=false;
						}
						break;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires Init, Start, Stop and the timer Tick. The back button is
		/// wired in start() instead.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			pictureBoxMotionTasks = new System.Windows.Forms.PictureBox();
			labelSyncronizedMotion = new System.Windows.Forms.Label();
			buttonBack = new System.Windows.Forms.Button();
			buttonStart = new System.Windows.Forms.Button();
			buttonStop = new System.Windows.Forms.Button();
			updateTimer = new System.Windows.Forms.Timer(components);
			tableLayoutPanelMonitor = new System.Windows.Forms.TableLayoutPanel();
			textBoxPosition = new System.Windows.Forms.TextBox();
			textBoxVelocity = new System.Windows.Forms.TextBox();
			labelVelocity = new System.Windows.Forms.Label();
			labellPosition = new System.Windows.Forms.Label();
			textBoxActualState = new System.Windows.Forms.TextBox();
			buttonInit = new System.Windows.Forms.Button();
			textBoxStatus = new System.Windows.Forms.TextBox();
			labelStatus = new System.Windows.Forms.Label();
			textBoxAcceleration = new System.Windows.Forms.TextBox();
			labelAcceleration = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)pictureBoxMotionTasks).BeginInit();
			tableLayoutPanelMonitor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxMotionTasks
			// 
			pictureBoxMotionTasks.BackgroundImage = Resources.iconMotionTask;
			pictureBoxMotionTasks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			pictureBoxMotionTasks.Location = new System.Drawing.Point(163, 18);
			pictureBoxMotionTasks.Name = "pictureBoxMotionTasks";
			pictureBoxMotionTasks.Size = new System.Drawing.Size(45, 45);
			pictureBoxMotionTasks.TabIndex = 78;
			pictureBoxMotionTasks.TabStop = false;
			// 
			// labelSyncronizedMotion
			// 
			labelSyncronizedMotion.AutoSize = true;
			labelSyncronizedMotion.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			labelSyncronizedMotion.Location = new System.Drawing.Point(216, 31);
			labelSyncronizedMotion.Name = "labelSyncronizedMotion";
			labelSyncronizedMotion.Size = new System.Drawing.Size(298, 32);
			labelSyncronizedMotion.TabIndex = 77;
			labelSyncronizedMotion.Text = "Synchronized motion";
			// 
			// buttonBack
			// 
			buttonBack.Image = Resources.iconBack;
			buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonBack.Location = new System.Drawing.Point(3, 18);
			buttonBack.Name = "buttonBack";
			buttonBack.Size = new System.Drawing.Size(125, 45);
			buttonBack.TabIndex = 81;
			buttonBack.Text = "Main menu";
			buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			buttonBack.UseVisualStyleBackColor = true;
			// 
			// buttonStart
			// 
			buttonStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			buttonStart.Image = Resources.iconStart;
			buttonStart.Location = new System.Drawing.Point(36, 228);
			buttonStart.Name = "buttonStart";
			buttonStart.Size = new System.Drawing.Size(83, 50);
			buttonStart.TabIndex = 79;
			buttonStart.UseVisualStyleBackColor = true;
			buttonStart.Click += new System.EventHandler(buttonStart_Click);
			// 
			// buttonStop
			// 
			buttonStop.Image = Resources.iconStop1;
			buttonStop.Location = new System.Drawing.Point(125, 228);
			buttonStop.Name = "buttonStop";
			buttonStop.Size = new System.Drawing.Size(88, 50);
			buttonStop.TabIndex = 80;
			buttonStop.UseVisualStyleBackColor = true;
			buttonStop.Click += new System.EventHandler(buttonStop_Click);
			// 
			// updateTimer
			// 
			updateTimer.Tick += new System.EventHandler(updateTimer_Tick);
			// 
			// tableLayoutPanelMonitor
			// 
			tableLayoutPanelMonitor.ColumnCount = 1;
			tableLayoutPanelMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			tableLayoutPanelMonitor.Controls.Add(labelAcceleration, 0, 4);
			tableLayoutPanelMonitor.Controls.Add(textBoxAcceleration, 0, 5);
			tableLayoutPanelMonitor.Controls.Add(textBoxPosition, 0, 1);
			tableLayoutPanelMonitor.Controls.Add(textBoxVelocity, 0, 3);
			tableLayoutPanelMonitor.Controls.Add(labelVelocity, 0, 2);
			tableLayoutPanelMonitor.Controls.Add(labellPosition, 0, 0);
			tableLayoutPanelMonitor.Location = new System.Drawing.Point(320, 102);
			tableLayoutPanelMonitor.Name = "tableLayoutPanelMonitor";
			tableLayoutPanelMonitor.RowCount = 6;
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanelMonitor.Size = new System.Drawing.Size(177, 139);
			tableLayoutPanelMonitor.TabIndex = 83;
			// 
			// textBoxPosition
			// 
			textBoxPosition.Anchor = System.Windows.Forms.AnchorStyles.Top;
			textBoxPosition.Location = new System.Drawing.Point(38, 23);
			textBoxPosition.Name = "textBoxPosition";
			textBoxPosition.Size = new System.Drawing.Size(124, 20);
			textBoxPosition.TabIndex = 9;
			// 
			// textBoxVelocity
			// 
			textBoxVelocity.Anchor = System.Windows.Forms.AnchorStyles.Top;
			textBoxVelocity.Location = new System.Drawing.Point(38, 68);
			textBoxVelocity.Name = "textBoxVelocity";
			textBoxVelocity.Size = new System.Drawing.Size(124, 20);
			textBoxVelocity.TabIndex = 10;
			// 
			// labelVelocity
			// 
			labelVelocity.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			labelVelocity.AutoSize = true;
			labelVelocity.Location = new System.Drawing.Point(55, 52);
			labelVelocity.Name = "labelVelocity";
			labelVelocity.Size = new System.Drawing.Size(90, 13);
			labelVelocity.TabIndex = 8;
			labelVelocity.Text = "Velocity [count/s]";
			// 
			// labellPosition
			// 
			labellPosition.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			labellPosition.AutoSize = true;
			labellPosition.Location = new System.Drawing.Point(66, 7);
			labellPosition.Name = "labellPosition";
			labellPosition.Size = new System.Drawing.Size(68, 13);
			labellPosition.TabIndex = 7;
			labellPosition.Text = "Position [cnt]";
			// 
			// textBoxActualState
			// 
			textBoxActualState.Location = new System.Drawing.Point(21, 284);
			textBoxActualState.Multiline = true;
			textBoxActualState.Name = "textBoxActualState";
			textBoxActualState.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			textBoxActualState.Size = new System.Drawing.Size(461, 415);
			textBoxActualState.TabIndex = 84;
			// 
			// buttonInit
			// 
			buttonInit.Location = new System.Drawing.Point(36, 170);
			buttonInit.Name = "buttonInit";
			buttonInit.Size = new System.Drawing.Size(83, 50);
			buttonInit.TabIndex = 85;
			buttonInit.Text = "init";
			buttonInit.UseVisualStyleBackColor = true;
			buttonInit.Click += new System.EventHandler(buttonInit_Click);
			// 
			// textBoxStatus
			// 
			textBoxStatus.Location = new System.Drawing.Point(21, 737);
			textBoxStatus.Name = "textBoxStatus";
			textBoxStatus.Size = new System.Drawing.Size(461, 20);
			textBoxStatus.TabIndex = 87;
			// 
			// labelStatus
			// 
			labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			labelStatus.AutoSize = true;
			labelStatus.Location = new System.Drawing.Point(18, 721);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(37, 13);
			labelStatus.TabIndex = 48;
			labelStatus.Text = "Status";
			// 
			// textBoxAcceleration
			// 
			textBoxAcceleration.Anchor = System.Windows.Forms.AnchorStyles.Top;
			textBoxAcceleration.Location = new System.Drawing.Point(38, 113);
			textBoxAcceleration.Name = "textBoxAcceleration";
			textBoxAcceleration.Size = new System.Drawing.Size(124, 20);
			textBoxAcceleration.TabIndex = 88;
			// 
			// labelAcceleration
			// 
			labelAcceleration.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			labelAcceleration.AutoSize = true;
			labelAcceleration.Location = new System.Drawing.Point(42, 97);
			labelAcceleration.Name = "labelAcceleration";
			labelAcceleration.Size = new System.Drawing.Size(115, 13);
			labelAcceleration.TabIndex = 88;
			labelAcceleration.Text = "Acceleration [count/s²]";
			// 
			// ControlSyncMotion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(labelStatus);
			this.Controls.Add(textBoxStatus);
			this.Controls.Add(buttonInit);
			this.Controls.Add(textBoxActualState);
			this.Controls.Add(tableLayoutPanelMonitor);
			this.Controls.Add(buttonBack);
			this.Controls.Add(buttonStart);
			this.Controls.Add(buttonStop);
			this.Controls.Add(pictureBoxMotionTasks);
			this.Controls.Add(labelSyncronizedMotion);
			this.Name = "ControlSyncMotion";
			this.Size = new System.Drawing.Size(524, 812);
			((System.ComponentModel.ISupportInitialize)pictureBoxMotionTasks).EndInit();
			tableLayoutPanelMonitor.ResumeLayout(false);
			tableLayoutPanelMonitor.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
