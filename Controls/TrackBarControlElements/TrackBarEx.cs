/*
 * Subclasses the WinForms TrackBar so that it paints its own thumb and channel through the native
 * custom-draw notification and hides the native tick marks. WndProc picks out reflected
 * NM_CUSTOMDRAW messages and passes them to HandleCustomDraw. That method asks for per-item
 * notifications, then routes the thumb, channel and tick stages to drawing methods that tell the
 * control to skip its own painting. The thumb and channel rectangles come from the native control
 * through TBM_ messages and are shrunk by the thumbShirnkDelta fields before painting and sizing.
 * Fields keep the mouse-over state and the thumb rectangle at the last value change between
 * messages, and GetTickPoints exposes tick values and x positions so labels can be drawn
 * elsewhere.
 */
using Max.LetatwinPro.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Controls.TrackBarControlElements
{
    public partial class TrackBarEx : TrackBar
    {
        /// <summary>
        /// Thumb rectangle recorded at the last value change, used to find the channel strip to
        /// repaint. It starts empty, so the first change repaints from x = 0 to the new thumb.
        /// </summary>
        private Rectangle oldThumbRect = Rectangle.Empty;
        /// <summary>
        /// True from OnMouseEnter until OnMouseLeave. The hover color is checked only while this is
        /// set.
        /// </summary>
        private bool isMouseTracking = false;
        /// <summary>
        /// Pixels removed from each side of the thumb in both directions, and from each end of the
        /// channel in x only.
        /// </summary>
        private int thumbShirnkDeltaX = TrackBarConstants.ThumbShrinkDeltaX;
        private int thumbShirnkDeltaY = TrackBarConstants.ThumbShrinkDeltaY;

        public TrackBarEx()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns each labelled value with the x coordinate of the thumb center for that value.
        /// The list starts at Minimum, steps by TickFrequency and ends at Maximum. For example,
        /// with 0..10, frequency 3, channel 10..210 and thumb width 10: minX = 15, maxX = 205 and
        /// the step is 19, giving (0,15) (3,72) (6,129) (9,186) (10,205).
        /// </summary>
        public List<(int Value, float Position)> GetTickPoints()
        {
            var results = new List<(int Value, float Position)>();

            int totalItemNum = (Maximum - Minimum) + 1;
            // With Minimum equal to Maximum there is no span to divide, so the list stays empty.
            if (totalItemNum >= 2)
            {
                Rectangle thumbRect = GetThumbRect();
                Rectangle channelRect = GetChannelRect();

                // The thumb center can travel only half a thumb width inside each end of the
                // channel.
                int minX = channelRect.Left + (thumbRect.Width / 2);
                int maxX = channelRect.Right - (thumbRect.Width / 2);
                float areaX = (float)(maxX - minX) / (float)(totalItemNum - 1);

                // Number of values strictly between Minimum and Maximum.
                int addupItemNum = totalItemNum - 2;
                // A TickFrequency of zero or less is treated as 1, so the loop always advances.
                int freqItemNum = Math.Max(1, TickFrequency);

                results.Add((Minimum, (float)minX));

                int addupItemValue = Minimum;
                float addupItemPos = (float)minX;

                // Steps by TickFrequency while the next value stays below Maximum, which is added
                // below.
                for (int i = 0; i <= addupItemNum - freqItemNum; i += freqItemNum)
                {
                    addupItemValue += freqItemNum;
                    addupItemPos += areaX * freqItemNum;
                    results.Add((addupItemValue, addupItemPos));
                }

                results.Add((Maximum, (float)maxX));
            }

            return results;
        }

        /// <summary>
        /// Sizes the control to fit exactly the shrunk thumb, the shrunk channel and the vertical
        /// padding. Width 0 leaves the width to the layout.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var thumbRect = GetShrinkedThumbRect();
            var channelRect = GetShrinkedChannelRect();

            int totalHeight = 0;
            totalHeight += thumbRect.Height;
            totalHeight += channelRect.Height;
            totalHeight += this.Padding.Size.Height;

            return new Size(width: 0, height: totalHeight);
        }

        /// <summary>
        /// Chooses thumb colors by priority: disabled first, then the native selected flag, then
        /// the mouse hovering over the thumb, otherwise primary.
        /// </summary>
        private (Color LineColor, Color FillColor) GetCurrentThumbColor(int itemStateFlags)
        {
            if (!this.Enabled)
            {
                return (TrackBarConstants.ThumbDisabledLineColor, TrackBarConstants.ThumbDisabledFillColor);
            }

            if ((itemStateFlags & (int)CustomDrawItemStates.CDIS_SELECTED) != 0)
            {
                // See details https://docs.microsoft.com/en-us/windows/win32/controls/cdds-itemprepaint
                // See details https://social.msdn.microsoft.com/Forums/ja-JP/954d5195-549d-40ce-a88e-f81af3fa6626/245267524525624245062450721020csharp?forum=wpfjapanese
                return (TrackBarConstants.ThumbSelectedLineColor, TrackBarConstants.ThumbSelectedFillColor);
            }


            if (IsCursorInThumbsArea())
            {
                return (TrackBarConstants.ThumbHotlightLineColor, TrackBarConstants.ThumbHotlightFillColor);
            }
            else
            {
                return (TrackBarConstants.ThumbPrimaryLineColor, TrackBarConstants.ThumbPrimaryFillColor);
            }
        }

        private Rectangle GetShrinkedThumbRect()
        {
            var rect = GetThumbRect();
            if (thumbShirnkDeltaX > 0 || thumbShirnkDeltaY > 0)
            {
                // Negative inflation removes the delta from each side. With delta 1, an 11×21
                // thumb becomes 9×19, offset one pixel right and down.
                rect.Inflate(
                    width: -thumbShirnkDeltaX,
                    height: -thumbShirnkDeltaY);
            }
            return rect;
        }

        private Rectangle GetShrinkedChannelRect()
        {
            var rect = GetChannelRect();
            if (thumbShirnkDeltaX > 0)
            {
                // Only the ends are trimmed, so the channel keeps its full height while matching
                // the shrunk thumb in x.
                rect.Inflate(
                    width: -thumbShirnkDeltaX,
                    height: 0);
            }
            return rect;
        }

        /// <summary>
        /// Invalidates the channel band between the old and new thumb left edges, so the active and
        /// inactive split is redrawn after a move. Equal left edges give an empty rectangle and
        /// nothing is invalidated.
        /// </summary>
        private void RedrawTrackBarChannelRange(Rectangle oldThumb, Rectangle newThumb)
        {
            var chRect = GetChannelRect();
            var updatedRect = Rectangle.Empty;

            if (oldThumb.Left < newThumb.Left)
            {
                int left = oldThumb.Left;
                int right = newThumb.Left;
                updatedRect = new Rectangle(left, chRect.Top, right - left, chRect.Height);
            }
            if (oldThumb.Left > newThumb.Left)
            {
                int left = newThumb.Left;
                int right = oldThumb.Left;
                updatedRect = new Rectangle(left, chRect.Top, right - left, chRect.Height);
            }

            if (!updatedRect.IsEmpty)
            {
                Invalidate(updatedRect);
            }
        }

        /// <summary>
        /// GetCursorPos gives screen coordinates, so the point is converted to client coordinates
        /// before testing it against the thumb. If that call fails, the thumb counts as not
        /// hovered.
        /// </summary>
        private bool IsCursorInThumbsArea()
        {
            if (isMouseTracking
                && NativeMethods.GetCursorPos(out NativeMethods.POINT pt))
            {
                var screenPt = (Point)pt;
                var clientPt = PointToClient(screenPt);
                return GetThumbRect().Contains(clientPt);
            }

            return false;
        }

        /// <summary>
        /// Reads the thumb bounds from the native control. Reading Handle creates the window handle
        /// if it does not exist yet.
        /// </summary>
        protected Rectangle GetThumbRect()
        {
            var rc = new NativeMethods.RECT();
            NativeMethods.SendMessage(Handle, NativeMethods.TBM_GETTHUMBRECT, IntPtr.Zero, ref rc);
            return rc;
        }

        protected Rectangle GetChannelRect()
        {
            var rc = new NativeMethods.RECT();
            NativeMethods.SendMessage(Handle, NativeMethods.TBM_GETCHANNELRECT, IntPtr.Zero, ref rc);
            return rc;
        }

        /// <summary>
        /// Asks the native control how many tick marks it has.
        /// </summary>
        protected int GetNativeNumTics()
        {
            return NativeMethods.SendMessage(Handle, NativeMethods.TBM_GETNUMTICS, IntPtr.Zero, IntPtr.Zero).ToInt32();
        }

        /// <summary>
        /// Returns the client x coordinate of the native tick at the given index.
        /// </summary>
        protected int GetNativeTicPos(int index)
        {
            return NativeMethods.SendMessage(Handle, NativeMethods.TBM_GETTICPOS, new IntPtr(index), IntPtr.Zero).ToInt32();
        }

        /// <summary>
        /// Returns the logical value of the native tick at the given index.
        /// </summary>
        protected int GetNativeTicVal(int index)
        {
            return NativeMethods.SendMessage(Handle, NativeMethods.TBM_GETTIC, new IntPtr(index), IntPtr.Zero).ToInt32();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // The base call runs ValueChanged handlers before the old thumb area is invalidated.
            base.OnValueChanged(e);

            var newThumb = GetThumbRect();
            RedrawTrackBarChannelRange(oldThumbRect, newThumb);
            // Store the new position, because the next change compares against it.
            oldThumbRect = newThumb;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseTracking = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseTracking = false;
            base.OnMouseLeave(e);
        }

        protected override void WndProc(ref Message m)
        {
            // When the message is handled here, base.WndProc is skipped so that the m.Result set
            // by HandleCustomDraw reaches the native control unchanged.
            bool handled = false;

            // See details https://github.com/dotnet/winforms/blob/master/src/System.Windows.Forms/src/System/Windows/Forms/Controls/Primitives/TrackBar/TrackBar.cs
            if (m.Msg == NativeMethods.WM_REFLECT + NativeMethods.WM_NOTIFY
                && ((NativeMethods.NMHDR)m.GetLParam(typeof(NativeMethods.NMHDR))).code == NativeMethods.NM_CUSTOMDRAW)
            {
                handled = HandleCustomDraw(ref m);
            }

            if (handled)
            {
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns true when m.Result has been set. All other draw stages return false and are left
        /// to the default handling.
        /// </summary>
        protected virtual bool HandleCustomDraw(ref Message m)
        {
            NativeMethods.NMCUSTOMDRAW nmcd = (NativeMethods.NMCUSTOMDRAW)m.GetLParam(typeof(NativeMethods.NMCUSTOMDRAW));
            bool result = false;
            int resultToUse = 0;

            switch (nmcd.dwDrawStage)
            {
                case NativeMethods.CDDS_PREPAINT:
                    // Asking for item notifications at prepaint makes the control send a separate
                    // item stage for the thumb, channel and ticks.
                    resultToUse = NativeMethods.CDRF_NOTIFYITEMDRAW;
                    result = true;
                    break;

                case (NativeMethods.CDDS_PREPAINT | NativeMethods.CDDS_ITEM):
                    switch ((int)nmcd.dwItemSpec)
                    {
                        case NativeMethods.TBCD_THUMB:
                            if (OnDrawTrackBarThumb(nmcd))
                            {
                                // Skip-default stops the native control from painting over what
                                // was just drawn.
                                resultToUse = NativeMethods.CDRF_SKIPDEFAULT;
                                result = true;
                            }
                            break;

                        case NativeMethods.TBCD_CHANNEL:
                            if (OnDrawTrackBarChannel(nmcd))
                            {
                                resultToUse = NativeMethods.CDRF_SKIPDEFAULT;
                                result = true;
                            }
                            break;

                        case NativeMethods.TBCD_TICS:
                            // The tick handler draws nothing but still returns true, so native
                            // tick marks are hidden.
                            if (OnDrawTrackBarTics())
                            {
                                resultToUse = NativeMethods.CDRF_SKIPDEFAULT;
                                result = true;
                            }
                            break;
                    }

                    break;
            }

            if (result)
            {
                m.Result = new IntPtr(resultToUse);
            }

            return result;
        }

        /// <summary>
        /// Draws the thumb as a filled box with a one-pixel outline in the colors for its current
        /// state. It always returns true, so native thumb drawing is skipped.
        /// </summary>
        private bool OnDrawTrackBarThumb(NativeMethods.NMCUSTOMDRAW nmcd)
        {
            // Reference: https://docs.microsoft.com/en-us/windows/win32/controls/customdraw

            var thumbRect = GetShrinkedThumbRect();
            var colorPairs = GetCurrentThumbColor(nmcd.uItemState);

            using (Graphics g = Graphics.FromHdc(nmcd.hdc))
            {
                var fillRect = thumbRect;
                // DrawRectangle with a one-pixel pen covers width + 1 pixels. Using one less keeps
                // the outline inside the filled area, for example x..x+8 for a 9-pixel-wide thumb.
                var lineRect = new Rectangle(x: thumbRect.X, y: thumbRect.Y,
                    width: (thumbRect.Width - 1), height: (thumbRect.Height - 1));

                using (SolidBrush fillBrush = new SolidBrush(colorPairs.FillColor))
                {
                    g.FillRectangle(fillBrush, fillRect);
                }
                using (Pen drawPen = new Pen(colorPairs.LineColor))
                {
                    g.DrawRectangle(drawPen, lineRect);
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the channel at the thumb center into the active color on the left and the
        /// inactive color on the right. For example, with channel 14..206 and thumb 100..110, the
        /// split is at 105: active width 91, inactive width 101.
        /// </summary>
        private bool OnDrawTrackBarChannel(NativeMethods.NMCUSTOMDRAW nmcd)
        {
            var thumbRect = GetShrinkedThumbRect();
            var channelRect = GetShrinkedChannelRect();
            int thumbCenterX = (thumbRect.Right + thumbRect.Left) / 2;

            using (Graphics g = Graphics.FromHdc(nmcd.hdc))
            {
                // For the active area on the left side of the thumb
                if (channelRect.Left < thumbCenterX)
                {
                    var activeRect = new Rectangle(
                        channelRect.Left, channelRect.Top,
                        (thumbCenterX - channelRect.Left), channelRect.Height);

                    using (SolidBrush brush = new SolidBrush(TrackBarConstants.ChannelActivateColor))
                    {
                        g.FillRectangle(brush, activeRect);
                    }
                }

                // For the non-active area on the right side of the thumb
                if (thumbCenterX < channelRect.Right)
                {
                    var inactiveRect = new Rectangle(
                        thumbCenterX, channelRect.Top,
                        (channelRect.Right - thumbCenterX), channelRect.Height);

                    using (SolidBrush brush = new SolidBrush(TrackBarConstants.ChannelInactiveColor))
                    {
                        g.FillRectangle(brush, inactiveRect);
                    }
                }
            }

            return true;
        }

        private static bool OnDrawTrackBarTics()
        {
            return true;
        }
    }
}
