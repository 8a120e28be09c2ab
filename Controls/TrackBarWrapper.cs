/*
 * Wraps TrackBarEx in a user control with a label row above it, where each tick value is drawn as
 * a number centered over its position. Most properties and the ValueChanged event pass straight
 * through to the inner track bar. Setters that move the ticks or the thumb call Refresh, so the
 * label repaints at once. The label's Paint handler asks the track bar for GetTickPoints and draws
 * the numbers. Their x positions can be used directly because both controls start at x = 0 in the
 * one-column layout and share its width.
 */
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.TrackBarControlElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    public partial class TrackBarWrapper : UserControl
    {
        public TrackBarWrapper()
        {
            InitializeComponent();

            // One background color is applied to the wrapper, track bar and label, replacing the
            // label's transparent setting so the parts look like one surface.
            this.BackColor = TrackBarConstants.ControlBackColor;
            customTrackBar.BackColor = this.BackColor;
            customTicksLabel.BackColor = this.BackColor;
        }

        public int Minimum
        {
            get { return customTrackBar.Minimum; }
            set
            {
                customTrackBar.Minimum = value;
                // Refresh repaints this control and its children at once, so the tick labels match
                // the new range.
                Refresh();
            }
        }

        public int Maximum
        {
            get { return customTrackBar.Maximum; }
            set
            {
                customTrackBar.Maximum = value;
                Refresh();
            }
        }

        /// <summary>
        /// Small and large change do not move ticks, so these setters do not refresh.
        /// </summary>
        public int SmallChange
        {
            get { return customTrackBar.SmallChange; }
            set { customTrackBar.SmallChange = value; }
        }

        public int TickFrequency
        {
            get { return customTrackBar.TickFrequency; }
            set
            {
                customTrackBar.TickFrequency = value;
                Refresh();
            }
        }

        public int LargeChange
        {
            get { return customTrackBar.LargeChange; }
            set { customTrackBar.LargeChange = value; }
        }

        [Bindable(true)]
        public int Value
        {
            get { return customTrackBar.Value; }
            set
            {
                customTrackBar.Value = value;
                Refresh();
            }
        }

        /// <summary>
        /// Handlers are attached to the inner track bar, so the sender they receive is the
        /// TrackBarEx, not this wrapper.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { customTrackBar.ValueChanged += value; }
            remove { customTrackBar.ValueChanged -= value; }
        }

        public void SetRange(int minValue, int maxValue)
        {
            customTrackBar.SetRange(minValue, maxValue);
        }

        /// <summary>
        /// Returns the inner track bar's text form instead of the user control's.
        /// </summary>
        public override string ToString()
        {
            return customTrackBar.ToString();
        }

        /// <summary>
        /// Adds the track bar height, the label font size truncated to an integer, the vertical
        /// padding, and a gap of two thirds of the track bar height. For example, 21 + 9 + 6 + 14 =
        /// 50.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int totalHeight = 0;
            totalHeight += customTrackBar.PreferredSize.Height;
            totalHeight += (int)(customTicksLabel.Font.Size);
            totalHeight += this.Padding.Size.Height;

            int ctrMargin = customTrackBar.PreferredSize.Height * 2 / 3;
            totalHeight += ctrMargin;

            return new Size(width: 0, height: totalHeight);
        }

        private void CustomTicksLabel_Paint(object sender, PaintEventArgs e)
        {
            DrawTrackBarTicks(e.Graphics, customTicksLabel.ClientRectangle);
        }

        private void DrawTrackBarTicks(Graphics grachics, Rectangle targetRect)
        {
            var posItems = customTrackBar.GetTickPoints();

            Font font = this.Font;
            Color color = this.Enabled ? TrackBarConstants.TickPrimaryColor : TrackBarConstants.TickDisabledColor;
            int left = targetRect.Left;
            // Centers the text vertically in the label. For example, a label 16 high with a font
            // 12 high gives top 2.
            int top = (targetRect.Bottom - (int)(font.GetHeight())) / 2;

            using (Brush brush = new SolidBrush(color))
            {
                foreach (var item in posItems)
                {
                    string strText = item.Item1.ToString();
                    SizeF sizeText = grachics.MeasureString(strText, font);

                    // Shifts each number left by half its measured width so it sits centered on
                    // the tick. For example, position 72 and width 14 give x = 65.
                    int itemX = left + (int)Math.Round(item.Item2 - sizeText.Width / 2.0f);
                    grachics.DrawStringAntiAlias(strText, font, brush, new Point(itemX, top));
                }
            }
        }
    }
}
