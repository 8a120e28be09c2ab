using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.ListControlElements;
using Max.LetatwinPro.Controls.Helper;

namespace Max.LetatwinPro.Layers
{
    partial class ProductListControl
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductListControl));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.productListPanel = new System.Windows.Forms.Panel();
            this.printerListBoxWrapper = new Max.LetatwinPro.Controls.PrinterListBoxWrapper();
            this.labelProduct = new System.Windows.Forms.Label();
            this.labelNone = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.productListPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.productListPanel, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelProduct, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelNone, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // productListPanel
            // 
            this.productListPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.productListPanel, 2);
            this.productListPanel.Controls.Add(this.printerListBoxWrapper);
            resources.ApplyResources(this.productListPanel, "productListPanel");
            this.productListPanel.Name = "productListPanel";
            this.tableLayoutPanel.SetRowSpan(this.productListPanel, 2);
            // 
            // printerListBoxWrapper
            // 
            resources.ApplyResources(this.printerListBoxWrapper, "printerListBoxWrapper");
            this.printerListBoxWrapper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.printerListBoxWrapper.Name = "printerListBoxWrapper";
            this.printerListBoxWrapper.SelectedIndex = -1;
            this.printerListBoxWrapper.SelectedItem = null;
            this.printerListBoxWrapper.SubItemType = PrinterSubItemType.None;
            this.printerListBoxWrapper.ItemDoubleClick += new System.Windows.Forms.MouseEventHandler(this.printerListBoxWrapper_ItemDoubleClick);
            // 
            // labelProduct
            // 
            resources.ApplyResources(this.labelProduct, "labelProduct");
            this.labelProduct.Name = "labelProduct";
            // 
            // labelNone
            // 
            resources.ApplyResources(this.labelNone, "labelNone");
            this.labelNone.Name = "labelNone";
            // 
            // ProductListControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "ProductListControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.productListPanel.ResumeLayout(false);
            this.productListPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private PrinterListBoxWrapper printerListBoxWrapper;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        // 機器選択用ヘッダー
        private System.Windows.Forms.Label labelProduct;
        private System.Windows.Forms.Label labelNone;
        private System.Windows.Forms.Panel productListPanel;
    }
}
