/*
 * Ties the TextDirection of a print format to two image radio buttons, Horizontal and Vertical,
 * each grouped with a label in a ControlSet. SetValues checks the set for the current direction
 * and enables only the directions the limits contain. GetValues writes the checked direction back
 * into the print format.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// Control for guidance
    /// </summary>
    public class GuidancePage05 : GuidancePage
    {
        #region Private Field
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelItem1;
        private System.Windows.Forms.Label labelItem2;
        /// <summary>
        /// Holds the two radio buttons, while the labels are added to the page directly. The panel
        /// is handed to the base page as RadioButtonPanel.
        /// </summary>
        private System.Windows.Forms.Panel panelArea;
        private ImageRadioButton radioButtonItem1;
        private ImageRadioButton radioButtonItem2;
        #endregion

        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public GuidancePage05()
        {
            // Must come first, since the ControlSet entries below read these control fields, which
            // are null before this call.
            InitializeComponent();

            RadioButtonPanel = panelArea;
            ControlSets = new List<ControlSet>()
            {
                new ControlSet(TextDirection.Horizontal, radioButtonItem1, labelItem1),
                new ControlSet(TextDirection.Vertical,   radioButtonItem2, labelItem2),
            };
        }

        /// <summary>
        /// Set the values of the print parameter and the limit values of every parameter for 
        /// each setting value and set them to the corresponding control
        /// </summary>
        /// <param name="printFormat">Print parameter</param>
        /// <param name="configLimits">Limit value of each parameter for each setting value</param>
        public override void SetValues(PrintFormat printFormat, IConfigSubItems configLimits)
        {
            // Only the limits are checked; a null printFormat fails in the Find predicate with a
            // NullReferenceException.
            if (configLimits == null)
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }


            // If the print format holds a direction with no set, Find returns null and this line
            // throws. The check is set before enabling, so it can remain on a disabled set.
            ControlSets.Find(x => (TextDirection)x.EnumValue == printFormat.TextDirection).Checked = true;

            // Limit value of each parameter for each setting value
            ParamItems<TextDirection> textDirectionItems = configLimits.TextDirectionItems;

            foreach (ControlSet controlSet in ControlSets)
            {
                TextDirection key = (TextDirection)controlSet.EnumValue;
                // For example, limits containing only Horizontal leave the Vertical set disabled.
                controlSet.Enabled = textDirectionItems.Contains(key);
            }
        }

        /// <summary>
        /// Get the value set in the controls on the screen and reflect it in the print parameter
        /// </summary>
        /// <param name="printFormat">Print parameter</param>
        public override void GetValues(PrintFormat printFormat)
        {
            if (printFormat == null)
            {
                throw new ArgumentNullException("printFormat", "Parameter cannot be null.");
            }

            foreach (ControlSet controlSet in ControlSets)
            {
                // Only the first checked set is taken; if neither is checked, TextDirection stays
                // as it was.
                if (controlSet.Checked)
                {
                    printFormat.TextDirection = (TextDirection)controlSet.EnumValue;
                    break;
                }
            }
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose runs in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Initialize component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuidancePage05));
            this.labelItem1 = new System.Windows.Forms.Label();
            this.labelItem2 = new System.Windows.Forms.Label();
            this.panelArea = new System.Windows.Forms.Panel();
            this.radioButtonItem1 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem2 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.panelArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelItem1
            // 
            resources.ApplyResources(this.labelItem1, "labelItem1");
            this.labelItem1.BackColor = System.Drawing.Color.Transparent;
            this.labelItem1.Name = "labelItem1";
            // 
            // labelItem2
            // 
            resources.ApplyResources(this.labelItem2, "labelItem2");
            this.labelItem2.BackColor = System.Drawing.Color.Transparent;
            this.labelItem2.Name = "labelItem2";
            // 
            // panelArea
            // 
            this.panelArea.BackColor = System.Drawing.Color.Transparent;
            this.panelArea.Controls.Add(this.radioButtonItem1);
            this.panelArea.Controls.Add(this.radioButtonItem2);
            resources.ApplyResources(this.panelArea, "panelArea");
            this.panelArea.Name = "panelArea";
            // 
            // radioButtonItem1
            // 
            resources.ApplyResources(this.radioButtonItem1, "radioButtonItem1");
            this.radioButtonItem1.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonItem1.Name = "radioButtonItem1";
            this.radioButtonItem1.TabStop = true;
            this.radioButtonItem1.UseVisualStyleBackColor = false;
            // 
            // radioButtonItem2
            // 
            resources.ApplyResources(this.radioButtonItem2, "radioButtonItem2");
            this.radioButtonItem2.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonItem2.Name = "radioButtonItem2";
            this.radioButtonItem2.TabStop = true;
            this.radioButtonItem2.UseVisualStyleBackColor = false;
            // 
            // GuidancePage05
            // 
            this.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.GUIDE_05;
            this.Controls.Add(this.panelArea);
            this.Controls.Add(this.labelItem2);
            this.Controls.Add(this.labelItem1);
            this.Name = "GuidancePage05";
            this.panelArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
