/*
 * Shows one of twelve guidance pages beside a column of twelve radio buttons, where button i, page
 * i and PageIndex value i refer to the same topic. OnLoad adds the pages, and the panel's
 * ControlAdded handler docks, hides and subscribes to each one. InitSelectedIndex then checks the
 * first enabled button so its page appears. A property change on the first page decides, through
 * its SelectedIndex, whether the table mode buttons are disabled. Every page's visibility change
 * is forwarded through GuidePageVisibleChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Max.LetatwinPro.Controls {
  public class GuidanceTabControl : UserControl {
    private IContainer components = null;
    private TableLayoutPanel tableLayout;
    private TableLayoutPanel buttonLayout;
    private FillRadioButton radioButton01;
    private FillRadioButton radioButton02;
    private FillRadioButton radioButton03;
    private FillRadioButton radioButton04;
    private FillRadioButton radioButton05;
    private FillRadioButton radioButton06;
    private FillRadioButton radioButton07;
    private FillRadioButton radioButton08;
    private FillRadioButton radioButton09;
    private FillRadioButton radioButton10;
    private FillRadioButton radioButton11;
    private FillRadioButton radioButton12;
    private Panel panelView;

    [DefaultValue(-1)]
    [Browsable(false)]
    public int SelectedIndex {
      get {
        foreach (RadioButton button in this.buttonLayout.Controls) {
          if (button.Checked) {
            return this.buttonLayout.Controls.IndexOf(button);
          }
        }
        return -1;
      }
      set {
        // Clamps to the buttons, so -1 checks button 0 and 20 checks button 11; the other buttons
        // are not cleared by this code.
        var index = value;
        index = Math.Max(index, 0);
        index = Math.Min(index, this.buttonLayout.Controls.Count - 1);
        ((RadioButton)this.buttonLayout.Controls[index]).Checked = true;
      }
    }

    [Browsable(false)]
    public Control.ControlCollection SwitchViews {
      get { return this.panelView.Controls; }
    }

    public event EventHandler SelectedIndexChanged;

    public event EventHandler GuidePageVisibleChanged;

    /// <summary>
    /// テーブルモードで無効としておく案内ページ
    /// </summary>
    private readonly List<int> tableModeDisabled =
      new List<int> { (int)PageIndex.AutoPitch, (int)PageIndex.AutoCharSize, (int)PageIndex.PitchCut, (int)PageIndex.TextDirection, (int)PageIndex.LineSpan, (int)PageIndex.BlockFrame, (int)PageIndex.NumberingOrder };

    /**************************************************************************************************/
    #region コンストラクタ
    public GuidanceTabControl() {
      this.InitializeComponent();
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      if (this.DesignMode) return;

      var views = this.SwitchViews;
      // The array order must follow the buttons and PageIndex, because pages are matched to
      // buttons only by their position in the panel.
      Control[] v = new GuidancePage[] {
        new GuidancePage01(), new GuidancePage02(), new GuidancePage03(), new GuidancePage04(),
        new GuidancePage05(), new GuidancePage06(), new GuidancePage07(), new GuidancePage08(),
        new GuidancePage09(), new GuidancePage10(), new GuidancePage11(), new GuidancePage12()
      };
      views.AddRange(v);

      // Runs after AddRange so the chosen button already has a page to show.
      this.InitSelectedIndex();
    }
    #endregion
    /**************************************************************************************************/
    #region イベントハンドラ
    /// <summary>
    /// チェックが入ったボタンに応じて表示を変更
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCheckedChanged(object sender, EventArgs e) {
      var radioButton = (RadioButton)sender;
      if (!radioButton.Checked) return;

      var index = this.SelectedIndex;
      // An index with no page, as before OnLoad, skips the visibility update but still raises
      // SelectedIndexChanged.
      if (0 <= index && index < this.SwitchViews.Count) {
        foreach (var view in this.SwitchViews) { ((Control)view).Visible = index == this.panelView.Controls.IndexOf((Control)view); }
      }

      if (this.SelectedIndexChanged != null) {
        this.SelectedIndexChanged(this, e);
      }
    }

    /// <summary>
    /// 任意のページ生成時イベントハンドラ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnControlAdded(object sender, ControlEventArgs e) {
      e.Control.Dock = DockStyle.Fill;
      // Pages start hidden; the handlers are attached after this line, so this initial hide is not
      // forwarded to GuidePageVisibleChanged.
      e.Control.Visible = false;

      var guidancePage = e.Control as GuidancePage;
      if (guidancePage != null) {
        guidancePage.PropertyChanged += this.GuidancePage_PropertyChanged;
        guidancePage.VisibleChanged += this.GuidePage_VisibleChanged;
      }
    }

    /// <summary>
    /// 任意のページ削除時イベントハンドラ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnControlRemoved(object sender, ControlEventArgs e) {
      // Undoes the docking and hiding from OnControlAdded and detaches both handlers, so a removed
      // page no longer drives the buttons or the forwarded event.
      e.Control.Dock = DockStyle.None;
      e.Control.Visible = true;

      GuidancePage guidancePage = e.Control as GuidancePage;
      if (guidancePage != null) {
        guidancePage.PropertyChanged -= this.GuidancePage_PropertyChanged;
        guidancePage.VisibleChanged -= this.GuidePage_VisibleChanged;
      }
    }

    /// <summary>
    /// 先頭ページのモード指定に従ってボタンの状態を操作する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GuidancePage_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      GuidancePage guidancePage = sender as GuidancePage;
      // Only the first page drives the buttons; a sender that is not a GuidancePage becomes null
      // and matches nothing.
      if (guidancePage == this.SwitchViews[0]) {
        if (guidancePage.SelectedIndex == 1) { //テーブルモード
          foreach (Control control in buttonLayout.Controls) {
            // In table mode the buttons at 1, 2, 3, 4, 6, 10 and 11 are disabled, leaving 0, 5, 7,
            // 8 and 9 usable; the selection is not moved, so a page on a now disabled button stays
            // shown.
            control.Enabled = !this.tableModeDisabled.Contains(buttonLayout.Controls.IndexOf(control));
          }
        } else { //基本レイアウトモード
          // Any other SelectedIndex re-enables all twelve buttons, including any turned off
          // through SetEnableButton.
          foreach (Control control in buttonLayout.Controls) { control.Enabled = true; }
        }
      }
    }

    private void GuidePage_VisibleChanged(object sender, EventArgs e) {
      if (this.GuidePageVisibleChanged != null) {
        // The page itself, not this control, is passed on as sender.
        this.GuidePageVisibleChanged(sender, e);
      }
    }
    #endregion
    /**************************************************************************************************/
    #region メソッド
    public void SetEnableButton(int index, bool enable) {
      // Out of range indexes are ignored, and the current selection is left as it is even when its
      // button is disabled.
      if (0 <= index && index < this.buttonLayout.Controls.Count) {
        this.buttonLayout.Controls[index].Enabled = enable;
      }
    }

    public void InitSelectedIndex() {
      // Picks the first enabled button in layout order, so in table mode this is button 0; if
      // every button is disabled the selection stays unchanged.
      foreach (Control button in this.buttonLayout.Controls) {
        if (button.Enabled) {
          this.SelectedIndex = this.buttonLayout.Controls.IndexOf(button);
          break;
        }
      }
    }

    /// <summary>
    /// ページ識別子
    /// </summary>
    public enum PageIndex {
      /// <summary>
      /// 「上揃え・下揃え・中央揃え」案内ページ
      /// </summary>
      LayoutMode = 0,
      /// <summary>
      /// 自動文字送り設定案内ページ
      /// </summary>
      AutoPitch,
      /// <summary>
      /// AutoCharSize through NumberingOrder take the values 2 to 11 in order, matching button and
      /// page positions.
      /// </summary>
      AutoCharSize,
      PitchCut,
      /// <summary>
      /// 文字方向切替案内ページ
      /// </summary>
      TextDirection,
      CharSpan,
      LineSpan,
      PrintFont,
      Select69,
      ZeroSlash,
      BlockFrame,
      NumberingOrder
    }
    #endregion
    /**************************************************************************************************/
    #region デザインとコードエディタとの同期
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    #region Windows フォーム デザイナーで生成されたコード
    /// <summary>
    /// The buttons are added in rows 0 to 11, so their collection order runs from radioButton01 to
    /// radioButton12. All twelve share OnCheckedChanged, and the panel's add and remove events feed
    /// OnControlAdded and OnControlRemoved.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(GuidanceTabControl));
      this.tableLayout = new TableLayoutPanel();
      this.buttonLayout = new TableLayoutPanel();
      this.radioButton01 = new FillRadioButton();
      this.radioButton02 = new FillRadioButton();
      this.radioButton03 = new FillRadioButton();
      this.radioButton04 = new FillRadioButton();
      this.radioButton05 = new FillRadioButton();
      this.radioButton06 = new FillRadioButton();
      this.radioButton07 = new FillRadioButton();
      this.radioButton08 = new FillRadioButton();
      this.radioButton09 = new FillRadioButton();
      this.radioButton10 = new FillRadioButton();
      this.radioButton11 = new FillRadioButton();
      this.radioButton12 = new FillRadioButton();
      this.panelView = new Panel();
      this.tableLayout.SuspendLayout();
      this.buttonLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayout
      // 
      resources.ApplyResources(this.tableLayout, "tableLayout");
      this.tableLayout.Controls.Add(this.buttonLayout, 0, 0);
      this.tableLayout.Controls.Add(this.panelView, 2, 0);
      this.tableLayout.Name = "tableLayout";
      // 
      // buttonLayout
      // 
      resources.ApplyResources(this.buttonLayout, "buttonLayout");
      this.buttonLayout.Controls.Add(this.radioButton01, 0, 0);
      this.buttonLayout.Controls.Add(this.radioButton02, 0, 1);
      this.buttonLayout.Controls.Add(this.radioButton03, 0, 2);
      this.buttonLayout.Controls.Add(this.radioButton04, 0, 3);
      this.buttonLayout.Controls.Add(this.radioButton05, 0, 4);
      this.buttonLayout.Controls.Add(this.radioButton06, 0, 5);
      this.buttonLayout.Controls.Add(this.radioButton07, 0, 6);
      this.buttonLayout.Controls.Add(this.radioButton08, 0, 7);
      this.buttonLayout.Controls.Add(this.radioButton09, 0, 8);
      this.buttonLayout.Controls.Add(this.radioButton10, 0, 9);
      this.buttonLayout.Controls.Add(this.radioButton11, 0, 10);
      this.buttonLayout.Controls.Add(this.radioButton12, 0, 11);
      this.buttonLayout.Name = "buttonLayout";
      // 
      // radioButton01
      // 
      resources.ApplyResources(this.radioButton01, "radioButton01");
      this.radioButton01.BorderEnabled = true;
      this.radioButton01.Name = "radioButton01";
      this.radioButton01.TabStop = true;
      this.radioButton01.UseVisualStyleBackColor = true;
      this.radioButton01.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton02
      // 
      resources.ApplyResources(this.radioButton02, "radioButton02");
      this.radioButton02.BorderEnabled = true;
      this.radioButton02.Name = "radioButton02";
      this.radioButton02.TabStop = true;
      this.radioButton02.UseVisualStyleBackColor = true;
      this.radioButton02.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton03
      // 
      resources.ApplyResources(this.radioButton03, "radioButton03");
      this.radioButton03.BorderEnabled = true;
      this.radioButton03.Name = "radioButton03";
      this.radioButton03.TabStop = true;
      this.radioButton03.UseVisualStyleBackColor = true;
      this.radioButton03.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton04
      // 
      resources.ApplyResources(this.radioButton04, "radioButton04");
      this.radioButton04.BorderEnabled = true;
      this.radioButton04.Name = "radioButton04";
      this.radioButton04.TabStop = true;
      this.radioButton04.UseVisualStyleBackColor = true;
      this.radioButton04.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton05
      // 
      resources.ApplyResources(this.radioButton05, "radioButton05");
      this.radioButton05.BorderEnabled = true;
      this.radioButton05.Name = "radioButton05";
      this.radioButton05.TabStop = true;
      this.radioButton05.UseVisualStyleBackColor = true;
      this.radioButton05.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton06
      // 
      resources.ApplyResources(this.radioButton06, "radioButton06");
      this.radioButton06.BorderEnabled = true;
      this.radioButton06.Name = "radioButton06";
      this.radioButton06.TabStop = true;
      this.radioButton06.UseVisualStyleBackColor = true;
      this.radioButton06.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton07
      // 
      resources.ApplyResources(this.radioButton07, "radioButton07");
      this.radioButton07.BorderEnabled = true;
      this.radioButton07.Name = "radioButton07";
      this.radioButton07.TabStop = true;
      this.radioButton07.UseVisualStyleBackColor = true;
      this.radioButton07.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton08
      // 
      resources.ApplyResources(this.radioButton08, "radioButton08");
      this.radioButton08.BorderEnabled = true;
      this.radioButton08.Name = "radioButton08";
      this.radioButton08.TabStop = true;
      this.radioButton08.UseVisualStyleBackColor = true;
      this.radioButton08.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton09
      // 
      resources.ApplyResources(this.radioButton09, "radioButton09");
      this.radioButton09.BorderEnabled = true;
      this.radioButton09.Name = "radioButton09";
      this.radioButton09.TabStop = true;
      this.radioButton09.UseVisualStyleBackColor = true;
      this.radioButton09.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton10
      // 
      resources.ApplyResources(this.radioButton10, "radioButton10");
      this.radioButton10.BorderEnabled = true;
      this.radioButton10.Name = "radioButton10";
      this.radioButton10.TabStop = true;
      this.radioButton10.UseVisualStyleBackColor = true;
      this.radioButton10.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton11
      // 
      resources.ApplyResources(this.radioButton11, "radioButton11");
      this.radioButton11.BorderEnabled = true;
      this.radioButton11.Name = "radioButton11";
      this.radioButton11.TabStop = true;
      this.radioButton11.UseVisualStyleBackColor = true;
      this.radioButton11.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton12
      // 
      resources.ApplyResources(this.radioButton12, "radioButton12");
      this.radioButton12.BorderEnabled = true;
      this.radioButton12.Name = "radioButton12";
      this.radioButton12.TabStop = true;
      this.radioButton12.UseVisualStyleBackColor = true;
      this.radioButton12.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // panelView
      // 
      resources.ApplyResources(this.panelView, "panelView");
      this.panelView.Name = "panelView";
      this.panelView.ControlAdded += new ControlEventHandler(this.OnControlAdded);
      this.panelView.ControlRemoved += new ControlEventHandler(this.OnControlRemoved);
      // 
      // GuidanceTabControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.tableLayout);
      resources.ApplyResources(this, "$this");
      this.Name = "GuidanceTabControl";
      this.tableLayout.ResumeLayout(false);
      this.buttonLayout.ResumeLayout(false);
      this.buttonLayout.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
