/*
 * Static helpers for the preview convert between millimetres, inches and pixels, draw a
 * layout-error message, pick a media background bitmap, and read the physical size and resolution
 * of the monitor a window is on. The monitor conversions combine two GetDeviceCaps queries, a
 * pixel count and a millimetre size, into a pixels-per-millimetre ratio. Each query opens and
 * releases its own device context, so nothing is cached, and the results follow the window onto
 * another monitor.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Preview
{
    public static class PreviewHelper
    {
        internal static readonly float[] SupportedMagnifications = new float[] { 0.25f, 0.5f, 1f, 2f, 4f, 8f, 16f };

        /// <summary>
        /// Both fit modes are infinities, which no entry of SupportedMagnifications can equal.
        /// </summary>
        public const float FitToWidthMagnification = float.NegativeInfinity;
        public const float FitToHeightMagnification = float.PositiveInfinity;
        internal readonly static Padding BlockPreviewMargin = new Padding(0, 28, 0, 20);
        internal readonly static Padding WholePreviewMargin = new Padding(12);
        internal const int RestrictedMediaHeight = 2;
        private const int ErrorFontSize = 50;
        private static readonly Color ErrorTextColor = ThemeColor.White1;

        /// <summary>
        /// プレビュー画面ピクセル値計算
        /// </summary>
        public static float MillimetersToPixels(this float mm, float dpi)
        {
            // There are 25.4 millimetres per inch, so 25.4 mm at 96 dpi gives 96 pixels.
            return mm * dpi / 25.4f;
        }

        /// <summary>
        /// プレビュー画面ピクセル値計算
        /// </summary>
        public static float MillimetersToPixels(this decimal mm, float dpi)
        {
            return MillimetersToPixels(LengthConverter.LocalToPreview(mm), dpi);
        }

        /// <summary>
        /// プレビュー画面ピクセルからメートル法の長さを計算
        /// </summary>
        public static float PixelsToMillimeters(float pixels, float dpi)
        {
            // This is the inverse of MillimetersToPixels: 96 pixels at 96 dpi gives 25.4 mm.
            return pixels * 25.4f / dpi;
        }

        public static void ShowError(Graphics g, Rectangle rect, FontFamily fontFamily, LayoutError layoutError)
        {
            string message = layoutError.GetDisplayName();
            // The 50 is an em size in pixels; the font, format and brush are disposed when the
            // method returns.
            using var font = new Font(fontFamily, ErrorFontSize, GraphicsUnit.Pixel);
            using var sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            using var brush = new SolidBrush(ErrorTextColor);
            g.DrawStringAntiAlias(message, font, brush, rect, sf);
        }

        internal static Bitmap? GetMediaImage(MediaOption mediaOption, PitchCut pitchCut)
        {
            string bitmapName = mediaOption.BackImageKey;
            // Half, Solid and Dot append a suffix to the media's image key, and any other pitch
            // cut uses the key unchanged; the result is null when the resource is missing or is
            // not a Bitmap.
            switch (pitchCut)
            {
                case PitchCut.Half:
                    bitmapName += "_Half";
                    break;
                case PitchCut.Solid:
                    bitmapName += "_Solid";
                    break;
                case PitchCut.Dot:
                    bitmapName += "_Dot";
                    break;
            }
            return Resources.ResourceManager.GetObject(bitmapName) as Bitmap;
        }

        internal static int GetMonitorWidth(IWin32Window window) => GetDeviceCaps(window, NativeMethods.DeviceCaps.HORZSIZE);

        internal static int GetMonitorHeight(IWin32Window window) => GetDeviceCaps(window, NativeMethods.DeviceCaps.VERTSIZE);

        internal static int GetMonitorResX(IWin32Window window) => GetDeviceCaps(window, NativeMethods.DeviceCaps.HORZRES);

        internal static int GetMonitorResY(IWin32Window window) => GetDeviceCaps(window, NativeMethods.DeviceCaps.VERTRES);

        internal static int GetDeviceCaps(IWin32Window window, NativeMethods.DeviceCaps index)
        {
            // value stays 0 whenever a step fails, so callers get 0 instead of an exception; the
            // conversions below then divide by it in float arithmetic, which gives Infinity or
            // NaN.
            int value = 0;

            var monitor = NativeMethods.MonitorFromWindow(window.Handle, NativeMethods.MonitorDefaultToNearest);
            if (!monitor.IsInvalid)
            {
                var info = new NativeMethods.MonitorInfoEx { cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.MonitorInfoEx)) };
                // The primary screen's DC is used only when GetMonitorInfo fails; an invalid
                // monitor handle or an empty device name returns 0 with no fallback.
                if (NativeMethods.GetMonitorInfo(monitor, info))
                {
                    if (!string.IsNullOrEmpty(info.szDevice))
                    {
                        var hdc = NativeMethods.CreateIC(info.szDevice, null, null, IntPtr.Zero);
                        if (hdc != IntPtr.Zero)
                        {
                            // HORZSIZE and VERTSIZE give millimetres, while HORZRES and VERTRES
                            // give pixels, and the ratios below combine the two.
                            value = NativeMethods.GetDeviceCaps(hdc, (int)index);
                            if (!NativeMethods.DeleteDC(hdc))
                            {
                                Logger.Instance.Error("Can't delect information context");
                            }
                        }
                        else
                        {
                            Logger.Instance.Error("CreateIC(%1) failed", info.szDevice);
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("Can't ideintify monitor");
                    }
                }
                else
                {
                    Logger.Instance.Warn("fallback into primary DC");
                    var hdc = NativeMethods.GetDC(IntPtr.Zero);
                    if (hdc != IntPtr.Zero)
                    {
                        value = NativeMethods.GetDeviceCaps(hdc, (int)index);
                        if (NativeMethods.ReleaseDC(IntPtr.Zero, hdc) == 0)
                        {
                            Logger.Instance.Debug($"ReleaseDC error : hWnd={IntPtr.Zero}, hDC={hdc}");
                        }
                    }
                    else
                    {
                        Logger.Instance.Error("Can't get primary DC");
                    }
                }
            }
            else
            {
                Logger.Instance.Error("MonitorFrowWindow failed");
            }
            return value;
        }

        /// <summary>
        /// Pixels per millimetre is HORZRES / HORZSIZE. Example: a screen 1920 pixels and 480 mm
        /// wide gives 4 px/mm, so 10 mm maps to 40 pixels.
        /// </summary>
        internal static float MillimetersToMonitorPixelWidth(IWin32Window window, float width) => width * GetMonitorResX(window) / GetMonitorWidth(window);

        internal static float MonitorPixelsToMillimeterWidth(IWin32Window window, float px) => px * GetMonitorWidth(window) / GetMonitorResX(window);

        /// <summary>
        /// Hardware pixels become inches by dividing by Constants.HardwareDpi, then millimetres by
        /// multiplying by 25.4, then monitor pixels by multiplying by VERTRES / VERTSIZE.
        /// </summary>
        internal static float HardwarePixelsToMonitorPixelHeight(IWin32Window window, float height) => 25.4f * height * GetMonitorResY(window) / GetMonitorHeight(window) / (float)Constants.HardwareDpi;
    }
}
