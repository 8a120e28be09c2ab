/*
 * Hosts the block preview: a toolbar of zoom buttons, a ruler, a warning picture and two
 * scrollable previews, a table view and a pitch view, of which only one is visible at a time. The
 * _isTableMode flag chooses which preview the magnification, zoom toggle, mouse hook and monitor
 * checks act on, and only UpdatePreview changes it. Scroll and magnification events from both
 * previews feed the ruler and the zoom button states. UpdatePreview and UpdateIfMonitorChanged
 * also push the scroll offset and magnification to the ruler directly. A mouse hook set up in the
 * constructor and removed when the handle is destroyed unchecks the zoom toggle on clicks away
 * from the preview.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Preview
{
    public class BlockPreviewControl : UserControl, IApplyResources
    {
        /// <summary>
        /// InitializeComponent must run first because every statement after it styles or wires
        /// controls that it creates.
        /// </summary>
        public BlockPreviewControl()
        {
            this.InitializeComponent();

            this.tableLayoutPanel.BackColor = ThemeColor.White1;
            this.labelPreview.BackColor = ThemeColor.Gray2;
            this.panelPicture.BackColor = ThemeColor.Gray2;
            this.labelPosition.BackColor = ThemeColor.Gray2;
            this.pitchScrollableControl.BackColor = ThemeColor.Gray2;
            this.tableScrollableControl.BackColor = ThemeColor.Gray2;

            this.labelPreview.ForeColor = ThemeColor.Gray3;
            this.labelPosition.ForeColor = ThemeColor.Gray2;

            var margin = PreviewHelper.BlockPreviewMargin;
            // Row 1 takes the preview's top margin, and row 3 takes its bottom margin plus the
            // height of a horizontal scrollbar.
            this.tableLayoutPanel.RowStyles[1].Height = margin.Top;
            this.tableLayoutPanel.RowStyles[3].Height = margin.Bottom + SystemInformation.HorizontalScrollBarHeight;

            // The designer gives each button a background image; it is cleared here so that only
            // the pair of images passed to SetImages is used.
            this.buttonZoomIn.BackgroundImage = null;
#pragma warning disable CS8619
            this.buttonZoomIn.SetImages(new[] { Resources.ZOOM_IN_DISABLE, Resources.ZOOM_IN });
#pragma warning restore CS8619
            this.buttonZoomOut.BackgroundImage = null;
#pragma warning disable CS8619
            this.buttonZoomOut.SetImages(new[] { Resources.ZOOM_OUT_DISABLE, Resources.ZOOM_OUT });
#pragma warning restore CS8619
            this.buttonZoomToggle.BackgroundImage = null;
#pragma warning disable CS8619
            this.buttonZoomToggle.SetImages(new[] { Resources.ZOOM_TOGGLE, Resources.ZOOM_TOGGLE_ON });
#pragma warning restore CS8619
            this.buttonFitWidth.BackgroundImage = null;
#pragma warning disable CS8619
            this.buttonFitWidth.SetImages(new[] { Resources.ZOOM_WIDTH_DISABLE, Resources.ZOOM_WIDTH });
#pragma warning restore CS8619
            this.buttonFitHeight.BackgroundImage = null;
#pragma warning disable CS8619
            this.buttonFitHeight.SetImages(new[] { Resources.ZOOM_HEIGHT_DISABLE, Resources.ZOOM_HEIGHT });
#pragma warning restore CS8619

            // The hook object is kept in a field for the control's lifetime and is unhooked in
            // OnHandleDestroyed.
            this._mouseHook = new MouseHook(MouseHookCallback);

            // Both previews are wired the same way, so whichever one is visible keeps the ruler
            // and the zoom buttons in step while it scrolls or zooms.
            this.pitchScrollableControl.Scroll += rulerControl.PreviewScroll;
            this.pitchScrollableControl.MagnificationChanged += rulerControl.OnMagnificationChanged;
            this.pitchScrollableControl.MagnificationChanged += OnMagnificationChanged;
            this.tableScrollableControl.Scroll += rulerControl.PreviewScroll;
            this.tableScrollableControl.MagnificationChanged += rulerControl.OnMagnificationChanged;
            this.tableScrollableControl.MagnificationChanged += OnMagnificationChanged;

            // _isTableMode is still false here, so the pitch preview's handle is used, and reading
            // Handle forces that window to be created.
            this._hMonitor = NativeMethods.MonitorFromWindow(this._isTableMode ? this.tableScrollableControl.Handle : this.pitchScrollableControl.Handle, MonitorDefaultToNearest);
        }

        /// <summary>
        /// Tooltips are set once the control loads, and set again at the end of ApplyResources.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateText();
        }

        /// <summary>
        /// Reads and writes only the preview chosen by _isTableMode. The hidden preview keeps its
        /// own value, so switching modes can change what this returns.
        /// </summary>
        public float Magnification
        {
            get
            {
                return this._isTableMode ? this.tableScrollableControl.Magnification : this.pitchScrollableControl.Magnification;
            }
            set
            {
                if (this._isTableMode)
                {
                    this.tableScrollableControl.Magnification = value;
                }
                else
                {
                    this.pitchScrollableControl.Magnification = value;
                }
            }
        }

        /// <summary>
        /// Reapplies fonts and texts from the resource file to the direct children of the layout
        /// and toolbar panels, building each key from the child's Name read by reflection. In the
        /// layout panel a font entry wins, and a Label gets its text only when it has no font
        /// entry. In the toolbar a font entry is applied when present, and buttons always take the
        /// text entry, which is null when none exists.
        /// </summary>
        public void ApplyResources()
        {
            var res = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.Font = (Font)res.GetObject("$this.Font");
            foreach (Control ctrl in this.tableLayoutPanel.Controls)
            {
                var name = (string)ctrl.GetType().GetProperty("Name").GetValue(ctrl);
                string text = res.GetString(name + ".Text");
                Font fontOW = (Font)res.GetObject(name + ".Font");
                if (fontOW != null)
                {
                    ctrl.Font = fontOW;
                }
                else if (ctrl is Label)
                {
                    ctrl.Text = text;
                }
            }
            foreach (Control ctrl in this.flowLayoutPanel.Controls)
            {
                var name = (string)ctrl.GetType().GetProperty("Name").GetValue(ctrl);
                string text = res.GetString(name + ".Text");
                Font fontOW = (Font)res.GetObject(name + ".Font");
                if (fontOW != null)
                {
                    ctrl.Font = fontOW;
                }
                if (ctrl is ButtonBase)
                {
                    ctrl.Text = text;
                }
            }
            // Tooltips are not among the resource entries read above, so they are refreshed
            // separately.
            UpdateText();
        }

        public void UpdateText()
        {
            this.toolTip.SetToolTip(this.buttonZoomIn, Resources.ToolTip_ZoomIn);
            this.toolTip.SetToolTip(this.buttonZoomOut, Resources.ToolTip_ZoomOut);
            this.toolTip.SetToolTip(this.buttonZoomToggle, Resources.ToolTip_ZoomToggle);
            this.toolTip.SetToolTip(this.buttonFitWidth, Resources.ToolTip_FitWidth);
            this.toolTip.SetToolTip(this.buttonFitHeight, Resources.ToolTip_FitHeight);
        }

        /// <summary>
        /// Switches to the table or pitch preview, redraws it from the current document, and
        /// refreshes the ruler, the warning picture and the buttons.
        /// </summary>
        public void UpdatePreview(bool isTableMode)
        {
            var document = AppModel.CurrentDoc;

            // These values are read from the preview that was active before the switch, because
            // _isTableMode changes below. The checks that follow therefore catch both a mode
            // switch that brings different values and a redraw that changed them. Example: with
            // the pitch preview at 1.0 and the table preview at 2.0, switching to table mode gives
            // a magnification mismatch, so the ruler is resynchronized.
            float mag = this.Magnification;
            Point pos = this._isTableMode ? this.tableScrollableControl.AutoScrollPosition : this.pitchScrollableControl.AutoScrollPosition;
            Size size = this._isTableMode ? this.tableScrollableControl.AutoScrollMinSize : this.pitchScrollableControl.AutoScrollMinSize;

            this._isTableMode = isTableMode;
            bool isError = false;
            bool zoomButtonEnabled = true;
            if (isTableMode)
            {
                this.tableScrollableControl.UpdatePreview(document, false);
                this.pitchScrollableControl.Visible = false;
                this.tableScrollableControl.Visible = true;
                // Only the horizontal scroll offset is compared, because the ruler tracks X alone.
                // The preview's AutoScrollPosition is zero or positive, as the ruler's offset is,
                // so it is passed as it is.
                if (Magnification != mag || tableScrollableControl.AutoScrollPosition.X != pos.X || tableScrollableControl.AutoScrollMinSize != size)
                {
                    this.rulerControl.Synchronize(tableScrollableControl.AutoScrollPosition.X, Magnification);
                    ChangeZoomButton();
                }

                // In table mode the warning picture follows LayoutError while the zoom buttons
                // follow BlockLayoutError, so the two can differ.
                isError = tableScrollableControl.LayoutError != LayoutError.None;
                zoomButtonEnabled = tableScrollableControl.BlockLayoutError == LayoutError.None;
            }
            else
            {
                this.pitchScrollableControl.UpdatePreview(document, false);
                this.pitchScrollableControl.Visible = true;
                this.tableScrollableControl.Visible = false;
                if (Magnification != mag || pitchScrollableControl.AutoScrollPosition.X != pos.X || pitchScrollableControl.AutoScrollMinSize != size)
                {
                    this.rulerControl.Synchronize(pitchScrollableControl.AutoScrollPosition.X, Magnification);
                    ChangeZoomButton();
                }

                isError = pitchScrollableControl.LayoutError != LayoutError.None;
                // In pitch mode a layout error both shows the warning and disables the zoom
                // buttons.
                zoomButtonEnabled = !isError;
            }
            // The stored monitor is refreshed for the preview now visible, so
            // UpdateIfMonitorChanged compares against the right window.
            this._hMonitor = NativeMethods.MonitorFromWindow(this._isTableMode ? this.tableScrollableControl.Handle : this.pitchScrollableControl.Handle, MonitorDefaultToNearest);

            this.Invalidate(true);
            this.pictureBox.Visible = isError;
            // This call comes after the ChangeZoomButton calls above, so a layout error's disabled
            // state is the one that stays.
            ChangeZoomButton(zoomButtonEnabled);
        }

        /// <summary>
        /// Steps to the first supported magnification above the current one, so a value between
        /// steps, such as one left by fit to width, moves to the next step up. Example: with a list
        /// of 0.5, 1 and 2, a magnification of 1.3 becomes 2. The check against the maximum keeps
        /// First from throwing when no step is larger.
        /// </summary>
        private void ZoomInButton_Click(object sender, EventArgs e)
        {
            if (Magnification < PreviewHelper.SupportedMagnifications.Max())
            {
                Magnification = PreviewHelper.SupportedMagnifications.First(m => Magnification < m);
            }
        }

        /// <summary>
        /// Mirrors ZoomInButton_Click by taking the last supported step below the current
        /// magnification, so with the same list 1.3 becomes 1. The check against the minimum keeps
        /// Last from throwing when no step is smaller.
        /// </summary>
        private void ZoomOutButton_Click(object sender, EventArgs e)
        {
            if (PreviewHelper.SupportedMagnifications.Min() < Magnification)
            {
                Magnification = PreviewHelper.SupportedMagnifications.Last(m => m < Magnification);
            }
        }

        /// <summary>
        /// The toggle state goes only to the visible preview, and the hidden one keeps its own
        /// ZoomToggle value.
        /// </summary>
        private void ZoomButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this._isTableMode)
            {
                this.tableScrollableControl.ZoomToggle = this.buttonZoomToggle.Checked;
            }
            else
            {
                this.pitchScrollableControl.ZoomToggle = this.buttonZoomToggle.Checked;
            }
        }

        private void FitToWidthButton_Click(object sender, EventArgs e)
        {
            Magnification = PreviewHelper.FitToWidthMagnification;
        }

        private void FitToHeightButton_Click(object sender, EventArgs e)
        {
            Magnification = PreviewHelper.FitToHeightMagnification;
        }

        /// <summary>
        /// Unchecks the zoom toggle on a left or right button press anywhere except two places:
        /// inside the visible preview's client area, or, for a left press only, on the toggle
        /// itself. A right press on the toggle falls to the last branch and unchecks it. The
        /// structure in lParam carries the target window and the cursor's screen position. Every
        /// message is passed on through CallNextHookEx so that later hooks in the chain still
        /// receive it.
        /// </summary>
        private IntPtr MouseHookCallback(int nCode, UIntPtr wParam, IntPtr lParam)
        {
            if (nCode <= 0)
            {
                var hookStruct = Marshal.PtrToStructure<NativeMethods.MOUSEHOOKSTRUCT>(lParam);
                uint wParamUInt = wParam.ToUInt32();
                if (wParamUInt == NativeMethods.WM_LBUTTONDOWN || wParamUInt == NativeMethods.WM_RBUTTONDOWN)
                {
                    if (buttonZoomToggle.Checked)
                    {
                        IntPtr previewHWnd = this._isTableMode ? tableScrollableControl.Handle : pitchScrollableControl.Handle;
                        if (hookStruct.hWnd == previewHWnd)
                        {
                            Rectangle screenPreview = this._isTableMode ? tableScrollableControl.RectangleToScreen(tableScrollableControl.ClientRectangle)
                                                                        : pitchScrollableControl.RectangleToScreen(pitchScrollableControl.ClientRectangle);
                            if (!screenPreview.Contains(new Point(hookStruct.pt.x, hookStruct.pt.y)))
                            {
                                buttonZoomToggle.Checked = false;
                            }
                        }
                        else if (wParam.ToUInt32() == NativeMethods.WM_LBUTTONDOWN && hookStruct.hWnd == buttonZoomToggle.Handle)
                        {
                            Rectangle btnRect = this.RectangleToScreen(buttonZoomToggle.Bounds);
                            if (!btnRect.Contains(new Point(hookStruct.pt.x, hookStruct.pt.y)))
                            {
                                buttonZoomToggle.Checked = false;
                            }
                        }
                        else
                        {
                            buttonZoomToggle.Checked = false;
                        }
                    }
                }
            }
            return NativeMethods.CallNextHookEx(IntPtr.Zero, nCode, wParam, lParam);
        }

        /// <summary>
        /// Keeps the zoom in and zoom out buttons in line with the new magnification of either
        /// preview.
        /// </summary>
        private void OnMagnificationChanged(object sender, MagnificationChangedEventArgs e)
        {
            ChangeZoomButton();
        }

        /// <summary>
        /// The hook is removed when the window goes away, because the callback reads the handles
        /// and bounds of this control's child windows.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            this._mouseHook.Unhook();
        }

        /// <summary>
        /// Disables zoom in at the last supported magnification and zoom out at the first. These
        /// act as the maximum and minimum only while the list is ascending, which the zoom
        /// handlers' First and Last searches also assume.
        /// </summary>
        private void ChangeZoomButton()
        {
            this.buttonZoomIn.Enabled = Magnification < PreviewHelper.SupportedMagnifications.Last();
            this.buttonZoomOut.Enabled = PreviewHelper.SupportedMagnifications.First() < Magnification;
        }

        /// <summary>
        /// With false every zoom button is disabled. With true, zoom in and zoom out follow the
        /// magnification limits while the toggle and fit buttons are enabled.
        /// </summary>
        private void ChangeZoomButton(bool enabled)
        {
            if (enabled)
            {
                ChangeZoomButton();
            }
            else
            {
                this.buttonZoomIn.Enabled = enabled;
                this.buttonZoomOut.Enabled = enabled;
            }
            this.buttonZoomToggle.Enabled = enabled;
            this.buttonFitWidth.Enabled = enabled;
            this.buttonFitHeight.Enabled = enabled;
        }

        /// <summary>
        /// Compares the monitor nearest the visible preview with the one stored by the constructor,
        /// by UpdatePreview or by the last change seen here. It stores the new one only after the
        /// preview and the ruler have been refreshed.
        /// </summary>
        public void UpdateIfMonitorChanged()
        {
            var hMonitor = NativeMethods.MonitorFromWindow(this._isTableMode ? this.tableScrollableControl.Handle : this.pitchScrollableControl.Handle, MonitorDefaultToNearest);
            // Only a move to another monitor triggers a DPI refresh. As in UpdatePreview, the
            // ruler here gets AutoScrollPosition.X as it is.
            if (!hMonitor.Equals(this._hMonitor))
            {
                int x;
                float mag;
                if (this._isTableMode)
                {
                    // Position and magnification are read after UpdateWithNewDpi, so the ruler
                    // gets the values that the refresh produced.
                    this.tableScrollableControl.UpdateWithNewDpi();
                    x = tableScrollableControl.AutoScrollPosition.X;
                    mag = tableScrollableControl.Magnification;
                }
                else
                {
                    this.pitchScrollableControl.UpdateWithNewDpi();
                    x = pitchScrollableControl.AutoScrollPosition.X;
                    mag = pitchScrollableControl.Magnification;
                }
                this.rulerControl.Synchronize(x, mag);
                this._hMonitor = hMonitor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        private TableLayoutPanel tableLayoutPanel;
        private Label labelPreview;
        private Label labelPosition;
        private PictureBox pictureBox;

        /// <summary>
        /// In the designer layout, column 0 holds the toolbar, the preview label, the warning
        /// picture and the position label in rows 0 to 3. Column 1 holds the ruler in row 0 and the
        /// preview panel, which spans rows 1 to 3 and stacks both previews.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var res = new System.ComponentModel.ComponentResourceManager(typeof(BlockPreviewControl));
            this.toolTip = new ToolTip(this.components);
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelPreview = new Label();
            this.labelPosition = new Label();
            this.panelPicture = new Panel();
            this.pictureBox = new PictureBox();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.panelPreview = new Panel();
            this.buttonZoomIn = new Controls.ImageButton();
            this.buttonZoomOut = new Controls.ImageButton();
            this.buttonZoomToggle = new Controls.CheckBoxEx();
            this.buttonFitWidth = new Controls.ImageButton();
            this.buttonFitHeight = new Controls.ImageButton();
            this.rulerControl = new RulerControl();
            this.tableScrollableControl = new TableScrollableControl();
            this.pitchScrollableControl = new PitchScrollableControl();
            this.tableLayoutPanel.SuspendLayout();
            this.panelPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            res.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.labelPreview, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelPosition, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.panelPicture, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rulerControl, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelPreview, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labelPreview
            // 
            res.ApplyResources(this.labelPreview, "labelPreview");
            this.labelPreview.Name = "labelPreview";
            // 
            // labelPosition
            // 
            res.ApplyResources(this.labelPosition, "labelPosition");
            this.labelPosition.Name = "labelPosition";
            // 
            // panelPicture
            // 
            this.panelPicture.Controls.Add(this.pictureBox);
            res.ApplyResources(this.panelPicture, "panelPicture");
            this.panelPicture.Name = "panelPicture";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.Transparent;
            res.ApplyResources(this.pictureBox, "pictureBox");
#pragma warning disable CS8603
            this.pictureBox.Image = global::Max.LetatwinPro.Properties.Resources.WARNING;
#pragma warning restore CS8603
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.buttonZoomIn);
            this.flowLayoutPanel.Controls.Add(this.buttonZoomOut);
            this.flowLayoutPanel.Controls.Add(this.buttonZoomToggle);
            this.flowLayoutPanel.Controls.Add(this.buttonFitWidth);
            this.flowLayoutPanel.Controls.Add(this.buttonFitHeight);
            res.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.tableScrollableControl);
            this.panelPreview.Controls.Add(this.pitchScrollableControl);
            res.ApplyResources(this.panelPreview, "panelPreview");
            this.panelPreview.Name = "panelPreview";
            this.tableLayoutPanel.SetRowSpan(this.panelPreview, 3);
            // 
            // buttonZoomIn
            // 
#pragma warning disable CS8603
            this.buttonZoomIn.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.ZOOM_IN;
#pragma warning restore CS8603
            this.buttonZoomIn.FlatAppearance.BorderSize = 0;
            res.ApplyResources(this.buttonZoomIn, "buttonZoomIn");
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.UseVisualStyleBackColor = false;
            this.buttonZoomIn.Click += ZoomInButton_Click;
            // 
            // buttonZoomOut
            // 
#pragma warning disable CS8603
            this.buttonZoomOut.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.ZOOM_OUT;
#pragma warning restore CS8603
            this.buttonZoomOut.FlatAppearance.BorderSize = 0;
            res.ApplyResources(this.buttonZoomOut, "buttonZoomOut");
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Click += ZoomOutButton_Click;
            // 
            // buttonZoomToggle
            // 
#pragma warning disable CS8603
            this.buttonZoomToggle.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.ZOOM_TOGGLE;
#pragma warning restore CS8603
            this.buttonZoomToggle.FlatAppearance.BorderSize = 0;
            res.ApplyResources(this.buttonZoomToggle, "buttonZoomToggle");
            this.buttonZoomToggle.Name = "buttonZoomToggle";
            this.buttonZoomToggle.UseVisualStyleBackColor = true;
            this.buttonZoomToggle.CheckedChanged += ZoomButton_CheckedChanged;
            // 
            // buttonFitWidth
            // 
#pragma warning disable CS8603
            this.buttonFitWidth.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.ZOOM_WIDTH;
#pragma warning restore CS8603
            this.buttonFitWidth.FlatAppearance.BorderSize = 0;
            res.ApplyResources(this.buttonFitWidth, "buttonFitWidth");
            this.buttonFitWidth.Name = "buttonFitWidth";
            this.buttonFitWidth.UseVisualStyleBackColor = false;
            this.buttonFitWidth.Click += FitToWidthButton_Click;
            // 
            // buttonFitHeight
            // 
#pragma warning disable CS8603
            this.buttonFitHeight.BackgroundImage = global::Max.LetatwinPro.Properties.Resources.ZOOM_HEIGHT;
#pragma warning restore CS8603
            this.buttonFitHeight.FlatAppearance.BorderSize = 0;
            res.ApplyResources(this.buttonFitHeight, "buttonFitHeight");
            this.buttonFitHeight.Name = "buttonFitHeight";
            this.buttonFitHeight.UseVisualStyleBackColor = false;
            this.buttonFitHeight.Click += FitToHeightButton_Click;
            // 
            // rulerControl
            // 
            res.ApplyResources(this.rulerControl, "rulerControl");
            this.rulerControl.Name = "rulerControl";
            // 
            // tableScrollableControl
            // 
            res.ApplyResources(this.tableScrollableControl, "tableScrollableControl");
            this.tableScrollableControl.LayoutError = LayoutError.None;
            this.tableScrollableControl.Name = "tableScrollableControl";
            this.tableScrollableControl.ZoomToggle = false;
            // 
            // pitchScrollableControl
            // 
            res.ApplyResources(this.pitchScrollableControl, "pitchScrollableControl");
            this.pitchScrollableControl.LayoutError = LayoutError.None;
            this.pitchScrollableControl.Magnification = 1F;
            this.pitchScrollableControl.Name = "pitchScrollableControl";
            this.pitchScrollableControl.ZoomToggle = false;
            // 
            // BlockPreviewControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            res.ApplyResources(this, "$this");
            this.Name = "BlockPreviewControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This is Win32's MONITOR_DEFAULTTONEAREST flag, which makes MonitorFromWindow return the
        /// nearest monitor when the window lies on none.
        /// </summary>
        private const uint MonitorDefaultToNearest = 2;

        /// <summary>
        /// Stays false until the first UpdatePreview call, so the pitch preview is the active one
        /// until then.
        /// </summary>
        private bool _isTableMode;
        private MouseHook _mouseHook;
        private MonitorHandle _hMonitor;
        #region UI_Programming
        private Panel panelPicture;
        private FlowLayoutPanel flowLayoutPanel;
        private Controls.ImageButton buttonZoomIn;
        private Controls.ImageButton buttonZoomOut;
        private Controls.ImageButton buttonFitWidth;
        private Controls.ImageButton buttonFitHeight;
        private RulerControl rulerControl;
        private Panel panelPreview;
        private TableScrollableControl tableScrollableControl;
        private PitchScrollableControl pitchScrollableControl;
        private Controls.CheckBoxEx buttonZoomToggle;
        #endregion
    }
}
