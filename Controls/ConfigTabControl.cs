/*
 * Hosts three settings pages in one panel and switches between them with three image radio
 * buttons, where button i and page i share a position in their collections. A click raises the
 * cancelable SelectedIndexChanging before the selection moves. The newly checked button's
 * CheckedChanged shows its page, hides the others and raises SelectedIndexChanged. The
 * SwitchingPage calls go to the pages, which exist only once OnLoad has added them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Max.LetatwinPro.Controls {
  public class ConfigTabControl : SwitchingPage {
    private static readonly Color BackgroundColor = Common.ThemeColor.Gray4;

    private IContainer components;
    private TableLayoutPanel tableLayout;
    private Panel panelView;
    private TableLayoutPanel buttonLayout;
    private TextImageRadioButton radioButton01;
    private TextImageRadioButton radioButton02;
    private TextImageRadioButton radioButton03;

    [Browsable(false)]
    [DefaultValue(-1)]
    public int SelectedIndex {
      get {
        var controls = buttonLayout.Controls;
        foreach (RadioButton b in controls) {
          if (b.Checked) {
            return controls.IndexOf(b);
          }
        }
        return -1;
      }
      // Clamps the value first, so -1 selects button 0 and 7 selects button 2. Checked is then
      // written on every button because AutoCheck is off and the previous button is not cleared
      // automatically. Going from 2 to 0, button 0 is checked while button 2 still is, but the
      // getter already reports 0 because it returns the first checked button.
      set {
        var controls = this.buttonLayout.Controls;
        var i = value;
        i = Math.Max(i, 0);
        i = Math.Min(i, controls.Count - 1);
        foreach (RadioButton b in controls) {
          b.Checked = i == controls.IndexOf(b);
        }
      }
    }

    [Browsable(false)]
    public Control.ControlCollection SwitchViews {
      get { return this.panelView.Controls; }
    }

    public event CancelEventHandler SelectedIndexChanging;

    public event EventHandler SelectedIndexChanged;

    public ConfigTabControl() {
      this.InitializeComponent();
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      if (this.DesignMode) return;

      // Added in button order so view i belongs to button i; setting SelectedIndex to 0 afterwards
      // leaves only the first view visible.
      this.SwitchViews.Add(new Layers.BasicControl());
      this.SwitchViews.Add(new Layers.PrintFormatControl());
      this.SwitchViews.Add(new Layers.PrintParamControl());
      foreach (Control control in this.SwitchViews) { control.BackColor = BackgroundColor; }
      this.SelectedIndex = 0;
    }

    /// <summary>
    /// With AutoCheck off a click changes nothing by itself; the selection moves only if no
    /// SelectedIndexChanging handler set Cancel.
    /// </summary>
    private void OnClick(object sender, EventArgs e) {
      var control = (RadioButton)sender;
      var index = this.buttonLayout.Controls.IndexOf(control);

      var e2 = new CancelEventArgs(false);
      if (this.SelectedIndexChanging != null) {
        this.SelectedIndexChanging(this, e2);
      }

      if (!e2.Cancel) {
        this.SelectedIndex = index;
      }
    }

    private void OnCheckedChanged(object sender, EventArgs e) {
      var control = (RadioButton)sender;
      // Also called for the button losing its check, which is ignored so SelectedIndexChanged is
      // raised once per change.
      if (!control.Checked) return;

      var index = this.SelectedIndex;
      if (0 <= index && index < this.SwitchViews.Count) {
        foreach (Control view in this.SwitchViews) {
          view.Visible = index == this.panelView.Controls.IndexOf(view);
        }
      }

      if (this.SelectedIndexChanged != null) {
        this.SelectedIndexChanged(this, e);
      }
    }

    public override void InitData(SwitchingData data) {
      foreach (SwitchingPage view in this.SwitchViews) {
        view.InitData(data);
      }
    }

    public override void GetValues() {
      foreach (SwitchingPage view in this.SwitchViews) {
        view.GetValues();
      }
    }

    public override bool VerifyValues() {
      foreach (Control view in this.SwitchViews) {
        // After a selection only the shown page is visible, so only its values are checked.
        if (!view.Visible) continue; // 印刷定義登録時に各ページのパラメータチェックを実施

        if (!((SwitchingPage)view).VerifyValues()) return false;
      }
      return true;
    }

    public override bool CanClose() {
      foreach (Control view in this.SwitchViews) {
        if (!((SwitchingPage)view).CanClose()) {
          // A hidden page that refuses to close becomes the shown page, without raising
          // SelectedIndexChanging.
          if (!view.Visible) {
            this.SelectedIndex = this.panelView.Controls.IndexOf(view);
          }
          return false;
        }
      }
      return true;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナによって生成されたコード

    /// <summary>
    ///  デザイナ サポートに必要なメソッドです。
    ///  このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigTabControl));
      this.tableLayout = new TableLayoutPanel();
      this.panelView = new Panel();
      this.buttonLayout = new TableLayoutPanel();
      this.radioButton01 = new TextImageRadioButton();
      this.radioButton02 = new TextImageRadioButton();
      this.radioButton03 = new TextImageRadioButton();
      this.tableLayout.SuspendLayout();
      this.buttonLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayout
      // 
      resources.ApplyResources(this.tableLayout, "tableLayout");
      this.tableLayout.Controls.Add(this.panelView, 0, 1);
      this.tableLayout.Controls.Add(this.buttonLayout, 0, 0);
      this.tableLayout.Name = "tableLayout";
      // 
      // panelView
      // 
      resources.ApplyResources(this.panelView, "panelView");
      this.panelView.Name = "panelView";
      // 
      // buttonLayout
      // 
      resources.ApplyResources(this.buttonLayout, "buttonLayout");
      this.buttonLayout.Controls.Add(this.radioButton01, 0, 0);
      this.buttonLayout.Controls.Add(this.radioButton02, 2, 0);
      this.buttonLayout.Controls.Add(this.radioButton03, 4, 0);
      this.buttonLayout.Name = "buttonLayout";
      // 
      // radioButton01
      // 
      resources.ApplyResources(this.radioButton01, "radioButton01");
      this.radioButton01.AutoCheck = false;
      this.radioButton01.BackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton01.FlatAppearance.BorderSize = 0;
      this.radioButton01.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton01.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton01.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton01.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this.radioButton01.Image = global::Max.LetatwinPro.Properties.Resources.TB_BASIC;
      this.radioButton01.Name = "radioButton01";
      this.radioButton01.TabStop = true;
      this.radioButton01.UseVisualStyleBackColor = false;
      this.radioButton01.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      this.radioButton01.Click += new EventHandler(this.OnClick);
      // 
      // radioButton02
      // 
      resources.ApplyResources(this.radioButton02, "radioButton02");
      this.radioButton02.AutoCheck = false;
      this.radioButton02.BackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton02.FlatAppearance.BorderSize = 0;
      this.radioButton02.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton02.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton02.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton02.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this.radioButton02.Image = global::Max.LetatwinPro.Properties.Resources.TB_FORMAT;
      this.radioButton02.Name = "radioButton02";
      this.radioButton02.TabStop = true;
      this.radioButton02.UseVisualStyleBackColor = false;
      this.radioButton02.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      this.radioButton02.Click += new EventHandler(this.OnClick);
      // 
      // radioButton03
      // 
      resources.ApplyResources(this.radioButton03, "radioButton03");
      this.radioButton03.AutoCheck = false;
      this.radioButton03.BackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton03.FlatAppearance.BorderSize = 0;
      this.radioButton03.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton03.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton03.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(217, 219, 219);
      this.radioButton03.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
      this.radioButton03.Image = global::Max.LetatwinPro.Properties.Resources.TB_PARAMETER;
      this.radioButton03.Name = "radioButton03";
      this.radioButton03.TabStop = true;
      this.radioButton03.UseVisualStyleBackColor = false;
      this.radioButton03.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      this.radioButton03.Click += new EventHandler(this.OnClick);
      // 
      // ConfigTabControl
      // 
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.Controls.Add(this.tableLayout);
      resources.ApplyResources(this, "$this");
      this.Name = "ConfigTabControl";
      this.tableLayout.ResumeLayout(false);
      this.buttonLayout.ResumeLayout(false);
      this.buttonLayout.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

  }
}
