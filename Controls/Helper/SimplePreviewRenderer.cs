/*
 * Draws a WordList as one unwrapped horizontal line and measures it. ParseWordList turns each word
 * into either a glyph drawn as text in a font and brush chosen by word type, or an image thumbnail
 * scaled to fit one line height; each entry carries its own size. DrawCotnent lays entries left to
 * right from the bounds' left edge, skips those outside the horizontal clip and centres shorter
 * ones vertically; CalcContentSize sums their widths and takes the tallest height. Each call
 * builds its own DrawContext, which owns two extra fonts and disposes them at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;

#pragma warning disable CS0162

namespace Max.LetatwinPro.Controls.Helper
{
    public static class SimplePreviewRenderer
    {
        /// <summary>
        /// Per-call drawing state: the target Graphics, the caller's font, its height rounded up to
        /// whole units and two extra fonts of the same size and unit. Only the two extra fonts are
        /// disposed here; the base font stays the caller's.
        /// </summary>
        private class DrawContext : IDisposable
        {
            public Graphics Graphics { get; }

            public Font BaseFont { get; }

            public int BaseHeight { get; }

            public Font SymbolFont { get; }

            public Font UmlautFont { get; }

            public DrawContext(Graphics g, Font font)
            {
                if (font == null)
                {
                    throw new ArgumentNullException(nameof(font), "Parameter cannot be null.");
                }

                Graphics = g;

                BaseFont = font;
                // Example: a font 15.3 high gives BaseHeight 16; this is also the square image
                // thumbnails are scaled into.
                BaseHeight = (int)Math.Ceiling(font.GetHeight(g));

                SymbolFont = new Font("Segoe UI Symbol", font.Size, font.Unit);
                UmlautFont = new Font("Segoe UI", font.Size, font.Unit);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    SymbolFont.Dispose();
                    UmlautFont.Dispose();
                }
            }
        }

        /// <summary>
        /// One entry of a parsed line: the word it came from, the size it takes up and how to draw
        /// itself into a rectangle of that size.
        /// </summary>
        private interface ISymbolBase
        {
            Word Word { get; }

            SizeF CharSize { get; }

            void Draw(Graphics g, RectangleF rect);
        }

        /// <summary>
        /// Word drawn as text. The base font, the normal brush and the word's code are the
        /// defaults; symbols and umlauts switch font and brush, and numbering words draw
        /// TextHelper.AltNumSeqMarkStr in the symbol font instead of their code. The size is
        /// measured once, with these choices, in the constructor.
        /// </summary>
        private class SymbolGlyph : ISymbolBase
        {
            public Word Word { get; }

            public SizeF CharSize { get; }

            protected string _code { get; } = string.Empty;

            protected Font _font { get; }

            protected Brush _brush { get; }

            protected StringFormat _format { get; }

            public SymbolGlyph(DrawContext context, Word word)
            {
                Word = word;

                _code = word.Code;
                _font = context.BaseFont;
                _brush = BrushNormalText;
                _format = CommonStrFormat;

                switch (word.Type)
                {
                    case WordType.Symbol:
                        _font = context.SymbolFont;
                        _brush = BrushSymbolText;
                        break;

                    case WordType.Umlaut:
                        _font = context.UmlautFont;
                        _brush = BrushUmlautText;
                        break;

                    case WordType.Numbering:
                        _code = TextHelper.AltNumSeqMarkStr;
                        _font = context.SymbolFont;
                        _brush = BrushNumSeqText;
                        break;
                }

                CharSize = CalcSizeLocal(context.Graphics, _code, _font);
            }

            public void Draw(Graphics g, RectangleF rect)
            {
                // Empty and whitespace-only codes are not drawn but still take up their measured
                // width in the line.
                if (!string.IsNullOrWhiteSpace(_code))
                {
                    g.DrawStringAntiAlias(_code, _font, _brush, rect, _format);
                }
            }

            /// <summary>
            /// Measures with StringFormat.GenericTypographic, which leaves out the padding plain
            /// MeasureString adds, inside a saved graphics state so the antialias hint set here
            /// does not carry over to the caller.
            /// </summary>
            private static SizeF CalcSizeLocal(Graphics g, string code, Font font)
            {
                SizeF MeasureTypographic(string text)
                {
                    // The plain measurement supplies the layout size for the typographic one, so
                    // the second call has room and does not wrap or trim.
                    SizeF defSize = g.MeasureString(text, font);
                    return g.MeasureString(text, font, defSize, StringFormat.GenericTypographic);
                }

                var stateBak = g.Save();

                // アンチエイリアスを有効化
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                string guardStr = "|";
                SizeF guardSize = SizeF.Empty;

                // 空白文字は幅が取れないため、左右にガード文字を配置して測る
                if (string.IsNullOrWhiteSpace(code))
                {
                    // Example: a single space is measured as "| |" and the two guard widths are
                    // subtracted, leaving the space's own width; an empty code gives "||" and so a
                    // width near zero. For other codes guardSize stays empty and nothing is
                    // subtracted.
                    code = guardStr + code + guardStr;
                    guardSize = MeasureTypographic(guardStr);
                }

                // 必要なサイズを取得する
                SizeF size = MeasureTypographic(code);

                // ガード文字幅を引いてやる
                size.Width -= guardSize.Width * 2;

                g.Restore(stateBak);

                // Only the width is rounded up, so each entry advances the line by a whole number
                // of units; the height stays fractional.
                size.Width = (float)Math.Ceiling(size.Width);
                return size;
            }
        }

        /// <summary>
        /// Word drawn as a picture from TextHelper's symbol or numbering mark image. Without an
        /// image the size stays zero, so the entry takes no width and draws nothing.
        /// </summary>
        private class SymbolImage : ISymbolBase
        {
            protected Image? _imageData = null;

            public Word Word { get; }

            public SizeF CharSize { get; }

            public SymbolImage(DrawContext context, Word word)
            {
                SizeF size = SizeF.Empty;

                if (TryGetThumbnailImage(word, out _imageData))
                {
                    if (_imageData != null)
                    {
                        size = _imageData.Size;
                    }
                }

                int width = context.BaseHeight * 1;
                int height = context.BaseHeight * 1;

                // はみ出す？
                if (size.Width > width || size.Height > height)
                {
                    // Dividing both sides by the larger ratio keeps the aspect and makes both fit.
                    // Example: a 32x16 image with BaseHeight 16 has ratios 2 and 1 and becomes
                    // 16x8; images that already fit are not enlarged.
                    float wRatio = size.Width / width;
                    float hRatio = size.Height / height;

                    float maxRatio = Math.Max(wRatio, hRatio);

                    size.Width /= maxRatio;
                    size.Height /= maxRatio;
                }

                size.Width = (float)Math.Ceiling(size.Width);

                CharSize = size;
            }

            public void Draw(Graphics g, RectangleF rect)
            {
                if (_imageData != null)
                {
                    g.DrawImage(_imageData, rect);
                }
            }
        }

        private const bool UseSmallThumbnail = false;
        private const bool UseNumberingImage = false;

        private static readonly Brush BrushNormalText = new SolidBrush(RichTextBoxConstants.NormalTextColor);

        private static readonly Brush BrushSymbolText = new SolidBrush(RichTextBoxConstants.SymbolTextColor);

        private static readonly Brush BrushUmlautText = new SolidBrush(RichTextBoxConstants.UmlautTextColor);

        private static readonly Brush BrushNumSeqText = new SolidBrush(RichTextBoxConstants.NumSeqTextColor);

        private static readonly StringFormat CommonStrFormat = new StringFormat()
        {
            // 横は中央／縦は上揃え／トリミングなし／折り返しなし
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Near,
            Trimming = StringTrimming.None,
            FormatFlags = StringFormatFlags.NoWrap,
        };

        /// <summary>
        /// Words flagged IsNumbering count as text whatever their code; other words are text only
        /// when TextHelper finds their code displayable, and otherwise become images.
        /// </summary>
        private static bool CanDrawAsText(Word word)
        {
            return word.IsNumbering || TextHelper.IsDisplayableCode(word.Code);
        }

        private static void DrawCotnentLocal(Graphics g, RectangleF bounds, WordList words, Font font)
        {
            if (words == null || words.Count == 0)
            {
                return;
            }

            // 描画範囲が無い場合は何もしない
            if (bounds.IsEmpty || bounds.Right < 0 || bounds.Bottom < 0)
            {
                return;
            }

            using (var context = new DrawContext(g, font))
            {
                IList<ISymbolBase> list = ParseWordList(context, words);

                // The left clip is clamped to 0, so entries left of the visible area are skipped
                // even when the bounds start at a negative X; the right clip is the bounds' right
                // edge.
                float leftClip = Math.Max(0, bounds.Left);
                float rightClip = bounds.Right;

                // Width is set per entry below; the height stays the bounds' height and is the box
                // each entry is centred in.
                var rect = new RectangleF(bounds.X, bounds.Y, 0, bounds.Height);
                foreach (var item in list)
                {
                    rect.Width = item.CharSize.Width;

                    // 範囲外は描画しない
                    if (rect.Left < rightClip && leftClip < rect.Right)
                    {
                        // An entry that overlaps the clip span at all is drawn whole, so a partly
                        // visible entry is not cut at the span.
                        PointF location = rect.Location;

                        // 上下方向の中央揃え
                        if (item.CharSize.Height < rect.Height)
                        {
                            float shrink = rect.Height - item.CharSize.Height;
                            // Example: a 16-high entry in a 20-high row moves down 2; entries
                            // taller than the row keep the top and run past the bottom.
                            location.Y += shrink / 2;
                        }

                        var actual = new RectangleF(location, item.CharSize);
                        item.Draw(context.Graphics, actual);
                    }

                    // Advances by the entry's width whether or not it was drawn, so hidden entries
                    // still push later ones right.
                    rect.Offset(rect.Width, 0);
                }
            }
        }

        public static void DrawCotnent(Graphics g, RectangleF bounds, WordList words, Font font)
        {
            DrawCotnentLocal(g, bounds, words, font);
        }

        public static void DrawCotnent(Graphics g, RectangleF bounds, string text, Font font)
        {
            // Wraps the text in a WordList and takes the same path as the list overload.
            DrawCotnent(g, bounds, new WordList(text), font);
        }

        public static Size CalcContentSize(Graphics g, WordList words, Font font)
        {
            if (words == null || words.Count == 0)
            {
                return Size.Empty;
            }

            var actual = Size.Empty;

            using (var context = new DrawContext(g, font))
            {
                IList<ISymbolBase> list = ParseWordList(context, words);

                // Entry widths are already whole numbers, so the width is their exact sum; heights
                // can be fractional, so the tallest one is rounded up, e.g. 15.2 to 16.
                actual.Width = (int)Math.Ceiling(list.Sum(item => item.CharSize.Width));
                actual.Height = (int)Math.Ceiling(list.Max(item => item.CharSize.Height));
            }

            return actual;
        }

        /// <summary>
        /// Symbols and umlauts look up an image by their code; numbering words get the shared mark
        /// image whatever their code; a null word or any other type gives no image and false.
        /// </summary>
        private static bool TryGetThumbnailImage(Word word, out Image? image)
        {
            if (word == null)
            {
                image = null;
                return false;
            }

            switch (word.Type)
            {
                case WordType.Symbol:
                case WordType.Umlaut:
                    return TextHelper.TryGetSymbolImage(word.Code, out image, false);

                case WordType.Numbering:
                    return TextHelper.TryGetNumberingMarkImage(out image);
            }

            image = null;
            return false;
        }

        private static IList<ISymbolBase> ParseWordList(DrawContext context, WordList words)
        {
            // One entry per word, in word order, with the list sized to the word count up front.
            var list = new List<ISymbolBase>(words.Count);

            foreach (var word in words)
            {
                if (!CanDrawAsText(word))
                {
                    // テキストとして描画できない文字（画像）
                    var symbol = new SymbolImage(context, word);
                    list.Add(symbol);
                }
                else
                {
                    // テキストとして描画できる文字（グリフ）
                    var symbol = new SymbolGlyph(context, word);
                    list.Add(symbol);
                }
            }

            return list;
        }
    }
}
