/*
 * Switches a panel between a format list page and a format guidance page with two radio buttons,
 * where button i shows page i. OnLoad creates both pages and listens for icon clicks on the list.
 * An icon click jumps to the guidance page at the index the event carries. InitData fills both
 * pages and then selects the first, while GetValues and VerifyValues reach only the page currently
 * shown.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

/**************************************************************************************************/
namespace Max.LetatwinPro.Controls {
  /**************************************************************************************************/
  public class FormatTabControl : SwitchingPage {
    /**************************************************************************************************/
    #region Components
    private IContainer components = null;
    private TableLayoutPanel tableLayout;
    private TableLayoutPanel buttonLayout;
    private Panel panelView;
    private FillRadioButton radioButton01;
    private FillRadioButton radioButton02;
    #endregion
    /**************************************************************************************************/
    #region properties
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
        // Clamps the index, so -1 checks button 0 and 5 checks button 1; only the target's Checked
        // is set here, the other button is not cleared by this code.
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

    [DefaultValue(typeof(Common.ThemeColor), "White1")]
    [Browsable(false)]
    public Color BackgroundColor { get; set; } = Common.ThemeColor.White1;
    #endregion
    /**************************************************************************************************/
    #region events
    public event EventHandler SelectedIndexChanged;
    #endregion
    /**************************************************************************************************/
    #region 初期化
    public FormatTabControl() {
      this.InitializeComponent();
    }

    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      if (this.DesignMode) return;

      this.SwitchViews.Add(new Layers.FormatListControl());
      this.SwitchViews.Add(new Layers.FormatGuidanceControl());
      // BackgroundColor is read only here, so changing it after load does not recolor the panel.
      this.panelView.BackColor = BackgroundColor;

      ((Layers.FormatListControl)this.SwitchViews[0]).IconClicked += this.FormatListControl_IconClicked;
    }

    private void FormatListControl_IconClicked(object sender, SwitchingPageEventArgs e) {
      // Shows the guidance page first, then hands it the clicked icon's index; e.Value must hold a
      // boxed int or the unboxing cast throws.
      var index = 1;
      this.SelectedIndex = index;
      ((Layers.FormatGuidanceControl)this.SwitchViews[index]).SelectedIndex = (int)e.Value;
    }
    #endregion
    /**************************************************************************************************/
    #region methods
    private void OnCheckedChanged(object sender, EventArgs e) {
      var radioButton = (RadioButton)sender;
      if (!radioButton.Checked) return;

      // An index with no page, as before OnLoad adds the pages, leaves visibility alone but still
      // raises SelectedIndexChanged.
      var index = this.SelectedIndex;
      if (0 <= index && index < this.SwitchViews.Count) {
        foreach (var view in this.SwitchViews) { ((Control)view).Visible = false; }
        this.SwitchViews[index].Visible = true;
      }

      if (this.SelectedIndexChanged != null) {
        this.SelectedIndexChanged(this, e);
      }
    }
    #endregion
    /**************************************************************************************************/
    #region デザインとコードエディタとの同期
    public override void InitData(SwitchingData data) {
      foreach (SwitchingPage view in this.SwitchViews) {
        view.InitData(data);
      }
      // Selecting after the pages hold their data shows the first page; if button 0 is already
      // checked no CheckedChanged fires and visibility stays as it was.
      this.SelectedIndex = 0;
    }

    public override void GetValues() {
      // Stops at the first visible page, so only the shown page writes its values back.
      foreach (Control view in this.SwitchViews) {
        if (view.Visible) {
          ((SwitchingPage)view).GetValues();
          break;
        }
      }
    }

    public override bool VerifyValues() {
      // Returns the shown page's result; with no visible page nothing is checked and it passes.
      foreach (Control view in this.SwitchViews) {
        if (view.Visible) {
          return ((SwitchingPage)view).VerifyValues();
        }
      }
      return true;
    }
    #endregion
    #region コードエディタとの同期
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Button order in buttonLayout comes from the Add calls here: radioButton01 at column 0
    /// becomes index 0 and radioButton02 at column 2 becomes index 1.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormatTabControl));
      this.tableLayout = new TableLayoutPanel();
      this.buttonLayout = new TableLayoutPanel();
      this.radioButton01 = new FillRadioButton();
      this.radioButton02 = new FillRadioButton();
      this.panelView = new Panel();
      this.tableLayout.SuspendLayout();
      this.buttonLayout.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayout
      // 
      resources.ApplyResources(this.tableLayout, "tableLayout");
      this.tableLayout.Controls.Add(this.buttonLayout, 0, 0);
      this.tableLayout.Controls.Add(this.panelView, 0, 1);
      this.tableLayout.Name = "tableLayout";
      // 
      // buttonLayout
      // 
      resources.ApplyResources(this.buttonLayout, "buttonLayout");
      this.buttonLayout.Controls.Add(this.radioButton01, 0, 0);
      this.buttonLayout.Controls.Add(this.radioButton02, 2, 0);
      this.buttonLayout.Name = "buttonLayout";
      // 
      // radioButton01
      // 
      resources.ApplyResources(this.radioButton01, "radioButton01");
      this.radioButton01.Name = "radioButton01";
      this.radioButton01.TabStop = true;
      this.radioButton01.UseVisualStyleBackColor = true;
      this.radioButton01.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // radioButton02
      // 
      resources.ApplyResources(this.radioButton02, "radioButton02");
      this.radioButton02.Image = global::Max.LetatwinPro.Properties.Resources.HELP;
      this.radioButton02.Name = "radioButton02";
      this.radioButton02.TabStop = true;
      this.radioButton02.UseVisualStyleBackColor = true;
      this.radioButton02.CheckedChanged += new EventHandler(this.OnCheckedChanged);
      // 
      // panelView
      // 
      this.tableLayout.SetColumnSpan(this.panelView, 2);
      resources.ApplyResources(this.panelView, "panelView");
      this.panelView.Name = "panelView";
      // 
      // FormatTabControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.tableLayout);
      resources.ApplyResources(this, "$this");
      this.Name = "FormatTabControl";
      this.tableLayout.ResumeLayout(false);
      this.buttonLayout.ResumeLayout(false);
      this.buttonLayout.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
    /**************************************************************************************************/
  }
  /**************************************************************************************************/
}
