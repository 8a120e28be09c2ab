/*
 * Serves as the base page for the format detail settings: a subclass supplies RadioButtonPanel and
 * ControlSets, and this class turns the checked radio button into an index and reports changes.
 * SelectedIndex reads or writes the checked button by its position in RadioButtonPanel.Controls.
 * On load, outside the designer, each ControlSet's RadioButton is wired to OnCheckedChanged, which
 * raises PropertyChanged("SelectedIndex") once a button becomes checked. SetValues and GetValues
 * are empty virtual hooks that subclasses override to move values between a PrintFormat and the
 * page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// フォーマット詳細設定ページのページ基底クラス
    /// </summary>
    public class GuidancePage : UserControl, INotifyPropertyChanged
    {
        #region プロパティ
        /// <summary>
        /// インデックス
        /// </summary>
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                // Stays -1 when there is no panel or no button in it is checked.
                int selectdIndex = (-1);

                if ((this.RadioButtonPanel == null))
                {
                    return selectdIndex;
                }

                // The foreach casts every child to RadioButton, so the panel must hold only radio
                // buttons. The result is the child's position in the panel; for three buttons with
                // the second checked, it is 1.
                foreach (RadioButton radioButton in this.RadioButtonPanel.Controls)
                {
                    if (radioButton.Checked == true)
                    {
                        selectdIndex = this.RadioButtonPanel.Controls.IndexOf(radioButton);
                        break;
                    }
                }
                return selectdIndex;
            }
            set
            {
                int index = value;
                if ((this.RadioButtonPanel == null))
                {
                    return;
                }
                // Clamps into range: with three buttons, -5 becomes 0 and 10 becomes 2. The panel
                // needs at least one child, because an empty panel gives Min(0, -1) = -1 as the
                // index.
                index = Math.Max(index, 0);
                index = Math.Min(index, this.RadioButtonPanel.Controls.Count - 1);
                (this.RadioButtonPanel.Controls[index] as RadioButton).Checked = true;
            }
        }
        /// <summary>
        /// コントロールのスタイルを変更
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // The style changes apply only at run time, so the designer keeps the default
                // window styles.
                if (DesignMode == false)
                {
                    // Paint all descendants double-buffered (WS_EX_COMPOSITED)
                    createParams.ExStyle |= 0x02000000;

                    // Do not clip child windows (WS_CLIPCHILDREN)
                    createParams.Style &= (~0x02000000);
                }
                return createParams;
            }
        }
        /// <summary>
        /// ラジオボタンパネル
        /// </summary>
        protected Panel RadioButtonPanel { get; set; }
        /// <summary>
        /// コントロールセット
        /// </summary>
        protected List<ControlSet> ControlSets { get; set; }
        #endregion

        #region イベント
        /// <summary>
        /// The only name raised here is "SelectedIndex", from OnCheckedChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GuidancePage()
        {
            this.InitializeComponent();
        }
        #endregion

        #region イベント終点処理
        /// <summary>
        /// 「ロード」時に発生する
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // デザイナ上では終了
            if (this.DesignMode == true)
            {
                return;
            }

            // Handlers are attached only at run time, after the designer check, so the designer
            // never subscribes.
            this.InitializeControlSet();
        }
        #endregion

        #region INotifyPropertyChanged メンバ
        /// <summary>INotifyPropertyChanged メンバ</summary>
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            // CallerMemberName fills in the calling member's name when a caller omits
            // propertyName.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region メンバ関数

        /// <summary>
        /// ページ初期化
        /// </summary>
        protected void InitializeControlSet()
        {
            // ControlSets must be assigned before the page loads, because the loop dereferences it
            // without a null check.
            foreach (ControlSet controlSet in this.ControlSets)
            {
                controlSet.RadioButton.CheckedChanged += OnCheckedChanged;
            }
        }

        /// <summary>
        /// 値を設定する
        /// </summary>
        /// <param name="printFormat">印刷フォーマット</param>
        /// <param name="configLimits">制約値クラス</param>
        public virtual void SetValues(PrintFormat printFormat, IConfigSubItems configLimits)
        {
        }

        /// <summary>
        /// フォーマットで取得する
        /// </summary>
        /// <param name="printFormat">印刷フォーマット</param>
        public virtual void GetValues(PrintFormat printFormat)
        {
        }

        /// <summary>
        /// チェックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void OnCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button that is cleared and for the one that is checked.
            // Filtering on Checked gives one notification per change of selection.
            if ((sender as RadioButton).Checked == true)
            {
                this.NotifyPropertyChanged("SelectedIndex");
            }
        }
        #endregion
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// Holds designer components; Dispose releases them only when disposing is true.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DoubleBuffered is combined with the composited style from CreateParams to reduce
        /// flicker.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GuidancePage));
            this.SuspendLayout();
            // 
            // GuidancePage
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "GuidancePage";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
