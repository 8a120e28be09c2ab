using System;
using System.Drawing;
using System.Windows.Forms;

using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Button-style radio button that shows its state as an image beside the text: RADIO_OFF and
    /// RADIO_ON while enabled, RADIO_OFF_DISABLE and RADIO_ON_DISABLE while disabled.
    /// </summary>
    public class ImageRadioButton : RadioButton
    {
        private System.ComponentModel.IContainer components = null;

        public ImageRadioButton()
        {
            InitializeComponent();
            SetImages(Resources.RADIO_OFF_DISABLE, Resources.RADIO_ON_DISABLE, Resources.RADIO_OFF, Resources.RADIO_ON);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateProperties();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateProperties();
        }

        /// <summary>
        /// Four images in the order disabled-unchecked, disabled-checked, enabled-unchecked,
        /// enabled-checked. The list size is taken from the first image.
        /// </summary>
        private void SetImages(params Image[] images)
        {
            var imageList = new ImageList()
            {
                ImageSize = images[0].Size,
                ColorDepth = ColorDepth.Depth32Bit
            };
            imageList.Images.AddRange(images);

            ImageList = imageList;
            UpdateProperties();
        }

        protected void UpdateProperties()
        {
            if (ImageList != null)
            {
                // Enabled adds 2 and Checked adds 1, which picks the image for the state.
                ImageIndex = Convert.ToInt32(Enabled) * 2 + Convert.ToInt32(Checked);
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
            // ImageRadioButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ResumeLayout(false);
        }
    }
}
