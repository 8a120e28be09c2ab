/*
 * Keeps a flat, button-style radio button's colours in step with its state. The constructor and
 * any change to BorderEnabled, Checked or Enabled call UpdateProperties, which picks back and fore
 * colours from ThemeColor. It then copies the chosen back colour into the flat-appearance checked,
 * hover and press colours, so the look depends only on state and not on the mouse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Button-style radio button used as a tab: the checked button is filled with the highlight
    /// colour, the others stay white. An Image is shown before the text.
    /// </summary>
    public class FillRadioButton : RadioButton
    {
        private System.ComponentModel.IContainer components = null;

        private bool _borderEnabled;

        public FillRadioButton()
        {
            InitializeComponent();
            // Applied once here so a new button already shows the unchecked colours before any
            // state change.
            UpdateProperties();
        }

        /// <summary>
        /// 枠線を表示するかどうか
        /// </summary>
        [DefaultValue(false)]
        public bool BorderEnabled
        {
            get { return _borderEnabled; }
            set
            {
                // Only a real change recolours; assigning the current value does nothing.
                if (_borderEnabled != value)
                {
                    _borderEnabled = value;
                    UpdateProperties();
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Runs after the base call so Checked already holds the new value when the colours are
            // picked; the same holds for Enabled below.
            UpdateProperties();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateProperties();
        }

        /// <summary>
        /// Colours follow the state: disabled first, then checked, then normal.
        /// </summary>
        protected void UpdateProperties()
        {
            if (!Enabled)
            {
                BackColor = ThemeColor.Gray4;
                ForeColor = ThemeColor.Gray3;
            }
            else if (Checked)
            {
                BackColor = ThemeColor.Highlight1;
                ForeColor = ThemeColor.White1;
            }
            else
            {
                BackColor = ThemeColor.White1;
                ForeColor = ThemeColor.Black1;
            }
            FlatAppearance.BorderColor = ThemeColor.Gray3;
            // With BorderEnabled the border is one pixel of Gray3, otherwise zero pixels, which
            // hides it.
            FlatAppearance.BorderSize = BorderEnabled ? 1 : 0;
            // Copies the colour chosen above, so this must stay after the BackColor assignments.
            FlatAppearance.CheckedBackColor = BackColor;

            // マウス操作で色が変わらないように背景色を指定
            FlatAppearance.MouseOverBackColor = BackColor;
            FlatAppearance.MouseDownBackColor = BackColor;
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
            // FillRadioButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ResumeLayout(false);
        }
    }
}
