/*
 * Draws a scrollable, zoomable preview of a document's blocks, laid out side by side as table
 * rows, with media artwork behind each group and cell text drawn from glyph images or the preview
 * font. UpdatePreview is the entry point: it stores the document, groups its blocks by their
 * cell-merge types, builds the running width table and the scroll size, and configures the glyph
 * manager. OnPaint then reads that shared state and draws only the groups inside the clip area.
 * Zoom changes go through ZoomAt, which keeps a chosen point in view, recomputes the scroll size
 * and raises MagnificationChanged. MergedBlocks and CumulativeBlocksWidth must be built before
 * painting, or before reading Magnification while a document is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Preview
{
	/// <summary>
	/// <para>印刷イメージを表示するコントロールクラスです。</para>
	/// <para>影響を受けるプロパティ: <c>CurrentDocument</c>、<c>MergedBlocks</c>、<c>CumulativeBlocksWidth</c>、<c>CharSpacing</c>、<c>Magnification</c>、<c>AutoScrollMinSize</c></para>
	/// </summary>
	internal class TableScrollableControl : PreviewBaseControl
	{
		/// <summary>
		/// 罫線の太さ[パーセル]
		/// </summary>
		private const int _lineWidth = 2;

		/// <summary>
		/// 表示倍率
		/// </summary>
		private float _magnification;

		/// <summary>
		/// ズームトグル
		/// </summary>
		private bool _zoomToggle;

		/// <summary>
		/// グリフを管理するクラスのインスタンス
		/// </summary>
		private readonly GlyphManager _glyphManager;

		/// <summary>単票プレビューでのブロックレイアウトエラー</summary>
		private LayoutError _blockLayoutError;

		/// <summary>必要なデザイナー変数です。</summary>
		private IContainer components = null;

		/// <summary>Magnificationプロパティが変化した時に発生するイベント</summary>
		public event EventHandler<MagnificationChangedEventArgs> MagnificationChanged;

		/// <summary>ズームトグルが変更された時に発生するイベント</summary>
		public event EventHandler ZoomToggleChanged;

		/// <summary>プレビューで表示されているドキュメント</summary>
		protected Document CurrentDocument { get; set; }

		/// <summary>媒体の情報</summary>
		protected MediaOption Media => CurrentDocument.MediaOption;

		/// <summary>印字形式</summary>
		protected PrintFormat Format => CurrentDocument.PrintFormat;

		/// <summary>媒体の高さ</summary>
		[Browsable(false)]
		protected uint MediaHeight => Media.PreviewWidth;

		/// <summary>ブロックを合成した集合</summary>
		[Browsable(false)]
		protected List<List<Block>> MergedBlocks { get; set; }

		/// <summary>過去のブロックの長さの合計を累積した集合</summary>
		[Browsable(false)]
		protected List<decimal> CumulativeBlocksWidth { get; set; }

		/// <summary>文字間隔[パーセル]</summary>
		[Browsable(false)]
		protected int CharSpacing => Format.CharSpan.GetStepSize();


		/// <summary>サポートされている倍率の集合</summary>
		[Browsable(false)]
		public static IEnumerable<float> SupportedMagnifications => PreviewHelper.SupportedMagnifications;


		/// <summary>表示倍率の取得または設定</summary>
		[Browsable(false)]
		[DefaultValue(1F)]
		public float Magnification
		{
			get
			{
				// With no current document in the application model, the getter reports 1 without
				// touching CumulativeBlocksWidth; otherwise that list must already exist for the
				// Last() call below.
				if (AppModel.CurrentDoc == null) return 1F;

				// 表示倍率
				float retValue = _magnification;

				// 印字物の横幅[ピクセル]
				var docWidth = MillimetersToMonitorPixelWidth(CumulativeBlocksWidth.Last().LocalToPreview());
				// 印字物の縦幅[ピクセル]
				var docHeight = HardwarePixelsToMonitorPixelHeight(MediaHeight);

				// 表示倍率の値は、ClientSizeをプレビューのサイズで割ることで算出(フィットオプションの挙動など)
				switch (_magnification)
				{
					// 最小化表示
					case PreviewHelper.FitToWidthMagnification:
						// Fit-to-width divides the client width, less the side margins, by the
						// document's pixel width at magnification 1; e.g. a 1000-pixel client,
						// margins of 20 each and a 480-pixel document give (1000 - 40) / 480 = 2.
						retValue = (ClientRectangle.Width - (PreviewMargin.Left + PreviewMargin.Right)) / docWidth; // 用紙の横幅をプレビュー枠内に収める
						break;

					// ページ単位で表示
					case PreviewHelper.FitToHeightMagnification:
						// Fit-to-height does the same with the client height and the media height,
						// so the whole media height fits the view; any other stored value is
						// returned unchanged.
						retValue = (ClientRectangle.Height - (PreviewMargin.Top + PreviewMargin.Bottom)) / docHeight; // 用紙全体をちょうどプレビューエリア内に表示
						break;
				}

				return retValue;
			}

			set
			{
				// Without a current document the value is silently ignored. The fit-to-width
				// sentinel is exempt from the positivity check, and every other value must be
				// greater than zero.
				if (AppModel.CurrentDoc == null) return;
				// マイナス無限大、またはゼロよりも大きいことが必須
				if (value != PreviewHelper.FitToWidthMagnification && value <= 0F) throw new ArgumentOutOfRangeException(nameof(Magnification));

				if (_magnification != value)
				{
					// The zoom origin is the centre of the visible content: half of the client
					// size, or half of the scroll size when the content is smaller; e.g. a client
					// 800 wide with content 600 wide gives X = 300.
					var pos = new PointF
					{
						X = Math.Min(ClientSize.Width, AutoScrollMinSize.Width) / 2F,
						Y = Math.Min(ClientSize.Height, AutoScrollMinSize.Height) / 2F
					};
					// Setting the same value again does nothing; otherwise ZoomAt stores the
					// value, rescrolls and raises MagnificationChanged.
					ZoomAt(Point.Round(pos), value);
				}
			}
		}

		/// <summary>ズームトグルの取得または設定</summary>
		[Browsable(false)]
		public bool ZoomToggle
		{
			get => _zoomToggle;

			set
			{
				// The event is raised only on an actual change, so setting the same value twice
				// notifies once.
				if (_zoomToggle != value)
				{
					_zoomToggle = value;

					OnZoomToggleChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>プレビュー表示での縦方向の倍率の取得</summary>
		[Browsable(false)]
		public float MagnificationY
		{
			get
			{
				var mag = Magnification;
				// This ratio is the magnification at which MediaHeight hardware pixels map to
				// exactly 2 device pixels under the vertical scale used in OnPaint, so the
				// vertical scale never drops below that floor; with MediaHeight 0 the plain
				// Magnification is used.
				if (MediaHeight > 0U) mag = 2U * Constants.HardwareDpi * MonitorHeight / (25.4F * MediaHeight * MonitorResY);
				return Math.Max(mag, Magnification);
			}
		}

		/// <summary>全体プレビューかどうか</summary>
		protected bool WholeViewMode { get; set; }

		/// <summary>レイアウトエラー</summary>
		[Browsable(false)]
		public LayoutError LayoutError { get; set; }

		/// <summary>単票プレビューでのブロックレイアウトエラー</summary>
		[Browsable(false)]
		public LayoutError BlockLayoutError => _blockLayoutError;

		/// <summary>グリフを管理するクラスのインスタンス</summary>
		protected GlyphManager GlyphManager => _glyphManager;

		/// <summary>プレビュー内のマージン</summary>
		private Padding PreviewMargin => !WholeViewMode ? PreviewHelper.BlockPreviewMargin : PreviewHelper.WholePreviewMargin;


		/// <summary>コンストラクタ</summary>
		public TableScrollableControl()
		{
			// サイズ変更時に再描画する
			SetStyle(ControlStyles.ResizeRedraw, true);

			// The glyph manager is created once and kept for the control's lifetime; UpdatePreview
			// reconfigures it for each document.
			_glyphManager = new GlyphManager();
			InitializeComponent();

			// Magnification starts at 1 until ZoomAt replaces it.
			_magnification = 1F;
		}

		/// <summary>
		/// MagnificationChangedイベントを発生させる
		/// </summary>
		/// <param name="e">イベント情報</param>
		protected virtual void OnMagnificationChanged(MagnificationChangedEventArgs e)
		{
			MagnificationChanged?.Invoke(this, e);
		}

		/// <summary>
		/// ZoomToggleChangedイベントを発生させる
		/// </summary>
		/// <param name="e">イベント情報</param>
		protected virtual void OnZoomToggleChanged(EventArgs e)
		{
			ZoomToggleChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Paint イベントを発生させます。
		/// 継承クラスがコントロールの描画を制御できるようにするには、OnPaint をオーバーライドします。
		/// オーバーライドされたメソッドでは、必ず、継承された OnPaint メソッドを呼び出すようにしてください。
		/// これにより、登録されているデリゲートが確実に呼び出されます。
		/// </summary>
		/// <param name="pe">イベント データを格納している PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			if (pe == null) throw new ArgumentNullException(nameof(pe), @"Parameter cannot be null.");

			base.OnPaint(pe);

			// ブロック･ページが無い場合
			if (MergedBlocks == null || MergedBlocks.Count == 0) return;

			// 単票プレビューでエラーあり
			if (!WholeViewMode && LayoutError != 0 && _blockLayoutError != 0)
			{
				// Reached only in single-block mode when both LayoutError and the current block's
				// error are non-zero. The message is drawn inside the margins, and clearing
				// AutoScrollMinSize removes the scroll bars while the message is shown.
				var rect = ClientRectangle;
				rect.Deflate(PreviewMargin);
				PreviewHelper.ShowError(pe.Graphics, rect, Font.FontFamily, _blockLayoutError);
				AutoScrollMinSize = Size.Empty;
				return;
			}

			// 描画位置修正に使うポイント
			var fixPoint = new SizeF(-AutoScrollPosition.X + PreviewMargin.Left, -AutoScrollPosition.Y + PreviewMargin.Top);
			// In whole view, an axis whose content is smaller than the client is centred instead
			// of offset by scroll and margin; e.g. client width 800, content 600 and margins 10 +
			// 10 give (800 - 600 + 20) / 2 = 110, using integer division.
			if (WholeViewMode)
			{
				// 全体プレビュー時の中央寄せ
				if (AutoScrollMinSize.Width < ClientSize.Width) fixPoint.Width = (ClientSize.Width - AutoScrollMinSize.Width + PreviewMargin.Left + PreviewMargin.Right) / 2;
				if (AutoScrollMinSize.Height < ClientSize.Height) fixPoint.Height = (ClientSize.Height - AutoScrollMinSize.Height + PreviewMargin.Top + PreviewMargin.Bottom) / 2;
			}

			// プレビュー全体を平行移動させる
			pe.Graphics.TranslateTransform(fixPoint.Width, fixPoint.Height);
			// 画面の解像度による倍率を考慮し、プレビュー全体を表示倍率に合わせて拡大縮小させる
			pe.Graphics.ScaleTransform(
				Magnification * 25.4F * MonitorResX / MonitorWidth / Constants.HardwareDpi,
				MagnificationY * 25.4F * MonitorResY / MonitorHeight / Constants.HardwareDpi);

			// 再描画が必要な部分のみ抽出
			RectangleF visibleRange;
			// Inverting the combined translate and scale maps the clip rectangle back into
			// hardware-pixel drawing units, so groups can be compared directly with the cumulative
			// widths and those outside the clip skipped.
			using (var matrix = pe.Graphics.Transform)
			{
				matrix.Invert();

				var points = new[]
				{
					new PointF(pe.ClipRectangle.Left, pe.ClipRectangle.Top),
					new PointF(pe.ClipRectangle.Right, pe.ClipRectangle.Bottom)
				};
				matrix.TransformPoints(points);

				visibleRange = RectangleF.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
			}

			// ブロック描画
			for (int i = 0, j = 0; i < MergedBlocks.Count; ++i)
			{
				// j is the flat index of the group's first block, so entries j and j + Count of
				// CumulativeBlocksWidth bound the group; with lengths 10, 20 and 5 split into
				// groups [10, 20] and [5], the bounds are 0 to 30 and 30 to 35 millimetres.
				float left = CumulativeBlocksWidth[j].MillimetersToPixels(Constants.HardwareDpi);
				float right = CumulativeBlocksWidth[j + MergedBlocks[i].Count].MillimetersToPixels(Constants.HardwareDpi);
				// Once a group starts past the visible right edge, the loop stops and treats later
				// groups as further right; a group wholly left of the view only advances j.
				if (visibleRange.Right < left) break;
				if (visibleRange.Left > right)
				{
					j += MergedBlocks[i].Count;
					continue;
				}

				// 罫紙の描画

				// 媒体画像を取得
				var mediaImage = PreviewHelper.GetMediaImage(Media, Format.PitchCut);
				// A fresh media image is fetched for each drawn group and disposed after use; when
				// none is returned, the cells are drawn without artwork.
				if (mediaImage != null)
				{
					// プレビュー画像化
					var width = (int)right - (int)left;
					var height = (int)MediaHeight;
					// The artwork is stretched to the group's width in whole drawing units and to
					// MediaHeight, then drawn at the group's left edge from the top.
					using (var newImage = new Bitmap(mediaImage, width, height))
					{
						// 16bit画像が正しく描画されないので、一旦32bit画像にしてから描画
						using (var image = newImage.Clone(Rectangle.FromLTRB(0, 0, width, height), PixelFormat.Format32bppRgb))
						{
							pe.Graphics.DrawImage(image, left, 0); // プレビュー描画
						}
					}

					mediaImage.Dispose();
				}

				// 保持領域描画
				DrawMergedBlock(pe.Graphics, CumulativeBlocksWidth[j], MergedBlocks[i]);
				// j must advance by the group's block count on every path, so the next group reads
				// its own bounds.
				j += MergedBlocks[i].Count;
			}
		}

		/// <summary>
		/// ブロック描画
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="offset">描画位置</param>
		/// <param name="mergedBlock">描画するブロック</param>
		protected void DrawMergedBlock(Graphics g, decimal offset, List<Block> mergedBlock)
		{
			// ブロック分割表示
			var instructionHeight = new int[3] {0, 0, 0};
			// Rows are sized by the largest used line count in the group. PrintableStep is split
			// evenly, and the integer remainder goes to the second row; e.g. 101 gives 50/51 for
			// two rows and 33/35/33 for three.
			var maxCount = mergedBlock.Max(b => b.UsedLineCount);
			switch (maxCount)
			{
				case 1:
					instructionHeight[0] = (int) Media.PrintableStep;
					break;
				case 2:
					instructionHeight[0] = (int) Media.PrintableStep / 2;
					instructionHeight[1] = (int) Media.PrintableStep - instructionHeight[0];
					break;
				case 3:
					instructionHeight[0] = instructionHeight[2] = (int) Media.PrintableStep / 3;
					instructionHeight[1] = (int) Media.PrintableStep - instructionHeight[0] * 2;
					break;
			}

			// ブロックの幅
			var blockLengths = mergedBlock.Select(b => b.Length).ToArray();

			// 上下の罫の太さの半分
			var lineTop = (int)(Media.PreviewWidth - Media.PrintableStep) / 2;

			// The stack holds each cell's opening line and top-left corner until the block that
			// closes the cell is reached, so a horizontally merged cell spans every block from its
			// Top line to its End line in the same row.
			var stack = new Stack<(Line, PointF)>();

			// left and right are the group's outer edges in hardware pixels. Rows begin at
			// lineTop, which is half of PreviewWidth minus PrintableStep, centring the printable
			// band on the media.
			var left = offset.MillimetersToPixels(Constants.HardwareDpi);
			var right = (offset + blockLengths.Sum()).MillimetersToPixels(Constants.HardwareDpi);

			using (var pen = new Pen(Color.Black, _lineWidth))
			{
				for (int i = 0; i < mergedBlock.Max(b => b.UsedLineCount); ++i)
				{
					// lineTop：行の上端位置
					// instructionHeight：各列の高さ
					int bottom = lineTop + instructionHeight[i];

					// 集合描画
					var prevBlockRight = offset;
					for (var j = 0; j < mergedBlock.Count; ++j)
					{
						var blockRight = prevBlockRight + blockLengths[j];

						// スタックに入れる行の条件
						// 連結しない行、または連結を開始する行
						if (mergedBlock[j].Lines[i].CellMergeType == CellMergeType.None ||
						    mergedBlock[j].Lines[i].CellMergeType == CellMergeType.Top)
						{
							// セルの左上の座標
							var x = prevBlockRight.MillimetersToPixels(Constants.HardwareDpi);
							// A None or Top line records where its cell starts: the current
							// block's left edge at the row's top. A None or End line then pops the
							// latest start and draws the cell up to this block's right edge with
							// its left rule, so a None line pushes and pops itself in the same
							// step.
							stack.Push((mergedBlock[j].Lines[i], new PointF(x, lineTop)));
						}

						// スタックから行を取り出す条件
						// 連結しない行、または連結を終了する行
						if (mergedBlock[j].Lines[i].CellMergeType == CellMergeType.None ||
						    mergedBlock[j].Lines[i].CellMergeType == CellMergeType.End)
						{
							// 出力用
							var pair = stack.Pop();

							// インストラクションを出力
							DrawCell(g, RectangleF.FromLTRB(pair.Item2.X, pair.Item2.Y, blockRight.MillimetersToPixels(Constants.HardwareDpi), bottom),
								pair.Item1);
							// 左罫表示
							g.DrawLine(pen, pair.Item2.X, pair.Item2.Y, pair.Item2.X, bottom);
						}

						// 次のブロック幅用の計算式
						prevBlockRight = blockRight;
					}

					// A cell whose Top line has no matching End in this group is still on the
					// stack after the last block, and it is closed at the group's right edge.
					if (stack.Count > 0)
					{
						var x = (offset + blockLengths.Sum()).LocalToPreview().MillimetersToPixels(Constants.HardwareDpi);
						var pair = stack.Pop();
						DrawCell(g, RectangleF.FromLTRB(pair.Item2.X, pair.Item2.Y, x, bottom), pair.Item1);
						// 左罫表示
						g.DrawLine(pen, pair.Item2.X, pair.Item2.Y, pair.Item2.X, bottom);
					}

					// Each row gets the group's right rule, and every row after the first gets a
					// separator along its top; the first row gets no top line here.
					g.DrawLine(pen, right, lineTop, right, bottom);

					if (i > 0)
					{
						g.DrawLine(pen, left, lineTop, right, lineTop);
					}

					// The next row starts where this one ended.
					lineTop = bottom;
				}

				// ブロックが改頁ならば、改頁線を描画する
				if (mergedBlock[0].IsEndPlate)
				{
					// When the group's first block is an end plate, the left and right rules
					// continue one PrintableStep below the last row.
					var rect = Rectangle.FromLTRB((int)left, lineTop, (int)right, lineTop + (int)Media.PrintableStep);
					g.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
					g.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);
				}
			}
		}
		

		/// <summary>
		/// AutoScrollMinSize プロパティを更新します。
		/// AutoScrollMinSize プロパティは再度描画が呼ばれたときに更新されるようになっているので、プロパティを取得する直前に呼び出しましょう。
		/// 場所によっては、表示倍率が変更されているのにもかかわらず AutoScrollMinSize プロパティの値が更新されていないことがあるかもしれません。
		/// </summary>
		private void UpdateAutoScrollMinSize()
		{
			// The width is the total block length converted from preview millimetres to monitor
			// pixels, and the height is the media height in monitor pixels. Each is scaled by
			// Magnification, rounded, and padded with the margins on both sides. In fit modes
			// Magnification itself comes from the client size, so the fitted axis matches the
			// client up to rounding.
			var size = new Size
			{
				Width = (int)Math.Round(MillimetersToMonitorPixelWidth(MergedBlocks.SelectMany(mb => mb).Sum(b => b.Length).LocalToPreview()) * Magnification),
				Height = (int)Math.Round(HardwarePixelsToMonitorPixelHeight(MediaHeight) * Magnification)
			};
			size.Width += PreviewMargin.Left + PreviewMargin.Right;
			size.Height += PreviewMargin.Top + PreviewMargin.Bottom;
			AutoScrollMinSize = size;
		}

		/// <summary>
		/// 行データのインストラクションを描画します。
		/// </summary>
		/// <param name="g">描画対象のグラフィックス オブジェクト。</param>
		/// <param name="rectangle">オブジェクトが表示される矩形。</param>
		/// <param name="line">描画する行データ。</param>
		protected void DrawCell(Graphics g, RectangleF rectangle, Line line)
		{
			// The cell box is the line's character step size, and its height also becomes the
			// fallback font's pixel size.
			var charHeightWidth = line.CharSize.GetStepSize();

			// Width ratio scales the glyph cell: Half halves it, ThreeQuarters takes three quarters with
			// integer arithmetic (10 becomes 7), Double doubles it; other values keep the step size.
			switch (line.CharWidth)
			{
				case CharWidth.Half:
					charHeightWidth.Width /= 2;
					break;
				case CharWidth.ThreeQuarters:
					charHeightWidth.Width *= 3;
					charHeightWidth.Width /= 4;
					break;
				case CharWidth.Double:
					charHeightWidth.Width *= 2;
					break;
			}

			// 文字列幅
			var strWidth = line.WordList.Count * (charHeightWidth.Width + CharSpacing) - CharSpacing;

			// 文字列左上位置
			var left = rectangle.Left + (rectangle.Width - strWidth) / 2.0F;
			// The run of characters is centred in the cell. Its width is the word count times
			// (width + spacing) minus one trailing spacing; e.g. 3 words 10 wide with spacing 2
			// give 34. The top centres one character height.
			var top = rectangle.Top + (rectangle.Height - charHeightWidth.Height) / 2.0F;

			var charRect = new RectangleF(left, top, charHeightWidth.Width, charHeightWidth.Height);

			// The font, brush and attributes live only for this call and are shared by every
			// character in the line.
			using (var font = new Font(Resources.PreviewFontName, charHeightWidth.Height, FontStyle.Regular, GraphicsUnit.Pixel))
			using (var brush = new SolidBrush(ForeColor))
			using (var attributes = new ImageAttributes())
			{
				// The remap table recolours black glyph pixels to ForeColor, so glyph images
				// follow the control's text colour as the font fallback does.
				var colorMap = new[]
				{
					new ColorMap
					{
						OldColor = Color.Black,
						NewColor = ForeColor
					}
				};
				attributes.SetRemapTable(colorMap);

				// Each expanded word takes one cell. The three points are the cell's upper-left,
				// upper-right and lower-left corners, which DrawImage and Matrix use as the target
				// parallelogram.
				foreach (var word in line.GetExpandedWords(0))
				{
					var charRectPoints = new[] { new PointF(charRect.Left, charRect.Top), new PointF(charRect.Right, charRect.Top), new PointF(charRect.Left, charRect.Bottom) };

					// A glyph image is copied so that it can be made transparent, then stretched
					// into the cell; this method disposes the image that GetGlyph returns.
					if (GlyphManager.GetGlyph(word.ToString(), out var image))
					{
						using (var bmp = new Bitmap(image))
						{
							bmp.MakeTransparent();
							g.DrawImage(bmp, charRectPoints, new RectangleF(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel, attributes);
						}
						image.Dispose();
					}
					else
					{
						// Without a glyph, the text is measured in the preview font, and a matrix
						// maps that measured box onto the cell, stretching the character to fill
						// it; the graphics container confines this transform to the one character.
						var textSize = g.MeasureString(word.ToString(), font);
						var layoutRectangle = new RectangleF(charRect.Left, charRect.Top, textSize.Width, textSize.Height);

						var container = g.BeginContainer();
						using (var matrix = new Matrix(layoutRectangle, charRectPoints))
						{
							g.MultiplyTransform(matrix);
						}
						g.DrawStringAntiAlias(word.ToString(), font, brush, layoutRectangle.Left, layoutRectangle.Top);
						g.EndContainer(container);
					}

					// The next cell starts one character width plus CharSpacing to the right.
					charRect.Offset(charHeightWidth.Width + CharSpacing, 0);
				}
			}
		}

		/// <summary>
		/// MouseClickイベントを発生させます。
		/// 継承クラスがマウス・クリックを処理できるようにするには、OnMouseClick をオーバーライドします。
		/// オーバーライドされたメソッドは、次の重要な処理を実行する必要があります:
		/// 最初に継承された OnMouseClick メソッドへの呼び出しを行います。
		/// これにより、このイベントを受け取るために登録されているデリゲートが呼び出されることが保証されます。
		/// </summary>
		/// <param name="e">イベントのデータを格納している MouseEventArgs。</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (e == null) throw new ArgumentNullException(nameof(e), @"Parameter cannot be null.");

			base.OnMouseClick(e);

			// With ZoomToggle on, a click inside the client area zooms about the click point. The
			// left button moves to the first supported magnification above the current one in
			// enumeration order, and the right button moves to the last one below it; at the
			// largest or smallest value nothing happens.
			if (ZoomToggle)
			{
				// クライアント領域内でクリックされたとき
				if (ClientRectangle.Contains(e.Location))
				{
					// マウスボタンの値で左クリックか右クリックか判別
					switch (e.Button)
					{
						case MouseButtons.Left:  // 左クリックの場合
							// 最大倍率より小さいときは一段階拡大する
							if (Magnification < SupportedMagnifications.Max())
							{
								ZoomAt(e.Location, SupportedMagnifications.First(m => Magnification < m));
							}
							break;

						case MouseButtons.Right:  // 右クリックの場合
							// 最小倍率より大きいときは一段階縮小する
							if (SupportedMagnifications.Min() < Magnification)
							{
								ZoomAt(e.Location, SupportedMagnifications.Last(m => m < Magnification));
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// 指定した座標で表示倍率を変更する
		/// </summary>
		/// <param name="center">倍率変更の起点とする点</param>
		/// <param name="magnification">変更先の倍率</param>
		private void ZoomAt(Point center, float magnification)
		{
			// 起点位置。起点を変えないように表示位置を調整する
			float x = center.X + AutoScrollPosition.X;
			// x and y start as the zoom point shifted by the scroll position. The next steps
			// remove the leading margin, or, in whole view without a scroll bar on that axis, half
			// of the client space left over.
			float y = center.Y + AutoScrollPosition.Y;

			// 起点位置を調整する
			if (!WholeViewMode || HScroll)
			{
				x -= PreviewMargin.Left;
			}
			else
			{
				x -= (ClientSize.Width - AutoScrollMinSize.Width) / 2;
			}

			if (!WholeViewMode || VScroll)
			{
				y -= PreviewMargin.Top;
			}
			else
			{
				y -= (ClientSize.Height - AutoScrollMinSize.Height) / 2;

			}

			// ズーム前の倍率で起点を割り、現在の倍率の値に戻す
			x /= Magnification;
			// Division uses the old magnification, because _magnification is replaced only
			// afterwards, so x and y become positions at magnification 1; e.g. 300 at
			// magnification 2 becomes 150.
			y /= Magnification;

			// 倍率を変更するとプレビュー全体のサイズが変わるので、自動スクロール領域を再計算
			_magnification = magnification;
			// Magnification read after this reflects the new value, which in fit modes is computed
			// from the client size. The scroll size is updated before AutoScrollPosition is set,
			// so the new position is not limited by the old scroll range.
			UpdateAutoScrollMinSize();

			// 起点位置を拡大する
			x *= Magnification;
			// Scaling by the new magnification gives the point's position in the zoomed content;
			// e.g. 150 at magnification 3 becomes 450. The margin is added back only on axes with
			// a scroll bar.
			y *= Magnification;
			if (HScroll)
			{
				x += PreviewMargin.Left;
			}
			if (VScroll)
			{
				y += PreviewMargin.Top;
			}

			// 起点がおかしくならないように調整する
			x -= ClientSize.Width / 2F;
			// Subtracting half the client size puts the zoom point at the view's centre, and
			// negative results are clamped to zero; e.g. 450 in an 800-pixel-wide client gives 50.
			y -= ClientSize.Height / 2F;
			x = Math.Max(0, x);
			y = Math.Max(0, y);
			var pos = Point.Round(new PointF(x, y));
			AutoScrollPosition = pos;

			// The event carries the effective magnification and the scroll position as the control
			// applied it.
			OnMagnificationChanged(new MagnificationChangedEventArgs(Magnification, AutoScrollPosition));

			Invalidate();
		}

		/// <summary>
		/// SizeChanged イベントを発生させます。
		/// 継承されたコントロールは、このメソッドをオーバーライドして、このイベントを処理できます。
		/// 継承されたクラスでこのメソッドをオーバーライドする場合は、必ず、このメソッドの基本クラス バージョンを呼び出して、登録されているデリゲートにイベントを送信してください。
		/// </summary>
		/// <param name="e">EventArgs（空のイベントを表します）。</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			// 座標が変わった場合にはスクロールイベントを発生させる
			var oldX = AutoScrollPosition.X;

			// oldX is read before the base call, which can move the scroll position when the
			// client size changes.
			base.OnSizeChanged(e);

			// プレビュー最小化 float.NegativeInfinity や　ページ単位表示 float.PositiveInfinity の場合は倍率を再計算する
			if (_magnification == PreviewHelper.FitToWidthMagnification || _magnification == PreviewHelper.FitToHeightMagnification)
			{
				// In fit modes the effective magnification follows the client size, so the scroll
				// size is recomputed, listeners get the new value and the view is repainted.
				UpdateAutoScrollMinSize();
				OnMagnificationChanged(new MagnificationChangedEventArgs(Magnification, AutoScrollPosition));
				Invalidate();
			}
			else if (oldX != AutoScrollPosition.X)
			{
				// Otherwise, a horizontal shift caused by resizing is reported as a thumb-position
				// scroll; vertical changes raise nothing here.
				var evt = new ScrollEventArgs(ScrollEventType.ThumbPosition, oldX, AutoScrollPosition.X);
				OnScroll(evt);
			}
		}

		/// <summary>
		/// プレビュー画像を再描画
		/// </summary>
		/// <param name="document">プレビューに表示するドキュメント</param>
		/// <param name="wholeViewMode">全体プレビューならtrue</param>
		public void UpdatePreview(Document document, bool wholeViewMode)
		{
			// CurrentDocument must be set first, because Format and Media below read through it.
			// The scroll position is reset to the origin for each new preview.
			CurrentDocument = document;
			WholeViewMode = wholeViewMode;
			AutoScrollPosition = Point.Empty;

			// ブロックを合成する
			MergedBlocks = new List<List<Block>>();
			// In whole view every used block goes into a group. A block whose first
			// MaxLinesInTableMode lines are all Top or None opens a group, and one whose lines are
			// all End or None closes it, so a plain block forms a group by itself; e.g. blocks
			// typed Top, middle, End, None give groups [1, 2, 3] and [4].
			if (WholeViewMode)
			{
				List<Block> blockBuffer = null;
				foreach (var b in document.BlockList.UsedItems)
				{
					// 上から3行のインストラクションをチェックして連結できるブロックかどうかを判定する
					var linesChecked = b.Lines.Take((int)Constants.MaxLinesInTableMode);

					// 連結の開始ブロック、または単独のブロックなら新しい集合を始める
					if (linesChecked.All(l => l.CellMergeType == CellMergeType.Top || l.CellMergeType == CellMergeType.None))
					{
						blockBuffer = new List<Block>();
					}

					blockBuffer.Add(b);

					if (linesChecked.All(l => l.CellMergeType == CellMergeType.End || l.CellMergeType == CellMergeType.None))
					{
						MergedBlocks.Add(blockBuffer);
						blockBuffer = null;
					}
				}

				// A group still open after the last block is kept as it stands.
				if (blockBuffer != null)
				{
					MergedBlocks.Add(blockBuffer);
				}
			}
			else
			{
				// Single-block mode clears both errors first, so they stay zero, and MergedBlocks
				// stays empty, when the current block index is not among the used blocks.
				LayoutError = 0;
				_blockLayoutError = 0;

				// 連結ブロックの最初のブロック
				if (document.BlockList.CurrentBlockIndex < document.BlockList.UsedCount)
				{
					// 纏まっているブロックのうち、一番最初のブロックを探す
					var firstIndex = document.BlockList.UsedItems
						.Select((b, i) => (Block: b, Index: i))
						.Take(document.BlockList.CurrentBlockIndex + 1)
						.Last(x => x.Block.Lines.Take((int)Constants.MaxLinesInTableMode).All(l => l.CellMergeType == CellMergeType.None || l.CellMergeType == CellMergeType.Top)).Index;

					// 纏まっているブロックのうち、一番最後のブロックを探す
					var lastIndex = document.BlockList.UsedItems
						.Select((b, i) => (Block: b, Index: i))
						.Skip(document.BlockList.CurrentBlockIndex)
						.FirstOrDefault(x => x.Block.Lines.Take((int)Constants.MaxLinesInTableMode).All(l => l.CellMergeType == CellMergeType.None || l.CellMergeType == CellMergeType.End))
						.Index;
					// The group runs from the last opening block at or before the current one to
					// the first closing block at or after it. FirstOrDefault yields Index 0 when
					// none closes, and any end index before the current block falls back to the
					// last used block. Take and Skip then keep indices firstIndex to lastIndex
					// inclusive.
					lastIndex = document.BlockList.CurrentBlockIndex <= lastIndex ? lastIndex : document.BlockList.UsedCount - 1;

					// 纏まっているブロックを合成する
					MergedBlocks.Add(document.BlockList.UsedItems.Take(lastIndex + 1).Skip(firstIndex).ToList());

					// 合成したブロックのうち最初のエラー
					Block errorBlock = MergedBlocks.SelectMany(bl => bl).FirstOrDefault(b => b.LayoutError.GetPreviewError() != 0);
					// LayoutError is the first non-zero preview error across the whole group, or
					// zero. The current block's own error is kept separately, and OnPaint shows
					// the message only when both are non-zero.
					LayoutError = errorBlock?.LayoutError.GetPreviewError() ?? 0;
					_blockLayoutError = document.BlockList.CurrentBlock.LayoutError.GetPreviewError();
				}
			}
			// Entry k holds the summed length of the first k blocks in group order, so the list
			// has one more entry than there are blocks; e.g. lengths 10, 20 and 5 give 0, 10, 30
			// and 35.
			CumulativeBlocksWidth = new List<decimal> { 0M };
			foreach (var b in MergedBlocks.SelectMany(bl => bl))
			{
				CumulativeBlocksWidth.Add(CumulativeBlocksWidth.Last() + b.Length);
			}

			// プレビューに表示しているドキュメントからフォント情報を取得
			GlyphManager.Font = Format.PrintFont;
			// The glyph manager takes its font and text options from the new document's print
			// format before the repaint is requested.
			GlyphManager.Vertical = Format.TextDirection == TextDirection.Vertical;
			GlyphManager.ZeroSlash = Format.ZeroSlash;
			GlyphManager.Select69 = Format.Select69;
			GlyphManager.TextHelper = document.TextHelper;
			GlyphManager.Region = document.Region;

			// The scroll size is computed only after the groups and widths exist, because it sums
			// the groups and Magnification reads the last cumulative width.
			UpdateAutoScrollMinSize();
			Invalidate();
		}

		/// <summary>
		/// DpiChangedイベント発生時の事後処理。
		/// </summary>
		public void UpdateWithNewDpi()
		{
			// Nothing happens before the first UpdatePreview.
			if (CurrentDocument == null) return;

			// プレビューのスクロールポジションを現在の位置に近づける処理
			// スクロールポジションの取得とDpi変更以前のサイズの取得
			var newScrollPosition = new PointF(AutoScrollPosition.X, AutoScrollPosition.Y);
			var prevSize = AutoScrollMinSize;

			// Dpi変更後のサイズを取得
			UpdateAutoScrollMinSize();

			// 以前のスクロール位置を、変更後のサイズに合わせて比例で調整
			newScrollPosition.X = newScrollPosition.X * AutoScrollMinSize.Width;
			// The scroll position is scaled by the ratio of the new scroll size to the old one,
			// multiplying before dividing; e.g. 200 with a width going from 1000 to 1500 becomes
			// 300.
			newScrollPosition.Y = newScrollPosition.Y * AutoScrollMinSize.Height;
			newScrollPosition.X /= prevSize.Width;
			newScrollPosition.Y /= prevSize.Height;

			AutoScrollPosition = Point.Round(newScrollPosition);

			// プレビューコントロールの再描画
			Invalidate();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			ResumeLayout(false);
		}
	}
}
