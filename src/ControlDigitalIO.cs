/*
 * Builds a fixed-layout screen with a mode and a polarity drop-down for each of four digital
 * inputs, and three read-only boxes for the input values, the output configuration and the output
 * values. start reads the input configuration once along with the three values, and a 250 ms timer
 * then requests the values again on each tick while communication is active and cyclic requests
 * are not stopped. Replies come in through receiveMessage, which only queues the four keys this
 * screen shows into a ThreadSafeQueue. The timer tick, which runs on the UI thread, drains that
 * queue and updates the controls. Changing any drop-down writes one configuration word for all
 * four inputs and reads it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface
{
    /// <summary>
    /// Settings screen of the digital inputs and outputs (0x3A13/0x3A14). The mode and polarity
    /// of the four inputs go to the drive as one word (one byte per input, see
    /// DigitalIO.getConfig) in 0x3A130001; the input values and the outputs are shown.
    /// </summary>
    public class ControlDigitalIO : ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Poll period in milliseconds, set as the timer interval in start.
        /// </summary>
        private const int TIMER_INTERVAL = 250;
        /// <summary>
        /// Also fixes the table layout: a header row, one row per input, three value rows and one
        /// filler row.
        /// </summary>
        private const int INPUTS = 4;

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private Label labelTitle;
        private Button buttonBack;
        private Label labelMode;
        private Label labelPolarity;
        private Label[] labelInputs = new Label[INPUTS];
        private ComboBox[] comboBoxModes = new ComboBox[INPUTS];
        private ComboBox[] comboBoxPolarities = new ComboBox[INPUTS];
        private Label labelInputValues;
        private Label labelOutputConfig;
        private Label labelOutputValues;
        private TextBox textBoxInputValues;
        private TextBox textBoxOutputConfig;
        private TextBox textBoxOutputValues;
        private Timer timerUpdate;
        /// <summary>
        /// Filled by receiveMessage and emptied by timerUpdate_Tick, so the controls are touched
        /// only from the tick.
        /// </summary>
        private ThreadSafeQueue<CommMessage> commMessageQueue = new ThreadSafeQueue<CommMessage>();

        public ControlDigitalIO(CommInterface dr, DriveParameter dp)
        {
            commDriver = dr;
            drvParam = dp;
            toolTip = new ToolTip();
            helpProvider = new HelpProvider();
            // With AutoScaleMode.None, the fixed pixel positions and sizes below are not rescaled.
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(520, 640);
            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = Properties.Resources.iconSettingsDigitalIO, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight };

            // Three fixed-width columns hold the labels, the mode drop-downs and the polarity
            // drop-downs; row 0 holds only the two column headers.
            TableLayoutPanel table = new TableLayoutPanel { Location = new Point(10, 70), Size = new Size(500, 300), ColumnCount = 3 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            labelMode = newLabel();
            labelPolarity = newLabel();
            table.Controls.Add(labelMode, 1, 0);
            table.Controls.Add(labelPolarity, 2, 0);
            for (int i = 0; i < INPUTS; i++)
            {
                labelInputs[i] = newLabel();
                comboBoxModes[i] = new ComboBox { Name = "comboBoxMode" + (i + 1), DropDownStyle = ComboBoxStyle.DropDownList, Width = 190 };
                // Enum.GetValues returns the members sorted by underlying value. The item index is
                // what goes into DigitalIO.getConfig and what the tick sets back from the low five
                // bits of the reply, so the item order has to match the drive's mode codes.
                foreach (DigitalIO.DigitalIOModes mode in Enum.GetValues(typeof(DigitalIO.DigitalIOModes)))
                {
                    // "_3_Homing_Switch" is shown as "3 - Homing Switch".
                    string[] parts = mode.ToString().TrimStart('_').Split(new char[] { '_' }, 2);
                    // Each enum name needs an underscore after its leading ones; otherwise parts
                    // has one element and parts[1] throws IndexOutOfRangeException.
                    comboBoxModes[i].Items.Add(parts[0] + " - " + parts[1].Replace('_', ' '));
                }
                comboBoxPolarities[i] = new ComboBox { Name = "comboBoxPolarity" + (i + 1), DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 };
                comboBoxPolarities[i].Items.AddRange(DigitalIO.digitalIOPolarities);
                // Index 0 is only a start value until the drive's configuration has been read
                // back.
                comboBoxModes[i].SelectedIndex = 0;
                comboBoxPolarities[i].SelectedIndex = 0;
                // SelectionChangeCommitted fires only on a user's choice, not on SelectedIndex
                // assignments like these or those in the tick, so showing the drive's
                // configuration never writes it again.
                comboBoxModes[i].SelectionChangeCommitted += comboBoxConfig_SelectionChangeCommitted;
                comboBoxPolarities[i].SelectionChangeCommitted += comboBoxConfig_SelectionChangeCommitted;
                table.Controls.Add(labelInputs[i], 0, i + 1);
                table.Controls.Add(comboBoxModes[i], 1, i + 1);
                table.Controls.Add(comboBoxPolarities[i], 2, i + 1);
            }
            labelInputValues = newLabel();
            labelOutputConfig = newLabel();
            labelOutputValues = newLabel();
            textBoxInputValues = new TextBox { Name = "textBoxInputValues", ReadOnly = true, Width = 110 };
            textBoxOutputConfig = new TextBox { Name = "textBoxOutputConfig", ReadOnly = true, Width = 110 };
            textBoxOutputValues = new TextBox { Name = "textBoxOutputValues", ReadOnly = true, Width = 110 };
            table.Controls.Add(labelInputValues, 0, INPUTS + 1);
            table.Controls.Add(textBoxInputValues, 1, INPUTS + 1);
            table.Controls.Add(labelOutputConfig, 0, INPUTS + 2);
            table.Controls.Add(textBoxOutputConfig, 1, INPUTS + 2);
            table.Controls.Add(labelOutputValues, 0, INPUTS + 3);
            table.Controls.Add(textBoxOutputValues, 1, INPUTS + 3);
            // Eight fixed 32-pixel rows: the header, four inputs and three value rows.
            for (int i = 0; i < INPUTS + 4; i++)
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            // An empty last row takes the rest of the height, so the rows keep their size.
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // Nine rows in all: the eight fixed rows plus the filler.
            table.RowCount = INPUTS + 5;

            timerUpdate = new Timer();
            timerUpdate.Tick += timerUpdate_Tick;
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, table });
            Dock = DockStyle.Fill;
            Localize();
        }

        private static Label newLabel()
        {
            return new Label { AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font("Arial", 8.25F) };
        }

        public override void Localize()
        {
            labelTitle.Text = LocalizedText.Button_Txt_Menu_DigitalIO;
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
            labelMode.Text = LocalizedText.Label_Txt_DigitalIO_Mode;
            labelPolarity.Text = LocalizedText.Label_Txt_DigitalIO_Polarity;
            for (int i = 0; i < INPUTS; i++)
                labelInputs[i].Text = LocalizedText.Label_Txt_DigitalIO_Input + " " + (i + 1);
            labelInputValues.Text = LocalizedText.Label_Txt_DigitalIO_InputValues;
            labelOutputConfig.Text = LocalizedText.Label_Txt_DigitalIO_OutputConfig;
            labelOutputValues.Text = LocalizedText.Label_Txt_DigitalIO_OutputValues;
        }

        public override void start()
        {
            if (IsCommunicationActive)
            {
                int sdoIndex = drvParam.getCANopenSDOID(0);
                // The input configuration is read here and after each change, but not by the
                // timer, so polling never resets a drop-down while the user works with it.
                commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_DIGITAL_INPUTS_CONFIGURATION_1, 0);
                requestValues(sdoIndex);
            }
            // The timer starts even without communication; its tick then only drains the queue.
            timerUpdate.Interval = TIMER_INTERVAL;
            timerUpdate.Start();
            // Removing before adding keeps exactly one handler when start runs again.
            buttonBack.Click -= backButtonClick;
            buttonBack.Click += backButtonClick;
        }

        public override void stop()
        {
            // Only the timer stops; replies queued meanwhile stay in the queue and are applied on
            // the first tick after the next start.
            timerUpdate.Stop();
        }

        private void requestValues(int sdoIndex)
        {
            commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_DIGITAL_INPUTS_VALUES, 0);
            commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_DIGITAL_OUTPUTS_CONFIGURATION, 0);
            commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_DIGITAL_OUTPUTS_VALUES, 0);
        }

        /// <summary>
        /// A new mode or polarity writes the configuration word of all four inputs and reads it
        /// back.
        /// </summary>
        private void comboBoxConfig_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!IsCommunicationActive)
            {
                // Without communication nothing is written, and the drop-down keeps the value just
                // chosen.
                ShowCommError();
                return;
            }
            // All four inputs go out in one word, so a change to one input also rewrites the other
            // three with what their controls show.
            int config = DigitalIO.getConfig(comboBoxModes[0].SelectedIndex, comboBoxPolarities[0].SelectedIndex,
                                             comboBoxModes[1].SelectedIndex, comboBoxPolarities[1].SelectedIndex,
                                             comboBoxModes[2].SelectedIndex, comboBoxPolarities[2].SelectedIndex,
                                             comboBoxModes[3].SelectedIndex, comboBoxPolarities[3].SelectedIndex);
            int sdoIndex = drvParam.getCANopenSDOID(0);
            commDriver.write(sdoIndex, CANopenCommands.CMD_DOWNLOAD_EXPEDITED, ObjDictMacros.OD_DIGITAL_INPUTS_CONFIGURATION_1, config);
            // The read-back reply passes through the queue and sets the controls to what the drive
            // actually holds.
            commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, ObjDictMacros.OD_DIGITAL_INPUTS_CONFIGURATION_1, 0);
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Requests are sent only when the link is up and the main window has not stopped
            // cyclic requests; queued replies are still applied either way.
            if (IsCommunicationActive && !FormMain.StopCyclicRequests)
                requestValues(drvParam.getCANopenSDOID(0));

            // Drains everything that has come in since the last tick, applying replies in the
            // order they arrived.
            while (commMessageQueue.size() > 0)
            {
                CommMessage msg = commMessageQueue.pop();
                switch (msg.key)
                {
                    case ObjDictMacros.OD_DIGITAL_INPUTS_CONFIGURATION_1:
                        for (int i = 0; i < INPUTS; i++)
                        {
                            // Byte i of the word belongs to input i+1. Bits 0 to 4 are the mode
                            // index and bit 5 is the polarity index. For example, a byte of 0x21
                            // gives mode 1 with polarity 1, and 0x03 gives mode 3 with polarity 0.
                            // Bits 6 and 7 are ignored.
                            int config = (msg.data >> (8 * i)) & 0xFF;
                            // A mode code with no matching item leaves that drop-down as it was.
                            if ((config & 0x1F) < comboBoxModes[i].Items.Count)
                                comboBoxModes[i].SelectedIndex = config & 0x1F;
                            comboBoxPolarities[i].SelectedIndex = (config >> 5) & 0x01;
                        }
                        break;
                    case ObjDictMacros.OD_DIGITAL_INPUTS_VALUES:
                        // The three value boxes show the raw data word in decimal.
                        textBoxInputValues.Text = msg.data.ToString();
                        break;
                    case ObjDictMacros.OD_DIGITAL_OUTPUTS_CONFIGURATION:
                        textBoxOutputConfig.Text = msg.data.ToString();
                        break;
                    case ObjDictMacros.OD_DIGITAL_OUTPUTS_VALUES:
                        textBoxOutputValues.Text = msg.data.ToString();
                        break;
                }
            }
        }

        public void receiveMessage(CommMessage msg)
        {
            // Only these four keys are queued; the tick's switch handles the same four, so nothing
            // piles up unused.
            if (msg.key == ObjDictMacros.OD_DIGITAL_INPUTS_CONFIGURATION_1 || msg.key == ObjDictMacros.OD_DIGITAL_INPUTS_VALUES
                || msg.key == ObjDictMacros.OD_DIGITAL_OUTPUTS_CONFIGURATION || msg.key == ObjDictMacros.OD_DIGITAL_OUTPUTS_VALUES)
                commMessageQueue.push(msg);
        }
    }
}
