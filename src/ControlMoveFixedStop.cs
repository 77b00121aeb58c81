/*
 * Runs a fixed-stop move on a drive over CANopen as a WinForms user control. start() binds seven
 * object dictionary entries to text boxes, reads them once through initializeData and starts a
 * timer; each tick polls the entries and turns the raw state value into a status text. The Start
 * button parses all six input fields, converts them to drive units, writes them, and then writes a
 * mode word. Stop writes a quick-stop command to the same object. Three of the boxes turn yellow
 * when edited and are written when the user presses Enter or Tab, and stop() must be called to
 * halt polling.
 */
using System;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Units;
using MotionControlInterface.Drive.Utilities;
using System.Threading;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
	public class ControlMoveFixedStop : ControlCyclicCommunication
	{
		/// <summary>
		/// Timer period in milliseconds; each tick calls requestAllListEntries and update, so this
		/// sets how often the state text refreshes.
		/// </summary>
		private const int TIMER_INTERVAL = 1000;

		private ThreadSafeQueue<CommMessage> msgQueue = new ThreadSafeQueue<CommMessage>();
		private CommInterface commDriver;
		private DriveParameter driveParam;
		private CANopenObjectDictionary objectDict;
		private System.ComponentModel.IContainer components = null;
		private Label labelMoveFixedStop;
		private PictureBox pictureBoxMoveFixedStop;
		private TextBox textBoxTargetPosition;
		private TextBox textBoxPositionDifference;
		private TextBox textBoxStopCurrent;
		private Label labelTargetPosition;
		private Label labelPositionDifference;
		private Label labelStopCurrent;
		private Button buttonStartMoveFixedStop;
		private Button buttonStopMoveFixedStop;
		private System.Windows.Forms.Timer timerMoveFixedStop;
		private PictureBox pictureBox1;
		private Button buttonBack;
		private TableLayoutPanel tableMoveFixedStop;
		private Label labelUnitStopCurrent;
		private Label labelUnitPositionDifference;
		private Label labelUnitTargetPos;
		private TableLayoutPanel tableLayoutPanel3;
		private TextBox textBoxMoveFixedStopState;
		private Label labelMoveFixedStopState;
		private TextBox textBoxProfileDeceleration;
		private TextBox textBoxProfileAcceleration;
		private TextBox textBoxProfileVelocity;
		private Label labelProfileDeceleration;
		private Label labelProfileAcceleration;
		private Label labelProfileVelocity;
		private Label labelUnitProfileDeceleration;
		private Label labelUnitProfileAcceleration;
		private Label labelUnitProfileVelocity;
		private CheckBox checkBoxMoveFixedStopMoveBack;

		public ControlMoveFixedStop(CommInterface dr, DriveParameter drvParam, CANopenObjectDictionary od)
		{
			InitializeComponent();
			// toolTip and helpProvider must exist before Localize runs, because Localize sets
			// helpProvider.HelpNamespace and a null provider would throw.
			toolTip = new ToolTip();
			helpProvider = new HelpProvider();
			Localize();
			commDriver = dr;
			driveParam = drvParam;
			objectDict = od;
			this.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.Dock = DockStyle.Fill;

			// Hands each unit label to the shared UnitManager list for its quantity. Acceleration
			// and deceleration share the acceleration list, and target position and position
			// difference share the position list.
			UnitManager.UManager.PositionLabels.Add(labelUnitTargetPos);
			UnitManager.UManager.VelocityLabels.Add(labelUnitProfileVelocity);
			UnitManager.UManager.AccelerationLabels.Add(labelUnitProfileAcceleration);
			UnitManager.UManager.AccelerationLabels.Add(labelUnitProfileDeceleration);
			UnitManager.UManager.PositionLabels.Add(labelUnitPositionDifference);
			UnitManager.UManager.CurrentLabels.Add(labelUnitStopCurrent);

			// Every field starts at "0", so Start can parse all six even before the first read
			// from the drive has filled them.
			textBoxTargetPosition.Text = "0";
			textBoxProfileVelocity.Text = "0";
			textBoxProfileAcceleration.Text = "0";
			textBoxProfileDeceleration.Text = "0";
			textBoxPositionDifference.Text = "0";
			textBoxStopCurrent.Text = "0";

		}

		public override void Localize()
		{
			labelTargetPosition.Text = LocalizedText.Label_Txt_MoveFixedStop_TargetPosition;
			labelProfileVelocity.Text = LocalizedText.Label_Txt_MoveFixedStop_ProfileVelocity;
			labelProfileAcceleration.Text = LocalizedText.Label_Txt_MoveFixedStop_ProfileAcceleration;
			labelProfileDeceleration.Text = LocalizedText.Label_Txt_MoveFixedStop_ProfileDeceleration;
			labelMoveFixedStop.Text = LocalizedText.Label_Txt_MoveFixedStop;
			labelStopCurrent.Text = LocalizedText.Label_Txt_MoveFixedStop_StopCurrent;
			labelPositionDifference.Text = LocalizedText.Label_Txt_MoveFixedStop_PositionDifference;
			labelMoveFixedStopState.Text = LocalizedText.Label_Txt_MoveFixedStop_State;
			buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
			// Localize also resets the picture, so a language switch replaces the localized image
			// as well as the texts.
			SetHomingImage();
			helpProvider.HelpNamespace = HelpSupport.GetLanguageBasedHelp();
		}

		public override void start()
		{
			textBoxTargetPosition.Focus();
			clearList();

			try
			{
				// Only this entry has requestCyclically set, and the timer decodes its value into
				// a state text. The six parameter entries below instead carry a UnitType that
				// matches their unit label.
				CANopenObjectDictionary.CANopenDictEntry entry = objectDict.list[0x60410000u];
				entry.key = 0x60410000;
				entry.display = textBoxMoveFixedStopState;
				entry.requestCyclically = true;
				addList(entry);

				entry = objectDict.list[0x607A0000u];
				entry.key = 0x607A0000;
				entry.unitType = UnitType.Position;
				entry.display = textBoxTargetPosition;
				addList(entry);

				entry = objectDict.list[0x60810000u];
				entry.key = 0x60810000;
				entry.unitType = UnitType.Velocity;
				entry.display = textBoxProfileVelocity;
				addList(entry);

				entry = objectDict.list[0x60830000u];
				entry.key = 0x60830000;
				entry.unitType = UnitType.Acceleration;
				entry.display = textBoxProfileAcceleration;
				addList(entry);

				entry = objectDict.list[0x60840000u];
				entry.key = 0x60840000;
				entry.unitType = UnitType.Acceleration;
				entry.display = textBoxProfileDeceleration;
				addList(entry);

				entry = objectDict.list[0x3C090000u];
				entry.key = 0x3C090000;
				entry.display = textBoxPositionDifference;
				entry.unitType = UnitType.Position;
				addList(entry);

				entry = objectDict.list[0x3C0A0000u];
				entry.key = 0x3C0A0000;
				entry.display = textBoxStopCurrent;
				entry.unitType = UnitType.Current;
				addList(entry);

				// initializeData runs once, after all seven entries are listed. If any lookup
				// above throws, both this call and the timer start are skipped.
				initializeData(commDriver, driveParam);

				//Start Control-Update-Cyclus
				timerMoveFixedStop.Interval = TIMER_INTERVAL;
				timerMoveFixedStop.Start();
			}
			catch (System.Collections.Generic.KeyNotFoundException err)
			{
				// A KeyNotFoundException means one of the seven keys is missing from
				// objectDict.list. Entries added before the missing one stay in the list.
				MessageBox.Show("Please load EDS-File" + "\n" + "\n" + err.Message + "\n" + err.StackTrace, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			// Removing the handler before adding it keeps exactly one Click handler, however often
			// start() is called.
			buttonBack.Click -= new System.EventHandler(this.backButtonClick);
			buttonBack.Click += new System.EventHandler(this.backButtonClick);
		}

		public override void stop()
		{
			// This only halts polling; nothing is sent to the drive.
			timerMoveFixedStop.Stop();
		}

		private void buttonStartHoming_Click(object sender, EventArgs e)
		{
			// id counts how many fields have parsed so far (0 to 6), and the FormatException
			// handler uses it to mark the failing box. For example, if velocity holds "1x", id is
			// still 1 and the velocity box turns red.
			int id = 0;

			try
			{
				// read values from fields
				double doubleTargetPosition = Convert.ToDouble(textBoxTargetPosition.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitTargetPosition = UnitManager.ConvertSourceToDriveUnits(doubleTargetPosition, UnitType.Position);
				// A box turns white only after both its parse and its unit conversion succeed.
				textBoxTargetPosition.BackColor = System.Drawing.Color.White;
				id = 1;

				double doubleProfileVelocity = Convert.ToDouble(textBoxProfileVelocity.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitvelocity = UnitManager.ConvertSourceToDriveUnits(doubleProfileVelocity, UnitType.Velocity);
				textBoxProfileVelocity.BackColor = System.Drawing.Color.White;
				id = 2;

				double doubleProfileAcceleration = Convert.ToDouble(textBoxProfileAcceleration.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitAcceleration = UnitManager.ConvertSourceToDriveUnits(doubleProfileAcceleration, UnitType.Acceleration);
				textBoxProfileAcceleration.BackColor = System.Drawing.Color.White;
				id = 3;

				double doubleProfileDeceleration = Convert.ToDouble(textBoxProfileDeceleration.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitDeceleration = UnitManager.ConvertSourceToDriveUnits(doubleProfileDeceleration, UnitType.Acceleration);
				textBoxProfileDeceleration.BackColor = System.Drawing.Color.White;
				id = 4;

				double doublePositionDifference = Convert.ToDouble(textBoxPositionDifference.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitPositionDifference = UnitManager.ConvertSourceToDriveUnits(doublePositionDifference, UnitType.Position);
				textBoxPositionDifference.BackColor = System.Drawing.Color.White;
				id = 5;

				double doubleStopCurrent = Convert.ToDouble(textBoxStopCurrent.Text, ApplicationSettings.ApplicationNumberFormat);
				int drivesUnitStopCurrent = UnitManager.ConvertSourceToDriveUnits(doubleStopCurrent, UnitType.Current);
				textBoxStopCurrent.BackColor = System.Drawing.Color.White;
				id = 6;


				// write settings to the drive
				int SDO = driveParam.getCANopenSDOID(0);

				// The drive writes start only after all six fields have parsed, so a format error
				// sends nothing to the drive.
				commDriver.write(SDO, 0x22, 0x607A0000, drivesUnitTargetPosition);
				commDriver.write(SDO, 0x22, 0x60810000, drivesUnitvelocity);
				commDriver.write(SDO, 0x22, 0x60830000, drivesUnitAcceleration);
				commDriver.write(SDO, 0x22, 0x60840000, drivesUnitDeceleration);
				commDriver.write(SDO, 0x22, 0x3C090000, drivesUnitPositionDifference);
				commDriver.write(SDO, 0x22, 0x3C0A0000, drivesUnitStopCurrent);

				int mode;
				// The two mode words differ only in bit 15 (0x801F = 0x001F | 0x8000). That bit is
				// set when "move back" is unchecked.
				if (checkBoxMoveFixedStopMoveBack.Checked)
				{
					mode = 0x001F;
					commDriver.write(SDO, 0x2B, 0x60400000, mode);
				}
				else
				{
					mode = 0x801F;
					commDriver.write(SDO, 0x2B, 0x60400000, mode);
				}
			}
			catch (FormatException ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("Invalid number Format", "Format error", MessageBoxButtons.OK, MessageBoxIcon.Stop);

				// mark text 
				switch (id)
				{
					// Cases 0 to 5 follow the parse order above. id 6 has no case, so a
					// FormatException raised after all fields have parsed marks no box.
					case 0:
						textBoxTargetPosition.BackColor = System.Drawing.Color.Red;
						break;
					case 1:
						textBoxProfileVelocity.BackColor = System.Drawing.Color.Red;
						break;
					case 2:
						textBoxProfileAcceleration.BackColor = System.Drawing.Color.Red;
						break;
					case 3:
						textBoxProfileDeceleration.BackColor = System.Drawing.Color.Red;
						break;
					case 4:
						textBoxPositionDifference.BackColor = System.Drawing.Color.Red;
						break;
					case 5:
						textBoxStopCurrent.BackColor = System.Drawing.Color.Red;
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Any other exception, including one from a drive write, is only shown in a
				// message box. Writes already done before it stay on the drive.
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void buttonStopHoming_Click(object sender, EventArgs e)
		{
			int SDO = driveParam.getCANopenSDOID(0);
			// The quick stop reads no input field, so it works even while the fields hold invalid
			// text.
			commDriver.write(SDO, 0x2B, 0x60400000, Controlword.CONTROLWORD_QUICK_STOP_CMD);
		}

		private void timerMoveFixedStop_Tick(object sender, EventArgs e)
		{
			// Polls every listed entry, then calls update to refresh the bound boxes from
			// objectDict, so the state box holds the polled value before it is decoded below.
			requestAllListEntries(commDriver, driveParam);
			update(objectDict);

			// An empty state box, as before the first reply, is left untouched.
			if (textBoxMoveFixedStopState.Text == "") { }
			else
			{
				try
				{
					// If the box already holds a state text instead of an integer, Convert.ToInt32
					// throws and the catch below only logs the message.
					int fixedStopState = Convert.ToInt32(textBoxMoveFixedStopState.Text);

					// state machine for move fixed stop mode

					// target not reached
					if (((MathUtils.isBitSet(fixedStopState, 13) == false) && (MathUtils.isBitSet(fixedStopState, 12) == false) && (MathUtils.isBitSet(fixedStopState, 10) == false)))
					{
						textBoxMoveFixedStopState.Text = "in progress";
					}
					else if ((MathUtils.isBitSet(fixedStopState, 13) == false) && (MathUtils.isBitSet(fixedStopState, 12) == false) && (MathUtils.isBitSet(fixedStopState, 10) == true))
					{
						textBoxMoveFixedStopState.Text = "not started";
					}
					else if ((MathUtils.isBitSet(fixedStopState, 13) == false) && (MathUtils.isBitSet(fixedStopState, 12) == true) && (MathUtils.isBitSet(fixedStopState, 10) == true))
					{
						textBoxMoveFixedStopState.Text = "completed";
					}
				}
				catch (System.Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}

		private void SetHomingImage()
		{
			pictureBoxMoveFixedStop.Image = LocalizedText.Drv_HomingMode40;
		}

		private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if ((e.KeyCode == Keys.Tab) && (e.Modifiers != Keys.Shift))
			{
				// Tab moves focus before key-up, so Tab is confirmed on key-down while the edited
				// box still has focus; Handled marks it, so the later key-up on the next box is
				// ignored.
				KeyEventArgs args = new KeyEventArgs(e.KeyData);
				args.Handled = true;
				textBox_KeyUp(sender, args);
			}
		}

		private void textBox_KeyUp(object sender, KeyEventArgs e)
		{
			// Tab gets here only through PreviewKeyDown with Handled set. The real Tab key-up
			// lands on the next box with Handled false, so it writes nothing.
			if ((e.KeyCode == Keys.Enter) || ((e.KeyCode == Keys.Tab) && (e.Modifiers != Keys.Shift) && e.Handled))
			{
				// Yellow marks text that has been edited but not yet written. White and red boxes
				// are not written again.
				if (((TextBox)sender).BackColor == System.Drawing.Color.Yellow) // check if written
				{
					if (downloadAndReadBack(sender, commDriver, driveParam))
					{
						// After a successful write, the handler waits 100 ms, then polls all
						// entries again before clearing the mark.
						Thread.Sleep(100);
						requestAllListEntries(commDriver, driveParam);
						((TextBox)sender).BackColor = System.Drawing.Color.White;
					}
					else
					{
						((TextBox)sender).BackColor = System.Drawing.Color.Red;
						// After a failed write, focus stays on the red box because the Enter
						// navigation below is skipped.
						return;
					}
				}
			}
			// Only Enter moves focus here, since Tab already moves focus by itself.
			if (e.KeyCode == Keys.Enter)
				this.SelectNextControl(this.ActiveControl, true, true, true, true);
		}

		/// <summary>
		/// Marks a TextBox with yellow after Text is changed
		/// </summary>
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
			((TextBox)sender).Modified = false;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds the timer, so disposing it here also disposes the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelMoveFixedStop = new System.Windows.Forms.Label();
			this.textBoxTargetPosition = new System.Windows.Forms.TextBox();
			this.textBoxPositionDifference = new System.Windows.Forms.TextBox();
			this.textBoxStopCurrent = new System.Windows.Forms.TextBox();
			this.labelTargetPosition = new System.Windows.Forms.Label();
			this.labelPositionDifference = new System.Windows.Forms.Label();
			this.labelStopCurrent = new System.Windows.Forms.Label();
			this.timerMoveFixedStop = new System.Windows.Forms.Timer(this.components);
			this.tableMoveFixedStop = new System.Windows.Forms.TableLayoutPanel();
			this.labelUnitProfileDeceleration = new System.Windows.Forms.Label();
			this.labelUnitProfileAcceleration = new System.Windows.Forms.Label();
			this.labelUnitProfileVelocity = new System.Windows.Forms.Label();
			this.textBoxProfileDeceleration = new System.Windows.Forms.TextBox();
			this.textBoxProfileAcceleration = new System.Windows.Forms.TextBox();
			this.textBoxProfileVelocity = new System.Windows.Forms.TextBox();
			this.labelProfileDeceleration = new System.Windows.Forms.Label();
			this.labelProfileAcceleration = new System.Windows.Forms.Label();
			this.labelProfileVelocity = new System.Windows.Forms.Label();
			this.labelUnitTargetPos = new System.Windows.Forms.Label();
			this.labelUnitStopCurrent = new System.Windows.Forms.Label();
			this.labelUnitPositionDifference = new System.Windows.Forms.Label();
			this.checkBoxMoveFixedStopMoveBack = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxMoveFixedStopState = new System.Windows.Forms.TextBox();
			this.labelMoveFixedStopState = new System.Windows.Forms.Label();
			this.buttonBack = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonStopMoveFixedStop = new System.Windows.Forms.Button();
			this.buttonStartMoveFixedStop = new System.Windows.Forms.Button();
			this.pictureBoxMoveFixedStop = new System.Windows.Forms.PictureBox();
			this.tableMoveFixedStop.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoveFixedStop)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMoveFixedStop
			// 
			this.labelMoveFixedStop.AutoSize = true;
			this.labelMoveFixedStop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
			this.labelMoveFixedStop.Location = new System.Drawing.Point(70, 27);
			this.labelMoveFixedStop.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
			this.labelMoveFixedStop.Name = "labelMoveFixedStop";
			this.labelMoveFixedStop.Size = new System.Drawing.Size(126, 18);
			this.labelMoveFixedStop.TabIndex = 0;
			this.labelMoveFixedStop.Text = "Move Fixed Stop";
			// 
			// textBoxTargetPosition
			// 
			this.textBoxTargetPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxTargetPosition.Location = new System.Drawing.Point(128, 3);
			this.textBoxTargetPosition.Name = "textBoxTargetPosition";
			this.textBoxTargetPosition.Size = new System.Drawing.Size(113, 20);
			this.textBoxTargetPosition.TabIndex = 4;
			this.textBoxTargetPosition.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxTargetPosition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			this.textBoxTargetPosition.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			// 
			// textBoxPositionDifference
			// 
			this.textBoxPositionDifference.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxPositionDifference.Location = new System.Drawing.Point(128, 103);
			this.textBoxPositionDifference.Name = "textBoxPositionDifference";
			this.textBoxPositionDifference.Size = new System.Drawing.Size(113, 20);
			this.textBoxPositionDifference.TabIndex = 5;
			this.textBoxPositionDifference.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxPositionDifference.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			this.textBoxPositionDifference.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			// 
			// textBoxStopCurrent
			// 
			this.textBoxStopCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxStopCurrent.Location = new System.Drawing.Point(128, 128);
			this.textBoxStopCurrent.Name = "textBoxStopCurrent";
			this.textBoxStopCurrent.Size = new System.Drawing.Size(113, 20);
			this.textBoxStopCurrent.TabIndex = 6;
			this.textBoxStopCurrent.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBoxStopCurrent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
			this.textBoxStopCurrent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
			// 
			// labelTargetPosition
			// 
			this.labelTargetPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelTargetPosition.AutoSize = true;
			this.labelTargetPosition.Location = new System.Drawing.Point(3, 6);
			this.labelTargetPosition.Name = "labelTargetPosition";
			this.labelTargetPosition.Size = new System.Drawing.Size(78, 13);
			this.labelTargetPosition.TabIndex = 15;
			this.labelTargetPosition.Text = "Target Position";
			// 
			// labelPositionDifference
			// 
			this.labelPositionDifference.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelPositionDifference.AutoSize = true;
			this.labelPositionDifference.Location = new System.Drawing.Point(3, 106);
			this.labelPositionDifference.Name = "labelPositionDifference";
			this.labelPositionDifference.Size = new System.Drawing.Size(94, 13);
			this.labelPositionDifference.TabIndex = 16;
			this.labelPositionDifference.Text = "Position difference";
			// 
			// labelStopCurrent
			// 
			this.labelStopCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelStopCurrent.AutoSize = true;
			this.labelStopCurrent.Location = new System.Drawing.Point(3, 131);
			this.labelStopCurrent.Name = "labelStopCurrent";
			this.labelStopCurrent.Size = new System.Drawing.Size(65, 13);
			this.labelStopCurrent.TabIndex = 17;
			this.labelStopCurrent.Text = "Stop current";
			// 
			// timerMoveFixedStop
			// 
			this.timerMoveFixedStop.Tick += new System.EventHandler(this.timerMoveFixedStop_Tick);
			// 
			// tableMoveFixedStop
			// 
			this.tableMoveFixedStop.ColumnCount = 3;
			this.tableMoveFixedStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableMoveFixedStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
			this.tableMoveFixedStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
			this.tableMoveFixedStop.Controls.Add(this.labelUnitProfileDeceleration, 2, 3);
			this.tableMoveFixedStop.Controls.Add(this.labelUnitProfileAcceleration, 2, 2);
			this.tableMoveFixedStop.Controls.Add(this.labelUnitProfileVelocity, 2, 1);
			this.tableMoveFixedStop.Controls.Add(this.textBoxProfileDeceleration, 1, 3);
			this.tableMoveFixedStop.Controls.Add(this.textBoxProfileAcceleration, 1, 2);
			this.tableMoveFixedStop.Controls.Add(this.textBoxProfileVelocity, 1, 1);
			this.tableMoveFixedStop.Controls.Add(this.labelProfileDeceleration, 0, 3);
			this.tableMoveFixedStop.Controls.Add(this.labelProfileAcceleration, 0, 2);
			this.tableMoveFixedStop.Controls.Add(this.labelProfileVelocity, 0, 1);
			this.tableMoveFixedStop.Controls.Add(this.labelTargetPosition, 0, 0);
			this.tableMoveFixedStop.Controls.Add(this.textBoxTargetPosition, 1, 0);
			this.tableMoveFixedStop.Controls.Add(this.labelUnitTargetPos, 2, 0);
			this.tableMoveFixedStop.Controls.Add(this.labelStopCurrent, 0, 5);
			this.tableMoveFixedStop.Controls.Add(this.textBoxStopCurrent, 1, 5);
			this.tableMoveFixedStop.Controls.Add(this.labelUnitStopCurrent, 2, 5);
			this.tableMoveFixedStop.Controls.Add(this.labelPositionDifference, 0, 4);
			this.tableMoveFixedStop.Controls.Add(this.textBoxPositionDifference, 1, 4);
			this.tableMoveFixedStop.Controls.Add(this.labelUnitPositionDifference, 2, 4);
			this.tableMoveFixedStop.Controls.Add(this.checkBoxMoveFixedStopMoveBack, 1, 6);
			this.tableMoveFixedStop.Location = new System.Drawing.Point(10, 400);
			this.tableMoveFixedStop.Name = "tableMoveFixedStop";
			this.tableMoveFixedStop.RowCount = 7;
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableMoveFixedStop.Size = new System.Drawing.Size(469, 177);
			this.tableMoveFixedStop.TabIndex = 29;
			// 
			// labelUnitProfileDeceleration
			// 
			this.labelUnitProfileDeceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitProfileDeceleration.AutoSize = true;
			this.labelUnitProfileDeceleration.Location = new System.Drawing.Point(276, 81);
			this.labelUnitProfileDeceleration.Name = "labelUnitProfileDeceleration";
			this.labelUnitProfileDeceleration.Size = new System.Drawing.Size(52, 13);
			this.labelUnitProfileDeceleration.TabIndex = 31;
			this.labelUnitProfileDeceleration.Text = "counts/s²";
			// 
			// labelUnitProfileAcceleration
			// 
			this.labelUnitProfileAcceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitProfileAcceleration.AutoSize = true;
			this.labelUnitProfileAcceleration.Location = new System.Drawing.Point(276, 56);
			this.labelUnitProfileAcceleration.Name = "labelUnitProfileAcceleration";
			this.labelUnitProfileAcceleration.Size = new System.Drawing.Size(52, 13);
			this.labelUnitProfileAcceleration.TabIndex = 31;
			this.labelUnitProfileAcceleration.Text = "counts/s²";
			// 
			// labelUnitProfileVelocity
			// 
			this.labelUnitProfileVelocity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitProfileVelocity.AutoSize = true;
			this.labelUnitProfileVelocity.Location = new System.Drawing.Point(276, 31);
			this.labelUnitProfileVelocity.Name = "labelUnitProfileVelocity";
			this.labelUnitProfileVelocity.Size = new System.Drawing.Size(49, 13);
			this.labelUnitProfileVelocity.TabIndex = 31;
			this.labelUnitProfileVelocity.Text = "counts/s";
			// 
			// textBoxProfileDeceleration
			// 
			this.textBoxProfileDeceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxProfileDeceleration.Location = new System.Drawing.Point(128, 78);
			this.textBoxProfileDeceleration.Name = "textBoxProfileDeceleration";
			this.textBoxProfileDeceleration.Size = new System.Drawing.Size(113, 20);
			this.textBoxProfileDeceleration.TabIndex = 31;
			// 
			// textBoxProfileAcceleration
			// 
			this.textBoxProfileAcceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxProfileAcceleration.Location = new System.Drawing.Point(128, 53);
			this.textBoxProfileAcceleration.Name = "textBoxProfileAcceleration";
			this.textBoxProfileAcceleration.Size = new System.Drawing.Size(113, 20);
			this.textBoxProfileAcceleration.TabIndex = 31;
			// 
			// textBoxProfileVelocity
			// 
			this.textBoxProfileVelocity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxProfileVelocity.Location = new System.Drawing.Point(128, 28);
			this.textBoxProfileVelocity.Name = "textBoxProfileVelocity";
			this.textBoxProfileVelocity.Size = new System.Drawing.Size(113, 20);
			this.textBoxProfileVelocity.TabIndex = 31;
			// 
			// labelProfileDeceleration
			// 
			this.labelProfileDeceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProfileDeceleration.AutoSize = true;
			this.labelProfileDeceleration.Location = new System.Drawing.Point(3, 81);
			this.labelProfileDeceleration.Name = "labelProfileDeceleration";
			this.labelProfileDeceleration.Size = new System.Drawing.Size(99, 13);
			this.labelProfileDeceleration.TabIndex = 32;
			this.labelProfileDeceleration.Text = "Profile Deceleration";
			// 
			// labelProfileAcceleration
			// 
			this.labelProfileAcceleration.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProfileAcceleration.AutoSize = true;
			this.labelProfileAcceleration.Location = new System.Drawing.Point(3, 56);
			this.labelProfileAcceleration.Name = "labelProfileAcceleration";
			this.labelProfileAcceleration.Size = new System.Drawing.Size(98, 13);
			this.labelProfileAcceleration.TabIndex = 32;
			this.labelProfileAcceleration.Text = "Profile Acceleration";
			// 
			// labelProfileVelocity
			// 
			this.labelProfileVelocity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelProfileVelocity.AutoSize = true;
			this.labelProfileVelocity.Location = new System.Drawing.Point(3, 31);
			this.labelProfileVelocity.Name = "labelProfileVelocity";
			this.labelProfileVelocity.Size = new System.Drawing.Size(76, 13);
			this.labelProfileVelocity.TabIndex = 31;
			this.labelProfileVelocity.Text = "Profile Velocity";
			// 
			// labelUnitTargetPos
			// 
			this.labelUnitTargetPos.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitTargetPos.AutoSize = true;
			this.labelUnitTargetPos.Location = new System.Drawing.Point(276, 6);
			this.labelUnitTargetPos.Name = "labelUnitTargetPos";
			this.labelUnitTargetPos.Size = new System.Drawing.Size(39, 13);
			this.labelUnitTargetPos.TabIndex = 29;
			this.labelUnitTargetPos.Text = "counts";
			// 
			// labelUnitStopCurrent
			// 
			this.labelUnitStopCurrent.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitStopCurrent.AutoSize = true;
			this.labelUnitStopCurrent.Location = new System.Drawing.Point(276, 131);
			this.labelUnitStopCurrent.Name = "labelUnitStopCurrent";
			this.labelUnitStopCurrent.Size = new System.Drawing.Size(22, 13);
			this.labelUnitStopCurrent.TabIndex = 33;
			this.labelUnitStopCurrent.Text = "mA";
			// 
			// labelUnitPositionDifference
			// 
			this.labelUnitPositionDifference.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelUnitPositionDifference.AutoSize = true;
			this.labelUnitPositionDifference.Location = new System.Drawing.Point(276, 106);
			this.labelUnitPositionDifference.Name = "labelUnitPositionDifference";
			this.labelUnitPositionDifference.Size = new System.Drawing.Size(39, 13);
			this.labelUnitPositionDifference.TabIndex = 30;
			this.labelUnitPositionDifference.Text = "counts";
			// 
			// checkBoxMoveFixedStopMoveBack
			// 
			this.checkBoxMoveFixedStopMoveBack.AutoSize = true;
			this.checkBoxMoveFixedStopMoveBack.Location = new System.Drawing.Point(128, 153);
			this.checkBoxMoveFixedStopMoveBack.Name = "checkBoxMoveFixedStopMoveBack";
			this.checkBoxMoveFixedStopMoveBack.Size = new System.Drawing.Size(79, 17);
			this.checkBoxMoveFixedStopMoveBack.TabIndex = 34;
			this.checkBoxMoveFixedStopMoveBack.Text = "move back";
			this.checkBoxMoveFixedStopMoveBack.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 415F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Controls.Add(this.textBoxMoveFixedStopState, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelMoveFixedStopState, 0, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(10, 583);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(469, 33);
			this.tableLayoutPanel3.TabIndex = 30;
			// 
			// textBoxMoveFixedStopState
			// 
			this.textBoxMoveFixedStopState.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxMoveFixedStopState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMoveFixedStopState.Location = new System.Drawing.Point(128, 6);
			this.textBoxMoveFixedStopState.Name = "textBoxMoveFixedStopState";
			this.textBoxMoveFixedStopState.ReadOnly = true;
			this.textBoxMoveFixedStopState.Size = new System.Drawing.Size(286, 20);
			this.textBoxMoveFixedStopState.TabIndex = 9;
			// 
			// labelMoveFixedStopState
			// 
			this.labelMoveFixedStopState.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelMoveFixedStopState.AutoSize = true;
			this.labelMoveFixedStopState.Location = new System.Drawing.Point(3, 10);
			this.labelMoveFixedStopState.Name = "labelMoveFixedStopState";
			this.labelMoveFixedStopState.Size = new System.Drawing.Size(32, 13);
			this.labelMoveFixedStopState.TabIndex = 23;
			this.labelMoveFixedStopState.Text = "State";
			// 
			// buttonBack
			// 
			this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
			this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
			this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonBack.Location = new System.Drawing.Point(239, 18);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(140, 40);
			this.buttonBack.TabIndex = 10;
			this.buttonBack.Text = "Selection Menu";
			this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBack.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsHome;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(10, 10);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(45, 45);
			this.pictureBox1.TabIndex = 25;
			this.pictureBox1.TabStop = false;
			// 
			// buttonStopMoveFixedStop
			// 
			this.buttonStopMoveFixedStop.Image = global::MotionControlInterface.Properties.Resources.iconStop1;
			this.buttonStopMoveFixedStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonStopMoveFixedStop.Location = new System.Drawing.Point(118, 622);
			this.buttonStopMoveFixedStop.Name = "buttonStopMoveFixedStop";
			this.buttonStopMoveFixedStop.Size = new System.Drawing.Size(102, 57);
			this.buttonStopMoveFixedStop.TabIndex = 12;
			this.buttonStopMoveFixedStop.Text = "            Stop";
			this.buttonStopMoveFixedStop.UseVisualStyleBackColor = true;
			this.buttonStopMoveFixedStop.Click += new System.EventHandler(this.buttonStopHoming_Click);
			// 
			// buttonStartMoveFixedStop
			// 
			this.buttonStartMoveFixedStop.Image = global::MotionControlInterface.Properties.Resources.iconStart;
			this.buttonStartMoveFixedStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonStartMoveFixedStop.Location = new System.Drawing.Point(10, 622);
			this.buttonStartMoveFixedStop.Name = "buttonStartMoveFixedStop";
			this.buttonStartMoveFixedStop.Size = new System.Drawing.Size(102, 57);
			this.buttonStartMoveFixedStop.TabIndex = 11;
			this.buttonStartMoveFixedStop.Text = "          Start";
			this.buttonStartMoveFixedStop.UseVisualStyleBackColor = true;
			this.buttonStartMoveFixedStop.Click += new System.EventHandler(this.buttonStartHoming_Click);
			// 
			// pictureBoxMoveFixedStop
			// 
			this.pictureBoxMoveFixedStop.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBoxMoveFixedStop.Image = global::MotionControlInterface.Properties.Resources.MotionGUIHoming1;
			this.pictureBoxMoveFixedStop.Location = new System.Drawing.Point(10, 68);
			this.pictureBoxMoveFixedStop.Name = "pictureBoxMoveFixedStop";
			this.pictureBoxMoveFixedStop.Padding = new System.Windows.Forms.Padding(10);
			this.pictureBoxMoveFixedStop.Size = new System.Drawing.Size(469, 326);
			this.pictureBoxMoveFixedStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxMoveFixedStop.TabIndex = 9;
			this.pictureBoxMoveFixedStop.TabStop = false;
			// 
			// ControlMoveFixedStop
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel3);
			this.Controls.Add(this.tableMoveFixedStop);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.buttonStopMoveFixedStop);
			this.Controls.Add(this.buttonStartMoveFixedStop);
			this.Controls.Add(this.pictureBoxMoveFixedStop);
			this.Controls.Add(this.labelMoveFixedStop);
			this.Name = "ControlMoveFixedStop";
			this.Size = new System.Drawing.Size(506, 692);
			this.tableMoveFixedStop.ResumeLayout(false);
			this.tableMoveFixedStop.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMoveFixedStop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
} // namespace MotionControlInterface
