// Stand-in for ColorComboTestApp.ColorComboBox, an outside colour-picker control that no package
// registry serves (only its ColorChangedHandler delegate is in src/ColorComboTestApp/Temp.Designer.cs).
// Written from the scope screen's use of it: a drop-down list of colour swatches with SelectedColor,
// Extended and a ColorChanged event.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorComboTestApp
{
    /// <summary>
    /// Carries the newly selected colour of a ColorComboBox.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        public ColorChangeArgs(Color color)
        {
            this.color = color;
        }

        public Color color;
    }

    /// <summary>
    /// A drop-down list that shows each colour as a swatch and lets the user pick one.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] basicColors = {
            Color.Black, Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow,
            Color.Magenta, Color.Cyan, Color.Orange, Color.Purple, Color.Brown, Color.Gray,
            Color.DarkRed, Color.DarkGreen, Color.DarkBlue, Color.Olive };

        private bool extended;

        public event ColorChangedHandler ColorChanged;

        public ColorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            FillColors();
        }

        /// <summary>
        /// false offers the basic colours, true every named web colour.
        /// </summary>
        public bool Extended
        {
            get { return extended; }
            set
            {
                Color current = SelectedColor;
                extended = value;
                FillColors();
                SelectedColor = current;
            }
        }

        /// <summary>
        /// A colour that is not in the list is added to it, so any stored colour can be shown.
        /// </summary>
        public Color SelectedColor
        {
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
            set
            {
                if (value.IsEmpty)
                {
                    SelectedIndex = -1;
                    return;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = Items.Add(value);
            }
        }

        private void FillColors()
        {
            Items.Clear();
            if (extended)
            {
                foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
                {
                    Color c = Color.FromKnownColor(k);
                    if (!c.IsSystemColor && c.A == 255)
                        Items.Add(c);
                }
            }
            else
            {
                foreach (Color c in basicColors)
                    Items.Add(c);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush((Color)Items[e.Index]))
                    e.Graphics.FillRectangle(brush, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ColorChanged != null)
                ColorChanged(this, new ColorChangeArgs(SelectedColor));
        }
    }
}
