/*
 * Presents a check box as a flat toggle button whose picture follows its checked state. SetImages
 * installs an unchecked/checked image pair, and each later change of Checked picks the matching
 * image through UpdateProperties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    public class CheckBoxEx : CheckBox
    {
        private System.ComponentModel.IContainer components = null;

        public CheckBoxEx()
        {
            InitializeComponent();
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateProperties();
        }

        /// <summary>
        /// Accepts exactly two images and silently ignores any other count. Index 0 is shown while
        /// unchecked and index 1 while checked. The list's image size is taken from the first
        /// image.
        /// </summary>
        public void SetImages(params Image[] images)
        {
            if (images == null || images.Length != 2)
                return;

            var imageList = new ImageList()
            {
                ImageSize = images[0].Size,
                ColorDepth = ColorDepth.Depth32Bit
            };
            
            imageList.Images.Clear();
            imageList.Images.AddRange(images);

            // Replaces any earlier list. The index is set right away, so the picture is correct
            // before the next check change.
            ImageList = imageList;
            UpdateProperties();
        }

        protected void UpdateProperties()
        {
            if (ImageList != null)
            {
                // Convert.ToInt32 turns false into 0 and true into 1, so a checked box shows the
                // second image.
                ImageIndex = Convert.ToInt32(Checked);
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
            // CheckBoxEx
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResumeLayout(false);
        }
    }
}
