/*
 * Shows four drive object-dictionary values in text boxes, refreshes them from the drive on a
 * timer, and writes a box back to the drive when the user commits it. The constructor builds and
 * localizes the controls and stores the communication driver, dictionary and parameter objects.
 * start binds each dictionary entry to its text box, hands the list to the inherited cyclic code,
 * and starts the timer; each tick calls update. Editing a box turns it yellow, and committing it
 * with Enter or Tab turns it white on success or red on failure. stop only halts the timer, so
 * start must run again to resume refreshing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Drive.Utilities.GUI;
using MotionControlInterface.Units;

namespace MotionControlInterface
{
    public class ControlPositionLoop : ControlCyclicCommunication, IUnitListener
    {
        /// <summary>
        /// Refresh period in milliseconds: 250 ms gives four update calls per second.
        /// </summary>
        private const int TIMER_INTERVAL = 250;
        private CommInterface commDriver;
        private CANopenObjectDictionary objectDict;
        private DriveParameter drvParam;

        private Label labelPositionControlPGain;
        private TextBox textBoxPositionLoopPGain;
        private Label labelRevSRev;
        private TextBox textBoxPositionLoopFFGain;
        private Label labelPositionControlFFGain;
        private PictureBox pictureBoxPositionLoop;
        private Label labelPositionLoop;
        private TableLayoutPanel tableLayoutPanelPositionLoop;
        private Timer timerPositionLoop;
        private PictureBox pictureBox1;
        private Button buttonBack;
        private Label labelPositionLoopTnUnit;
        private Label labelPosWTime;
        private TextBox textBoxPosWindow;
        private TextBox textBoxPosWTime;
        private Label labelPosWindowUnit;
        private Label labelPosWTimeUnit;
        private Label labelPosWindow;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ControlPositionLoop(CommInterface dr, CANopenObjectDictionary od, DriveParameter dp)
        {
            InitializeComponent();

            // The tooltip and help provider must exist before Localize runs, because Localize sets
            // the help provider's namespace and attaches help to the text boxes.
            toolTip = new ToolTip();
            helpProvider = new HelpProvider();
            Localize();

            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Dock = DockStyle.Fill;

            this.commDriver = dr;
            this.objectDict = od;
            this.drvParam = dp;
			
			// Only the position-window unit label is registered here, matching the single entry
			// that start tags with UnitType.Position.
			UnitManager.UManager.PositionLabels.Add(labelPosWindowUnit);
        }

        public override void Localize()
        {
            labelPositionLoop.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_PositionLoop;
            labelPositionControlPGain.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_PositionPGain;
            labelPositionControlFFGain.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_FeedForwardGain;
            labelPosWindow.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_PosWindow;
            labelPosWTime.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_PosWTime;
            labelRevSRev.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_RevSRev;
            labelPositionLoopTnUnit.Text = GlobalResources.LocalizedText.LocalizedText.Label_Txt_PositionLoop_PointOnePercent;
            buttonBack.Text = GlobalResources.LocalizedText.LocalizedText.Button_Txt_SelectionMenu;


            helpProvider.HelpNamespace = Drive.Utilities.GUI.HelpSupport.GetLanguageBasedHelp();
            // These help keys are the same dictionary keys that start binds to each text box.
            SetControlHelp(textBoxPositionLoopPGain, 0x38070000);
            SetControlHelp(textBoxPositionLoopFFGain, 0x38090000); 
            SetControlHelp(textBoxPosWindow, 0x60110000);  
            SetControlHelp(textBoxPosWTime, 0x60120000);  
    
        }

        public override void start()
        {
            // Empties the inherited entry list so that repeated start calls do not add the same
            // entries twice.
            this.clearList();

            try
            {
                // Each lookup throws KeyNotFoundException if the loaded dictionary lacks the key.
                // Entries added before the failing lookup stay in the list, but initializeData and
                // the timer are then skipped.
                CANopenObjectDictionary.CANopenDictEntry entry = objectDict.list[0x38070000];
                entry.key = 0x38070000;
                entry.display = textBoxPositionLoopPGain; 
                this.addList(entry);

                entry = objectDict.list[0x38090000];
                entry.key = 0x38090000;
                entry.display = textBoxPositionLoopFFGain; 
                this.addList(entry);

                entry = objectDict.list[0x60110000];
                entry.key = 0x60110000;
                // Only the position window carries a unit type; the other three entries keep
                // whatever unit type the dictionary entry already has.
                entry.unitType = UnitType.Position;
                entry.display = textBoxPosWindow; 
                this.addList(entry);

                entry = objectDict.list[0x60120000];
                entry.key = 0x60120000;
                entry.display = textBoxPosWTime; 
                this.addList(entry);

                //pass the reference to the driver to the datasource, and start automatic update
                this.initializeData(this.commDriver, this.drvParam);

                // set timer interval for refreshing and start timer
                this.timerPositionLoop.Interval = TIMER_INTERVAL;
                this.timerPositionLoop.Start();
            }
            catch (KeyNotFoundException e)
            {
                // Reached when a key is missing, for example when no dictionary has been loaded;
                // the page stays visible but is not refreshed.
                MessageBox.Show("Please load EDS-File" + "\n\n" + e.Message + "\n" + e.StackTrace, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times start is called.
            this.buttonBack.Click -= new EventHandler(backButtonClick);
            this.buttonBack.Click += new EventHandler(backButtonClick);
        }

        public override void stop()
        {
            // The entry list is left in place; only refreshing stops.
            this.timerPositionLoop.Stop();
        }


        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits here; Tab is committed in textBox_PreviewKeyDown, because focus has
            // already moved to the next box by the time its key up arrives.
            if (e.KeyCode == Keys.Enter)
            {
                // The inherited downloadAndReadBack writes the box to the drive and reports
                // whether it succeeded.
                if (this.downloadAndReadBack(sender, this.commDriver, this.drvParam))
                {
                    ((TextBox)sender).BackColor = Color.White;
                }
                else
                {
                    ((TextBox)sender).BackColor = Color.Red;
                    // On failure, focus stays on the red box so the user can correct it.
                    return;
                }
            }
            if (e.KeyCode == Keys.Enter)
            {
                // On success, focus moves to the next control in tab order, wrapping at the end.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        // Tab commits only when Shift is not the sole modifier; Shift+Tab moves back without
        // writing to the drive.
        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && e.Modifiers != Keys.Shift)
            {
                ((TextBox)sender).BackColor = this.downloadAndReadBack(sender, this.commDriver, this.drvParam) ? Color.White : Color.Red;
            }
        }

        /// <summary>
        /// Wired to ModifiedChanged. Resetting Modified to false lets the next user edit flip it to
        /// true and raise the event again, so every new edit turns the box yellow.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = Color.Yellow;
            ((TextBox)sender).Modified = false;
        }

        // Called when timer event occurs to update text box with drive 
        // parameter value.
        private void timerPositionLoop_Tick(object sender, EventArgs e)
        {
            // Refreshes the displays of the entries registered in start.
            this.update(this.objectDict);
        }

        public void NotifyUnitChanged(UnitType type, int value)
        {
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the refresh timer, which is created with it as container, so
            // disposing it also disposes the timer.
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
            this.timerPositionLoop = new System.Windows.Forms.Timer(this.components);
            this.buttonBack = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanelPositionLoop = new System.Windows.Forms.TableLayoutPanel();
            this.labelPosWTime = new System.Windows.Forms.Label();
            this.labelPositionLoopTnUnit = new System.Windows.Forms.Label();
            this.labelRevSRev = new System.Windows.Forms.Label();
            this.labelPositionControlPGain = new System.Windows.Forms.Label();
            this.textBoxPositionLoopPGain = new System.Windows.Forms.TextBox();
            this.labelPositionControlFFGain = new System.Windows.Forms.Label();
            this.textBoxPositionLoopFFGain = new System.Windows.Forms.TextBox();
            this.textBoxPosWindow = new System.Windows.Forms.TextBox();
            this.textBoxPosWTime = new System.Windows.Forms.TextBox();
            this.labelPosWindowUnit = new System.Windows.Forms.Label();
            this.labelPosWTimeUnit = new System.Windows.Forms.Label();
            this.labelPosWindow = new System.Windows.Forms.Label();
            this.pictureBoxPositionLoop = new System.Windows.Forms.PictureBox();
            this.labelPositionLoop = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanelPositionLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPositionLoop)).BeginInit();
            this.SuspendLayout();
            // 
            // timerPositionLoop
            // 
            this.timerPositionLoop.Tick += new System.EventHandler(this.timerPositionLoop_Tick);
            // 
            // buttonBack
            // 
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Image = global::MotionControlInterface.Properties.Resources.iconBack;
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.Location = new System.Drawing.Point(203, 17);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(140, 40);
            this.buttonBack.TabIndex = 3;
            this.buttonBack.Text = "Selection Menu";
            this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MotionControlInterface.Properties.Resources.iconSettingsPositionLoop;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // tableLayoutPanelPositionLoop
            // 
            this.tableLayoutPanelPositionLoop.ColumnCount = 3;
            this.tableLayoutPanelPositionLoop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tableLayoutPanelPositionLoop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanelPositionLoop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 229F));
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPosWTime, 0, 3);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPositionLoopTnUnit, 2, 1);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelRevSRev, 2, 0);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPositionControlPGain, 0, 0);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.textBoxPositionLoopPGain, 1, 0);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPositionControlFFGain, 0, 1);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.textBoxPositionLoopFFGain, 1, 1);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.textBoxPosWindow, 1, 2);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.textBoxPosWTime, 1, 3);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPosWindowUnit, 2, 2);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPosWTimeUnit, 2, 3);
            this.tableLayoutPanelPositionLoop.Controls.Add(this.labelPosWindow, 0, 2);
            this.tableLayoutPanelPositionLoop.Location = new System.Drawing.Point(10, 391);
            this.tableLayoutPanelPositionLoop.Name = "tableLayoutPanelPositionLoop";
            this.tableLayoutPanelPositionLoop.RowCount = 4;
            this.tableLayoutPanelPositionLoop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelPositionLoop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelPositionLoop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelPositionLoop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelPositionLoop.Size = new System.Drawing.Size(332, 162);
            this.tableLayoutPanelPositionLoop.TabIndex = 9;
            // 
            // labelPosWTime
            // 
            this.labelPosWTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPosWTime.AutoSize = true;
            this.labelPosWTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPosWTime.Location = new System.Drawing.Point(3, 134);
            this.labelPosWTime.Name = "labelPosWTime";
            this.labelPosWTime.Size = new System.Drawing.Size(112, 14);
            this.labelPosWTime.TabIndex = 18;
            this.labelPosWTime.Text = "Position Window Time";
            // 
            // labelPositionLoopTnUnit
            // 
            this.labelPositionLoopTnUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionLoopTnUnit.AutoSize = true;
            this.labelPositionLoopTnUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositionLoopTnUnit.Location = new System.Drawing.Point(278, 53);
            this.labelPositionLoopTnUnit.Name = "labelPositionLoopTnUnit";
            this.labelPositionLoopTnUnit.Size = new System.Drawing.Size(35, 14);
            this.labelPositionLoopTnUnit.TabIndex = 12;
            this.labelPositionLoopTnUnit.Text = "0.1 %";
            // 
            // labelRevSRev
            // 
            this.labelRevSRev.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRevSRev.AutoSize = true;
            this.labelRevSRev.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRevSRev.Location = new System.Drawing.Point(278, 13);
            this.labelRevSRev.Name = "labelRevSRev";
            this.labelRevSRev.Size = new System.Drawing.Size(22, 14);
            this.labelRevSRev.TabIndex = 0;
            this.labelRevSRev.Text = "1/s";
            // 
            // labelPositionControlPGain
            // 
            this.labelPositionControlPGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionControlPGain.AutoSize = true;
            this.labelPositionControlPGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositionControlPGain.Location = new System.Drawing.Point(3, 13);
            this.labelPositionControlPGain.Name = "labelPositionControlPGain";
            this.labelPositionControlPGain.Size = new System.Drawing.Size(89, 14);
            this.labelPositionControlPGain.TabIndex = 0;
            this.labelPositionControlPGain.Text = "Proportional Gain";
            // 
            // textBoxPositionLoopPGain
            // 
            this.textBoxPositionLoopPGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionLoopPGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPositionLoopPGain.Location = new System.Drawing.Point(165, 10);
            this.textBoxPositionLoopPGain.Name = "textBoxPositionLoopPGain";
            this.textBoxPositionLoopPGain.Size = new System.Drawing.Size(105, 20);
            this.textBoxPositionLoopPGain.TabIndex = 1;
            this.textBoxPositionLoopPGain.Text = "0";
            this.textBoxPositionLoopPGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPositionLoopPGain.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionLoopPGain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBoxPositionLoopPGain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
            // 
            // labelPositionControlFFGain
            // 
            this.labelPositionControlFFGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPositionControlFFGain.AutoSize = true;
            this.labelPositionControlFFGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositionControlFFGain.Location = new System.Drawing.Point(3, 53);
            this.labelPositionControlFFGain.Name = "labelPositionControlFFGain";
            this.labelPositionControlFFGain.Size = new System.Drawing.Size(151, 14);
            this.labelPositionControlFFGain.TabIndex = 0;
            this.labelPositionControlFFGain.Text = "Velocity Feed Forward Factor";
            // 
            // textBoxPositionLoopFFGain
            // 
            this.textBoxPositionLoopFFGain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPositionLoopFFGain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPositionLoopFFGain.Location = new System.Drawing.Point(165, 50);
            this.textBoxPositionLoopFFGain.Name = "textBoxPositionLoopFFGain";
            this.textBoxPositionLoopFFGain.Size = new System.Drawing.Size(105, 20);
            this.textBoxPositionLoopFFGain.TabIndex = 2;
            this.textBoxPositionLoopFFGain.Text = "0";
            this.textBoxPositionLoopFFGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPositionLoopFFGain.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPositionLoopFFGain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBoxPositionLoopFFGain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
            // 
            // textBoxPosWindow
            // 
            this.textBoxPosWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPosWindow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPosWindow.Location = new System.Drawing.Point(165, 90);
            this.textBoxPosWindow.Name = "textBoxPosWindow";
            this.textBoxPosWindow.Size = new System.Drawing.Size(105, 20);
            this.textBoxPosWindow.TabIndex = 13;
            this.textBoxPosWindow.Text = "0";
            this.textBoxPosWindow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosWindow.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPosWindow.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBoxPosWindow.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
            // 
            // textBoxPosWTime
            // 
            this.textBoxPosWTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPosWTime.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPosWTime.Location = new System.Drawing.Point(165, 131);
            this.textBoxPosWTime.Name = "textBoxPosWTime";
            this.textBoxPosWTime.Size = new System.Drawing.Size(105, 20);
            this.textBoxPosWTime.TabIndex = 14;
            this.textBoxPosWTime.Text = "0";
            this.textBoxPosWTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosWTime.ModifiedChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxPosWTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBoxPosWTime.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_PreviewKeyDown);
            // 
            // labelPosWindowUnit
            // 
            this.labelPosWindowUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPosWindowUnit.AutoSize = true;
            this.labelPosWindowUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPosWindowUnit.Location = new System.Drawing.Point(278, 93);
            this.labelPosWindowUnit.Name = "labelPosWindowUnit";
            this.labelPosWindowUnit.Size = new System.Drawing.Size(40, 14);
            this.labelPosWindowUnit.TabIndex = 15;
            this.labelPosWindowUnit.Text = "counts";
            // 
            // labelPosWTimeUnit
            // 
            this.labelPosWTimeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPosWTimeUnit.AutoSize = true;
            this.labelPosWTimeUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPosWTimeUnit.Location = new System.Drawing.Point(278, 134);
            this.labelPosWTimeUnit.Name = "labelPosWTimeUnit";
            this.labelPosWTimeUnit.Size = new System.Drawing.Size(21, 14);
            this.labelPosWTimeUnit.TabIndex = 16;
            this.labelPosWTimeUnit.Text = "ms";
            // 
            // labelPosWindow
            // 
            this.labelPosWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPosWindow.AutoSize = true;
            this.labelPosWindow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPosWindow.Location = new System.Drawing.Point(3, 93);
            this.labelPosWindow.Name = "labelPosWindow";
            this.labelPosWindow.Size = new System.Drawing.Size(87, 14);
            this.labelPosWindow.TabIndex = 17;
            this.labelPosWindow.Text = "Position Window";
            // 
            // pictureBoxPositionLoop
            // 
            this.pictureBoxPositionLoop.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxPositionLoop.Image = global::MotionControlInterface.Properties.Resources.MotionGUIPositionLoop;
            this.pictureBoxPositionLoop.Location = new System.Drawing.Point(10, 68);
            this.pictureBoxPositionLoop.Name = "pictureBoxPositionLoop";
            this.pictureBoxPositionLoop.Size = new System.Drawing.Size(333, 307);
            this.pictureBoxPositionLoop.TabIndex = 8;
            this.pictureBoxPositionLoop.TabStop = false;
            // 
            // labelPositionLoop
            // 
            this.labelPositionLoop.AutoSize = true;
            this.labelPositionLoop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPositionLoop.Location = new System.Drawing.Point(70, 26);
            this.labelPositionLoop.Margin = new System.Windows.Forms.Padding(5, 40, 40, 40);
            this.labelPositionLoop.Name = "labelPositionLoop";
            this.labelPositionLoop.Size = new System.Drawing.Size(105, 18);
            this.labelPositionLoop.TabIndex = 0;
            this.labelPositionLoop.Text = "Position Loop";
            // 
            // ControlPositionLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanelPositionLoop);
            this.Controls.Add(this.pictureBoxPositionLoop);
            this.Controls.Add(this.labelPositionLoop);
            this.Name = "ControlPositionLoop";
            this.Size = new System.Drawing.Size(364, 574);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanelPositionLoop.ResumeLayout(false);
            this.tableLayoutPanelPositionLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPositionLoop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
