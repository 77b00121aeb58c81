using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    /// <summary>
    /// A settings screen in the style of ControlPositionLoop and ControlLimits: one row per drive
    /// object (a label, a text box and a unit label). start() registers the rows with the
    /// dictionary and reads them, the timer shows the replies (and re-reads the rows marked
    /// cyclic), Enter or Tab writes a value through downloadAndReadBack.
    /// </summary>
    public abstract class ControlObjectTable : ControlCyclicCommunication, IUnitListener
    {
        private const int TIMER_INTERVAL = 250;

        protected CommInterface commDriver;
        protected CANopenObjectDictionary objectDict;
        protected DriveParameter drvParam;

        protected Label labelTitle;
        protected Button buttonBack;
        protected TableLayoutPanel tableLayoutPanelObjects;
        protected Timer timerUpdate;
        private Func<string> titleText;
        private Func<string> backText;

        protected class ObjectRow
        {
            public int Key;
            public Func<string> Text;
            public UnitType UnitType;
            public bool Cyclic;
            public Label Label;
            public TextBox TextBox;
            public Label UnitLabel;
        }

        protected List<ObjectRow> rows = new List<ObjectRow>();

        protected ControlObjectTable(CommInterface dr, CANopenObjectDictionary od, DriveParameter dp, Image icon, Func<string> title, Func<string> back)
        {
            commDriver = dr;
            objectDict = od;
            drvParam = dp;
            titleText = title;
            backText = back;
            toolTip = new ToolTip();
            helpProvider = new HelpProvider();

            PictureBox pictureBox = new PictureBox { Location = new Point(10, 10), Size = new Size(45, 45), BackgroundImage = icon, BackgroundImageLayout = ImageLayout.Zoom };
            labelTitle = new Label { Location = new Point(65, 20), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            buttonBack = new Button { Name = "buttonBack", Location = new Point(360, 17), Size = new Size(140, 40), Image = Properties.Resources.iconBack, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Arial", 8.25F) };
            tableLayoutPanelObjects = new TableLayoutPanel { Location = new Point(10, 70), Size = new Size(500, 560), ColumnCount = 3, AutoScroll = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            tableLayoutPanelObjects.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 230F));
            tableLayoutPanelObjects.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            tableLayoutPanelObjects.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            // An empty last row takes the rest of the height, so the rows keep their size.
            tableLayoutPanelObjects.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            timerUpdate = new Timer();
            timerUpdate.Tick += timerUpdate_Tick;
            // The size is set before the rows' panel is added, so its bottom anchor keeps the
            // panel inside the screen when the screen is docked; no font scaling, which would
            // widen the screen each time it is shown again.
            AutoScaleMode = AutoScaleMode.None;
            Size = new Size(520, 640);
            Controls.AddRange(new System.Windows.Forms.Control[] { pictureBox, labelTitle, buttonBack, tableLayoutPanelObjects });
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Adds a row for the object key; text gives the label in the current language. A row of
        /// a unit type registers its unit label with the UnitManager, which relabels it.
        /// </summary>
        protected ObjectRow AddObject(int key, Func<string> text, UnitType unitType = UnitType.None, bool cyclic = false, string unit = "")
        {
            ObjectRow row = new ObjectRow { Key = key, Text = text, UnitType = unitType, Cyclic = cyclic };
            row.Label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font("Arial", 8.25F) };
            row.TextBox = new TextBox { Name = "textBox" + key.ToString("X8"), Width = 110, Anchor = AnchorStyles.Left };
            row.UnitLabel = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Font = new Font("Arial", 8.25F), Text = unit };
            row.TextBox.KeyUp += textBox_KeyUp;
            row.TextBox.PreviewKeyDown += textBox_PreviewKeyDown;
            row.TextBox.TextChanged += textBox_TextChanged;
            int index = rows.Count;
            tableLayoutPanelObjects.RowStyles.Insert(index, new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanelObjects.RowCount = index + 2;
            tableLayoutPanelObjects.Controls.Add(row.Label, 0, index);
            tableLayoutPanelObjects.Controls.Add(row.TextBox, 1, index);
            tableLayoutPanelObjects.Controls.Add(row.UnitLabel, 2, index);
            // One empty row more takes up the height the rows leave free.
            tableLayoutPanelObjects.RowCount = index + 2;
            List<Label> unitLabels = UnitLabels(unitType);
            if (unitLabels != null)
                unitLabels.Add(row.UnitLabel);
            rows.Add(row);
            return row;
        }

        private static List<Label> UnitLabels(UnitType type)
        {
            switch (type)
            {
                case UnitType.Position: return UnitManager.UManager.PositionLabels;
                case UnitType.Velocity: return UnitManager.UManager.VelocityLabels;
                case UnitType.Acceleration: return UnitManager.UManager.AccelerationLabels;
                case UnitType.Current: return UnitManager.UManager.CurrentLabels;
                case UnitType.Voltage: return UnitManager.UManager.VoltageLabels;
                case UnitType.Temperature: return UnitManager.UManager.TemperatureLabels;
                case UnitType.Torque: return UnitManager.UManager.TorqueLabels;
                case UnitType.Force: return UnitManager.UManager.ForceLabels;
                default: return null;
            }
        }

        public override void Localize()
        {
            labelTitle.Text = titleText();
            buttonBack.Text = backText();
            foreach (ObjectRow row in rows)
                row.Label.Text = row.Text();
        }

        public override void start()
        {
            this.clearList();
            try
            {
                foreach (ObjectRow row in rows)
                {
                    // A copy of the dictionary entry: a screen on the other side may show the
                    // same object in its own text box.
                    CANopenObjectDictionary.CANopenDictEntry dictEntry = objectDict.list[(uint)row.Key];
                    CANopenObjectDictionary.CANopenDictEntry entry = new CANopenObjectDictionary.CANopenDictEntry { accessType = dictEntry.accessType, dataType = dictEntry.dataType, lowLimit = dictEntry.lowLimit, highLimit = dictEntry.highLimit };
                    entry.key = row.Key;
                    entry.unitType = row.UnitType;
                    entry.requestCyclically = row.Cyclic;
                    entry.display = row.TextBox;
                    this.addList(entry);
                }
                this.initializeData(commDriver, drvParam);
                timerUpdate.Interval = TIMER_INTERVAL;
                timerUpdate.Start();
            }
            catch (KeyNotFoundException e)
            {
                MessageBox.Show("Please load EDS-File" + "\n\n" + e.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            buttonBack.Click -= new EventHandler(backButtonClick);
            buttonBack.Click += new EventHandler(backButtonClick);
        }

        public override void stop()
        {
            timerUpdate.Stop();
        }

        protected virtual void timerUpdate_Tick(object sender, EventArgs e)
        {
            if (IsCommunicationActive && !FormMain.StopCyclicRequests)
                this.requestAllListEntries(commDriver, drvParam);
            this.update(objectDict);
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Read-only rows (actual values, states) are never written.
            if (((TextBox)sender).ReadOnly)
                return;
            if (e.KeyCode == Keys.Enter)
            {
                ((TextBox)sender).BackColor = this.downloadAndReadBack(sender, commDriver, drvParam) ? Color.White : Color.Red;
            }
        }

        // Tab commits as Enter does, on key-down: by its key-up, focus is already on the next box.
        private void textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && e.Modifiers != Keys.Shift)
                textBox_KeyUp(sender, new KeyEventArgs(Keys.Enter));
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (textBox.Focused && !textBox.ReadOnly)
                textBox.BackColor = Color.Yellow;
        }

        /// <summary>
        /// The values are shown converted to the actual units: after a unit change the rows of
        /// that type are read again, so they show in the new unit.
        /// </summary>
        public virtual void NotifyUnitChanged(UnitType type, int value)
        {
            if (!IsCommunicationActive)
                return;
            int sdoIndex = drvParam.getCANopenSDOID(0);
            foreach (ObjectRow row in rows)
            {
                if (row.UnitType == type)
                    commDriver.write(sdoIndex, CANopenCommands.CMD_UPLOAD_REQUEST, row.Key, 0);
            }
        }
    }
}
