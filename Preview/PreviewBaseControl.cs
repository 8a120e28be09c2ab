/*
 * Hosts a preview surface that scrolls through its own native Win32 scroll bars. Callers set
 * AutoScrollMinSize to the content size and AutoScrollPosition to a position. UpdateScrollSize and
 * UpdateScrollPos send range, page and position to the bars and shift the existing pixels with
 * ScrollWindowEx. User actions on the bars arrive as WM_HSCROLL and WM_VSCROLL in WndProc.
 * OnHScroll and OnVScroll turn them into a clamped position, apply it through UpdateScrollPos and
 * report it through the Scroll event. The three private fields cache what was last sent to the
 * bars, and each path compares against them to decide what to send.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Max.LetatwinPro.Common;

namespace Max.LetatwinPro.Preview
{
    /// <summary>
    /// 原稿プレビュー表示のベースとなるプレビューコントロールです。
    /// </summary>
    public class PreviewBaseControl : Control
    {
        /// <summary>
        /// プレビューの自動スクロールサイズ
        /// </summary>
        private Size _autoScrollMinSize = Size.Empty;

        /// <summary>
        /// プレビューの自動スクロール位置
        /// </summary>
        private Point _autoScrollPosition = Point.Empty;

        /// <summary>
        /// プレビューのページサイズ
        /// </summary>
        private Size _pageSize = Size.Empty;

        /// <summary>
        /// <see cref="PreviewBaseControl"/>のインスタンスを初期化します。
        /// </summary>
        public PreviewBaseControl()
        {
            // Leaving AllPaintingInWmPaint off keeps WM_ERASEBKGND handled, so the strips that
            // ScrollWindowEx invalidates with SW_ERASE get their background cleared.
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            InitializeComponent();
        }

        /// <summary>
        /// プレビューをスクロールしたときのイベント
        /// </summary>
        public event ScrollEventHandler? Scroll;

        /// <summary>
        /// 水平・垂直スクロールバーのスタイルをセットします
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // These two styles give the window native horizontal and vertical bars without any
                // child scroll-bar controls.
                createParams.Style |= (int)NativeMethods.WindowStyle.WS_HSCROLL;
                createParams.Style |= (int)NativeMethods.WindowStyle.WS_VSCROLL;
                return createParams;
            }
        }

        /// <summary>
        /// True when the stored content width exceeds the page width last sent to the bar; both
        /// values change only inside UpdateScrollSize, so this lags a resize until that method
        /// runs.
        /// </summary>
        internal bool HScroll { get { return _pageSize.Width < _autoScrollMinSize.Width; } }

        internal bool VScroll { get { return _pageSize.Height < _autoScrollMinSize.Height; } }

        /// <summary>
        /// Setting this does more than store the value: UpdateScrollSize sends it to the bars, may
        /// pull the position back to stay inside the content, and scrolls the pixels if it does.
        /// </summary>
        internal Size AutoScrollMinSize { get { return _autoScrollMinSize; } set { UpdateScrollSize(value); } }

        // ユーザがスクロールした時
        // 新しい位置を返却
        internal Point AutoScrollPosition { get { return new Point(_autoScrollPosition.X, _autoScrollPosition.Y); } set { UpdateScrollPos(value); } }

        /// <summary>
        /// プレビューの画面上の水平サイズ
        /// </summary>
        internal int MonitorWidth => PreviewHelper.GetMonitorWidth(this);

        /// <summary>
        /// プレビューの画面上の垂直サイズ
        /// </summary>
        internal int MonitorHeight => PreviewHelper.GetMonitorHeight(this);

        /// <summary>
        /// プレビューの画面上の単位長あたりの水平方向のピクセル数
        /// </summary>
        internal int MonitorResX => PreviewHelper.GetMonitorResX(this);

        /// <summary>
        /// プレビューの画面上の単位長あたりの垂直方向のピクセル数
        /// </summary>
        internal int MonitorResY => PreviewHelper.GetMonitorResY(this);

        /// <summary>
        /// プレビューをスクロールしたときの処理
        /// </summary>
        protected virtual void OnScroll(ScrollEventArgs se)
        {
            // When called from OnHScroll or OnVScroll, subscribers run after the bars and the
            // position field already hold the new value.
            Scroll?.Invoke(this, se);
        }

        /// <summary>
        /// プレビューの自動スクロールサイズを更新
        /// </summary>
        private void UpdateScrollSize(Size content)
        {
            // scrollPos is the working position that may be clamped, and origScrollPos keeps the
            // start so the final ScrollWindowEx moves pixels by the difference; contentSize is a
            // working copy whose width or height may be reduced for the bar.
            Point scrollPos = _autoScrollPosition;
            Point origScrollPos = _autoScrollPosition;
            Size contentSize = content;

            // Only what differs from the cached state is sent: SIF_RANGE when the content width
            // changed, SIF_PAGE when the client width changed; if neither changed this axis is
            // skipped.
            uint mask = 0;
            if (content.Width != _autoScrollMinSize.Width)
            {
                mask |= (uint)NativeMethods.ScrollInfoMask.SIF_RANGE;
            }
            if (ClientSize.Width != _pageSize.Width)
            {
                mask |= (uint)NativeMethods.ScrollInfoMask.SIF_PAGE;
            }

            if (mask != 0)
            {
                // If the visible page would run past the right end of the content, the position is
                // pulled back so the page ends at the edge. Example: content 2000, client 800,
                // position 1500; 2000 < 2300, so the position becomes 1200.
                if (contentSize.Width < (scrollPos.X + ClientSize.Width))
                {
                    mask |= (uint)NativeMethods.ScrollInfoMask.SIF_POS;
                    scrollPos.X = contentSize.Width - ClientSize.Width;

                    // When the content is narrower than the client the position would go negative,
                    // so it is pinned to 0. nMax becomes client width minus 1, so with nMin 0 and
                    // nPage equal to the client width the range fits in one page. Example: content
                    // 500, client 800 gives nMax 799 and position 0.
                    if (scrollPos.X < 0)
                    {
                        mask |= (uint)NativeMethods.ScrollInfoMask.SIF_RANGE;
                        scrollPos.X = 0;
                        contentSize.Width = ClientSize.Width - 1;
                    }
                }
            }

            if (mask != 0)
            {
                // SIF_DISABLENOSCROLL is always added, so a bar that cannot scroll is shown
                // disabled instead of being hidden.
                var horzInfo = new NativeMethods.SCROLLINFO
                {
                    cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                    fMask = mask | (uint)NativeMethods.ScrollInfoMask.SIF_DISABLENOSCROLL,
                    nMin = 0,
                    nMax = contentSize.Width,
                    nPage = (uint)ClientSize.Width,
                    nPos = scrollPos.X,
                };
                // The return value is the position Windows actually applied; a mismatch is only
                // logged and does not change what is cached below.
                var curPos = NativeMethods.SetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_HORZ, ref horzInfo, true);

                if (curPos != horzInfo.nPos)
                {
                    Logger.Instance.Debug($"Unexpected position. : si.nPos({horzInfo.nPos}) != curPos({curPos})");
                }
                // The cache changes only for the parts that were sent. The stored range keeps the
                // caller's width, not the reduced nMax, so for content 500 in a client of 800
                // HScroll reads 800 < 500 and stays false.
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_PAGE) == (uint)NativeMethods.ScrollInfoMask.SIF_PAGE)
                {
                    _pageSize.Width = ClientSize.Width;
                }
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_RANGE) == (uint)NativeMethods.ScrollInfoMask.SIF_RANGE)
                {
                    _autoScrollMinSize.Width = content.Width;
                }
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_POS) == (uint)NativeMethods.ScrollInfoMask.SIF_POS)
                {
                    _autoScrollPosition.X = scrollPos.X;
                }
            }

            // The vertical pass repeats the same steps with heights; contentSize and scrollPos
            // carry over from the horizontal pass, but only their Y parts are read.
            mask = 0;
            if (content.Height != _autoScrollMinSize.Height)
            {
                mask |= (uint)NativeMethods.ScrollInfoMask.SIF_RANGE;
            }
            if (ClientSize.Height != _pageSize.Height)
            {
                mask |= (uint)NativeMethods.ScrollInfoMask.SIF_PAGE;
            }

            if (mask != 0)
            {
                if (contentSize.Height < (scrollPos.Y + ClientSize.Height))
                {
                    mask |= (uint)NativeMethods.ScrollInfoMask.SIF_POS;
                    scrollPos.Y = contentSize.Height - ClientSize.Height;

                    if (scrollPos.Y < 0)
                    {
                        mask |= (uint)NativeMethods.ScrollInfoMask.SIF_RANGE;
                        scrollPos.Y = 0;
                        contentSize.Height = ClientSize.Height - 1;
                    }
                }
            }

            if (mask != 0)
            {
                var vertInfo = new NativeMethods.SCROLLINFO
                {
                    cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                    fMask = mask | (uint)NativeMethods.ScrollInfoMask.SIF_DISABLENOSCROLL,
                    nMin = 0,
                    nMax = contentSize.Height,
                    nPage = (uint)ClientSize.Height,
                    nPos = scrollPos.Y,
                };
                var curPos = NativeMethods.SetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_VERT, ref vertInfo, true);

                if (curPos != vertInfo.nPos)
                {
                    Logger.Instance.Debug($"Unexpected position. : si.nPos({vertInfo.nPos}) != curPos({curPos})");
                }
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_PAGE) == (uint)NativeMethods.ScrollInfoMask.SIF_PAGE)
                {
                    _pageSize.Height = ClientSize.Height;
                }
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_RANGE) == (uint)NativeMethods.ScrollInfoMask.SIF_RANGE)
                {
                    _autoScrollMinSize.Height = content.Height;
                }
                if ((mask & (uint)NativeMethods.ScrollInfoMask.SIF_POS) == (uint)NativeMethods.ScrollInfoMask.SIF_POS)
                {
                    _autoScrollPosition.Y = scrollPos.Y;
                }
            }

            // Pixels are shifted once for both axes, by old minus new. Example: pulling the
            // position back from 1500 to 1200 moves the image 300 pixels right, and SW_INVALIDATE
            // with SW_ERASE marks the uncovered strip for repaint.
            if (scrollPos.X != origScrollPos.X || scrollPos.Y != origScrollPos.Y)
            {
                ScrollWindowEx(Handle, origScrollPos.X - scrollPos.X, origScrollPos.Y - scrollPos.Y, NativeMethods.ScrollWindowFlags.SW_INVALIDATE | NativeMethods.ScrollWindowFlags.SW_ERASE);
            }
        }

        /// <summary>
        /// プレビューの自動スクロール位置を更新
        /// </summary>
        private void UpdateScrollPos(Point pt)
        {
            // The largest allowed position is the content size minus the client size, or 0 when
            // the content is smaller. Example: content 2000, client 800, requested 1500 gives
            // 1200; a requested -50 gives 0.
            int totalWidth = Math.Max(_autoScrollMinSize.Width, ClientSize.Width);
            pt.X = Math.Min(Math.Max(0, pt.X), totalWidth - ClientSize.Width);
            // Only SIF_POS is sent, so range and page keep whatever UpdateScrollSize last set;
            // nothing is sent when the clamped value equals the stored one.
            if (_autoScrollPosition.X != pt.X)
            {
                var hsi = new NativeMethods.SCROLLINFO
                {
                    cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                    fMask = (uint)NativeMethods.ScrollInfoMask.SIF_POS,
                    nPos = pt.X,
                };
                var curPos = NativeMethods.SetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_HORZ, ref hsi, true);
                if (curPos != hsi.nPos)
                {
                    Logger.Instance.Debug($"Unexpected position. : hsi.nPos({hsi.nPos}) != curPos({curPos})");
                }
            }

            int totalHeight = Math.Max(_autoScrollMinSize.Height, ClientSize.Height);
            pt.Y = Math.Min(Math.Max(0, pt.Y), totalHeight - ClientSize.Height);
            if (_autoScrollPosition.Y != pt.Y)
            {
                var vsi = new NativeMethods.SCROLLINFO
                {
                    cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                    fMask = (uint)NativeMethods.ScrollInfoMask.SIF_POS,
                    nPos = pt.Y,
                };
                var curPos = NativeMethods.SetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_VERT, ref vsi, true);
                if (curPos != vsi.nPos)
                {
                    Logger.Instance.Debug($"Unexpected position. : vsi.nPos({vsi.nPos}) != curPos({curPos})");
                }
            }

            // The stored position is still the old one here, so the offsets are old minus new; it
            // is replaced only after the pixels have moved.
            if ((_autoScrollPosition.X != pt.X) || (_autoScrollPosition.Y != pt.Y))
            {
                ScrollWindowEx(Handle, _autoScrollPosition.X - pt.X, _autoScrollPosition.Y - pt.Y, NativeMethods.ScrollWindowFlags.SW_INVALIDATE | NativeMethods.ScrollWindowFlags.SW_ERASE);
                _autoScrollPosition = pt;
            }
        }

        /// <summary>
        /// プレビューのサイズが変更された場合の処理
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Re-sending the unchanged content size lets UpdateScrollSize see the new client size
            // as a new page. It then updates the bars and pulls the position back if the larger
            // window would run past the content.
            base.OnClientSizeChanged(e);
            UpdateScrollSize(_autoScrollMinSize);
        }

        [SuppressMessage("Naming", "CA1720:識別子に型名が含まれています", Justification = "<保留中>")]
        private void OnHScroll(ref Message m)
        {
            // newPos starts at the current position, so a command handled by the default branch
            // leaves it unchanged and raises no event.
            int newPos = _autoScrollPosition.X;

            System.Drawing.Size clientSize = ClientSize;
            int totalSize = Math.Max(clientSize.Width, _autoScrollMinSize.Width);
            // The low word of wParam carries the scroll-bar command code.
            var cmd = (int)m.WParam & 0xFFFF;
            object? icmd = Enum.ToObject(typeof(NativeMethods.ScrollBarCommands), cmd);
            if (icmd is NativeMethods.ScrollBarCommands scmd)
            {
                switch (scmd)
                {
                    default:
                        break;
                    case NativeMethods.ScrollBarCommands.SB_LEFT:
                        newPos = 0;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_RIGHT:
                        newPos = totalSize - _pageSize.Width;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_LINELEFT:
                        // A line step is one pixel and a page step is the page width last sent to
                        // the bar; either may overshoot and is clamped afterwards.
                        newPos -= 1;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_LINERIGHT:
                        newPos += 1;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_PAGELEFT:
                        newPos -= _pageSize.Width;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_PAGERIGHT:
                        newPos += _pageSize.Width;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_THUMBPOSITION:
                    case NativeMethods.ScrollBarCommands.SB_THUMBTRACK:
                        // For thumb commands the position is read from the bar as nTrackPos
                        // through SIF_TRACKPOS, which follows the thumb while it is dragged.
                        var si = new NativeMethods.SCROLLINFO
                        {
                            cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                            fMask = (uint)NativeMethods.ScrollInfoMask.SIF_TRACKPOS,
                        };
                        // GetScrollInfoの結果が処理に影響しないので結果をチェックしません
                        NativeMethods.GetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_HORZ, ref si);
                        newPos = si.nTrackPos;
                        break;
                }
            }

            // Every result is clamped to 0..(total - page). Example: total 2000, page 800,
            // position 1150 plus a page-right step gives 1950, which is clamped to 1200.
            newPos = Math.Min(Math.Max(0, newPos), totalSize - _pageSize.Width);
            // When the clamped value equals the current position, the bars are not touched and
            // Scroll is not raised.
            if (newPos != _autoScrollPosition.X)
            {
                // The scroll command number is cast directly to ScrollEventType. This relies on
                // the two enumerations sharing numeric values. The event's old value is read
                // before UpdateScrollPos, which moves the bar and the pixels and stores newPos.
                var args = new ScrollEventArgs((ScrollEventType)cmd, _autoScrollPosition.X, newPos, ScrollOrientation.HorizontalScroll);
                UpdateScrollPos(new Point(newPos, _autoScrollPosition.Y));
                _autoScrollPosition.X = newPos;
                OnScroll(args);
            }
        }

        [SuppressMessage("Naming", "CA1720:識別子に型名が含まれています", Justification = "<保留中>")]
        private void OnVScroll(ref Message m)
        {
            // Mirrors OnHScroll with heights, SB_TOP/SB_BOTTOM and the vertical track position.
            int newPos = _autoScrollPosition.Y;

            System.Drawing.Size clientSize = ClientSize;
            int totalSize = Math.Max(clientSize.Height, _autoScrollMinSize.Height);
            var cmd = (int)m.WParam & 0xFFFF;
            object? icmd = Enum.ToObject(typeof(NativeMethods.ScrollBarCommands), cmd);
            if (icmd is NativeMethods.ScrollBarCommands scmd)
            {
                switch (scmd)
                {
                    default:
                        break;
                    case NativeMethods.ScrollBarCommands.SB_TOP:
                        newPos = 0;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_BOTTOM:
                        newPos = totalSize - _pageSize.Height;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_LINEUP:
                        newPos -= 1;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_LINEDOWN:
                        newPos += 1;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_PAGEUP:
                        newPos -= _pageSize.Height;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_PAGEDOWN:
                        newPos += _pageSize.Height;
                        break;
                    case NativeMethods.ScrollBarCommands.SB_THUMBPOSITION:
                    case NativeMethods.ScrollBarCommands.SB_THUMBTRACK:
                        var si = new NativeMethods.SCROLLINFO
                        {
                            cbSize = (uint)Marshal.SizeOf<NativeMethods.SCROLLINFO>(),
                            fMask = (uint)NativeMethods.ScrollInfoMask.SIF_TRACKPOS,
                        };
                        // GetScrollInfoの結果が処理に影響しないので結果をチェックしません
                        NativeMethods.GetScrollInfo(Handle, (int)NativeMethods.ScrollBarFlags.SB_VERT, ref si);
                        newPos = si.nTrackPos;
                        break;
                }
            }

            // Clamping before the comparison means repeated line-down clicks at the bottom produce
            // no event.
            newPos = Math.Min(Math.Max(0, newPos), totalSize - _pageSize.Height);
            if (newPos != _autoScrollPosition.Y)
            {
                // The ordering is the same as in OnHScroll: the event arguments read the old value
                // before UpdateScrollPos stores the position.
                var args = new ScrollEventArgs((ScrollEventType)cmd, _autoScrollPosition.Y, newPos, ScrollOrientation.VerticalScroll);
                UpdateScrollPos(new Point(_autoScrollPosition.X, newPos));
                _autoScrollPosition.Y = newPos;
                OnScroll(args);
            }
        }

        /// <summary>
        /// プレビューのスクロールメッセージを処理します
        /// </summary>
        [SuppressMessage("Style", "IDE0066:switch ステートメントを式に変換する", Justification = "<保留中>")]
        protected override void WndProc(ref Message m)
        {
            // Scroll messages are consumed here and not passed to base.WndProc; every other
            // message takes the normal path.
            switch (m.Msg)
            {
                case (int)NativeMethods.WindowsMessage.WM_HSCROLL:
                    OnHScroll(ref m);
                    break;
                case (int)NativeMethods.WindowsMessage.WM_VSCROLL:
                    OnVScroll(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// プレビューをスクロールさせます
        /// </summary>
        internal static NativeMethods.RegionFlags ScrollWindowEx(nint hWnd, int dx, int dy, NativeMethods.ScrollWindowFlags flags)
        {
            // With zero pointers for the scroll and clip rectangles and no update region or
            // rectangle, the whole client area is scrolled; the API's region-type result is
            // returned as a RegionFlags value.
            var result = NativeMethods.ScrollWindowEx(hWnd, dx, dy, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, (uint)flags);
            return (NativeMethods.RegionFlags)result;
        }

        /// <summary>
        /// プレビューの単位長あたりの水平方向のピクセル数を計算します
        /// </summary>
        internal float MillimetersToMonitorPixelWidth(float width) => PreviewHelper.MillimetersToMonitorPixelWidth(this, width);

        /// <summary>
        /// プレビューのピクセル数のmm単位での水平方向の長さを計算します
        /// </summary>
        internal float MonitorPixelsToMillimeterWidth(float px) => PreviewHelper.MonitorPixelsToMillimeterWidth(this, px);

        /// <summary>
        /// プレビューの画像の高さをピクセル数で計算します
        /// </summary>
        internal float HardwarePixelsToMonitorPixelHeight(float height) => PreviewHelper.HardwarePixelsToMonitorPixelHeight(this, height);

        /// <summary>
        /// Creates the container that Dispose releases and sets an initial client size of 800 by
        /// 450.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ClientSize = new Size(800, 450);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer? components;
    }
}
