/*
 * A WinForms panel streams sine position set-points to a CANopen drive and shows the drive's
 * state. start() launches a background loop that asks the drive for its position and status every
 * cycle. While motion is enabled, the loop also advances a phase angle and sends the next
 * set-point as a PDO. receiveMessage stores incoming position and status values and writes the
 * status to the UI thread. Init must run before Start: it opens the log, configures PDOs and
 * profile values, and captures the start position. The button handlers, the receive callback and
 * the loop all share fields such as alpha, startPosition and actualPosition.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Properties;

namespace MotionControlInterface.Drive.Functions.SyncronizedMotion
{
	/// <summary>
	/// receiveMessage is the CANListenerItf callback; it updates actualPosition, which Init and
	/// Reset copy into startPosition.
	/// </summary>
	public class ControlInterpolatedMotion : ControlTemplate, CANListenerItf
	{
		private CommInterface commDriver;
		private CANopenObjectDictionary objectDict;
		private DriveParameter driveParam;
		/// <summary>
		/// This is the loop condition of run(). start() sets it, and stop() clears it only when
		/// "continue timer" is unchecked.
		/// </summary>
		private Boolean running;
		private LogFile logFile;
		private Thread thr;

		private System.Windows.Forms.PictureBox pictureBoxMotionTasks;
		private System.Windows.Forms.Label labelInterpolatedMotion;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.Button buttonStop;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMonitor;
		private System.Windows.Forms.TextBox textBoxAmplitude;
		private System.Windows.Forms.TextBox textBoxFrequency;
		private System.Windows.Forms.Label labelFrequency;
		private System.Windows.Forms.Label labelAmplitude;
		private System.Windows.Forms.TextBox textBoxActualState;
		private System.Windows.Forms.Button buttonInit;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.CheckBox checkBoxContTimer;
		private System.Windows.Forms.CheckBox checkBoxLogData;

		private enum PROFILEMNG_States
		{
			PROFILEMNG_STATE_NOT_INIT,
			PROFILEMNG_STATE_RUNNING,
			PROFILEMNG_STATE_WAIT_HALT,
			PROFILEMNG_STATE_HALTED,
			PROFILEMNG_STATE_BUFFERING
		}

		/// <summary>
		/// The array is indexed by the low 16 bits of the drive status, so its order must match
		/// PROFILEMNG_States.
		/// </summary>
		private string[] states = {
			"PROFILEMNG_STATE_NOT_INIT",
			"PROFILEMNG_STATE_RUNNING",
			"PROFILEMNG_STATE_WAIT_HALT",
			"PROFILEMNG_STATE_HALTED",
			"PROFILEMNG_STATE_BUFFERING"
		};

		/// <summary>
		/// This handler only uses RESET, writing its ordinal value (4) to COMMAND_CONTROL.
		/// </summary>
		private enum PROFILEMNG_Events
		{
			PROFILEMNG_EVENT_NO,
			PROFILEMNG_EVENT_INIT,
			PROFILEMNG_EVENT_START,
			PROFILEMNG_EVENT_STOP,
			PROFILEMNG_EVENT_RESET,
			PROFILEMNG_EVENT_CLEAR_BUFFER
		}

		private enum MotionTypes
		{
			SINE,
			TRIANGLE,
			SQUARE,
			TRAJECTORY
		}

		/// <summary>
		/// The order must match MotionTypes, because comboBox SelectedIndex is used directly as the
		/// shape.
		/// </summary>
		private string[] motionTypes = { "sine", "triangle", "square", "trajectory" };
		private Boolean motionRunning = false;
		/// <summary>
		/// The period of one waveform, in seconds. Init replaces it with 1 / frequency.
		/// </summary>
		private double period = 20;
		private int motionShape = (int)MotionTypes.SINE;
		/// <summary>
		/// This value sets the loop sleep and the phase step, serves as the divisor for the logged
		/// velocity, and is sent to the drive as the interpolation period.
		/// </summary>
		private static int CYCLE_TIME_MS = 20;
		private double alpha = 0;
		private double amplitude = 0;
		private int targetPosition = 0;
		private int actualPosition = 0;
		private int prevPosition = 0;
		private int startPosition = 0;
		private int targetVelocity = 0;
		private int status = 0;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The defaults give a 100000-count amplitude at 0.2 Hz, which is a 5 s period.
		/// </summary>
		public ControlInterpolatedMotion(CommInterface dr, DriveParameter param, CANopenObjectDictionary dict)
		{
			InitializeComponent();

			commDriver = dr;
			driveParam = param;
			objectDict = dict;

			comboBoxType.Items.AddRange(motionTypes);
			comboBoxType.SelectedIndex = (int)MotionTypes.SINE;

			textBoxAmplitude.Text = "100000"; // [cnt]
			textBoxFrequency.Text = "0.2";
		}

		public override void start()
		{
			// Removing the handler before adding it keeps one subscription across repeated visits.
			buttonBack.Click -= backButtonClick;
			buttonBack.Click += backButtonClick;

			// With "continue timer" the loop of the last visit still runs; a second loop would
			// double the set-points.
			if (running)
				return;

			// A loop stopped just before still finishes its cycle; it ends before the new one starts.
			if (thr != null && thr.IsAlive)
				thr.Join();
			thr = new Thread(new ThreadStart(run));
			thr.Name = "InterpolatedMotion";
			thr.Priority = ThreadPriority.AboveNormal;
			// A loop kept on by "continue timer" must not keep the program alive once it closes.
			thr.IsBackground = true;
			running = true;
			thr.Start();
		}

		public override void stop()
		{
			if (checkBoxContTimer.Checked == false)
				running = false; 
		}

		private void buttonInit_Click(object sender, EventArgs e)
		{
			// Every SDO write in this panel targets sub-index 0 of the drive's SDO ID.
			int driveId = driveParam.getCANopenSDOID(0);

			if (checkBoxLogData.Checked == true)
				logFile = new LogFile("interpolation.txt", true, true);
			else
				logFile = new LogFile("interpolation.txt", false, true);

			// transmit PDO (host -> drive)

			int pdoIdTransmitPDO1 = PDOManager.getCANopenTransmitPDOID(RPDO.RPDO2_ID, driveParam.CANopenID, false);
			commDriver.write(driveId, (int)Commands.WriteSingleWord, (int)ObjectList.PROFILE_RECEIVE_PDO, pdoIdTransmitPDO1);

			int pdoIdTransmitPDO2 = PDOManager.getCANopenTransmitPDOID(RPDO.RPDO3_ID, driveParam.CANopenID, true);
			commDriver.write(driveId, (int)Commands.WriteSingleWord, (int)ObjectList.PROFILE_RECEIVE_PDO2, pdoIdTransmitPDO2);

			// The second receive PDO is set to sync-cyclic transmission.
			commDriver.write(driveId, (int)Commands.WriteByte, (int)ObjectList.PROFILE_RECEIVE_PDO2_TYPE, PDOManager.TRANSMIT_PDO_TYPE_SYNC_CYCLIC);
			// In CiA 402, 0x6086 is the motion profile type (0 = linear ramp), 0x6083 and 0x6084
			// are profile acceleration and deceleration, and 0x6081 is profile velocity.
			commDriver.write(driveId, (int)Commands.WriteDoubleWord, 0x60860000, 0);
			commDriver.write(driveId, (int)Commands.WriteSingleWord, 0x60830000, 50000000);
			commDriver.write(driveId, (int)Commands.WriteSingleWord, 0x60840000, 50000000);
			commDriver.write(driveId, (int)Commands.WriteSingleWord, 0x60810000, 5000000);

			// actualPosition is the last value receiveMessage received, so the sine is centred on
			// where the drive stood.
			startPosition = actualPosition; // [cnt]
			// Text that is not a number makes Convert throw. For "0.2", the period is 5 s.
			period = 1.0 / Convert.ToDouble(textBoxFrequency.Text); // [s]
			alpha = 0; // [0 - 2 * PI]

			int motorType = (int)objectDict.list[(int)ObjectList.MOTOR_TYPE].value;
			switch (motorType)
			{
				case (int)MotorTypes.EC:
					break;

				case (int)MotorTypes.VOICE_COIL:
				case (int)MotorTypes.COGGING_EC:
					// interpolation buffer management setting
					commDriver.write(driveId, (int)Commands.WriteSingleWord, 0x60C40002, 10);
					// By CiA 402, 0x60C2 sets the interpolation time as units × 10^index; here
					// that is 20 × 10^-3 s, or 20 ms, matching the loop cycle.
					commDriver.write(driveId, (int)Commands.WriteByte, 0x60C20002, -3);
					commDriver.write(driveId, (int)Commands.WriteByte, 0x60C20001, CYCLE_TIME_MS);
					break;

				default: break;
			}
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			int driveId = driveParam.getCANopenSDOID(0);

			// The drive profile manager is reset, and the waveform restarts at phase 0 from the
			// current position.
			commDriver.write(driveId, (int)Commands.WriteSingleWord, (int)ObjectList.COMMAND_CONTROL, (int)PROFILEMNG_Events.PROFILEMNG_EVENT_RESET);
			startPosition = actualPosition; // [cnt]
			alpha = 0; // [0 - 2 * PI]
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			// Start does nothing until Init has created logFile, because sendMsg writes to it
			// every cycle.
			if (logFile == null)
				return;
			amplitude = Convert.ToInt32(textBoxAmplitude.Text); // [cnt]
			motionShape = comboBoxType.SelectedIndex;
			motionRunning = true;
		}

		private void buttonStop_Click(object sender, EventArgs e)
		{
			motionRunning = false;

			int driveId = driveParam.getCANopenSDOID(0);
			// The halt bit is sent together with enable operation, after the loop has stopped
			// producing set-points.
			commDriver.write(driveId, (int)Commands.WriteDoubleWord, (int)ObjectList.CONTROLWORD, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);
		}

		/// <summary>
		/// The 8-byte frame holds the controlword in bytes 0–1 and the position little-endian in
		/// bytes 2–5; 100000 (0x000186A0) becomes A0 86 01 00.
		/// </summary>
		private void sendMsg(int recPDO1ID, int cmd, int pos, int targetVelocity)
		{
			byte[] data = new byte[8];
			data[0] = (byte)cmd; data[1] = (byte)(cmd >> 8); data[2] = (byte)pos; data[3] = (byte)(pos >> 8);
			data[4] = (byte)(pos >> 16); data[5] = (byte)(pos >> 24); data[6] = (byte)0; data[7] = (byte)0;
			int length = data.Length;
			commDriver.write(recPDO1ID, length, data);
			// vcmp is the velocity implied by the step, in counts/s. A 200-count step in 20 ms
			// logs 10000.
			logFile.write("p:" + pos + " v:" + targetVelocity + " vcmp:" + 1000.0 * (pos - prevPosition) / CYCLE_TIME_MS);
			prevPosition = pos;
		}

		public void receiveMessage(CommMessage msg)
		{
			switch (msg.key)
			{
				case (int)ObjectList.POSITION_ACTUAL_VALUE:
					actualPosition = msg.data;
					break;

				case (int)ObjectList.COMMAND_STATUS:
					status = msg.data;

					// The status text is updated only when the message arrives off the UI thread.
					if (textBoxStatus.InvokeRequired)
					{
						try
						{
							// A status index of 5 or more throws inside the delegate; the catch
							// below prints that exception.
							this.Invoke((MethodInvoker)delegate { textBoxStatus.Text = "state:" + states[(status & 0xffff)] + "   pos:" + actualPosition.ToString(); });
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.Message);
						}
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The loop runs on the background thread until running is cleared, and reads the motor
		/// type once at entry.
		/// </summary>
		private void run()
		{
			int driveId = driveParam.getCANopenSDOID(0);

			// The set-point PDO ID for RPDO3 is used for every motor type.
			int pdoReceivePDOID2 = PDOManager.getCANopenReceivePDOID(RPDO.RPDO3_ID, driveParam.CANopenID, true);
			int pdoReceivePDOID3 = PDOManager.getCANopenReceivePDOID(RPDO.RPDO4_ID, driveParam.CANopenID, true);

			int motorType = (int)objectDict.list[(int)ObjectList.MOTOR_TYPE].value;
			int cmd = 0;
			int pos = 0;

			while (running)
			{
				switch (motorType)
				{
					case (int)MotorTypes.COGGING_EC:
					case (int)MotorTypes.EC:
					case (int)MotorTypes.VOICE_COIL:
						// These SDO reads request position and status; the values come back
						// through receiveMessage.
						commDriver.write(driveId, (int)Commands.ReadSingleWord, (int)ObjectList.POSITION_ACTUAL_VALUE, 0);
						commDriver.write(driveId, (int)Commands.ReadSingleWord, (int)ObjectList.COMMAND_STATUS, 0);
						break;

					default: break;
				}

				if (motionRunning == true)
				{
					// The step is 2π × 0.02 / period. At 5 s this gives 250 cycles per turn, and
					// subtracting 2π keeps alpha within about one turn.
					alpha += 2 * Math.PI * (CYCLE_TIME_MS / 1000.0) / period;
					if (alpha > 2 * Math.PI)
						alpha -= 2 * Math.PI;

					switch (motionShape)
					{
						case (int)MotionTypes.SINE:
							targetPosition = (int)(amplitude * Math.Sin(alpha));
							// With ω = 2π/period, the velocity is the derivative of A·sin α. For A
							// = 100000 and 5 s, the peak is about 125664 counts/s.
							double w = 2 * Math.PI / period;
							targetVelocity = (int)(w * amplitude * Math.Cos(alpha));
							break;

						case (int)MotionTypes.TRIANGLE:
							break;

						case (int)MotionTypes.SQUARE:
							break;

						case (int)MotionTypes.TRAJECTORY:
							break;
					}

					byte[] data = new byte[8];
					switch (motorType)
					{
						case (int)MotorTypes.EC:
							// Velocity is sent by SDO as a feedforward value, alongside the PDO
							// position.
							commDriver.write(driveId, (int)Commands.WriteSingleWord, (int)ObjectList.VELOCITY_DEMAND_VALUE, targetVelocity);
							cmd = Controlword.CONTROLWORD_ENABLE_OPERATION_CMD;
							pos = startPosition + targetPosition;

							sendMsg(pdoReceivePDOID2, cmd, pos, targetVelocity);
							break;

						case (int)MotorTypes.VOICE_COIL:
							// Voice-coil drives get the interpolated-position bit and no velocity
							// write.
							cmd = Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_INTERPOLATEDPOSITION_ENABLED;
							pos = startPosition + targetPosition;

							sendMsg(pdoReceivePDOID2, cmd, pos, targetVelocity);
							break;

						case (int)MotorTypes.COGGING_EC:
							commDriver.write(driveId, (int)Commands.WriteSingleWord, (int)ObjectList.VELOCITY_DEMAND_VALUE, targetVelocity); // feedforward velocity component
							cmd = Controlword.CONTROLWORD_ENABLE_OPERATION_CMD;
							pos = startPosition + targetPosition;

							sendMsg(pdoReceivePDOID2, cmd, pos, targetVelocity);
							break;

						default: break;
					}
				}

				// A cycle lasts 20 ms plus the time taken by its writes, so the real rate is
				// slightly lower than 50 Hz.
				Thread.Sleep(CYCLE_TIME_MS);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed; the loop thread is background, so it does not
			// keep the process alive.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxMotionTasks = new System.Windows.Forms.PictureBox();
			this.labelInterpolatedMotion = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonStart = new System.Windows.Forms.Button();
			this.buttonStop = new System.Windows.Forms.Button();
			this.labelType = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanelMonitor = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxFrequency = new System.Windows.Forms.TextBox();
			this.labelFrequency = new System.Windows.Forms.Label();
			this.textBoxAmplitude = new System.Windows.Forms.TextBox();
			this.labelAmplitude = new System.Windows.Forms.Label();
			this.textBoxActualState = new System.Windows.Forms.TextBox();
			this.buttonInit = new System.Windows.Forms.Button();
			this.buttonReset = new System.Windows.Forms.Button();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.labelStatus = new System.Windows.Forms.Label();
			this.checkBoxContTimer = new System.Windows.Forms.CheckBox();
			this.checkBoxLogData = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotionTasks)).BeginInit();
			this.tableLayoutPanelMonitor.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxMotionTasks
			// 
			this.pictureBoxMotionTasks.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconMotionTask;
			this.pictureBoxMotionTasks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBoxMotionTasks.Location = new System.Drawing.Point(163, 18);
			this.pictureBoxMotionTasks.Name = "pictureBoxMotionTasks";
			this.pictureBoxMotionTasks.Size = new System.Drawing.Size(45, 45);
			this.pictureBoxMotionTasks.TabIndex = 78;
			this.pictureBoxMotionTasks.TabStop = false;
			// 
			// labelInterpolatedMotion
			// 
			this.labelInterpolatedMotion.AutoSize = true;
			this.labelInterpolatedMotion.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelInterpolatedMotion.Location = new System.Drawing.Point(216, 31);
			this.labelInterpolatedMotion.Name = "labelInterpolatedMotion";
			this.labelInterpolatedMotion.Size = new System.Drawing.Size(275, 32);
			this.labelInterpolatedMotion.TabIndex = 77;
			this.labelInterpolatedMotion.Text = "Interpolated motion";
			// 
			// buttonBack
			// 
			this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
			this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonBack.Location = new System.Drawing.Point(21, 18);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(125, 45);
			this.buttonBack.TabIndex = 81;
			this.buttonBack.Text = "Main menu";
			this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBack.UseVisualStyleBackColor = true;
			// 
			// buttonStart
			// 
			this.buttonStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.buttonStart.Image = global::MotionControlInterface.Properties.Resources.iconStart;
			this.buttonStart.Location = new System.Drawing.Point(35, 228);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(83, 50);
			this.buttonStart.TabIndex = 79;
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonStop
			// 
			this.buttonStop.Image = global::MotionControlInterface.Properties.Resources.iconStop1;
			this.buttonStop.Location = new System.Drawing.Point(125, 228);
			this.buttonStop.Name = "buttonStop";
			this.buttonStop.Size = new System.Drawing.Size(83, 50);
			this.buttonStop.TabIndex = 80;
			this.buttonStop.UseVisualStyleBackColor = true;
			this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
			// 
			// labelType
			// 
			this.labelType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelType.AutoSize = true;
			this.labelType.Location = new System.Drawing.Point(99, 6);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(31, 13);
			this.labelType.TabIndex = 47;
			this.labelType.Text = "Type";
			// 
			// comboBoxType
			// 
			this.comboBoxType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.comboBoxType.FormattingEnabled = true;
			this.comboBoxType.Location = new System.Drawing.Point(34, 28);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(161, 21);
			this.comboBoxType.TabIndex = 44;
			// 
			// tableLayoutPanelMonitor
			// 
			this.tableLayoutPanelMonitor.ColumnCount = 1;
			this.tableLayoutPanelMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
			this.tableLayoutPanelMonitor.Controls.Add(this.textBoxFrequency, 0, 5);
			this.tableLayoutPanelMonitor.Controls.Add(this.comboBoxType, 0, 1);
			this.tableLayoutPanelMonitor.Controls.Add(this.labelFrequency, 0, 4);
			this.tableLayoutPanelMonitor.Controls.Add(this.textBoxAmplitude, 0, 3);
			this.tableLayoutPanelMonitor.Controls.Add(this.labelAmplitude, 0, 2);
			this.tableLayoutPanelMonitor.Controls.Add(this.labelType, 0, 0);
			this.tableLayoutPanelMonitor.Location = new System.Drawing.Point(252, 125);
			this.tableLayoutPanelMonitor.Name = "tableLayoutPanelMonitor";
			this.tableLayoutPanelMonitor.RowCount = 6;
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanelMonitor.Size = new System.Drawing.Size(230, 153);
			this.tableLayoutPanelMonitor.TabIndex = 83;
			// 
			// textBoxFrequency
			// 
			this.textBoxFrequency.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxFrequency.Location = new System.Drawing.Point(53, 129);
			this.textBoxFrequency.Name = "textBoxFrequency";
			this.textBoxFrequency.Size = new System.Drawing.Size(124, 20);
			this.textBoxFrequency.TabIndex = 10;
			// 
			// labelFrequency
			// 
			this.labelFrequency.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelFrequency.AutoSize = true;
			this.labelFrequency.Location = new System.Drawing.Point(77, 106);
			this.labelFrequency.Name = "labelFrequency";
			this.labelFrequency.Size = new System.Drawing.Size(76, 13);
			this.labelFrequency.TabIndex = 8;
			this.labelFrequency.Text = "frequency [Hz]";
			// 
			// textBoxAmplitude
			// 
			this.textBoxAmplitude.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.textBoxAmplitude.Location = new System.Drawing.Point(53, 78);
			this.textBoxAmplitude.Name = "textBoxAmplitude";
			this.textBoxAmplitude.Size = new System.Drawing.Size(124, 20);
			this.textBoxAmplitude.TabIndex = 9;
			// 
			// labelAmplitude
			// 
			this.labelAmplitude.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelAmplitude.AutoSize = true;
			this.labelAmplitude.Location = new System.Drawing.Point(76, 56);
			this.labelAmplitude.Name = "labelAmplitude";
			this.labelAmplitude.Size = new System.Drawing.Size(77, 13);
			this.labelAmplitude.TabIndex = 7;
			this.labelAmplitude.Text = "Amplitude [cnt]";
			// 
			// textBoxActualState
			// 
			this.textBoxActualState.Location = new System.Drawing.Point(21, 284);
			this.textBoxActualState.Multiline = true;
			this.textBoxActualState.Name = "textBoxActualState";
			this.textBoxActualState.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxActualState.Size = new System.Drawing.Size(461, 415);
			this.textBoxActualState.TabIndex = 84;
			// 
			// buttonInit
			// 
			this.buttonInit.Location = new System.Drawing.Point(36, 172);
			this.buttonInit.Name = "buttonInit";
			this.buttonInit.Size = new System.Drawing.Size(83, 50);
			this.buttonInit.TabIndex = 85;
			this.buttonInit.Text = "init";
			this.buttonInit.UseVisualStyleBackColor = true;
			this.buttonInit.Click += new System.EventHandler(this.buttonInit_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(125, 172);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(83, 50);
			this.buttonReset.TabIndex = 86;
			this.buttonReset.Text = "reset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.Location = new System.Drawing.Point(21, 737);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.Size = new System.Drawing.Size(461, 20);
			this.textBoxStatus.TabIndex = 87;
			// 
			// labelStatus
			// 
			this.labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(53, 721);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(37, 13);
			this.labelStatus.TabIndex = 48;
			this.labelStatus.Text = "Status";
			// 
			// checkBoxContTimer
			// 
			this.checkBoxContTimer.AutoSize = true;
			this.checkBoxContTimer.Location = new System.Drawing.Point(21, 69);
			this.checkBoxContTimer.Name = "checkBoxContTimer";
			this.checkBoxContTimer.Size = new System.Drawing.Size(92, 17);
			this.checkBoxContTimer.TabIndex = 88;
			this.checkBoxContTimer.Text = "continue timer";
			this.checkBoxContTimer.UseVisualStyleBackColor = true;
			// 
			// checkBoxLogData
			// 
			this.checkBoxLogData.AutoSize = true;
			this.checkBoxLogData.Location = new System.Drawing.Point(21, 92);
			this.checkBoxLogData.Name = "checkBoxLogData";
			this.checkBoxLogData.Size = new System.Drawing.Size(64, 17);
			this.checkBoxLogData.TabIndex = 89;
			this.checkBoxLogData.Text = "log data";
			this.checkBoxLogData.UseVisualStyleBackColor = true;
			// 
			// ControlInterpolatedMotion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxLogData);
			this.Controls.Add(this.checkBoxContTimer);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.textBoxStatus);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.buttonInit);
			this.Controls.Add(this.textBoxActualState);
			this.Controls.Add(this.tableLayoutPanelMonitor);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonStop);
			this.Controls.Add(this.pictureBoxMotionTasks);
			this.Controls.Add(this.labelInterpolatedMotion);
			this.Name = "ControlInterpolatedMotion";
			this.Size = new System.Drawing.Size(641, 812);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMotionTasks)).EndInit();
			this.tableLayoutPanelMonitor.ResumeLayout(false);
			this.tableLayoutPanelMonitor.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
