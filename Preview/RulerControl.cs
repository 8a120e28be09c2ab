/*
 * Draws a horizontal ruler, in inches or millimetres depending on AppModel.LengthUnit, that
 * follows the preview's horizontal scroll offset and zoom. Synchronize stores the offset and
 * magnification and invalidates the control. It is reached from the magnification handler and from
 * PreviewScroll, and OnPaint then draws the ticks and labels. Tick and label density adapts to the
 * zoom: a mark is drawn only where its spacing on screen is wide enough, falling back to coarser
 * multiples as the zoom shrinks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Preview
{
    /// <summary>
    /// 定規を制御するコントロールです。
    /// </summary>
    internal class RulerControl : Control
    {
        /// <summary>
        /// 外枠の太さ
        /// </summary>
        public const int ThinningWidth = 2;

        /// <summary>
        /// <see cref="RulerControl"/>のインスタンスのプロパティを初期化します。
        /// </summary>
        public RulerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プレビューの水平スクロール位置
        /// </summary>
        protected int PreviewOffset { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (pe == null)
            {
                throw new ArgumentNullException("pe", "Parameter cannot be null.");
            }

            base.OnPaint(pe);

            // Shifting the drawing left by the scroll offset lets every x below be computed from
            // the content origin while the visible part lines up with the scrolled preview.
            pe.Graphics.TranslateTransform(-PreviewOffset, 0);

            if (AppModel.LengthUnit == LengthUnit.Inch)
            {
                // endInch is the content position at the ruler's right edge. startStep counts
                // 1/16-inch steps, which is why the offset is multiplied by 16 before converting;
                // Convert.ToInt32 rounds to the nearest integer rather than truncating.
                float endInch = MonitorPixelsToInchWidth(Width + PreviewOffset) / _magnification;       // 定規の右端のインチ位置
                int startStep = Convert.ToInt32(MonitorPixelsToInchWidth(16 * PreviewOffset) / _magnification);    // 表示開始する1/16インチ目盛の番号
                float pixelsPerInch = InchesToMonitorPixelWidth(_magnification);                // 1インチあたりのピクセル数

                //--------------- 目盛部分
                for (int i = startStep; i < (endInch * 16); i++)      // 1/16インチごとに描画
                {
                    // x is the tick's content position: i sixteenths of an inch at the current
                    // zoom.
                    float x = (InchesToMonitorPixelWidth(i * _magnification) / 16);

                    // A tick is full height when its interval is more than 2 pixels wide, testing
                    // 1 inch first and then larger multiples. Example: with pixelsPerInch 24,
                    // 24/16 = 1.5 fails so 1/16 ticks are skipped, while 24/8 = 3 passes so 1/8
                    // ticks are drawn.
                    if (i % 16 == 0 && 2 < pixelsPerInch ||           // 1インチごとに長い線
                        i % 80 == 0 && 2 < pixelsPerInch * 5 ||       // 5インチごとに長い線
                        i % 160 == 0 && 2 < pixelsPerInch * 10 ||     // 10インチごとに長い線
                        i % 800 == 0 && 2 < pixelsPerInch * 50 ||     // 50インチごとに長い線
                        i % 1600 == 0 && 2 < pixelsPerInch * 100 ||   // 100インチごとに長い線
                        i % 8000 == 0 && 2 < pixelsPerInch * 500 ||   // 500インチごとに長い線
                        i % 16000 == 0 && 2 < pixelsPerInch * 1000) { // 1000インチごとに長い線
                        pe.Graphics.DrawLine(Pens.Black, x, 0, x, Height);
                    }
                    else if (i % 8 == 0 && 2 < pixelsPerInch / 2)     // 1/2インチごとに1/2の長さの線
                    {
                        pe.Graphics.DrawLine(Pens.Black, x, Height / 2, x, Height);
                    }
                    else if (i % 4 == 0 && 2 < pixelsPerInch / 4)     // 1/4インチごとに短い線
                    {
                        pe.Graphics.DrawLine(Pens.Black, x, Height - 12, x, Height);
                    }
                    else if (i % 2 == 0 && 2 < pixelsPerInch / 8)     // 1/8インチごとに短い線
                    {
                        pe.Graphics.DrawLine(Pens.Black, x, Height - 8, x, Height);
                    }
                    else if (2 < pixelsPerInch / 16)
                    {                                                // 1/16インチごとに短い線
                        pe.Graphics.DrawLine(Pens.Black, x, Height - 4, x, Height);
                    }
                }

                //--------------- 目盛の数字部分
                for (int i = (startStep + 15) / 16 * 16; i < (endInch * 16); i += 16)   // 文字の描画はインチ単位
                {
                    // Labels start at the first whole inch at or after startStep, (startStep + 15)
                    // / 16 * 16, and advance by 16 sixteenths. Example: startStep 35 gives 48, the
                    // 3-inch mark.
                    var label = String.Format("{0}", i / 16);
                    var labelSize = pe.Graphics.MeasureString(label, Font);

                    // A label is drawn every inch when its text plus one pixel fits in an inch;
                    // otherwise it appears only at larger multiples whose spacing is wide enough.
                    if (labelSize.Width + 1 < pixelsPerInch ||             // 1インチごとに文字列を描画
                        i % 80 == 0 && labelSize.Width + 1 < pixelsPerInch * 5 ||       // 5インチごとに文字列を描画
                        i % 160 == 0 && labelSize.Width + 1 < pixelsPerInch * 10 ||     // 10インチごとに文字列を描画
                        i % 800 == 0 && labelSize.Width + 1 < pixelsPerInch * 50 ||     // 50インチごとに文字列を描画
                        i % 1600 == 0 && labelSize.Width + 1 < pixelsPerInch * 100 ||   // 100インチごとに文字列を描画
                        i % 8000 == 0 && labelSize.Width + 1 < pixelsPerInch * 500 ||   // 500インチごとに文字列を描画
                        i % 16000 == 0 && labelSize.Width + 1 < pixelsPerInch * 1000) { // 1000インチごとに文字列を描画
                        var x = (InchesToMonitorPixelWidth(i * _magnification) / 16);
                        using (Brush erase = new SolidBrush(BackColor)) {
                            // The background-colored rectangle covers the tick line under the
                            // text, and the label is then drawn one pixel right of the tick.
                            pe.Graphics.FillRectangle(erase, new RectangleF(x + 1, 0, labelSize.Width, labelSize.Height));
                        }
                        pe.Graphics.DrawStringAntiAlias(label, Font, Brushes.Black, x + 1, 0);
                    }
                }
            }
            else
            {
                //--------------- 目盛部分
                float mmWidth = MillimetersToMonitorPixelWidth(_magnification);
                // mmWidth, tenMmWidth and metreWidth are the on-screen widths of 1, 10 and 1000
                // millimetres at the current zoom, and they serve as the spacing tests below.
                float tenMmWidth = MillimetersToMonitorPixelWidth(10 * _magnification);
                float metreWidth = MillimetersToMonitorPixelWidth(1000 * _magnification);
                // i counts millimetres. endStep is the last mm visible at the right edge of the
                // scrolled area, divided by the zoom.
                int endStep = Convert.ToInt32(MonitorPixelsToMillimeterWidth(Width + PreviewOffset) / _magnification);       // 定規の右端のmm位置
                // startStep rounds down, so a partly visible millimetre at the left edge still
                // gets its tick.
                int startStep = Convert.ToInt32(Math.Floor(MonitorPixelsToMillimeterWidth(PreviewOffset) / _magnification));    // 表示開始するmm目盛の番号

                for (int i = startStep; i < endStep; i++) {
                    float x = MillimetersToMonitorPixelWidth(i * _magnification);
                    // As in the inch branch, a tick is full height when its interval exceeds 2
                    // pixels; 5 mm ticks cover the lower quarter and 1 mm ticks the lower eighth
                    // of the ruler.
                    if ((i % 10 == 0 && 2 < tenMmWidth) ||        // 10mmごとに長い線
                         (i % 50 == 0 && 2 < tenMmWidth * 5) ||   // 50mmごとに長い線
                         (i % 100 == 0 && 2 < tenMmWidth * 10) ||  // 100mmごとに長い線
                         (i % 500 == 0 && 2 < tenMmWidth * 50) ||  // 500mmごとに長い線
                         (i % 1000 == 0 && 2 < metreWidth) ||      // 1000mmごとに長い線
                         (i % 5000 == 0 && 2 < metreWidth * 5) ||  // 5000mmごとに長い線
                         (i % 1000 == 0 && 2 < metreWidth * 10)) {// 1000mmごとに長い線
                        pe.Graphics.DrawLine(Pens.Black, x, 0, x, Height);
                    }
                    else if (i % 5 == 0 && 2 < mmWidth * 5) {    // 5mmごとに短い線
                        pe.Graphics.DrawLine(Pens.Black, x, Height * 0.75f, x, Height);
                    }
                    else if (2 < mmWidth) {                      // 1mmごとに短い線
                        pe.Graphics.DrawLine(Pens.Black, x, Height * 0.875f, x, Height);
                    }
                }

                //--------------- 目盛のタイトル部分
                for (int i = (startStep + 9) / (10) * (10); i < endStep; i += 10) {
                    // Labels show millimetre counts at multiples of 10, starting from the first
                    // one at or after startStep, with the same fits-with-one-pixel test against
                    // the 10, 50, 100 and larger spacings.
                    var label = String.Format("{0}", i);
                    var labelSize = pe.Graphics.MeasureString(label, Font);
                    if ((labelSize.Width + 1 < tenMmWidth) ||       // 10mmごとに文字列を描画
                        (i % 50 == 0 && labelSize.Width + 1 < tenMmWidth * 5) ||   // 50mmごとに文字列を描画
                        (i % 100 == 0 && labelSize.Width + 1 < tenMmWidth * 10) ||  // 100mmごとに文字列を描画
                        (i % 500 == 0 && labelSize.Width + 1 < tenMmWidth * 50) ||  // 500mmごとに文字列を描画
                        (i % 1000 == 0 && labelSize.Width + 1 < metreWidth) ||      // 1000mmごとに文字列を描画
                        (i % 5000 == 0 && labelSize.Width + 1 < metreWidth * 5) ||  // 5000mmごとに文字列を描画
                        (i % 10000 == 0 && labelSize.Width + 1 < metreWidth * 10)) {    // 10000mmごとに文字列を描画
                        var x = MillimetersToMonitorPixelWidth(i * _magnification);
                        using (Brush erase = new SolidBrush(BackColor)) {
                            pe.Graphics.FillRectangle(erase, new RectangleF(x + 1, 0, labelSize.Width, labelSize.Height));
                        }
                        pe.Graphics.DrawStringAntiAlias(label, Font, Brushes.Black, x + 1, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 単位長[pix]を[inch]に変換
        /// </summary>
        private float MonitorPixelsToInchWidth(float px) => MonitorPixelsToMillimeterWidth(px) / 25.4f;

        /// <summary>
        /// 単位長[inch]を[pix]に変換
        /// </summary>
        private float InchesToMonitorPixelWidth(float w) => 25.4f * MillimetersToMonitorPixelWidth(w);

        /// <summary>
        /// 画面上の単位長[pix]を[mm]に変換
        /// </summary>
        private float MonitorPixelsToMillimeterWidth(float px) => PreviewHelper.MonitorPixelsToMillimeterWidth(this, px);

        /// <summary>
        /// 単位長[mm]を[pix]に変換
        /// </summary>
        private float MillimetersToMonitorPixelWidth(float w) => PreviewHelper.MillimetersToMonitorPixelWidth(this, w);

        /// <summary>
        /// ズームの設定が変更されたときの処理
        /// </summary>
        public void OnMagnificationChanged(object sender, MagnificationChangedEventArgs args)
        {
            // PointToScroll.X becomes the new offset together with the new magnification.
            Synchronize(args.PointToScroll.X, args.Value);
        }

        /// <summary>
        /// プレビューのスクロールの設定が変更されたときの処理
        /// </summary>
        public void PreviewScroll(object sender, ScrollEventArgs e)
        {
            // Vertical scrolling and an unchanged horizontal offset are ignored, which avoids a
            // repaint when the ruler already matches.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll && PreviewOffset != e.NewValue) {
                Synchronize(e.NewValue, _magnification);
            }
        }

        /// <summary>
        /// 定規の表示位置と倍率をプレビューに合わせます
        /// </summary>
        public void Synchronize(int x, float mag)
        {
            // Nothing is drawn here; Invalidate defers the redraw to OnPaint, which uses the new
            // values.
            PreviewOffset = x;
            _magnification = mag;
            Invalidate();
        }

        /// <summary>
        /// Starts at 1, so the ruler paints at 100% until the first Synchronize.
        /// </summary>
        private float _magnification = 1;
        private IContainer? components;

        /// <summary>
        /// <see cref="RulerControl"/>のインスタンスが使用しているすべてのリソースに対して、後処理を実行します
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// <see cref="InitializeComponent"/>メソッド内で設定しています。
        /// </summary>
        /// <remarks>
        /// デザイナに表示されないように、Visual Studio の Windows フォーム デザイナなどを使って
        /// このメソッドの内容を変更ないでください。
        /// </remarks>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(RulerControl));
            SuspendLayout();
            //
            // RulerControl
            //
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
        #endregion
    }
}
