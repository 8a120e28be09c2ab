using System.ComponentModel;
using System.Windows.Forms;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.ListControlElements;

namespace Max.LetatwinPro.Layers
{
    partial class PrintParamControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;
        private PrintParamSettings printParamSettings;
        private Label labelParam;
        private Label labelList;
        private ListViewEx listView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private Label labelName;
        private TextBox textRegister;
        private ColorButton buttonDelete;
        private ColorButton buttonAdd;
        

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintParamControl));
            this.labelParam = new System.Windows.Forms.Label();
            this.labelList = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textRegister = new System.Windows.Forms.TextBox();
            this.buttonDelete = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonAdd = new Max.LetatwinPro.Controls.ColorButton();
            this.listView = new Max.LetatwinPro.Controls.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.printParamSettings = new Max.LetatwinPro.Layers.PrintParamSettings();
            this.SuspendLayout();
            // 
            // labelParam
            // 
            resources.ApplyResources(this.labelParam, "labelParam");
            this.labelParam.Name = "labelParam";
            // 
            // labelList
            // 
            resources.ApplyResources(this.labelList, "labelList");
            this.labelList.Name = "labelList";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textRegister
            // 
            resources.ApplyResources(this.textRegister, "textRegister");
            this.textRegister.Name = "textRegister";
            this.textRegister.TextChanged += new System.EventHandler(this.textRegister_TextChanged);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler(this.OnRemoveList);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.OnAddList);
            // 
            // listView
            // 
            this.listView.BackColor = System.Drawing.Color.White;
            this.listView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7, columnHeader8, columnHeader9 });
            resources.ApplyResources(this.listView, "listView");
            this.listView.ForeColor = System.Drawing.Color.Black;
            this.listView.FullRowSelect = true;
            this.listView.GridColor = System.Drawing.Color.DarkGray;
            this.listView.HeaderBackColor = System.Drawing.Color.DimGray;
            this.listView.HeaderFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listView.HeaderForeColor = System.Drawing.Color.White;
            this.listView.HeaderGridColor = System.Drawing.Color.DarkGray;
            this.listView.HeaderMinimumHeight = 35;
            this.listView.HideSelection = false;
            this.listView.HighlightBackColor = System.Drawing.Color.MediumAquamarine;
            this.listView.HighlightForeColor = System.Drawing.Color.Blue;
            this.listView.HighlightGridColor = System.Drawing.Color.RoyalBlue;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // printParamSettings
            // 
            resources.ApplyResources(this.printParamSettings, "printParamSettings");
            this.printParamSettings.Name = "printParamSettings";
            // 
            // PrintParamControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.textRegister);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.labelList);
            this.Controls.Add(this.labelParam);
            this.Controls.Add(this.printParamSettings);
            resources.ApplyResources(this, "$this");
            this.Name = "PrintParamControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
