/*
 * Draws a bold caption from Text, a formatted length and the unit name on one line, and resizes
 * itself to fit whenever Length changes. The setter resizes through AdjustWindowWidth before
 * repainting. OnPaint then places the three parts with the same spacing constants, so the value
 * follows the caption and the unit is right-aligned against the edge that AdjustWindowWidth
 * computed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Preview
{
    internal class LengthLabel : Control
    {
        public LengthLabel()
        {
            this.InitializeComponent();

            this.BackColor = ThemeColor.Gray3;
            this.ForeColor = ThemeColor.Black1;
        }

        [System.ComponentModel.Browsable(false)]
        public float Length
        {
            get => this._length;
            // Equal values skip the resize and the repaint. The width is measured from the
            // incoming value because the field is stored only after AdjustWindowWidth returns.
            set
            {
                if (this._length != value)
                {
                    AdjustWindowWidth(value);
                    this._length = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The caption starts at (13, 26). The value starts 63 pixels after the caption's leading
        /// 13 plus its width. The unit ends 13 pixels from the right edge at y 40. Example: a
        /// caption 50 wide puts the value at x 126.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (pe is null)
            {
                throw new ArgumentNullException(nameof(pe), "Parameter cannot be null.");
            }
            base.OnPaint(pe);

            var font = this.Font;
            using (var brush = new SolidBrush(this.ForeColor))
            using (var boldFont = new Font(font.Name, font.Size, FontStyle.Bold, font.Unit))
            {
                pe.Graphics.DrawStringAntiAlias(Text, boldFont, brush, this._titlePosition);
                var titleSize = pe.Graphics.MeasureString(Text, boldFont);
                var distanceFromTitleToLength = _spacing + titleSize.Width;
                var unitSize = pe.Graphics.MeasureString(this._unit, boldFont);
                var unitX = this.ClientRectangle.Width - _spacing - unitSize.Width;

                pe.Graphics.DrawStringAntiAlias(this._unit, boldFont, brush, unitX, _unitTop);

                string length = LengthConverter.MakeDisplayText((decimal)Length, LengthRoundingMode.Auto);

                pe.Graphics.DrawStringAntiAlias(length, boldFont, brush, distanceFromTitleToLength + _titleToLength, this._titlePosition.Y);
            }
        }

        /// <summary>
        /// The width is the three measured widths plus 13 + 13 + 63 + 33 = 122. Example: widths of
        /// 50, 40 and 20 give 232, so the value spans 126 to 166 and the unit starts at 232 - 13 -
        /// 20 = 199, leaving the 33-pixel gap. CreateGraphics needs a window handle and creates one
        /// if none exists.
        /// </summary>
        private void AdjustWindowWidth(float length)
        {
            var font = this.Font;
            using (var graphics = this.CreateGraphics())
            using (var boldFont = new Font(font.Name, font.Size, FontStyle.Bold, font.Unit))
            {
                var titleWidth = graphics.MeasureString(this.Text, boldFont).Width;
                var lengthWidth = graphics.MeasureString(LengthConverter.MakeDisplayText((decimal)length, LengthRoundingMode.Auto), boldFont).Width;
                var unitWidth = graphics.MeasureString(this._unit, boldFont).Width;
                var adjustedWidth = titleWidth + lengthWidth + unitWidth;

                var size = this.Size;
                // The fractional part of the measured sum is dropped before the fixed gaps are
                // added.
                size.Width = (int)adjustedWidth + _spacing + _spacing + _titleToLength + _lengthToUnit;
                this.Size = size;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LengthLabel
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LengthLabel));
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        private const int _spacing = 13;
        private const int _titleToLength = 63;
        private const int _lengthToUnit = 33;
        private const int _unitTop = 40;

        private float _length;
        /// <summary>
        /// Read once when the label is created, so a later change of AppModel.LengthUnit does not
        /// reach this label.
        /// </summary>
        private readonly string _unit = AppModel.LengthUnit.GetDisplayName();
        private readonly Point _titlePosition = new Point(_spacing, _spacing * 2);
    }
}
