namespace Max.LetatwinPro.Layers
{
  partial class PropertySettingsControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertySettingsControl));
      this.labelProduct = new System.Windows.Forms.Label();
      this.buttonProduct = new System.Windows.Forms.Button();
      this.valueProduct = new System.Windows.Forms.Label();
      this.buttonSupply = new System.Windows.Forms.Button();
      this.buttonFormat = new System.Windows.Forms.Button();
      this.buttonComment = new System.Windows.Forms.Button();
      this.labelSupply = new System.Windows.Forms.Label();
      this.labelFormat = new System.Windows.Forms.Label();
      this.labelMediaType = new System.Windows.Forms.Label();
      this.labelMediaSize = new System.Windows.Forms.Label();
      this.labelLayoutMode = new System.Windows.Forms.Label();
      this.labelAutoPitch = new System.Windows.Forms.Label();
      this.labelPitchCut = new System.Windows.Forms.Label();
      this.labelTextDirection = new System.Windows.Forms.Label();
      this.labelTextSpace = new System.Windows.Forms.Label();
      this.labelLineSpace = new System.Windows.Forms.Label();
      this.labelPrintFont = new System.Windows.Forms.Label();
      this.labelSelect69 = new System.Windows.Forms.Label();
      this.labelZeroSlash = new System.Windows.Forms.Label();
      this.labelFrame = new System.Windows.Forms.Label();
      this.labelOrder = new System.Windows.Forms.Label();
      this.labelComment = new System.Windows.Forms.Label();
      this.textBoxComment = new System.Windows.Forms.TextBox();
      this.valueMediaType = new System.Windows.Forms.Label();
      this.valueMediaSize = new System.Windows.Forms.Label();
      this.valueLayoutMode = new System.Windows.Forms.Label();
      this.valueAutoPitch = new System.Windows.Forms.Label();
      this.valuePitchCut = new System.Windows.Forms.Label();
      this.valueTextDirection = new System.Windows.Forms.Label();
      this.valueTextSpace = new System.Windows.Forms.Label();
      this.valueLineSpace = new System.Windows.Forms.Label();
      this.valuePrintFont = new System.Windows.Forms.Label();
      this.valueSelect69 = new System.Windows.Forms.Label();
      this.valueZeroSlash = new System.Windows.Forms.Label();
      this.valueFrame = new System.Windows.Forms.Label();
      this.valueOrder = new System.Windows.Forms.Label();
      this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.valueDuplexType = new System.Windows.Forms.Label();
      this.labelDuplex = new System.Windows.Forms.Label();
      this.buttonDuplex = new System.Windows.Forms.Button();
      this.labelAutoCharSize = new System.Windows.Forms.Label();
      this.valueAutoCharSize = new System.Windows.Forms.Label();
      this.labelTitle = new System.Windows.Forms.Label();
      this.panelLayout = new System.Windows.Forms.Panel();
      this.tableRoot = new System.Windows.Forms.TableLayoutPanel();
      System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label09 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label07 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label06 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label01 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label02 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label03 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label05 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label08 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label04 = new System.Windows.Forms.Label();
      this.tableLayout.SuspendLayout();
      this.panelLayout.SuspendLayout();
      this.tableRoot.SuspendLayout();
      this.SuspendLayout();
      // 
      // label11
      // 
      resources.ApplyResources(label11, "label11");
      label11.Name = "label11";
      // 
      // label09
      // 
      resources.ApplyResources(label09, "label09");
      label09.Name = "label09";
      // 
      // label12
      // 
      resources.ApplyResources(label12, "label12");
      label12.Name = "label12";
      // 
      // label10
      // 
      resources.ApplyResources(label10, "label10");
      label10.Name = "label10";
      // 
      // label07
      // 
      resources.ApplyResources(label07, "label07");
      label07.Name = "label07";
      // 
      // label06
      // 
      resources.ApplyResources(label06, "label06");
      label06.Name = "label06";
      // 
      // label01
      // 
      resources.ApplyResources(label01, "label01");
      label01.Name = "label01";
      // 
      // label02
      // 
      resources.ApplyResources(label02, "label02");
      label02.Name = "label02";
      // 
      // label03
      // 
      resources.ApplyResources(label03, "label03");
      label03.Name = "label03";
      // 
      // label05
      // 
      resources.ApplyResources(label05, "label05");
      label05.Name = "label05";
      // 
      // label08
      // 
      resources.ApplyResources(label08, "label08");
      label08.Name = "label08";
      // 
      // label13
      // 
      resources.ApplyResources(label13, "label13");
      label13.Name = "label13";
      // 
      // label14
      // 
      resources.ApplyResources(label14, "label14");
      label14.Name = "label14";
      // 
      // label04
      // 
      resources.ApplyResources(label04, "label04");
      label04.Name = "label04";
      // 
      // labelProduct
      // 
      resources.ApplyResources(this.labelProduct, "labelProduct");
      this.tableLayout.SetColumnSpan(this.labelProduct, 4);
      this.labelProduct.Name = "labelProduct";
      // 
      // buttonProduct
      // 
      resources.ApplyResources(this.buttonProduct, "buttonProduct");
      this.buttonProduct.FlatAppearance.BorderSize = 0;
      this.buttonProduct.Image = global::Max.LetatwinPro.Properties.Resources.TB_SETTING;
      this.buttonProduct.Name = "buttonProduct";
      this.buttonProduct.UseVisualStyleBackColor = true;
      this.buttonProduct.Click += new System.EventHandler(this.buttonProduct_Click);
      this.buttonProduct.MouseEnter += new System.EventHandler(this.ButtonSettings_MouseEnter);
      this.buttonProduct.MouseLeave += new System.EventHandler(this.ButtonSettings_MouseLeave);
      // 
      // valueProduct
      // 
      resources.ApplyResources(this.valueProduct, "valueProduct");
      this.tableLayout.SetColumnSpan(this.valueProduct, 4);
      this.valueProduct.Name = "valueProduct";
      // 
      // buttonSupply
      // 
      resources.ApplyResources(this.buttonSupply, "buttonSupply");
      this.buttonSupply.FlatAppearance.BorderSize = 0;
      this.buttonSupply.Image = global::Max.LetatwinPro.Properties.Resources.TB_SETTING;
      this.buttonSupply.Name = "buttonSupply";
      this.buttonSupply.UseVisualStyleBackColor = true;
      this.buttonSupply.Click += new System.EventHandler(this.buttonSupply_Click);
      this.buttonSupply.MouseEnter += new System.EventHandler(this.ButtonSettings_MouseEnter);
      this.buttonSupply.MouseLeave += new System.EventHandler(this.ButtonSettings_MouseLeave);
      // 
      // buttonFormat
      // 
      resources.ApplyResources(this.buttonFormat, "buttonFormat");
      this.buttonFormat.FlatAppearance.BorderSize = 0;
      this.buttonFormat.Image = global::Max.LetatwinPro.Properties.Resources.TB_SETTING;
      this.buttonFormat.Name = "buttonFormat";
      this.buttonFormat.UseVisualStyleBackColor = true;
      this.buttonFormat.Click += new System.EventHandler(this.buttonFormat_Click);
      this.buttonFormat.MouseEnter += new System.EventHandler(this.ButtonSettings_MouseEnter);
      this.buttonFormat.MouseLeave += new System.EventHandler(this.ButtonSettings_MouseLeave);
      // 
      // buttonComment
      // 
      resources.ApplyResources(this.buttonComment, "buttonComment");
      this.buttonComment.FlatAppearance.BorderSize = 0;
      this.buttonComment.Image = global::Max.LetatwinPro.Properties.Resources.TB_COMMENT;
      this.buttonComment.Name = "buttonComment";
      this.buttonComment.UseVisualStyleBackColor = true;
      this.buttonComment.Click += new System.EventHandler(this.buttonComment_Click);
      this.buttonComment.MouseEnter += new System.EventHandler(this.ButtonSettings_MouseEnter);
      this.buttonComment.MouseLeave += new System.EventHandler(this.ButtonSettings_MouseLeave);
      // 
      // labelSupply
      // 
      resources.ApplyResources(this.labelSupply, "labelSupply");
      this.tableLayout.SetColumnSpan(this.labelSupply, 4);
      this.labelSupply.Name = "labelSupply";
      // 
      // labelFormat
      // 
      resources.ApplyResources(this.labelFormat, "labelFormat");
      this.tableLayout.SetColumnSpan(this.labelFormat, 4);
      this.labelFormat.Name = "labelFormat";
      // 
      // labelMediaType
      // 
      resources.ApplyResources(this.labelMediaType, "labelMediaType");
      this.labelMediaType.Name = "labelMediaType";
      // 
      // labelMediaSize
      // 
      resources.ApplyResources(this.labelMediaSize, "labelMediaSize");
      this.labelMediaSize.Name = "labelMediaSize";
      // 
      // labelLayoutMode
      // 
      resources.ApplyResources(this.labelLayoutMode, "labelLayoutMode");
      this.labelLayoutMode.Name = "labelLayoutMode";
      // 
      // labelAutoPitch
      // 
      resources.ApplyResources(this.labelAutoPitch, "labelAutoPitch");
      this.labelAutoPitch.Name = "labelAutoPitch";
      // 
      // labelPitchCut
      // 
      resources.ApplyResources(this.labelPitchCut, "labelPitchCut");
      this.labelPitchCut.Name = "labelPitchCut";
      // 
      // labelTextDirection
      // 
      resources.ApplyResources(this.labelTextDirection, "labelTextDirection");
      this.labelTextDirection.Name = "labelTextDirection";
      // 
      // labelTextSpace
      // 
      resources.ApplyResources(this.labelTextSpace, "labelTextSpace");
      this.labelTextSpace.Name = "labelTextSpace";
      // 
      // labelLineSpace
      // 
      resources.ApplyResources(this.labelLineSpace, "labelLineSpace");
      this.labelLineSpace.Name = "labelLineSpace";
      // 
      // labelPrintFont
      // 
      resources.ApplyResources(this.labelPrintFont, "labelPrintFont");
      this.labelPrintFont.Name = "labelPrintFont";
      // 
      // labelSelect69
      // 
      resources.ApplyResources(this.labelSelect69, "labelSelect69");
      this.labelSelect69.Name = "labelSelect69";
      // 
      // labelZeroSlash
      // 
      resources.ApplyResources(this.labelZeroSlash, "labelZeroSlash");
      this.labelZeroSlash.Name = "labelZeroSlash";
      // 
      // labelFrame
      // 
      resources.ApplyResources(this.labelFrame, "labelFrame");
      this.labelFrame.Name = "labelFrame";
      // 
      // labelOrder
      // 
      resources.ApplyResources(this.labelOrder, "labelOrder");
      this.labelOrder.Name = "labelOrder";
      this.labelOrder.UseMnemonic = false;
      // 
      // labelComment
      // 
      resources.ApplyResources(this.labelComment, "labelComment");
      this.tableLayout.SetColumnSpan(this.labelComment, 4);
      this.labelComment.Name = "labelComment";
      // 
      // textBoxComment
      // 
      this.textBoxComment.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tableLayout.SetColumnSpan(this.textBoxComment, 4);
      resources.ApplyResources(this.textBoxComment, "textBoxComment");
      this.textBoxComment.Name = "textBoxComment";
      // 
      // valueMediaType
      // 
      this.tableLayout.SetColumnSpan(this.valueMediaType, 2);
      resources.ApplyResources(this.valueMediaType, "valueMediaType");
      this.valueMediaType.Name = "valueMediaType";
      // 
      // valueMediaSize
      // 
      this.tableLayout.SetColumnSpan(this.valueMediaSize, 2);
      resources.ApplyResources(this.valueMediaSize, "valueMediaSize");
      this.valueMediaSize.Name = "valueMediaSize";
      // 
      // valueLayoutMode
      // 
      this.tableLayout.SetColumnSpan(this.valueLayoutMode, 2);
      resources.ApplyResources(this.valueLayoutMode, "valueLayoutMode");
      this.valueLayoutMode.Name = "valueLayoutMode";
      // 
      // valueAutoPitch
      // 
      this.tableLayout.SetColumnSpan(this.valueAutoPitch, 2);
      resources.ApplyResources(this.valueAutoPitch, "valueAutoPitch");
      this.valueAutoPitch.Name = "valueAutoPitch";
      // 
      // valuePitchCut
      // 
      this.tableLayout.SetColumnSpan(this.valuePitchCut, 2);
      resources.ApplyResources(this.valuePitchCut, "valuePitchCut");
      this.valuePitchCut.Name = "valuePitchCut";
      // 
      // valueTextDirection
      // 
      this.tableLayout.SetColumnSpan(this.valueTextDirection, 2);
      resources.ApplyResources(this.valueTextDirection, "valueTextDirection");
      this.valueTextDirection.Name = "valueTextDirection";
      // 
      // valueTextSpace
      // 
      this.tableLayout.SetColumnSpan(this.valueTextSpace, 2);
      resources.ApplyResources(this.valueTextSpace, "valueTextSpace");
      this.valueTextSpace.Name = "valueTextSpace";
      // 
      // valueLineSpace
      // 
      this.tableLayout.SetColumnSpan(this.valueLineSpace, 2);
      resources.ApplyResources(this.valueLineSpace, "valueLineSpace");
      this.valueLineSpace.Name = "valueLineSpace";
      // 
      // valuePrintFont
      // 
      this.tableLayout.SetColumnSpan(this.valuePrintFont, 2);
      resources.ApplyResources(this.valuePrintFont, "valuePrintFont");
      this.valuePrintFont.Name = "valuePrintFont";
      // 
      // valueSelect69
      // 
      this.tableLayout.SetColumnSpan(this.valueSelect69, 2);
      resources.ApplyResources(this.valueSelect69, "valueSelect69");
      this.valueSelect69.Name = "valueSelect69";
      // 
      // valueZeroSlash
      // 
      this.tableLayout.SetColumnSpan(this.valueZeroSlash, 2);
      resources.ApplyResources(this.valueZeroSlash, "valueZeroSlash");
      this.valueZeroSlash.Name = "valueZeroSlash";
      // 
      // valueFrame
      // 
      this.tableLayout.SetColumnSpan(this.valueFrame, 2);
      resources.ApplyResources(this.valueFrame, "valueFrame");
      this.valueFrame.Name = "valueFrame";
      // 
      // valueOrder
      // 
      this.tableLayout.SetColumnSpan(this.valueOrder, 2);
      resources.ApplyResources(this.valueOrder, "valueOrder");
      this.valueOrder.Name = "valueOrder";
      // 
      // tableLayout
      // 
      resources.ApplyResources(this.tableLayout, "tableLayout");
      this.tableLayout.Controls.Add(this.valueDuplexType, 2, 23);
      this.tableLayout.Controls.Add(this.labelDuplex, 1, 22);
      this.tableLayout.Controls.Add(this.buttonDuplex, 5, 22);
      this.tableLayout.Controls.Add(this.labelProduct, 1, 1);
      this.tableLayout.Controls.Add(this.buttonProduct, 5, 1);
      this.tableLayout.Controls.Add(this.valueProduct, 2, 2);
      this.tableLayout.Controls.Add(this.labelSupply, 1, 4);
      this.tableLayout.Controls.Add(this.buttonSupply, 5, 4);
      this.tableLayout.Controls.Add(this.labelMediaType, 2, 5);
      this.tableLayout.Controls.Add(label01, 3, 5);
      this.tableLayout.Controls.Add(this.valueMediaType, 4, 5);
      this.tableLayout.Controls.Add(this.labelMediaSize, 2, 6);
      this.tableLayout.Controls.Add(label02, 3, 6);
      this.tableLayout.Controls.Add(this.valueMediaSize, 4, 6);
      this.tableLayout.Controls.Add(this.labelFormat, 1, 8);
      this.tableLayout.Controls.Add(this.buttonFormat, 5, 8);
      this.tableLayout.Controls.Add(this.labelLayoutMode, 2, 9);
      this.tableLayout.Controls.Add(label03, 3, 9);
      this.tableLayout.Controls.Add(this.valueLayoutMode, 4, 9);
      this.tableLayout.Controls.Add(this.labelAutoCharSize, 2, 10);
      this.tableLayout.Controls.Add(label04, 3, 10);
      this.tableLayout.Controls.Add(this.valueAutoCharSize, 4, 10);
      this.tableLayout.Controls.Add(this.labelAutoPitch, 2, 11);
      this.tableLayout.Controls.Add(label05, 3, 11);
      this.tableLayout.Controls.Add(this.valueAutoPitch, 4, 11);
      this.tableLayout.Controls.Add(this.labelPitchCut, 2, 12);
      this.tableLayout.Controls.Add(label06, 3, 12);
      this.tableLayout.Controls.Add(this.valuePitchCut, 4, 12);
      this.tableLayout.Controls.Add(this.labelTextDirection, 2, 13);
      this.tableLayout.Controls.Add(label07, 3, 13);
      this.tableLayout.Controls.Add(this.valueTextDirection, 4, 13);
      this.tableLayout.Controls.Add(this.labelTextSpace, 2, 14);
      this.tableLayout.Controls.Add(label08, 3, 14);
      this.tableLayout.Controls.Add(this.valueTextSpace, 4, 14);
      this.tableLayout.Controls.Add(this.labelLineSpace, 2, 15);
      this.tableLayout.Controls.Add(label09, 3, 15);
      this.tableLayout.Controls.Add(this.valueLineSpace, 4, 15);
      this.tableLayout.Controls.Add(this.labelPrintFont, 2, 16);
      this.tableLayout.Controls.Add(label10, 3, 16);
      this.tableLayout.Controls.Add(this.valuePrintFont, 4, 16);
      this.tableLayout.Controls.Add(this.labelSelect69, 2, 17);
      this.tableLayout.Controls.Add(label11, 3, 17);
      this.tableLayout.Controls.Add(this.valueSelect69, 4, 17);
      this.tableLayout.Controls.Add(this.labelZeroSlash, 2, 18);
      this.tableLayout.Controls.Add(label12, 3, 18);
      this.tableLayout.Controls.Add(this.valueZeroSlash, 4, 18);
      this.tableLayout.Controls.Add(this.labelFrame, 2, 19);
      this.tableLayout.Controls.Add(label13, 3, 19);
      this.tableLayout.Controls.Add(this.valueFrame, 4, 19);
      this.tableLayout.Controls.Add(this.labelOrder, 2, 20);
      this.tableLayout.Controls.Add(label14, 3, 20);
      this.tableLayout.Controls.Add(this.valueOrder, 4, 20);
      this.tableLayout.Controls.Add(this.labelComment, 1, 25);
      this.tableLayout.Controls.Add(this.buttonComment, 5, 25);
      this.tableLayout.Controls.Add(this.textBoxComment, 2, 27);
      this.tableLayout.Name = "tableLayout";
      // 
      // valueDuplexType
      // 
      this.tableLayout.SetColumnSpan(this.valueDuplexType, 4);
      resources.ApplyResources(this.valueDuplexType, "valueDuplexType");
      this.valueDuplexType.Name = "valueDuplexType";
      // 
      // labelDuplex
      // 
      resources.ApplyResources(this.labelDuplex, "labelDuplex");
      this.tableLayout.SetColumnSpan(this.labelDuplex, 4);
      this.labelDuplex.Name = "labelDuplex";
      // 
      // buttonDuplex
      // 
      resources.ApplyResources(this.buttonDuplex, "buttonDuplex");
      this.buttonDuplex.FlatAppearance.BorderSize = 0;
      this.buttonDuplex.Image = global::Max.LetatwinPro.Properties.Resources.TB_SETTING;
      this.buttonDuplex.Name = "buttonDuplex";
      this.buttonDuplex.UseVisualStyleBackColor = true;
      this.buttonDuplex.Click += new System.EventHandler(this.buttonDuplex_Click);
      // 
      // labelAutoCharSize
      // 
      resources.ApplyResources(this.labelAutoCharSize, "labelAutoCharSize");
      this.labelAutoCharSize.Name = "labelAutoCharSize";
      // 
      // valueAutoCharSize
      // 
      this.tableLayout.SetColumnSpan(this.valueAutoCharSize, 2);
      resources.ApplyResources(this.valueAutoCharSize, "valueAutoCharSize");
      this.valueAutoCharSize.Name = "valueAutoCharSize";
      // 
      // labelTitle
      // 
      resources.ApplyResources(this.labelTitle, "labelTitle");
      this.labelTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.labelTitle.ForeColor = System.Drawing.Color.White;
      this.labelTitle.Name = "labelTitle";
      // 
      // panelLayout
      // 
      resources.ApplyResources(this.panelLayout, "panelLayout");
      this.panelLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelLayout.Controls.Add(this.tableLayout);
      this.panelLayout.Name = "panelLayout";
      // 
      // tableRoot
      // 
      resources.ApplyResources(this.tableRoot, "tableRoot");
      this.tableRoot.Controls.Add(this.labelTitle, 1, 0);
      this.tableRoot.Controls.Add(this.panelLayout, 1, 1);
      this.tableRoot.Name = "tableRoot";
      // 
      // PropertySettingsControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.tableRoot);
      resources.ApplyResources(this, "$this");
      this.Name = "PropertySettingsControl";
      this.tableLayout.ResumeLayout(false);
      this.tableLayout.PerformLayout();
      this.panelLayout.ResumeLayout(false);
      this.tableRoot.ResumeLayout(false);
      this.tableRoot.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelProduct;
    private System.Windows.Forms.Button buttonProduct;
    private System.Windows.Forms.Label valueProduct;
    private System.Windows.Forms.Button buttonSupply;
    private System.Windows.Forms.Button buttonFormat;
    private System.Windows.Forms.Button buttonComment;
    private System.Windows.Forms.Label labelSupply;
    private System.Windows.Forms.Label labelFormat;
    private System.Windows.Forms.Label labelMediaType;
    private System.Windows.Forms.Label labelMediaSize;
    private System.Windows.Forms.Label labelLayoutMode;
    private System.Windows.Forms.Label labelAutoPitch;
    private System.Windows.Forms.Label labelPitchCut;
    private System.Windows.Forms.Label labelTextDirection;
    private System.Windows.Forms.Label labelTextSpace;
    private System.Windows.Forms.Label labelLineSpace;
    private System.Windows.Forms.Label labelPrintFont;
    private System.Windows.Forms.Label labelSelect69;
    private System.Windows.Forms.Label labelZeroSlash;
    private System.Windows.Forms.Label labelFrame;
    private System.Windows.Forms.Label labelOrder;
    private System.Windows.Forms.Label labelComment;
    private System.Windows.Forms.TextBox textBoxComment;
    private System.Windows.Forms.Label valueMediaType;
    private System.Windows.Forms.Label valueMediaSize;
    private System.Windows.Forms.Label valueLayoutMode;
    private System.Windows.Forms.Label valueAutoPitch;
    private System.Windows.Forms.Label valuePitchCut;
    private System.Windows.Forms.Label valueTextDirection;
    private System.Windows.Forms.Label valueTextSpace;
    private System.Windows.Forms.Label valueLineSpace;
    private System.Windows.Forms.Label valuePrintFont;
    private System.Windows.Forms.Label valueSelect69;
    private System.Windows.Forms.Label valueZeroSlash;
    private System.Windows.Forms.Label valueFrame;
    private System.Windows.Forms.Label valueOrder;
    private System.Windows.Forms.TableLayoutPanel tableLayout;
    private System.Windows.Forms.Label labelTitle;
    private System.Windows.Forms.Panel panelLayout;
    private System.Windows.Forms.TableLayoutPanel tableRoot;
    private System.Windows.Forms.Label labelAutoCharSize;
    private System.Windows.Forms.Label valueAutoCharSize;
    private System.Windows.Forms.Button buttonDuplex;
    private System.Windows.Forms.Label labelDuplex;
    private System.Windows.Forms.Label valueDuplexType;
  }
}
