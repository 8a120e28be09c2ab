/*
 * Ties the CharSpan setting of a print format to four image radio buttons, each grouped with its
 * label in a ControlSet. SetValues checks the set matching the current value and enables only the
 * sets whose value the limits contain. GetValues copies the first checked set's value back into
 * the print format.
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
    public class GuidancePage06 : GuidancePage
    {
        #region Private Field
        private System.ComponentModel.IContainer components;
        private ImageRadioButton radioButtonItem1;
        private ImageRadioButton radioButtonItem2;
        private ImageRadioButton radioButtonItem3;
        private ImageRadioButton radioButtonItem4;
        /// <summary>
        /// Parent of the four radio buttons; the labels are added to the page outside it. The
        /// constructor passes it to the base page as RadioButtonPanel.
        /// </summary>
        private System.Windows.Forms.Panel panelArea;
        private System.Windows.Forms.Label labelItem1;
        private System.Windows.Forms.Label labelItem2;
        private System.Windows.Forms.Label labelItem3;
        private System.Windows.Forms.Label labelItem4;
        #endregion

        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public GuidancePage06()
        {
            // Runs before ControlSets is built, because each ControlSet takes these control
            // fields, which are null until this call.
            InitializeComponent();

            RadioButtonPanel = panelArea;
            ControlSets = new List<ControlSet>()
            {
                new ControlSet(CharSpan.Normal, radioButtonItem1, labelItem1),
                new ControlSet(CharSpan.Narrow, radioButtonItem2, labelItem2),
                new ControlSet(CharSpan.None, radioButtonItem3, labelItem3),
                new ControlSet(CharSpan.Wide, radioButtonItem4, labelItem4),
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
            // printFormat is not validated; if it is null, the Find predicate throws a
            // NullReferenceException.
            if (configLimits == null)
            {
                throw new ArgumentNullException("configLimits", "Parameter cannot be null.");
            }


            // Find returns null when no set has the current CharSpan, so the assignment then
            // throws. Because this comes before the Enabled loop, the checked set can end up
            // disabled.
            ControlSets.Find(x => (CharSpan)x.EnumValue == printFormat.CharSpan).Checked = true;

            // Limit value of each parameter for each setting value
            ParamItems<CharSpan> charSpanItems = configLimits.CharSpanItems;

            foreach (ControlSet controlSet in ControlSets)
            {
                CharSpan key = (CharSpan)controlSet.EnumValue;
                // A value absent from CharSpanItems disables its set; for example, limits of
                // Normal and Wide disable the Narrow and None sets.
                controlSet.Enabled = charSpanItems.Contains(key);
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
                // The first checked set in list order decides; with none checked, CharSpan keeps
                // its previous value.
                if (controlSet.Checked)
                {
                    printFormat.CharSpan = (CharSpan)controlSet.EnumValue;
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
            // components is disposed only on an explicit Dispose call, not from a finalizer; the
            // base page then releases its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuidancePage06));
            this.panelArea = new System.Windows.Forms.Panel();
            this.radioButtonItem1 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem2 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem3 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioButtonItem4 = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.labelItem1 = new System.Windows.Forms.Label();
            this.labelItem2 = new System.Windows.Forms.Label();
            this.labelItem3 = new System.Windows.Forms.Label();
            this.labelItem4 = new System.Windows.Forms.Label();
            this.panelArea.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArea
            // 
            this.panelArea.BackColor = System.Drawing.Color.Transparent;
            this.panelArea.Controls.Add(this.radioButtonItem1);
            this.panelArea.Controls.Add(this.radioButtonItem2);
            this.panelArea.Controls.Add(this.radioButtonItem3);
            this.panelArea.Controls.Add(this.radioButtonItem4);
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
            // radioButtonItem3
            // 
            resources.ApplyResources(this.radioButtonItem3, "radioButtonItem3");
            this.radioButtonItem3.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonItem3.Name = "radioButtonItem3";
            this.radioButtonItem3.TabStop = true;
            this.radioButtonItem3.UseVisualStyleBackColor = false;
            // 
            // radioButtonItem4
            // 
            resources.ApplyResources(this.radioButtonItem4, "radioButtonItem4");
            this.radioButtonItem4.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonItem4.Name = "radioButtonItem4";
            this.radioButtonItem4.TabStop = true;
            this.radioButtonItem4.UseVisualStyleBackColor = false;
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
            // labelItem3
            // 
            resources.ApplyResources(this.labelItem3, "labelItem3");
            this.labelItem3.BackColor = System.Drawing.Color.Transparent;
            this.labelItem3.Name = "labelItem3";
            // 
            // labelItem4
            // 
            resources.ApplyResources(this.labelItem4, "labelItem4");
            this.labelItem4.BackColor = System.Drawing.Color.Transparent;
            this.labelItem4.Name = "labelItem4";
            // 
            // GuidancePage06
            // 
            this.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.GUIDE_06;
            this.Controls.Add(this.labelItem4);
            this.Controls.Add(this.labelItem3);
            this.Controls.Add(this.labelItem2);
            this.Controls.Add(this.labelItem1);
            this.Controls.Add(this.panelArea);
            this.Name = "GuidancePage06";
            this.panelArea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
