/*
 * Provides a Windows Forms text terminal that sends typed lines to a drive through the comm driver
 * and shows the replies. An entered line loses the fixed prompt and is split into lowercase words;
 * "clear" and "help" are handled locally from a help list loaded from an XML file, and anything
 * else is sent as ASCII text to key 0x10230001. While a reply is pending, the timer polls key
 * 0x10230002; receiveMessage answers a changed counter there by requesting key 0x10230003 and
 * queues that data as text for the next tick to display. start must run first, because
 * receiveMessage queues replies only while the timer runs and only the tick empties the queue. Up,
 * Down and Escape browse a command history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using MotionControlInterface.Drive.Utilities.GUI;

using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using System.Xml;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Terminal;
using MotionControlInterface.Properties;
using System.Drawing;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    /// <summary>
    /// Besides the UI, the control is a listener on the comm driver, so driver messages reach
    /// receiveMessage.
    /// </summary>
    public class ControlTerminal : ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Interval (ms) to check for incoming serial port data
        /// </summary>

        const int TIMER_INTERVAL = 200;

        /// <summary>
        /// Help entries rebuilt from ConsoleCommands.xml by CreateHelpDictionary; looked up by
        /// lowercase command name.
        /// </summary>
        List<CommandHelp> commandDictionary = new List<CommandHelp>();

        CommandHistory commandHistory = new CommandHistory();

        CommInterface commDriver;

        private DriveParameter driveParam;

        /// <summary>
        /// When false, pressing Return on a bare prompt sends nothing and only resets the prompt
        /// text.
        /// </summary>
        bool allowEmptyCommand = false;

        /// <summary>
        /// Last value seen under key 0x10230002; a different value triggers one data request.
        /// </summary>
        int commandCounter = 0;

        bool enableCommandHistory = true;

        /// <summary>
        /// When true, Return does not record commands; history then fills only through
        /// AddToCommandHistory.
        /// </summary>
        bool manualCommandHistory = false;

        /// <summary>
        /// Kept at the start of the input box by the key handlers; its length is used as the first
        /// editable caret position.
        /// </summary>
        string prompt = "Terminal>";

        /// <summary>
        /// Hands reply text from receiveMessage to the timer tick, which does all writing to the
        /// output box.
        /// </summary>
        private ThreadSafeQueue<string> returnMsgQueue;

        /// <summary>
        /// Set when a command is written to the drive; cleared when data arrives under key
        /// 0x10230003 or when the timeout fires.
        /// </summary>
        private bool commandSent;

        /// <summary>
        /// Counts timer ticks without a reply; after 11 ticks (about 2.2 s at 200 ms) the timeout
        /// message is shown.
        /// </summary>
        private int numberOfTries;

        private RichTextBox rtbMessageArea;
        private TextBox txtCommandPrompt;
        private Button buttonBack;
        private PictureBox pictureBox1;
        private Label labTerminal;
        private System.Windows.Forms.Timer timerTerminal;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loading the help XML here means a missing or malformed file throws out of the
        /// constructor.
        /// </summary>
        public ControlTerminal(CommInterface commDrv, DriveParameter drvParam)
        {
            InitializeComponent();
            this.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Dock = DockStyle.Fill;
            commDriver = commDrv;
            driveParam = drvParam;
            returnMsgQueue = new ThreadSafeQueue<string>();
            // Add this listener into the list
            commDriver.registerListener(this);
            CreateHelpDictionary();
            txtCommandPrompt.Text = prompt;
            txtCommandPrompt.SelectionStart = txtCommandPrompt.Text.Length;
            txtCommandPrompt.Focus();
            txtCommandPrompt.KeyDown += new KeyEventHandler(this.txtCommandPrompt_KeyDown);
            txtCommandPrompt.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtCommandPrompt_PreviewKeyDown);
            txtCommandPrompt.KeyUp += new KeyEventHandler(this.txtCommandPrompt_KeyUp);
            
        }


        public void ClearConsole()
        {
            txtCommandPrompt.Text = prompt;
            rtbMessageArea.Clear();
        }

        public override void start()
        {
            // The timer runs only between start and stop; while it is stopped, received data is
            // dropped rather than queued.
            this.timerTerminal.Interval = TIMER_INTERVAL;
            this.timerTerminal.Start();
            // Removing the handler before adding it keeps repeated start calls from attaching it
            // more than once.
            this.buttonBack.Click -= this.backButtonClick;
            this.buttonBack.Click += this.backButtonClick;
            // Drops replies left over from an earlier session so they are not printed against a
            // new command.
            returnMsgQueue.clear();
            txtCommandPrompt.Focus();
        }

        public override void stop()
        {
            this.timerTerminal.Stop();
        }

        public override void Localize()
        {
            buttonBack.Text = LocalizedText.Button_Txt_SelectionMenu;
            // Rebuilt because the description attribute read from the XML is chosen by the
            // localized attribute name.
            CreateHelpDictionary();
        }

        public override string ToString()
        {
            return rtbMessageArea.Text;
        }

        private string[] ParseCommands(string input)
        {
            // Splits on single spaces, so runs of spaces yield empty words: "help  clear" gives
            // ["help", "", "clear"].
            string[] splitInput = input.Split(' ');
            for (int i = 0; i < splitInput.Length; i++)
            {
                splitInput[i] = splitInput[i].Trim();
            }
            return splitInput;
        }

        private void WriteLineToConsole(string output)
        {
            // Appends at the bottom and restyles from the old end of the text onward; Select
            // clamps the over-long length to the text.
            int start = rtbMessageArea.Text.Length;
            rtbMessageArea.AppendText("\n" + output);  
            rtbMessageArea.Select(start, rtbMessageArea.Text.Length);
            rtbMessageArea.SelectionFont = new Font(rtbMessageArea.Font, FontStyle.Regular);
            rtbMessageArea.ScrollToCaret();
        }

        private void WriteLineToConsole(string output, FontStyle style)
        {
            int start = rtbMessageArea.Text.Length;
            rtbMessageArea.AppendText("\n" + output);
            rtbMessageArea.Select(start, rtbMessageArea.Text.Length);
            rtbMessageArea.SelectionFont = new Font(rtbMessageArea.Font, style);
            rtbMessageArea.ScrollToCaret();
        }

        /// <summary>
        /// Puts the command in bold on the first line above the earlier content, so history reads
        /// newest first. The text is inserted in place: copying the content out and back as RTF
        /// loses line breaks in Mono's RichTextBox.
        /// </summary>
        private void WriteCommandToConsole(string command)
        {
            // A command line is inserted at position 0, so the newest command is always the first
            // line of the box.
            rtbMessageArea.Select(0, 0);
            rtbMessageArea.SelectedText = command + "\n";
            rtbMessageArea.Select(0, command.Length);
            rtbMessageArea.SelectionFont = new Font(rtbMessageArea.Font, FontStyle.Bold);
            rtbMessageArea.DeselectAll();
            // Mono repaints only the changed line; the lines below have moved.
            rtbMessageArea.Invalidate();
        }

        /// <summary>
        /// Inserts the response in regular type right below the latest command line (the text up to
        /// the first newline). Lines of the response end in '\r' (the RichEdit paragraph mark on
        /// Windows); Mono's RichTextBox drops '\r', so they become '\n' here.
        /// </summary>
        private void WriteResponseToConsole(string response)
        {
            response = response.Replace('\r', '\n');
            // If the box has no newline yet, IndexOf returns -1 and the response goes to position
            // 0. Example: for "Terminal>ver\nolder", start is 13, just after "ver\n".
            int start = rtbMessageArea.Text.IndexOf('\n') + 1;
            rtbMessageArea.Select(start, 0);
            rtbMessageArea.SelectedText = response + '\n';
            rtbMessageArea.Select(start, response.Length);
            rtbMessageArea.SelectionFont = new Font(rtbMessageArea.Font, FontStyle.Regular);
            rtbMessageArea.DeselectAll();
            rtbMessageArea.Invalidate();
        }

        /// <summary>
        /// receive function for the terminal class
        /// </summary>

        public void receiveMessage(CommMessage msg)
        {
            // Only the two keys below are handled; all other driver messages are ignored.
            switch (msg.key)
            {
                // Command status message
                case 0x10230002:
                    if (msg.data != commandCounter)    //Command ready to be read
                    {
                        // Asks for the reply data; its answer comes back as a key 0x10230003
                        // message.
                        commDriver.write(driveParam.getCANopenSDOID(0),
                            0x40,
                            0x10230003, 0);
                        commandCounter = msg.data;
                    }
                    break;

                // Receive Data
                case 0x10230003:
                    // Each byte becomes one char of the same code, so the text is read as
                    // single-byte characters.
                    String returnValue = "";

                    for (int i = 0; i < msg.bytes.Count; i++)
                    {
                        // Zero bytes are rewritten in the message itself before conversion, so a
                        // padded reply shows spaces instead of NUL characters.
                        if (msg.bytes[i] == 0)
                            msg.bytes[i] = 0x20;                //Ascii Code 20 = " "
                        returnValue += Convert.ToChar(msg.bytes[i]);
                    }
                    // Data that arrives while the terminal is stopped is discarded, matching the
                    // queue clear in start.
                    if (timerTerminal.Enabled)
                    {
                        returnMsgQueue.push(returnValue);
                    }

                    // Any data reply ends the wait, even if the command was sent in an earlier
                    // session.
                    if (commandSent)
                    {
                        commandSent = false;
                        numberOfTries = 0;
                    }
                    break;
            }
        }

        public void AddToCommandHistory(string command)
        {
            commandHistory.AddCommandToHistory(command);
        }

        public void ClearCommandHistory()
        {
            commandHistory.ClearHistory();
            // -1 is the position the control sets whenever browsing restarts, so the next Up
            // starts from the newest end again.
            commandHistory.CurrentIndex = -1;
        }

        public string GetCommand(int indexNumber)
        {
            return commandHistory.GetCommand(indexNumber);
        }

        public string GetNextCommand()
        {
            return commandHistory.GetNext();
        }

        public string GetPreviousCommand()
        {
            return commandHistory.GetPrevious();
        }

        public void RemoveFromCommandHistory(int indexNumber)
        {
            commandHistory.RemoveFromCommandHistory(indexNumber);
        }

        public void ResetCommandHistory()
        {
            commandHistory.CurrentIndex = -1;
        }

        private void timerTerminal_Tick(object sender, EventArgs e)
        {
            // Polls the status key once per tick for as long as a reply is outstanding.
            if (commandSent)
            {
                commDriver.write(driveParam.getCANopenSDOID(0),
                0x40,
                0x10230002, 0);
            }

            // At most one reply is written per tick: the return leaves after the first item, and
            // the rest wait for later ticks.
            while (!returnMsgQueue.empty())
            {
                string message = returnMsgQueue.pop();

                // Discards whatever the driver still holds from this exchange before the reply is
                // shown.
                commDriver.clearMessageQueue();
                
                WriteResponseToConsole(message);
                return;
            }

            // Caps the counter at 11, so the check below fires exactly once per timed-out command.
            if (commandSent && numberOfTries <= 10)
            {
                numberOfTries++;
            }
            // Example: with no reply, ticks 1 to 10 raise the count to 10; tick 11 raises it to 11
            // and prints the timeout.
            if (commandSent && numberOfTries > 10 && returnMsgQueue.empty())
            {
                WriteResponseToConsole("No return data!! Request timed out!!");
                commandSent = false;
                numberOfTries = 0;
            }

        }

        private void txtCommandPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Trim also removes trailing spaces, so "Terminal>ver " sends "ver".
                string input = txtCommandPrompt.Text.Trim();
                // The prompt is removed only when the text still begins with it; otherwise the
                // whole text is taken as the command. The caret handlers below keep the prompt in place.
                string command = input.StartsWith(prompt, StringComparison.Ordinal) ? input.Remove(0, prompt.Length) : input;

                // Empty input passes only when allowEmptyCommand is set; the full input, prompt
                // included, is echoed.
                if (!string.IsNullOrEmpty(command) || (string.IsNullOrEmpty(command) && allowEmptyCommand))
                {
                    WriteCommandToConsole(input);

                    // Processing runs before the history update, so a "clear history" command is
                    // itself recorded afterwards.
                    ProcessCommand(ParseCommands(command));

                    if (enableCommandHistory && !manualCommandHistory)
                    {
                        commandHistory.AddCommandToHistory(command);
                        commandHistory.CurrentIndex = -1;
                    }
                    // Forgets the text saved while browsing, so the next Up saves the fresh input
                    // again.
                    commandHistory.CurrentCommand = string.Empty;
                    txtCommandPrompt.Text = null;
                }
                txtCommandPrompt.Text = prompt;
                txtCommandPrompt.SelectionStart = prompt.Length;
               
            }
            else
            {
                int cursorPosition = txtCommandPrompt.SelectionStart;
                // Stops the caret from moving left into the prompt.
                if (e.KeyCode == Keys.Left && cursorPosition <= prompt.Length)
                {
                    txtCommandPrompt.SelectionStart = prompt.Length;
                    txtCommandPrompt.SelectionLength = 0;
                    e.Handled = true;
                }

                // Rewrites the start of the box with the prompt and puts the caret after it, so
                // Backspace at the boundary does not shorten the prompt.
                if (e.KeyCode == Keys.Back && cursorPosition <= prompt.Length)
                {
                    txtCommandPrompt.SelectionStart = 0;
                    txtCommandPrompt.SelectionLength = prompt.Length - 1;
                    txtCommandPrompt.SelectedText = prompt;
                    txtCommandPrompt.SelectionStart = prompt.Length;
                    txtCommandPrompt.SelectionLength = 0;
                    e.Handled = true;
                }
            }
        }

        private void txtCommandPrompt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            
            int cursorPosition = txtCommandPrompt.SelectionStart;
            // Any key pressed with the caret inside the prompt first moves the caret to the end of
            // the prompt.
            if (cursorPosition <= prompt.Length)
            {
                txtCommandPrompt.SelectionStart = prompt.Length;
                txtCommandPrompt.SelectionLength = 0;
                e.IsInputKey = false;
            }

            return;
        }

        private void txtCommandPrompt_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (enableCommandHistory)
                    {
                        // The text typed before browsing is saved once, so Escape can restore it;
                        // Remove drops the first prompt.Length characters and relies on the prompt
                        // still being there.
                        if (string.IsNullOrEmpty(commandHistory.CurrentCommand))
                        {
                            commandHistory.CurrentCommand = txtCommandPrompt.Text.Remove(0, prompt.Length);
                        }
                        // Up calls GetNext and Down calls GetPrevious; which direction each walks
                        // is set by CommandHistory.
                        txtCommandPrompt.Text = prompt + GetNextCommand();
                        txtCommandPrompt.SelectionStart = txtCommandPrompt.Text.Length;
                        txtCommandPrompt.SelectionLength = 0;
                    }
                    break;
                case Keys.Down:
                    if (enableCommandHistory)
                    {
                        if (string.IsNullOrEmpty(commandHistory.CurrentCommand))
                        {
                            commandHistory.CurrentCommand = txtCommandPrompt.Text.Remove(0, prompt.Length);
                        }

                        txtCommandPrompt.Text = prompt + GetPreviousCommand();
                        txtCommandPrompt.SelectionStart = txtCommandPrompt.Text.Length;
                        txtCommandPrompt.SelectionLength = 0;
                    }
                    break;
                case Keys.Escape:
                    if (enableCommandHistory)
                    {
                        // Restores the text saved before browsing and resets the browse state,
                        // ending navigation.
                        txtCommandPrompt.Text = prompt + commandHistory.CurrentCommand;
                        txtCommandPrompt.SelectionStart = txtCommandPrompt.Text.Length;
                        txtCommandPrompt.SelectionLength = 0;
                        commandHistory.CurrentCommand = string.Empty;
                        commandHistory.CurrentIndex = -1;
                    }
                    break;
                case Keys.Right:
                    break;
            }
        }

        private void ProcessCommand(string[] command)
        {
            // Lowercasing every word means commands and arguments are matched and sent in
            // lowercase, e.g. "GET Speed" is sent as "get speed".
            for (int i = 0; i < command.Length; i++)
            {
                command[i] = command[i].ToLower();
            }
            if (command.Length > 0)
            {
                try
                {
                    switch (command[0])
                    {
                        case "clear":
                            ProcessClear(command);
                            break;
                        case "help":
                            ProcessHelp(command);
                            break;
                        default:
                            ProcessGeneralCommand(command);
                            break;
                    }
                }
                catch (Exception e)
                {
                    WriteLineToConsole("Console Error: \r" + e.Message);
                }
            }
            return;
        }

        private void ProcessClear(string[] command)
        {
            if (command.Length > 1)
            {
                // "clear history" empties the history only; plain "clear" empties the output box
                // and resets the prompt.
                if (command[1] == "history")
                {
                    ClearCommandHistory();
                }
                else
                {
                    WriteLineToConsole("Command argument [" + command[1] +
                        "] not recognized: \r" + GetCommandEntry(command[0]));
                }
            }
            else
            {
                ClearConsole();
            }
        }

        private void ProcessHelp(string[] command)
        {
            StringBuilder sb = new StringBuilder();
            // With an argument, shows that command's full help; without one, lists short
            // descriptions of the non-internal commands.
            if (command.Count() > 1)
            {
                CommandHelp c = GetCommandEntry(command[1]);
                if (c != null)
                {
                    sb.Append(c.ToString());
                }
                else
                {
                    sb.Append("Command [" + command[1] + "] not found");
                }
            }
            else
            {
                foreach (var c in commandDictionary)
                {
                    if (!c.IsInternalCommand)
                    {
                        // Each entry ends in '\r', which WriteResponseToConsole turns into a line
                        // break.
                        sb.Append(c.ShortDescription() + "\r");
                    }
                }
            }
            WriteResponseToConsole(sb.ToString());
        }

        /// <summary>
        /// Process General command
        /// </summary>
        private void ProcessGeneralCommand(string[] command)
        {
            // Nothing goes to the drive while FormMain reports no active connection; the user gets
            // a message instead.
            if (FormMain.CommConnectionActive)
            {

                string commandString = "";
                // Rejoins the words with single spaces; empty words from runs of spaces keep their
                // double spaces, and Trim removes only the ends before the newline is added.
                for (int i = 0; i < command.Length; i++)
                {
                    commandString = commandString + command[i] + " ";
                }
                commandString = commandString.Trim() + "\n";
                commDriver.clearMessageQueue();
                commDriver.write(driveParam.getCANopenSDOID(0),
                    0x21,
                    0x10230001,
                    System.Text.Encoding.ASCII.GetBytes(commandString));

                // Starts the poll and timeout cycle run by the timer tick.
                commandSent = true;
                numberOfTries = 0;
            }
            else
            {
                WriteResponseToConsole("Not connected to Drive!! Command not sent");
            }
        }

        private CommandHelp GetCommandEntry(string command)
        {
            // Exact, case-sensitive match; the lowercased input matches only entries whose Name is
            // lowercase in the XML.
            return commandDictionary.SingleOrDefault(x => x.Command == command);
        }

        private void CreateHelpDictionary()
        {
            // Cleared first, so rebuilding from Localize does not duplicate entries.
            commandDictionary.Clear();
            List<string> commandSyntax; 
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, the XML loader fetches no external DTDs or entities.
            xdoc.XmlResolver = null;
            // The path is relative, so it resolves against the process's current directory.
            xdoc.Load("GlobalResources/Files/ConsoleCommands.xml");
            XmlNode terminal = xdoc.SelectSingleNode("Terminal");
            XmlNodeList command = terminal.SelectNodes("Command");
            XmlNodeList syntax;
            foreach (XmlNode c in command)
            {
                syntax = c.SelectNodes("Syntax");
                commandSyntax = new List<string>();
                foreach (XmlNode s in syntax)
                {
                    // A Syntax or Command node without one of the read attributes makes .Value
                    // throw NullReferenceException, which stops the whole load.
                    commandSyntax.Add(s.Attributes["Name"].Value + " : " + 
                        s.Attributes[LocalizedText.Txt_Terminal_CommandDescription].Value);
                }
                commandDictionary.Add(new CommandHelp()
                {
                    Command = c.Attributes["Name"].Value,
                    CommandDescription = c.Attributes[LocalizedText.Txt_Terminal_CommandDescription].Value,
                    CommandArguments = c.Attributes["CommandArg"].Value,
                    CommandDetails = commandSyntax,
                    IsInternalCommand = Convert.ToBoolean(c.Attributes["IsInternalCommand"].Value)
                });
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the child controls, attaches the timer to components so Dispose
        /// releases it, and wires the Tick handler; the timer interval is set later in start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerTerminal = new System.Windows.Forms.Timer(this.components);
            this.buttonBack = new Button();
            this.pictureBox1 = new PictureBox();
            this.labTerminal = new Label();
            this.txtCommandPrompt = new TextBox();
            this.rtbMessageArea = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timerTerminal
            // 
            this.timerTerminal.Tick += new EventHandler(this.timerTerminal_Tick);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new Point(180, 15);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(140, 40);
            this.buttonBack.TabIndex = 30;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconTerminal;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(10, 10);
            this.pictureBox1.Margin = new Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(45, 45);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // labTerminal
            // 
            this.labTerminal.AutoSize = true;
            this.labTerminal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labTerminal.Location = new Point(68, 21);
            this.labTerminal.Name = "labTerminal";
            this.labTerminal.Size = new Size(66, 18);
            this.labTerminal.TabIndex = 28;
            this.labTerminal.Text = "Terminal";
            // 
            // txtCommandPrompt
            // 
            this.txtCommandPrompt.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.txtCommandPrompt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCommandPrompt.Location = new Point(10, 68);
            this.txtCommandPrompt.Name = "txtCommandPrompt";
            this.txtCommandPrompt.Size = new Size(310, 20);
            this.txtCommandPrompt.TabIndex = 1;
            // 
            // rtbMessageArea
            // 
            this.rtbMessageArea.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.rtbMessageArea.BackColor = Color.White;
            this.rtbMessageArea.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtbMessageArea.Location = new Point(10, 94);
            this.rtbMessageArea.Name = "rtbMessageArea";
            this.rtbMessageArea.ReadOnly = true;
            this.rtbMessageArea.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.rtbMessageArea.Size = new Size(310, 496);
            this.rtbMessageArea.TabIndex = 0;
            this.rtbMessageArea.Text = "";
            // 
            // ControlTerminal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labTerminal);
            this.Controls.Add(this.txtCommandPrompt);
            this.Controls.Add(this.rtbMessageArea);
            this.Name = "ControlTerminal";
            this.Size = new Size(340, 605);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
