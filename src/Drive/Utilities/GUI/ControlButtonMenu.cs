using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    /// <summary>
    /// A screen of large icon buttons. The main window dispatches a press on the button's Name,
    /// so each button is named as the dispatcher expects.
    /// </summary>
    public abstract class ControlButtonMenu : ControlTemplate
    {
        protected Label labelTitle;
        protected FlowLayoutPanel flowLayoutPanelButtons;
        private Dictionary<Button, Func<string>> buttonTexts = new Dictionary<Button, Func<string>>();

        protected ControlButtonMenu()
        {
            labelTitle = new Label { Location = new Point(10, 10), AutoSize = true, Font = new Font("Arial", 12F, FontStyle.Bold) };
            flowLayoutPanelButtons = new FlowLayoutPanel { Location = new Point(10, 45), Size = new Size(360, 600), AutoScroll = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.Add(labelTitle);
            Controls.Add(flowLayoutPanelButtons);
            // Docked left, a menu keeps its width: the main window sets the splitter from it.
            Width = 380;
            Dock = DockStyle.Left;
        }

        /// <summary>
        /// Adds a button named name with an icon; text gives its caption in the current language.
        /// </summary>
        protected Button AddButton(string name, Image icon, Func<string> text)
        {
            Button button = new Button
            {
                Name = name,
                Size = new Size(170, 50),
                Image = icon,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleRight,
                Font = new Font("Arial", 8.25F)
            };
            buttonTexts[button] = text;
            flowLayoutPanelButtons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// The handler the main window gives each button.
        /// </summary>
        protected abstract EventHandler ButtonHandler { get; }

        public void SetEventHandlers()
        {
            foreach (Button button in buttonTexts.Keys)
            {
                button.Click -= ButtonHandler;
                button.Click += ButtonHandler;
            }
        }

        public override void Localize()
        {
            foreach (KeyValuePair<Button, Func<string>> pair in buttonTexts)
                pair.Key.Text = pair.Value();
        }

        protected Button GetButton(string name)
        {
            return (Button)flowLayoutPanelButtons.Controls[name];
        }
    }
}
