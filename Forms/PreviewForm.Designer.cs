namespace Max.LetatwinPro.Forms
{
    partial class PreviewForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            this.buttonZoomIn = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonZoomOut = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonFitWidth = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonFitHeight = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonPrint = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonSend = new Max.LetatwinPro.Controls.ImageButton();
            this.buttonZoomToggle = new Max.LetatwinPro.Controls.CheckBoxEx();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.tableWholePreview = new Max.LetatwinPro.Preview.TableWholePreview();
            this.pitchWholePreview = new Max.LetatwinPro.Preview.PitchWholePreview();
            this.groupOrder = new Max.LetatwinPro.Controls.GroupBoxEx();
            this.radioSequence = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.radioRepeat = new Max.LetatwinPro.Controls.ImageRadioButton();
            this.labelSend = new System.Windows.Forms.Label();
            this.labelPrint = new System.Windows.Forms.Label();
            this.labelZoomIn = new System.Windows.Forms.Label();
            this.labelZoomOut = new System.Windows.Forms.Label();
            this.labelZoomToggle = new System.Windows.Forms.Label();
            this.labelFitWidth = new System.Windows.Forms.Label();
            this.labelFitHeight = new System.Windows.Forms.Label();
            this.buttonClose = new Max.LetatwinPro.Controls.ColorButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelRoot = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.groupOrder.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_ZOOM_IN;
            this.buttonZoomIn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonZoomIn, "buttonZoomIn");
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Click += new System.EventHandler(this.ButtonZoomIn_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_ZOOM_OUT;
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonZoomOut, "buttonZoomOut");
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Click += new System.EventHandler(this.ButtonZoomOut_Click);
            // 
            // buttonFitWidth
            // 
            this.buttonFitWidth.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_ZOOM_WIDTH;
            this.buttonFitWidth.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonFitWidth, "buttonFitWidth");
            this.buttonFitWidth.Name = "buttonFitWidth";
            this.buttonFitWidth.Click += new System.EventHandler(this.ButtonZoomToWidth_Click);
            // 
            // buttonFitHeight
            // 
            this.buttonFitHeight.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_ZOOM_HEIGHT;
            this.buttonFitHeight.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonFitHeight, "buttonFitHeight");
            this.buttonFitHeight.Name = "buttonFitHeight";
            this.buttonFitHeight.Click += new System.EventHandler(this.ButtonZoomToHeight_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_PRINT;
            this.buttonPrint.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonPrint, "buttonPrint");
            this.buttonPrint.Name = "buttonPrint";
            this.toolTip.SetToolTip(this.buttonPrint, resources.GetString("buttonPrint.ToolTip"));
            this.buttonPrint.Click += new System.EventHandler(this.OnButtonPrint_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_SEND;
            this.buttonSend.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.toolTip.SetToolTip(this.buttonSend, resources.GetString("buttonSend.ToolTip"));
            this.buttonSend.Click += new System.EventHandler(this.OnButtonSend_Click);
            // 
            // buttonZoomToggle
            // 
            resources.ApplyResources(this.buttonZoomToggle, "buttonZoomToggle");
            this.buttonZoomToggle.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.PREVIEW_ZOOM_TOGGLE;
            this.buttonZoomToggle.FlatAppearance.BorderSize = 0;
            this.buttonZoomToggle.Name = "buttonZoomToggle";
            this.buttonZoomToggle.Click += new System.EventHandler(this.ButtonZoomToggle_Click);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.buttonFitHeight, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonFitWidth, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonZoomToggle, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.panelPreview, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonZoomOut, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.groupOrder, 8, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonZoomIn, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonPrint, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonSend, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelSend, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelPrint, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelZoomIn, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelZoomOut, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.labelZoomToggle, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.labelFitWidth, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.labelFitHeight, 6, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panelPreview
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panelPreview, 9);
            this.panelPreview.Controls.Add(this.tableWholePreview);
            this.panelPreview.Controls.Add(this.pitchWholePreview);
            resources.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Name = "panelPreview";
            // 
            // tableWholePreview
            // 
            resources.ApplyResources(this.tableWholePreview, "tableWholePreview");
            this.tableWholePreview.Magnification = 1F;
            this.tableWholePreview.Name = "tableWholePreview";
            this.tableWholePreview.ZoomToggle = false;
            // 
            // pitchWholePreview
            // 
            resources.ApplyResources(this.pitchWholePreview, "pitchWholePreview");
            this.pitchWholePreview.Magnification = 1F;
            this.pitchWholePreview.Name = "pitchWholePreview";
            this.pitchWholePreview.ZoomToggle = false;
            // 
            // groupOrder
            // 
            this.groupOrder.BackColor = System.Drawing.Color.Transparent;
            this.groupOrder.Controls.Add(this.radioSequence);
            this.groupOrder.Controls.Add(this.radioRepeat);
            resources.ApplyResources(this.groupOrder, "groupOrder");
            this.groupOrder.Name = "groupOrder";
            this.tableLayoutPanel.SetRowSpan(this.groupOrder, 2);
            this.groupOrder.TabStop = false;
            // 
            // radioSequence
            // 
            resources.ApplyResources(this.radioSequence, "radioSequence");
            this.radioSequence.BackColor = System.Drawing.Color.Transparent;
            this.radioSequence.FlatAppearance.BorderSize = 0;
            this.radioSequence.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioSequence.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioSequence.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioSequence.Name = "radioSequence";
            this.radioSequence.TabStop = true;
            this.radioSequence.UseVisualStyleBackColor = false;
            this.radioSequence.Click += new System.EventHandler(this.OnRadioSequence_Click);
            // 
            // radioRepeat
            // 
            resources.ApplyResources(this.radioRepeat, "radioRepeat");
            this.radioRepeat.BackColor = System.Drawing.Color.Transparent;
            this.radioRepeat.FlatAppearance.BorderSize = 0;
            this.radioRepeat.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.radioRepeat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.radioRepeat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.radioRepeat.Name = "radioRepeat";
            this.radioRepeat.TabStop = true;
            this.radioRepeat.UseVisualStyleBackColor = false;
            this.radioRepeat.Click += new System.EventHandler(this.OnRadioRepeat_Click);
            // 
            // labelSend
            // 
            resources.ApplyResources(this.labelSend, "labelSend");
            this.labelSend.Name = "labelSend";
            // 
            // labelPrint
            // 
            resources.ApplyResources(this.labelPrint, "labelPrint");
            this.labelPrint.Name = "labelPrint";
            // 
            // labelZoomIn
            // 
            resources.ApplyResources(this.labelZoomIn, "labelZoomIn");
            this.labelZoomIn.Name = "labelZoomIn";
            // 
            // labelZoomOut
            // 
            resources.ApplyResources(this.labelZoomOut, "labelZoomOut");
            this.labelZoomOut.Name = "labelZoomOut";
            // 
            // labelZoomToggle
            // 
            resources.ApplyResources(this.labelZoomToggle, "labelZoomToggle");
            this.labelZoomToggle.Name = "labelZoomToggle";
            // 
            // labelFitWidth
            // 
            resources.ApplyResources(this.labelFitWidth, "labelFitWidth");
            this.labelFitWidth.Name = "labelFitWidth";
            // 
            // labelFitHeight
            // 
            resources.ApplyResources(this.labelFitHeight, "labelFitHeight");
            this.labelFitHeight.Name = "labelFitHeight";
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.tableLayoutPanel);
            this.panelRoot.Controls.Add(this.buttonClose);
            resources.ApplyResources(this.panelRoot, "panelRoot");
            this.panelRoot.Name = "panelRoot";
            // 
            // PreviewForm
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelRoot);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreviewForm";
            this.Controls.SetChildIndex(this.panelRoot, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            this.groupOrder.ResumeLayout(false);
            this.groupOrder.PerformLayout();
            this.panelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Max.LetatwinPro.Controls.ImageButton buttonSend;
        private Max.LetatwinPro.Controls.ImageButton buttonPrint;
        private Max.LetatwinPro.Controls.ImageButton buttonZoomIn;
        private Max.LetatwinPro.Controls.ImageButton buttonZoomOut;
        private Max.LetatwinPro.Controls.ImageButton buttonFitWidth;
        private Max.LetatwinPro.Controls.ImageButton buttonFitHeight;
        private Max.LetatwinPro.Controls.CheckBoxEx buttonZoomToggle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Max.LetatwinPro.Controls.GroupBoxEx groupOrder;
        private System.Windows.Forms.Panel panelPreview;
        private Max.LetatwinPro.Controls.ColorButton buttonClose;
        private Max.LetatwinPro.Preview.TableWholePreview tableWholePreview;
        private Max.LetatwinPro.Preview.PitchWholePreview pitchWholePreview;
        private Max.LetatwinPro.Controls.ImageRadioButton radioSequence;
        private Max.LetatwinPro.Controls.ImageRadioButton radioRepeat;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelSend;
        private System.Windows.Forms.Label labelPrint;
        private System.Windows.Forms.Label labelZoomIn;
        private System.Windows.Forms.Label labelZoomOut;
        private System.Windows.Forms.Label labelZoomToggle;
        private System.Windows.Forms.Label labelFitWidth;
        private System.Windows.Forms.Label labelFitHeight;
        private System.Windows.Forms.Panel panelRoot;
    }
}
