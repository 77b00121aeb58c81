/*
 * Draws a bar gauge for an integer value between Minimum and Maximum. The bar fills from one end
 * (ZeroPositions.Default) or grows either way from the middle (ZeroPositions.Centre). Property
 * setters clamp their inputs, keep Minimum, Maximum and Value consistent, and call Invalidate so
 * the next paint picks up the change. OnPaint first draws the tick lines and the warning and
 * maximum markers through DrawUnits, then the bar through DrawBar, all scaled from the current
 * ClientRectangle. Setting Value raises ValueExceededWarning when it passes WarningValue;
 * PerformStep and Increment move the value without raising it.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace MotionControlInterface.Drive.Utilities.GUI
{
	/// <summary>
	/// A custom-painted control. Each property setter stores its state in the m_ fields, and both
	/// painting and the event test read those fields directly.
	/// </summary>
	public class ProgressBarEx : UserControl
	{
        #region Delegates

        #endregion

        #region Event Handling

        /// <summary>
        /// Raised from the Value setter only. It fires on every assignment that lands beyond
        /// WarningValue, not just on the first crossing.
        /// </summary>
        public event EventHandler ValueExceededWarning;

        /// <summary>
        /// Every drawn coordinate is derived from the client size, so a resize must trigger a full
        /// repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Invalidate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Lowering Maximum pulls Minimum and Value down with it, so Minimum &lt;= Value &lt;=
        /// Maximum still holds. WarningValue and MaximumValue are not re-clamped here and keep
        /// their earlier values.
        /// </summary>
        [Description("ProgressBarEx Maximum Value"),
         Category("ProgressBarEx"),
         RefreshProperties(RefreshProperties.All)]
        public int Maximum
        {
            get { return m_Maximum; }
            set
            {
                m_Maximum = value;
                if (m_Maximum < m_Minimum)
                    m_Minimum = m_Maximum;

                if (m_Maximum < m_Value)
                    m_Value = m_Maximum;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Mirror of Maximum. Raising Minimum pushes Maximum and Value up so the ordering is kept.
        /// For example, with Minimum 0, Maximum 100 and Value 50, setting Minimum to 120 gives
        /// Maximum 120 and Value 120.
        /// </summary>
        [Description("ProgressBarEx Minimum Value"),
         Category("ProgressBarEx"),
         RefreshProperties(RefreshProperties.All)]
        public int Minimum
        {
            get { return m_Minimum; }
            set
            {
                m_Minimum = value;
                if (m_Minimum > m_Maximum)
                    m_Maximum = m_Minimum;

                if (m_Minimum > m_Value)
                    m_Value = m_Minimum;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Clamped to the range in force at the moment of setting. For example, with Maximum 100,
        /// assigning 150 stores 100. The value drives the orange marker and the
        /// ValueExceededWarning test.
        /// </summary>
        [Description("ProgressBarEx Warning Value"),
        Category("ProgressBarEx")]
        public int WarningValue
        {
            get { return m_WarningValue; }
            set
            {
                m_WarningValue = value;
                if (m_WarningValue > m_Maximum)
                {
                    m_WarningValue = m_Maximum;
                }
                else if (m_WarningValue < m_Minimum)
                {
                    m_WarningValue = m_Minimum;
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Clamped to [Minimum, Maximum] like WarningValue. It positions the dark-red marker only
        /// and plays no part in the event test.
        /// </summary>
        [Description("ProgressBarEx Warning Value"),
        Category("ProgressBarEx")]
        public int MaximumValue
        {
            get { return m_MaximumValue; }
            set
            {
                m_MaximumValue = value;
                if (m_MaximumValue > m_Maximum)
                {
                    m_MaximumValue = m_Maximum;
                }
                else if (m_MaximumValue < m_Minimum)
                {
                    m_MaximumValue = m_Minimum;
                }

                this.Invalidate();
            }
        }

		/// <summary>
		/// Amount added by PerformStep. It is not validated and does not repaint, since nothing on
		/// screen depends on it until a step is taken.
		/// </summary>
		[Description("ProgressBarEx Step"),
         Category("ProgressBarEx"),
         RefreshProperties(RefreshProperties.All)]
		public int Step
		{
            get { return m_Step; }
            set { m_Step = value; }
		}

		[Description("ProgressBarEx Current Value"),
		Category("ProgressBarEx")]
		public int Value
		{
            get { return m_Value; }
            // Value is clamped first, then compared with WarningValue. A WarningValue of 0 turns
            // the check off, and a Value of exactly 0 never fires.
            set
            {
                m_Value = value;
                if (m_Value > m_Maximum)
                    m_Value = m_Maximum;
                if (m_Value < m_Minimum)
                    m_Value = m_Minimum;
                // The comparison direction follows the sign of Value: a negative Value fires when
                // below WarningValue, a positive one when above it. For example, with WarningValue
                // 80, a Value of 90 fires and 50 does not. With the default fields (Maximum 100,
                // WarningValue 100) it cannot fire, because Value is clamped to 100 and the test
                // is strict.
                if (m_WarningValue != 0)
                {
                    if (m_Value < 0)
                    {
                        if (m_Value < m_WarningValue)
                        {
                            if (ValueExceededWarning != null)
                            {
                                ValueExceededWarning(this, EventArgs.Empty);
                            }
                        }
                    }
                    else if (m_Value > 0)
                    {
                        if (m_Value > m_WarningValue)
                        {
                            if (ValueExceededWarning != null)
                            {
                                ValueExceededWarning(this, EventArgs.Empty);
                            }
                        }
                    }
                }
                
                this.Invalidate();
            }
		}

		[Description("ProgressBarEx Color"),
		RefreshProperties(RefreshProperties.All),
		Category("ProgressBarEx")]
		public Color Color
		{
            get { return m_Color; }
            set
            {
                m_Color = value;
                this.Invalidate();
            }
		}

        [Description("ProgressBarEx Border Style"),
        Category("ProgressBarEx")]
        public BorderStyles BorderStyle
        {
            get { return m_BorderStyle; }
            set 
            {
                m_BorderStyle = value;
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Style"),
        Category("ProgressBarEx")]
        public Styles Style
        {
            get { return m_Style; }
            set 
            {
                m_Style = value;
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Orientation"),
        Category("ProgressBarEx")]
        public Orientations Orientation
        {
            get { return m_Orientation; }
            set
            {
                m_Orientation = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Changing the zero position rewrites Minimum through its property, so Value is re-clamped
        /// too.
        /// </summary>
        [Description("ProgressBarEx Zero Position"),
        Category("ProgressBarEx")]
        public ZeroPositions ZeroPosition
        {
            get { return m_ZeroPosition; }
            set
            {
                m_ZeroPosition = value;
                // Centre draws assuming a symmetric range, so Minimum becomes -Maximum. For
                // example, Maximum 100 gives Minimum -100. When Maximum is 0 or below, Minimum is
                // left as it is.
                if (m_ZeroPosition == ZeroPositions.Centre)
                {
                    if (Maximum > 0)
                    {
                        Minimum = -1 * Maximum;
                    }
                }
                else if (m_ZeroPosition == ZeroPositions.Default)
                {
                    // Going back to Default resets Minimum to 0, which raises a negative Value to
                    // 0.
                    Minimum = 0;
                }
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Show Major Units"),
        Category("ProgressBarEx")]
        public bool ShowMajorUnits
        {
            get { return m_ShowMajorUnits; }
            // Turning the major ticks off also clears the smaller ticks, which are only drawn
            // inside the major-tick branch.
            set
            {
                m_ShowMajorUnits = value;
                if (m_ShowMajorUnits == false)
                {
                    ShowSmallerUnits = false;
                }
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Show Smaller Units"),
        Category("ProgressBarEx")]
        public bool ShowSmallerUnits
        {
            get { return m_ShowSmallerUnits; }
            set
            {
                // A request to show smaller ticks is silently dropped while major ticks are off.
                // ShowMajorUnits must therefore be set to true before this property.
                if (value == true)
                {
                    if (m_ShowMajorUnits == false)
                    {
                        return;
                    }
                }
                m_ShowSmallerUnits = value;
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Show Unit Text"),
        Category("ProgressBarEx")]
        public bool ShowUnitText
        {
            get { return m_ShowUnitText; }
            set
            {
                m_ShowUnitText = value;
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Show Warning Value"),
        Category("ProgressBarEx")]
        public bool ShowWarningValue
        {
            get { return m_ShowWarningValue; }
            set
            {
                m_ShowWarningValue = value;
                this.Invalidate();
            }
        }

        [Description("ProgressBarEx Show Maximum Value"),
        Category("ProgressBarEx")]
        public bool ShowMaximumValue
        {
            get { return m_ShowMaximumValue; }
            set
            {
                m_ShowMaximumValue = value;
                this.Invalidate();
            }
        }

		#endregion

		#region Data

		/// <summary>
		/// Left at the enum's default member until ZeroPosition is assigned. DrawBar and DrawUnits
		/// draw a bar or marker only for Default or Centre.
		/// </summary>
		private ZeroPositions m_ZeroPosition;

        /// <summary>
        /// Default state: range 0..100, value at mid-scale, and both markers at the top of the
        /// range.
        /// </summary>
        private int m_Value = 50;
        private int m_Minimum = 0;
        private int m_Maximum = 100;
        private int m_WarningValue = 100;
        private int m_MaximumValue = 100;
        private int m_Step = 10;

        private Styles m_Style = Styles.Classic;
        private BorderStyles m_BorderStyle = BorderStyles.Classic;
        private Color m_Color = Color.Blue;
        private Orientations m_Orientation = Orientations.Horizontal;

        private bool m_ShowSmallerUnits = false;
        private bool m_ShowMajorUnits = false;
        private bool m_ShowUnitText = false;

        private bool m_ShowWarningValue = false;
        private bool m_ShowMaximumValue = false;
        
        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Construction

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control do all its own
        /// drawing into an off-screen buffer, which avoids flicker on the frequent Invalidate
        /// calls.
        /// </summary>
        public ProgressBarEx()
		{
			InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            Name = "ProgressBarEx";
            Size = new System.Drawing.Size(10, 120);
		}

        #endregion

        #region Override OnPaint

        /// <summary>
        /// Ticks and markers are drawn first and the bar second, so with an opaque Color the filled
        /// part covers the lines beneath it. base.OnPaint then raises Paint, so any handler draws
        /// on top of both.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics dc = e.Graphics;
            
            this.DrawUnits(dc);
            this.DrawBar(dc);

            base.OnPaint(e);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills the bar for the current Value. The fill fraction depends on ZeroPosition, and
        /// Orientation and Style decide the rectangles.
        /// </summary>
        private void DrawBar(Graphics dc)
        {
            SolidBrush brush = new SolidBrush(this.Color);
            float precentage = 0;
            
            if (m_ZeroPosition == ZeroPositions.Default)
            {
                // Fraction of the range covered from Minimum. For example, Minimum 0, Maximum 100
                // and Value 50 give 0.5, so a 200-px-wide bar fills 100 px.
                precentage = (float)(m_Value - m_Minimum) / (float)(m_Maximum - m_Minimum);
            
                if (m_Orientation == Orientations.Horizontal)
                {
                    // The horizontal bar uses the full width and is inset 2 px at top and bottom.
                    Rectangle bar = new Rectangle(0, 2, this.ClientRectangle.Width, this.ClientRectangle.Height - 4);
                    int width = (int)(bar.Width * precentage);
                    
                    if (m_Style == Styles.Solid)
                    {
                        dc.FillRectangle(brush, bar.X, bar.Y, width, bar.Height);
                    }
                    else
                    {
                        // Classic style paints square-ish segments 3/4 of the bar's thickness
                        // wide, with a 1-px gap between them. For example, a bar 16 px thick gives
                        // 12-px segments every 13 px.
                        int height = bar.Height * 3 / 4;
                        int rest = bar.Width - width;
                        // A segment size of -1 would make the stride 0 and the loop never end.
                        // That happens when the bar thickness is -2 or -1 (integer division
                        // truncates -6/4 to -1). A size of 0 still advances by 1 px.
                        if (height <= -1)
                            return;

                        // Segments start at the left edge, and one is drawn for every start
                        // position before the fill width. The last segment can therefore reach
                        // past the exact fill.
                        for (int y = 0; y < width; y += height + 1)
                        {
                            dc.FillRectangle(brush, y, bar.Y, height, bar.Height);
                        }
                    }
                }
                else if (m_Orientation == Orientations.Vertical)
                {
                    // The vertical bar uses the full height and is inset 1 px on each side.
                    Rectangle bar = new Rectangle(1, 0, this.ClientRectangle.Width - 2, this.ClientRectangle.Height);
                    int height = (int)(bar.Height * precentage);

                    if (m_Style == Styles.Solid)
                    {
                        // The vertical fill grows up from the bottom, so its top is the bar height
                        // minus the fill height.
                        dc.FillRectangle(brush, bar.X, bar.Height - height, bar.Width, height);
                    }
                    else
                    {
                        int width = bar.Width * 3 / 4;
                        int rest = bar.Height - height;
                        if (width <= -1)
                            return;

                        // Segments are stacked from the bottom upward until the next start is at
                        // or above the fill's top edge, held in rest.
                        for (int y = bar.Height; y > rest; y -= width + 1)
                        {
                            dc.FillRectangle(brush, bar.X, y - width, bar.Width, width);
                        }
                    }
                }
            }
            else if (m_ZeroPosition == ZeroPositions.Centre)
            {
                // In Centre mode the fraction is measured against the full span 2 × Maximum, so a
                // full half-bar corresponds to Value = ±Maximum. For example, Value 50 with
                // Maximum 100 gives 0.25; on a 200-px bar that is 50 px out from the centre at
                // 100.
                precentage = (float)Math.Abs(m_Value) / (float)(m_Maximum * 2);
                
                if (m_Orientation == Orientations.Horizontal)
                {
                    Rectangle bar = new Rectangle(0, 2, this.ClientRectangle.Width, this.ClientRectangle.Height - 4);
                
                    int width = (int)(bar.Width * precentage);

                    if (m_Style == Styles.Solid)
                    {
                        // Negative values extend left of the centre and positive values extend
                        // right. A Value of 0 draws nothing.
                        if (m_Value < 0)
                        {
                            dc.FillRectangle(brush, bar.Width / 2 - width, bar.Y, width, bar.Height);
                        }
                        else if (m_Value > 0)
                        {
                            dc.FillRectangle(brush, bar.Width / 2, bar.Y, width, bar.Height);
                        }
                    }
                    else if (m_Style == Styles.Classic)
                    {
                    }
                }
                else if (m_Orientation == Orientations.Vertical)
                {
                    Rectangle bar = new Rectangle(2, 0, this.ClientRectangle.Width - 4, this.ClientRectangle.Height);
                    int height = (int)(bar.Height * precentage);

                    if (m_Style == Styles.Solid)
                    {
                        // Vertically, negative values extend downward from the middle and positive
                        // values upward.
                        if (m_Value < 0)
                        {
                            dc.FillRectangle(brush, bar.X, bar.Height / 2, bar.Width, height);
                        }
                        else if (m_Value > 0)
                        {
                            dc.FillRectangle(brush, bar.X, bar.Height / 2 - height, bar.Width, height);
                        }
                    }
                    else if (m_Style == Styles.Classic)
                    {
                        int width = bar.Width * 3 / 4;
                        int rest = bar.Height / 2;
                        // Same guard as the Default classic branch: it stops a zero stride in the
                        // loops below.
                        if (width <= -1)
                            return;

                        if (m_Value < 0)
                        {
                            // Negative values: segments go from the middle downward, each drawn
                            // below its start position.
                            for (int y = bar.Height / 2; y < bar.Height / 2 + height; y += width + 1)
                            {
                                dc.FillRectangle(brush, bar.X, y, bar.Width, width);
                            }
                        }
                        else if (m_Value > 0)
                        {
                            // Positive values: segments go from the middle upward, each drawn
                            // above its start position.
                            for (int y = bar.Height / 2; y > bar.Height / 2 - height; y -= width + 1)
                            {
                                dc.FillRectangle(brush, bar.X, y - width, bar.Width, width);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the tick lines and the optional warning and maximum markers under the bar.
        /// Positions are proportional to the client size and do not depend on Minimum or Maximum.
        /// </summary>
        private void DrawUnits(Graphics dc)
        {
            // The lines at both ends and at the middle use the 4-px pen; the quarter lines use the
            // 2-px pen.
            Pen minorPen = new Pen(new SolidBrush(Color.Black));
            minorPen.Width = 4;

            Pen majorPen = new Pen(new SolidBrush(Color.Black));
            majorPen.Width = 2;

            Rectangle client = this.ClientRectangle;

            if (m_Orientation == Orientations.Horizontal)
            {
                
                if (m_ShowMajorUnits)
                {
                    // The end lines are drawn 2 px in from the edges so the 4-px line is not half
                    // clipped.
                    dc.DrawLine(minorPen, new Point(2, 0), new Point(2, client.Height));
                    dc.DrawLine(majorPen, new Point(client.Width / 4, 0), new Point(client.Width / 4, client.Height));
                    dc.DrawLine(minorPen, new Point(client.Width / 2, 0), new Point(client.Width / 2, client.Height));
                    dc.DrawLine(majorPen, new Point(client.Width * 3 / 4, 0), new Point(client.Width * 3 / 4, client.Height));
                    dc.DrawLine(minorPen, new Point(client.Width - 2, 0), new Point(client.Width - 2, client.Height));
                    
                    if (m_ShowSmallerUnits)
                    {
                        Pen smallerPen = new Pen(new SolidBrush(Color.LightGray));
                        smallerPen.Width = 2;

                        // Integer division makes the spacing one twentieth of the width,
                        // truncated. For example, a width of 200 gives 10 px, so each 50-px
                        // quarter gets four light lines: 12, 22, 32, 42 in the first quarter and
                        // 61, 71, 81, 91 in the second.
                        float width = client.Width / 2 / 10;

                        for (int i = 0, x = 2 + (int)width; i < 4; x += (int)width, i++)
                        {
                            dc.DrawLine(smallerPen, x, 0, x, client.Height);
                        }

                        for (int i = 0, x = 1 + (int)width + client.Width / 4; i < 4; x += (int)width, i++)
                        {
                            dc.DrawLine(smallerPen, x, 0, x, client.Height);
                        }

                        for (int i = 0, x = 2 + (int)width + client.Width / 2; i < 4; x += (int)width, i++)
                        {
                            dc.DrawLine(smallerPen, x, 0, x, client.Height);
                        }

                        // The last quarter is computed in float from Width × 3/4. Its lines can
                        // therefore sit on fractional positions, unlike the three integer loops
                        // above.
                        for (float i = 0, x = 1 + client.Width * 3 / 4f + (int)width; i < 4; x += width, i++)
                        {
                            dc.DrawLine(smallerPen, x, 0, x, client.Height);
                        }
                    }
                }
            }
            else if (m_Orientation == Orientations.Vertical && m_ShowMajorUnits)
            {
                dc.DrawLine(minorPen, new Point(0, 2), new Point(client.Width, 2));
                dc.DrawLine(majorPen, new Point(0, client.Height / 4), new Point(client.Width, client.Height / 4));
                dc.DrawLine(minorPen, new Point(0, client.Height / 2), new Point(client.Width, client.Height / 2));
                dc.DrawLine(majorPen, new Point(0, client.Height * 3 / 4), new Point(client.Width, client.Height * 3 / 4));
                dc.DrawLine(minorPen, new Point(0, client.Height - 2), new Point(client.Width, client.Height - 2));

                if (m_ShowSmallerUnits)
                {
                    Pen smallerPen = new Pen(new SolidBrush(Color.LightGray));
                    smallerPen.Width = 2;

                    // Same one-twentieth spacing as the horizontal case, measured along the height
                    // and starting from the top.
                    float width = client.Height / 2 / 10;

                    for (int i = 0, y = 2 + (int)width; i < 4; y += (int)width, i++)
                    {
                        dc.DrawLine(smallerPen, 0, y, client.Width, y);
                    }

                    for (int i = 0, y = 1 + (int)width + client.Height / 4; i < 4; y += (int)width, i++)
                    {
                        dc.DrawLine(smallerPen, 0, y, client.Width, y);
                    }

                    for (int i = 0, y = 2 + (int)width + client.Height / 2; i < 4; y += (int)width, i++)
                    {
                        dc.DrawLine(smallerPen, 0, y, client.Width, y);
                    }

                    for (float i = 0, y = 1 + client.Height * 3 / 4f + (int)width; i < 4; y += width, i++)
                    {
                        dc.DrawLine(smallerPen, 0, y, client.Width, y);
                    }
                }
            }

            // The orange line marks WarningValue across the bar, inset 4 px from the edges, using
            // the same fraction rules as DrawBar.
            if (m_ShowWarningValue)
            {
                Pen warningPen = new Pen(new SolidBrush(Color.Orange));
                warningPen.Width = 2;

                if (m_ZeroPosition == ZeroPositions.Default)
                {
                    float precentage = (float)(m_WarningValue - m_Minimum) / (float)(m_Maximum - m_Minimum);

                    if (m_Orientation == Orientations.Horizontal)
                    {
                        // For example, Minimum 0, Maximum 100, WarningValue 75 and Width 200 put
                        // the line at x = 150.
                        dc.DrawLine(warningPen, precentage * client.Width, 4, precentage * client.Width, client.Height - 4);

                    }
                    else if (m_Orientation == Orientations.Vertical)
                    {
                        // The vertical position is measured from the bottom, matching the
                        // direction the bar fills.
                        dc.DrawLine(warningPen, 4, client.Height - precentage * client.Height, client.Width - 4, client.Height - precentage * client.Height);
                    }
                }
                else if (m_ZeroPosition == ZeroPositions.Centre)
                {
                    // With Width 200, Maximum 100 and WarningValue 60, the fraction is 0.3, so the
                    // line sits 60 px right of centre at x = 160. A WarningValue of 0 draws no
                    // line.
                    float precentage = (float)Math.Abs(m_WarningValue) / (float)(m_Maximum * 2);

                    if (m_Orientation == Orientations.Horizontal)
                    {
                        if (m_WarningValue < 0)
                        {
                            dc.DrawLine(warningPen, client.Width / 2 - (client.Width * precentage), 4, client.Width / 2 - (client.Width * precentage), client.Height - 4);
                        }
                        else if (m_WarningValue > 0)
                        {
                            dc.DrawLine(warningPen, client.Width / 2 + (client.Width * precentage), 4, client.Width / 2 + (client.Width * precentage), client.Height - 4);
                        }
                    }
                    else if (m_Orientation == Orientations.Vertical)
                    {
                        if (m_WarningValue < 0)
                        {
                            dc.DrawLine(warningPen, 4, client.Height / 2 + (client.Height * precentage), client.Width - 4, client.Height / 2 + (client.Height * precentage));
                        }
                        else if (m_WarningValue > 0)
                        {
                            dc.DrawLine(warningPen, 4, client.Height / 2 - (client.Height * precentage), client.Width - 4, client.Height / 2 - (client.Height * precentage));
                        }
                    }
                }
            }

            // The dark-red line for MaximumValue follows exactly the same geometry as the warning
            // marker.
            if (m_ShowMaximumValue)
            {
                Pen warningPen = new Pen(new SolidBrush(Color.DarkRed));
                warningPen.Width = 2;

                if (m_ZeroPosition == ZeroPositions.Default)
                {
                    float precentage = (float)(m_MaximumValue - m_Minimum) / (float)(m_Maximum - m_Minimum);

                    if (m_Orientation == Orientations.Horizontal)
                    {
                        dc.DrawLine(warningPen, precentage * client.Width, 4, precentage * client.Width, client.Height - 4);

                    }
                    else if (m_Orientation == Orientations.Vertical)
                    {
                        dc.DrawLine(warningPen, 4, client.Height - precentage * client.Height, client.Width - 4, client.Height - precentage * client.Height);
                    }
                }
                else if (m_ZeroPosition == ZeroPositions.Centre)
                {
                    float precentage = (float)Math.Abs(m_MaximumValue) / (float)(m_Maximum * 2);

                    if (m_Orientation == Orientations.Horizontal)
                    {
                        if (m_MaximumValue < 0)
                        {
                            dc.DrawLine(warningPen, client.Width / 2 - (client.Width * precentage), 4, client.Width / 2 - (client.Width * precentage), client.Height - 4);
                        }
                        else if (m_MaximumValue > 0)
                        {
                            dc.DrawLine(warningPen, client.Width / 2 + (client.Width * precentage), 4, client.Width / 2 + (client.Width * precentage), client.Height - 4);
                        }
                    }
                    else if (m_Orientation == Orientations.Vertical)
                    {
                        if (m_MaximumValue < 0)
                        {
                            dc.DrawLine(warningPen, 4, client.Height / 2 + (client.Height * precentage), client.Width - 4, client.Height / 2 + (client.Height * precentage));
                        }
                        else if (m_MaximumValue > 0)
                        {
                            dc.DrawLine(warningPen, 4, client.Height / 2 - (client.Height * precentage), client.Width - 4, client.Height / 2 - (client.Height * precentage));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds Step and clamps the result to the range. It does not raise ValueExceededWarning.
        /// For example, Value 95 with Step 10 and Maximum 100 ends at 100, and a negative Step
        /// moves the bar down.
        /// </summary>
        public void PerformStep()
        {
            m_Value += m_Step;

            if (m_Value > m_Maximum)
                m_Value = m_Maximum;

            if (m_Value < m_Minimum)
                m_Value = m_Minimum;

            this.Invalidate();
        }

        /// <summary>
        /// Like PerformStep but with a caller-supplied amount. It also clamps and repaints without
        /// raising the event.
        /// </summary>
        public void Increment(int value)
        {
            m_Value += value;

            if (m_Value > m_Maximum)
                m_Value = m_Maximum;

            if (m_Value < m_Minimum)
                m_Value = m_Minimum;

            this.Invalidate();
        }

        /// <summary>
        /// Draws a one-pixel frame in a darkened BackColor when BorderStyle is Classic. The
        /// top-left and bottom-right edges use the same shade.
        /// </summary>
        private void drawBorder(Graphics dc)
        {
            if (m_BorderStyle == BorderStyles.Classic)
            {
                Color fillTop = ControlPaint.Dark(this.BackColor);
                Color fillBot = ControlPaint.Dark(this.BackColor);

                Pen topPen = new Pen(fillTop, 1F);
                dc.DrawLine(topPen, this.Width, 0, 0, 0);
                dc.DrawLine(topPen, 0, 0, 0, this.Height);

                Pen botPen = new Pen(fillBot, 1F);
                dc.DrawLine(botPen, 0, this.Height, this.Width, this.Height);
                dc.DrawLine(botPen, this.Width, this.Height, this.Width, 0);
            }
        }

        /// <summary>
        /// A vertical bar drawer that works in integer pixels from the control's full Width and
        /// Height, and hands off to the solid or classic helper.
        /// </summary>
        private void drawBar(Graphics dc)
        {
            // An empty range would make the scale below divide by zero, and a Value at Minimum has
            // nothing to fill.
            if ((m_Minimum == m_Maximum) || ((m_Value - m_Minimum) == 0))
                return;

            int width, x, y, height;

            // With no border the bar spans the full width from the bottom edge. Otherwise it is
            // inset 2 px at each side and sits 1 px above the bottom.
            if (m_BorderStyle == BorderStyles.None)
            {
                width = this.Width;
                x = 0;
                y = this.Height;
            }
            else
            {
                // Because of the OR, this returns only when Width is at most 4 and Height at most
                // 2.
                if (this.Width > 4 || this.Height > 2)
                {
                    width = this.Width - 4;
                    x = 2;
                    y = this.Height - 1;
                }
                else return;
            }

            // Fill height in whole pixels. For example, Value 50, Minimum 0, Maximum 100 and
            // Height 120 give 60.
            height = (m_Value - m_Minimum) * this.Height / (m_Maximum - m_Minimum);

            // At most one branch runs, since Style holds a single value. Any other Style draws
            // nothing.
            if (m_Style == Styles.Solid)
            {
                drawSolidBar(dc, x, y, width, height);
            }
            if (m_Style == Styles.Classic)
            {
                drawClassicBar(dc, x, y, width, height);
            }
            
        }

        /// <summary>
        /// Fills upward from the baseline y, so the rectangle's top is y - height.
        /// </summary>
        private void drawSolidBar(Graphics dc, int x, int y, int width, int height)
        {
            dc.FillRectangle(new SolidBrush(m_Color), x, y - height, width, height);
        }

        /// <summary>
        /// Stacks segments 3/4 of the bar width tall, 1 px apart, from baseline y upward until
        /// passing the fill's top h.
        /// </summary>
        private void drawClassicBar(Graphics dc, int x, int y, int width, int height)
        {
            int h = y - height;
            int ht = width * 3 / 4;

            // A segment size of -1 would give a zero stride and an endless loop, so the method
            // returns instead.
            if (ht <= -1)
                return;

            for (int j = y; j > h; j -= ht + 1)
            {
                dc.FillRectangle(new SolidBrush(m_Color), x, j - ht, width, ht);
            }
        }

        #endregion

        #region Dispose And Init

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base control
        /// release its handle and resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the component container and sets font-based auto-scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
	}
}
