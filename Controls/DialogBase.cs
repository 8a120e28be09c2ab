/*
 * Dialog form that hosts a DialogTitleBar in place of the system caption and adapts its size and
 * position to the current monitor. WndProc lets the title bar consume messages first. It then
 * rewrites WM_NCHITTEST results so that the scroll bars and only the right and bottom sides answer
 * with scroll or resize codes. OnLoad, after the base Load event, sets the size limits, fits or
 * shifts the window on its monitor, and routes Esc to the close button. OnResize and the title
 * bar's LocationChanged keep the undocked title bar spanning the client width while a horizontal
 * scroll bar is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DialogBaseElements;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls
{
	public class DialogBase : Form
	{
		public DialogBase()
		{
			this.InitializeComponent();
			// BackColor is assigned after InitializeComponent, so it takes precedence over any
			// value applied there.
			this.BackColor = ThemeColor.Gray4;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogBase));
			this.titleBar = new DialogTitleBar();
			this.SuspendLayout();
			
			// 
			// titleBar
			// 
			resources.ApplyResources(this.titleBar, "titleBar");
			this.titleBar.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.titleBar.ColorMode = Max.LetatwinPro.Controls.DialogBaseElements.DialogTitleColors.White;
			this.titleBar.ForeColor = System.Drawing.Color.Transparent;
			this.titleBar.Image = null;
			this.titleBar.Name = "titleBar";
			this.titleBar.TabStop = false;
			this.titleBar.UseCloseButton = true;
			this.titleBar.UseMaximizeButton = false;
			this.titleBar.UseMinimizeButton = false;
			// 
			// DialogBase
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.titleBar);
			this.Name = "DialogBase";
			ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
	
		#region Properties
		
		/// <summary>Gets or sets the dialog caption text.</summary>
		[Browsable(false)]
		public string CaptionText
		{
			// The caption properties only forward to the title bar and keep no state of their own;
			// OnLoad overwrites CaptionText with Text.
			get { return this.titleBar.Text; }
			set { this.titleBar.Text = value; }
		}

		/// <summary>Gets or sets the dialog caption image.</summary>
		[Browsable(false)]
		public Image CaptionImage
		{
			get { return this.titleBar.Image; }
			set { this.titleBar.Image = value; }
		}

		/// <summary>Gets or sets the dialog caption color.</summary>
		public DialogTitleColors CaptionColor
		{
			get { return this.titleBar.ColorMode; }
			set { this.titleBar.ColorMode = value; }
		}
		#endregion

		#region Overrides
		
		/// <summary>Processes Windows messages for the title bar and corrects hit testing.</summary>
		/// <param name="m">The Windows <see cref="Message"/> to process.</param>
		protected override void WndProc(ref Message m)
		{
			// Outside design mode the title bar sees each message first; when it reports the
			// message as handled, all of the form's own processing, including the base window
			// procedure, is skipped.
			if (!this.DesignMode && this.titleBar.HandleFormWndProc(ref m))
			{
				return;
			}
			
			// The base result is computed first, so CorrectHitTestResult only replaces it in the
			// cases it handles; any case it leaves alone keeps the base answer.
			if (m.Msg == NativeMethods.WmNchittest)
			{
				base.WndProc(ref m);
				this.CorrectHitTestResult(ref m);
				return;
			}
			
			base.WndProc(ref m);
		}

		/// <summary>WM_NCHITTEST を補正する。</summary>
		/// <param name="m">処理する Windows メッセージ。</param>
		private void CorrectHitTestResult(ref Message m)
		{
			// LParam carries screen coordinates packed as two 16-bit words; Point(int) splits them
			// into X and Y, and the truncating cast keeps the low 32 bits in a 64-bit process.
			var p = this.PointToClient(new Point(unchecked((int)m.LParam.ToInt64())));
			var bounds = RectangleExtension.Deflate(this.ClientRectangle, 1, 1, 0, 0);
			if (this.VScroll)
			{
				// The client rectangle excludes scroll bars, so the strip just right of bounds,
				// one bar wide and as tall as bounds, is where the vertical bar lies; a point
				// there is reported as HTVSCROLL.
				var rect = new Rectangle(bounds.Right, bounds.Top, SystemInformation.VerticalScrollBarWidth, bounds.Height);
				if (rect.Contains(p))
				{
					m.Result = (IntPtr)(int) NativeMethods.HitTest.HTVSCROLL;
					return;
				}
			}
			
			if (this.HScroll)
			{
				// Same idea for the horizontal bar: a strip just below bounds, one bar high and as
				// wide as bounds.
				var rect = new Rectangle(bounds.Left, bounds.Bottom, bounds.Width, SystemInformation.HorizontalScrollBarHeight);
				if (rect.Contains(p))
				{
					m.Result = (IntPtr)(int) NativeMethods.HitTest.HTHSCROLL;
					return;
				}
			}

			var left = p.X <= bounds.Left;
			var top = p.Y <= bounds.Top;
			var right = p.X > bounds.Right;
			var bottom = p.Y > bounds.Bottom;
			// A point that lies on none of the edges keeps the base result.
			if (!left && !top && !right && !bottom)
			{
				return;
			}
			
			// For the top corners, and later for the plain left or top edge, no resize code is
			// set, so the base result stands there.
			if (top && left)
			{
				return;
			}

			if (top && right)
			{
				return;
			}
			
			// The bottom-left corner is tested before the plain left edge, so a point that is both
			// left and bottom becomes HTBOTTOMLEFT, although a point only on the left edge gets no
			// resize code.
			if (bottom && left)
			{
				m.Result = (IntPtr)(int) NativeMethods.HitTest.HTBOTTOMLEFT;
				return;
			}
			
			if (bottom && right)
			{
				m.Result = (IntPtr)(int) NativeMethods.HitTest.HTBOTTOMRIGHT;
				return;
			}
			
			if (left || top)
			{
				return;
			}
			
			// Example: a point past bounds.Right whose Y lies between bounds.Top and bounds.Bottom
			// sets only right, fails every corner test and becomes HTRIGHT.
			if (right)
			{
				m.Result = (IntPtr)(int) NativeMethods.HitTest.HTRIGHT;
				return;
			}
			
			if (bottom)
			{
				m.Result = (IntPtr)(int) NativeMethods.HitTest.HTBOTTOM;
			}
		}
		
		/// <summary>Raises the Load event.</summary>
		/// <param name="e">A <see cref="EventArgs"/>.</param>
		protected override void OnLoad(EventArgs e)
		{
			// base.OnLoad raises Load first; the layout work below is skipped in the designer.
			base.OnLoad(e);
			if (this.DesignMode)
			{
				return;
			}

			this.titleBar.Font = new Font(this.Font, this.Font.Style | FontStyle.Bold);

			this.CaptionText = this.Text;
			this.AutoScroll = true;
			this.MinimumSize = Settings.Default.DialogSize_Minimum;
			// The limit is the restore size less one system caption height; maxSize is then reused
			// below as the size the monitor must hold.
			var maxSize = RestoreBounds.Size;
			maxSize.Height -= TitleBarBase.SystemCaptionHeight;
			this.MaximumSize = maxSize;
			
			// 現在の位置にかかるモニタ。
			var screen = Screen.FromPoint(this.Location);
			// モニタの画面領域。
			var screenRect = screen.Bounds;
			// モニタの作業領域
			var workRect = screen.WorkingArea;

			// Both monitor rectangles are adjusted by RealSizeOffset, the offset between drawn
			// size and control size, before they are compared with maxSize.
			screenRect.Inflate(RealSizeOffset);
			workRect.Inflate(RealSizeOffset);
			// When the monitor is narrower or shorter than maxSize, the window is clamped to it
			// and centered. Example: maxSize 1400x900 against an adjusted 1366x768 rectangle at
			// the origin gives width 1366, height 768, left (0+1366-1366)/2 = 0 and top 0.
			if (screenRect.Width < maxSize.Width || screenRect.Height < maxSize.Height)
			{
				// 作業領域中央に移動。
				var width = Math.Min(maxSize.Width, screenRect.Width);
				var height = Math.Min(maxSize.Height, screenRect.Height);
				var left = (screenRect.Left + screenRect.Right - width) / 2;
				var top = (screenRect.Top + screenRect.Bottom - height) / 2;
				this.Bounds = new Rectangle(left, top, width, height);
				this.AutoScrollPosition = new Point(0, this.titleBar.Height);
			}
			else if (workRect.Height < maxSize.Height)
			{
				// タスクバーを隠す。
				this.Top = -(this.titleBar.Height / 2);
			}
			
			// A CancelButton already chosen by a derived dialog is kept; otherwise Esc triggers
			// the title bar's close button.
			if (this.CancelButton == null)
			{
				this.CancelButton = this.titleBar.CloseButton;
			}
		}
		
		/// <summary>Raises the Resize event.</summary>
		/// <param name="e">One <see cref="EventArgs"/> that contains the event data.</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			var hasHorzScrollBar = this.HorizontalScroll.Visible;
			// The dock change runs only when the horizontal bar's visibility flips, so the
			// LocationChanged handler is added and removed in pairs and never subscribed twice.
			if (this.m_HasHorzScrollBar != hasHorzScrollBar)
			{
				this.m_HasHorzScrollBar = hasHorzScrollBar;
				if (hasHorzScrollBar)
				{
					// While a horizontal scroll bar is shown, the title bar is undocked and moves
					// with scrolling; its location handler puts it back at the client's X and
					// width.
					this.titleBar.Dock = DockStyle.None;
					this.titleBar.LocationChanged += this.TitleBar_OnLocationChanged;
				}
				else
				{
					this.titleBar.Dock = DockStyle.Top;
					this.titleBar.LocationChanged -= this.TitleBar_OnLocationChanged;
				}
			}
			
			this.AdjustTitleBarLayout();
		}

		/// <summary>LocationChanged イベントのイベント ハンドラ。</summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントデータを格納している <see cref="EventArgs"/>。</param>
		private void TitleBar_OnLocationChanged(object sender, EventArgs e)
		{
			this.AdjustTitleBarLayout();
		}

		/// <summary>タイトル バーのレイアウトを修正する。</summary>
		private void AdjustTitleBarLayout()
		{
			// The flag blocks reentry: SetBounds moves the title bar, which raises
			// LocationChanged, which calls back here. Without the flag this would recurse. The
			// finally block clears the flag even if SetBounds throws.
			if (this.m_HasHorzScrollBar && !this.m_IsTitleBarLayouting)
			{
				// 遅延のループ防止。
				try
				{
					this.m_IsTitleBarLayouting = true;
					// Only X and Width are applied; the mask makes SetBounds ignore the zero Y and
					// height.
					this.titleBar.SetBounds(this.ClientRectangle.X, 0, this.ClientRectangle.Width, 0, BoundsSpecified.X | BoundsSpecified.Width);
				}
				finally
				{
					this.m_IsTitleBarLayouting = false;
				}
			}
		}
		
		#endregion

		#region Fields
		
		/// <summary>描画サイズとコントロール サイズのオフセットを表す。</summary>
		private static readonly Padding RealSizeOffset = new Padding(7, 0, 7, 7);
		/// <summary>タイトル バー コントロール。</summary>
		private DialogTitleBar titleBar;
		/// <summary>水平スクロール バーを持っているかどうかを表す。</summary>
		private bool m_HasHorzScrollBar;
		/// <summary>タイトル バーのレイアウト中かどうかを表す。</summary>
		private bool m_IsTitleBarLayouting;
		
		#endregion
	}
}
