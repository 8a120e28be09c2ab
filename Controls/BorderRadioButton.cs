/*
 * Draws a button-style radio button whose frame turns to the theme highlight colour while it is
 * checked and enabled. A change of Checked invalidates the control, and OnPaint then draws the
 * highlight over the base frame at the width set by FlatAppearance.BorderSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Button-style radio button whose frame (FlatAppearance.BorderColor and BorderSize) turns to
    /// the highlight colour while it is checked.
    /// </summary>
    public class BorderRadioButton : RadioButton
    {
        private System.ComponentModel.IContainer components = null;

        public BorderRadioButton()
        {
            InitializeComponent();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Forces a repaint so that the frame drawn in OnPaint follows the new Checked state.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            // The frame is drawn over the one painted by the base, with the same width.
            int width = FlatAppearance.BorderSize;
            // A BorderSize of 0 draws nothing, and an unchecked or disabled button keeps the frame
            // the base painted.
            if (Checked && Enabled && width > 0)
            {
                Rectangle rect = ClientRectangle;
                using (SolidBrush brush = new SolidBrush(ThemeColor.Highlight1))
                {
                    // Four strips as wide as the border. For example, width 2 on an 80x30 client
                    // area fills rows 0-1 and 28-29 and columns 0-1 and 78-79.
                    pevent.Graphics.FillRectangle(brush, rect.Left, rect.Top, rect.Width, width);
                    pevent.Graphics.FillRectangle(brush, rect.Left, rect.Bottom - width, rect.Width, width);
                    pevent.Graphics.FillRectangle(brush, rect.Left, rect.Top, width, rect.Height);
                    pevent.Graphics.FillRectangle(brush, rect.Right - width, rect.Top, width, rect.Height);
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

        /// <summary>
        /// Button appearance with flat style gives the flat frame whose BorderSize OnPaint matches.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BorderRadioButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResumeLayout(false);
        }
    }
}
