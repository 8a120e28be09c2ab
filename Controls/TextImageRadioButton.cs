/*
 * Draws a flat, button-style radio button normally and then, while it is checked, paints a bar
 * across its bottom edge. A change of Checked invalidates the control so the bar is added or
 * removed on the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Button-style radio button used as a page tab: its Image is shown above the text, and the
    /// checked button is marked by a highlight bar along its bottom edge.
    /// </summary>
    public class TextImageRadioButton : RadioButton
    {
        private const int CheckedBarHeight = 3;

        private System.ComponentModel.IContainer components = null;

        public TextImageRadioButton()
        {
            InitializeComponent();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Forces a repaint so OnPaint draws or drops the bar for the new state.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (Checked)
            {
                // The bar spans the full width and the lowest three pixel rows; for a
                // 40-pixel-high client area it covers rows 37 to 39.
                Rectangle bar = new Rectangle(0, ClientSize.Height - CheckedBarHeight, ClientSize.Width, CheckedBarHeight);
                // A checked but disabled button gets a Gray2 bar instead of the highlight colour.
                using (SolidBrush brush = new SolidBrush(Enabled ? ThemeColor.Highlight1 : ThemeColor.Gray2))
                {
                    pevent.Graphics.FillRectangle(brush, bar);
                }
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TextImageRadioButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ResumeLayout(false);
        }
    }
}
