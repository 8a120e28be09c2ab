namespace Max.LetatwinPro.Forms
{
    partial class PrinterForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterForm));
            flowLayoutPanelTcp = new System.Windows.Forms.FlowLayoutPanel();
            panelTcp = new System.Windows.Forms.Panel();
            dataGridViewTcp = new System.Windows.Forms.DataGridView();
            tcpPrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tcpIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tcpTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelTcpButton = new System.Windows.Forms.Panel();
            buttonAddTcp = new Controls.ImageButton();
            buttonRegisterTcp = new Controls.ColorButton();
            buttonDeleteTcp = new Controls.ColorButton();
            buttonRegisterUsb = new Controls.ColorButton();
            panelSeparator1 = new System.Windows.Forms.Panel();
            labelUsb = new System.Windows.Forms.Label();
            labelLan = new System.Windows.Forms.Label();
            buttonCancel = new Controls.ColorButton();
            dataGridViewUsb = new System.Windows.Forms.DataGridView();
            usbPrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            usbTimeout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panelSeparator2 = new System.Windows.Forms.Panel();
            panelRoot = new System.Windows.Forms.Panel();
            flowLayoutPanelTcp.SuspendLayout();
            panelTcp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewTcp).BeginInit();
            panelTcpButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewUsb).BeginInit();
            panelRoot.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanelTcp
            // 
            resources.ApplyResources(flowLayoutPanelTcp, "flowLayoutPanelTcp");
            flowLayoutPanelTcp.Controls.Add(panelTcp);
            flowLayoutPanelTcp.Controls.Add(panelTcpButton);
            flowLayoutPanelTcp.Name = "flowLayoutPanelTcp";
            flowLayoutPanelTcp.Click += flowLayoutPanelTcp_Click;
            // 
            // panelTcp
            // 
            resources.ApplyResources(panelTcp, "panelTcp");
            panelTcp.BackColor = System.Drawing.Color.Transparent;
            panelTcp.Controls.Add(dataGridViewTcp);
            panelTcp.Name = "panelTcp";
            // 
            // dataGridViewTcp
            // 
            dataGridViewTcp.AllowUserToAddRows = false;
            dataGridViewTcp.AllowUserToDeleteRows = false;
            dataGridViewTcp.AllowUserToResizeColumns = false;
            dataGridViewTcp.AllowUserToResizeRows = false;
            resources.ApplyResources(dataGridViewTcp, "dataGridViewTcp");
            dataGridViewTcp.BackgroundColor = System.Drawing.Color.White;
            dataGridViewTcp.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewTcp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { tcpPrinterName, tcpIpAddress, tcpTimeout });
            dataGridViewTcp.MultiSelect = false;
            dataGridViewTcp.Name = "dataGridViewTcp";
            dataGridViewTcp.RowTemplate.Height = 21;
            dataGridViewTcp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewTcp.CellBeginEdit += dataGridViewTcp_CellBeginEdit;
            dataGridViewTcp.CurrentCellChanged += dataGridViewTcp_CurrentCellChanged;
            // 
            // tcpPrinterName
            // 
            resources.ApplyResources(tcpPrinterName, "tcpPrinterName");
            tcpPrinterName.Name = "tcpPrinterName";
            tcpPrinterName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            tcpPrinterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tcpIpAddress
            // 
            resources.ApplyResources(tcpIpAddress, "tcpIpAddress");
            tcpIpAddress.Name = "tcpIpAddress";
            tcpIpAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            tcpIpAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tcpTimeout
            // 
            resources.ApplyResources(tcpTimeout, "tcpTimeout");
            tcpTimeout.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            tcpTimeout.Name = "tcpTimeout";
            tcpTimeout.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            tcpTimeout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelTcpButton
            // 
            resources.ApplyResources(panelTcpButton, "panelTcpButton");
            panelTcpButton.Controls.Add(buttonAddTcp);
            panelTcpButton.Controls.Add(buttonRegisterTcp);
            panelTcpButton.Controls.Add(buttonDeleteTcp);
            panelTcpButton.Name = "panelTcpButton";
            panelTcpButton.Click += panelTcpButton_Click;
            // 
            // buttonAddTcp
            // 
            buttonAddTcp.BackgroundImage = Properties.Resources.PLUS_ON;
            resources.ApplyResources(buttonAddTcp, "buttonAddTcp");
            buttonAddTcp.Name = "buttonAddTcp";
            buttonAddTcp.UseVisualStyleBackColor = false;
            buttonAddTcp.Click += buttonAddTcp_Click;
            // 
            // buttonRegisterTcp
            // 
            buttonRegisterTcp.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(buttonRegisterTcp, "buttonRegisterTcp");
            buttonRegisterTcp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonRegisterTcp.Name = "buttonRegisterTcp";
            buttonRegisterTcp.UseVisualStyleBackColor = true;
            buttonRegisterTcp.Click += buttonRegisterTcp_Click;
            // 
            // buttonDeleteTcp
            // 
            buttonDeleteTcp.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(buttonDeleteTcp, "buttonDeleteTcp");
            buttonDeleteTcp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonDeleteTcp.Name = "buttonDeleteTcp";
            buttonDeleteTcp.UseVisualStyleBackColor = true;
            buttonDeleteTcp.Click += buttonDeleteTcp_Click;
            // 
            // buttonRegisterUsb
            // 
            buttonRegisterUsb.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(buttonRegisterUsb, "buttonRegisterUsb");
            buttonRegisterUsb.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonRegisterUsb.Name = "buttonRegisterUsb";
            buttonRegisterUsb.UseVisualStyleBackColor = true;
            buttonRegisterUsb.Click += buttonRegisterUsb_Click;
            // 
            // panelSeparator1
            // 
            resources.ApplyResources(panelSeparator1, "panelSeparator1");
            panelSeparator1.Name = "panelSeparator1";
            // 
            // labelUsb
            // 
            resources.ApplyResources(labelUsb, "labelUsb");
            labelUsb.Name = "labelUsb";
            // 
            // labelLan
            // 
            resources.ApplyResources(labelLan, "labelLan");
            labelLan.Name = "labelLan";
            // 
            // buttonCancel
            // 
            buttonCancel.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // dataGridViewUsb
            // 
            dataGridViewUsb.AllowUserToAddRows = false;
            dataGridViewUsb.AllowUserToDeleteRows = false;
            dataGridViewUsb.AllowUserToResizeColumns = false;
            dataGridViewUsb.AllowUserToResizeRows = false;
            resources.ApplyResources(dataGridViewUsb, "dataGridViewUsb");
            dataGridViewUsb.BackgroundColor = System.Drawing.Color.White;
            dataGridViewUsb.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewUsb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { usbPrinterName, usbTimeout });
            dataGridViewUsb.MultiSelect = false;
            dataGridViewUsb.Name = "dataGridViewUsb";
            dataGridViewUsb.RowTemplate.Height = 21;
            dataGridViewUsb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewUsb.ShowRowErrors = false;
            dataGridViewUsb.CellBeginEdit += dataGridViewUsb_CellBeginEdit;
            // 
            // usbPrinterName
            // 
            resources.ApplyResources(usbPrinterName, "usbPrinterName");
            usbPrinterName.Name = "usbPrinterName";
            usbPrinterName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            usbPrinterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // usbTimeout
            // 
            resources.ApplyResources(usbTimeout, "usbTimeout");
            usbTimeout.Name = "usbTimeout";
            usbTimeout.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            usbTimeout.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelSeparator2
            // 
            resources.ApplyResources(panelSeparator2, "panelSeparator2");
            panelSeparator2.Name = "panelSeparator2";
            // 
            // panelRoot
            // 
            resources.ApplyResources(panelRoot, "panelRoot");
            panelRoot.Controls.Add(labelLan);
            panelRoot.Controls.Add(panelSeparator2);
            panelRoot.Controls.Add(buttonCancel);
            panelRoot.Controls.Add(dataGridViewUsb);
            panelRoot.Controls.Add(labelUsb);
            panelRoot.Controls.Add(flowLayoutPanelTcp);
            panelRoot.Controls.Add(panelSeparator1);
            panelRoot.Controls.Add(buttonRegisterUsb);
            panelRoot.Name = "panelRoot";
            // 
            // PrinterForm
            // 
            AcceptButton = buttonCancel;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(panelRoot);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrinterForm";
            FormClosing += PrinterForm_FormClosing;
            Load += PrinterForm_Load;
            Click += PrinterForm_Click;
            Controls.SetChildIndex(panelRoot, 0);
            flowLayoutPanelTcp.ResumeLayout(false);
            panelTcp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewTcp).EndInit();
            panelTcpButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewUsb).EndInit();
            panelRoot.ResumeLayout(false);
            panelRoot.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTcp;
        private System.Windows.Forms.Panel panelTcp;
        private System.Windows.Forms.DataGridView dataGridViewTcp;
        private System.Windows.Forms.Panel panelTcpButton;
        private Controls.ImageButton buttonAddTcp;
        private Controls.ColorButton buttonRegisterTcp;
        private Controls.ColorButton buttonDeleteTcp;
        private Controls.ColorButton buttonRegisterUsb;
        private System.Windows.Forms.Panel panelSeparator1;
        private System.Windows.Forms.Label labelUsb;
        private System.Windows.Forms.Label labelLan;
        private Controls.ColorButton buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewUsb;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcpPrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcpIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcpTimeout;
        private System.Windows.Forms.DataGridViewTextBoxColumn usbPrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn usbTimeout;
        private System.Windows.Forms.Panel panelSeparator2;
        private System.Windows.Forms.Panel panelRoot;
    }
}
