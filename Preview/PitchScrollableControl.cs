/*
 * Shows a horizontally scrolling feed preview of a document's blocks. UpdatePreview must run
 * first. It stores the document, takes copies of the blocks to show, resolves their character
 * sizes, builds the cumulative block edges and sets the scroll range. OnPaint walks those edges
 * against the clip rectangle. For each visible copy of a block it renders the block into an
 * offscreen bitmap with DrawBlock and ApplyEffects, lays it over the media background, and in
 * single-block view draws a dimension line beneath it. Zooming goes through ZoomAt, which stores
 * the raw magnification (possibly a fit-to-width or fit-to-height sentinel), resizes the scroll
 * range, re-centres the view and raises MagnificationChanged.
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
	/// 送りプレビューコントロールの基底クラスを提供します。
	/// </summary>
	internal class PitchScrollableControl : PreviewBaseControl
	{
		/// <summary>
		/// Frame pen width in hardware pixels; ApplyEffects scales it by magnification and monitor
		/// DPI before drawing in bitmap pixels.
		/// </summary>
		private const int _frameLineWidth = 2;
		private const int _underlineWidth = 2;
		/// <summary>
		/// Gap between the text block and its underline, in block pixels; DrawBlock also pushes the
		/// content down by this much when an underline is drawn.
		/// </summary>
		private const int _underlineSpacing = 2;
		/// <summary>
		/// How far the inverted rectangle reaches past the content on every side.
		/// </summary>
		private const int _invertDilation = 2;
		/// <summary>
		/// Height in monitor pixels of the dimension band drawn under each copy in single-block
		/// view.
		/// </summary>
		private const int _projectionLineLength = 24;
		/// <summary>
		/// Width and height of the arrow caps on the dimension line.
		/// </summary>
		private const int _capSize = 4;

		/// <summary>
		/// Raw stored zoom, which may hold a fit sentinel; read it through Magnification to get the
		/// effective factor. The constructor starts it at 1.
		/// </summary>
		private float _magnification;

		#region Properties

		/// <summary>
		/// 送りプレビューの拡大率が変更された後に発生します。
		/// </summary>
		public event EventHandler<MagnificationChangedEventArgs> MagnificationChanged;

		/// <summary>
		/// 表示拡大モードが変更された後に発生します。
		/// </summary>
		public event EventHandler ZoomToggleChanged;

		/// <summary>
		/// 現在のドキュメントです。
		/// </summary>
		protected Document CurrentDocument { get; set; }

		/// <summary>
		/// 媒体設定を表すプロパティ
		/// </summary>
		protected MediaOption Media
		{
			get
			{
				// Dereferences CurrentDocument, so this and every property built on it fail until
				// UpdatePreview has supplied a document.
				return this.CurrentDocument.MediaOption;
			}
		}

		/// <summary>
		/// 印字形式を表すプロパティ
		/// </summary>
		protected PrintFormat Format
		{
			get
			{
				return this.CurrentDocument.PrintFormat;
			}
		}

		/// <summary>
		/// 媒体の垂直寸法を表すプロパティ
		/// </summary>
		[Browsable(false)]
		protected uint MediaHeight
		{
			get
			{
				// The media's PreviewWidth serves as the vertical extent; callers treat it as
				// hardware pixels, using it as the bitmap height and converting it with
				// HardwarePixelsToMonitorPixelHeight.
				return this.Media.PreviewWidth;
			}
		}

		/// <summary>
		/// 媒体幅が印刷幅に平行か否を表すプロパティ
		/// </summary>
		[Browsable(false)]
		protected bool MediaSideways
		{
			get
			{
				// Tube, sleeve and marker-plate media count as sideways; together with
				// VerticalWriting this decides between turning each character (rotChar) and
				// turning the whole block by -90°.
				return this.Media.MediaType.IsTubeOrSleeve()
					|| this.Media.MediaType.IsMarkerPlate();
			}
		}

		private List<Block> _blocks;

		/// <summary>
		/// 現在のブロックへの参照を表すプロパティ
		/// </summary>
		[Browsable(false)]
		protected List<Block> Blocks
		{
			get
			{
				return this._blocks;
			}
			set
			{
				// Only swaps the reference; CumulativeBlocksWidth and the scroll range are rebuilt
				// by UpdatePreview, not here.
				if (this._blocks != value)
				{
					this._blocks = value;
				}
			}
		}

		/// <summary>
		/// 枠の累積幅を表すプロパティ
		/// </summary>
		[Browsable(false)]
		protected List<decimal> CumulativeBlocksWidth { get; set; }

		/// <summary>
		/// サポートされる拡大率を表すプロパティ
		/// </summary>
		public static IEnumerable<float> SupportedMagnifications
		{
			get
			{
				return PreviewHelper.SupportedMagnifications;
			}
		}

		/// <summary>
		/// 拡大率を表すプロパティ
		/// </summary>
		[Browsable(false)]
		public float Magnification
		{
			get
			{
				if (this.CurrentDocument == null)
				{
					return 1.0f;
				}
				var magnification = this._magnification;
				// Fit modes resolve against the current client size on every read: fit-to-width
				// divides the space between the left and right margins by the 1x monitor width of
				// TotalLength. For example, a 1000 px client with 20 px margins and a 480 px
				// length gives 2.0. Fit-to-height also leaves out the 28 px dimension band outside
				// whole view.
				if (magnification == PreviewHelper.FitToWidthMagnification)
				{
					// HorizontalFit
					magnification = (this.ClientRectangle.Width - this.PreviewMargin.Left - this.PreviewMargin.Right)
						/ this.MillimetersToMonitorPixelWidth(this.TotalLength);
				}
				else if (magnification == PreviewHelper.FitToHeightMagnification)
				{
					// VerticalFit
					magnification = (this.ClientRectangle.Height - (this.WholeViewMode ? 0 : 28) - this.PreviewMargin.Top - this.PreviewMargin.Bottom)
						/ this.HardwarePixelsToMonitorPixelHeight(this.MediaHeight);
				}
				return magnification;
			}
			set
			{
				if (this.CurrentDocument == null)
				{
					return;
				}
				// Any value at or below zero other than FitToWidthMagnification throws.
				if (value != PreviewHelper.FitToWidthMagnification && value <= 0.0f)
				{
					throw new ArgumentOutOfRangeException("Magnification");
				}
				// The comparison uses the raw stored value, so choosing the same sentinel again
				// does nothing. The zoom centre is the middle of the visible content: half of the
				// smaller of the client size and the scroll size.
				if (this._magnification != value)
				{
					var zoomCenter = new PointF()
					{
						X = Math.Min(this.ClientSize.Width, this.AutoScrollMinSize.Width) / 2.0f,
						Y = Math.Min(this.ClientSize.Height, this.AutoScrollMinSize.Height) / 2.0f
					};
					this.ZoomAt(Point.Round(zoomCenter), value);
				}
			}
		}

		private bool _zoomToggle;
		/// <summary>
		/// 表示拡大モード中であるか否かを表す値を取得または設定します。
		/// </summary>
		[Browsable(false)]
		public bool ZoomToggle
		{
			get
			{
				return this._zoomToggle;
			}
			set
			{
				if (this._zoomToggle != value)
				{
					// ZoomToggleChanged is raised only on an actual change.
					this._zoomToggle = value;
					this.OnZoomToggleChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プレビュー媒体の幅を表すプロパティ
		/// </summary>
		[Browsable(false)]
		public float TotalLength
		{
			get
			{
				var totalLength = 0m;

				// Auto pitch decides both the source of the length and how it is rounded below.
				var isAdvanceMode = this.Format.AutoPitch == AutoPitch.On;
				// Precedence: edges from UpdatePreview first, then the document's fixed total when
				// auto pitch is off, then the sum of the used blocks' total lengths.
				if (this.CumulativeBlocksWidth != null)
				{
					// UpdatePreview seeds this list with 0, so Last() has a value even with no
					// blocks.
					totalLength = this.CumulativeBlocksWidth.Last();
				}
				else if (isAdvanceMode == false)
				{
					totalLength = this.CurrentDocument.BlockList.FixedTotalLength;
				}
				else
				{
					totalLength = this.CurrentDocument.BlockList.UsedItems
						.Sum(b => this.GetBlockTotalLength(b));
				}

				if (isAdvanceMode)
				{
					// With auto pitch the length is rounded in local units: SDP printers truncate
					// to 0.01, others round up to 0.1. For example, 12.345 becomes 12.34 or 12.4.
					totalLength = this.CurrentDocument.Printer.IsSDP()
							? Math.Truncate (totalLength * 100) / 100
							: Math.Ceiling(totalLength * 10) / 10;
				}
				return LengthConverter.LocalToPreview(totalLength);
			}
		}

		/// <summary>
		/// 部品セットの印刷方法を連綴方式(true)とするか、繰返し方式(false)をするかを表す値を取得します。
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		private bool Collate
		{
			get
			{
				// With PriorSequence numbering OnPaint cycles the sequence index through the
				// copies instead of repeating each value.
				return this.Format.NumberingOrder == NumberingOrder.PriorSequence;
			}
		}

		/// <summary>
		/// 文字の印刷方向を垂直方向(true)とするか、水平方向(false)とするかを表す値を取得します。
		/// </summary>
		[Browsable(false)]
		private bool VerticalWriting
		{
			get
			{
				return this.Format.TextDirection == TextDirection.Vertical;
			}
		}

		/// <summary>
		/// 部品枠に対する文字の余白を取得します。
		/// </summary>
		[DefaultValue(0)]
		[Browsable(false)]
		private int FrameSpacing
		{
			get
			{
				// Twice the BlockFrame value; zero means no frame, which is also a condition for
				// drawing an underline.
				return (int)this.Format.BlockFrame * 2;
			}
		}

		/// <summary>
		/// ホールビューモードであるか否かを表すプロパティ
		/// </summary>
		protected bool WholeViewMode { get; set; }

		/// <summary>
		/// レイアウトエラーを表すプロパティ
		/// </summary>
		[Browsable(false)]
		public LayoutError LayoutError { get; set; }

		/// <summary>
		/// グリフを管理するオブジェクトを取得します。
		/// </summary>
		protected GlyphManager GlyphManager
		{
			get { return this._glyphManager; }
		}

		private Padding PreviewMargin
		{
			get
			{
				// Whole view and single-block view use different margins, and every layout
				// calculation reads them through this property.
				return this.WholeViewMode
					? PreviewHelper.WholePreviewMargin
					: PreviewHelper.BlockPreviewMargin;
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// <see cref="MagnificationChanged"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">送りプレビューの新しい拡大率</param>
		public virtual void OnMagnificationChanged(MagnificationChangedEventArgs e)
		{
			this.MagnificationChanged?.Invoke(this, e);
		}

		/// <summary>
		/// <see cref="ZoomToggleChanged"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納している <see cref="EventArgs"/></param>
		public virtual void OnZoomToggleChanged(EventArgs e)
		{
			this.ZoomToggleChanged?.Invoke(this, e);
		}
		#endregion

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		IContainer components;

		/// <summary>
		/// 送りプレビューコントロールを初期化します。
		/// </summary>
		public PitchScrollableControl()
		{
			// Repaints the whole control on resize, since fit zoom and whole-view centring depend
			// on the client size.
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this._glyphManager = new GlyphManager();
			// Starts at 1x until a zoom is chosen.
			this._magnification = 1;
			this.InitializeComponent();
		}

		/// <summary>
		/// Lower bound for copyRect, so the resized background bitmap is never requested with a
		/// zero width or height.
		/// </summary>
		private static readonly Size MinImgSize = new Size(1, 2);

		/// <summary>
		/// スクロール範囲を <see cref="Magnification"/> に従って更新します。
		/// </summary>
		private void UpdateAutoScrollMinSize()
		{
			// Scroll extent is the total length and media height at the current zoom in monitor
			// pixels. Single-block view adds 28 px below the media for dimension lines, and the
			// margins go round it all.
			var scrollMinSize = new Size
			{
				Width = (int)Math.Round(this.MillimetersToMonitorPixelWidth(this.TotalLength * this.Magnification)),
				Height = (int)Math.Round(this.HardwarePixelsToMonitorPixelHeight(this.MediaHeight * this.Magnification))
			};
			if (this.WholeViewMode == false)
			{
				scrollMinSize.Height += 28;
			}
			scrollMinSize.Width += this.PreviewMargin.Left + this.PreviewMargin.Right;
			scrollMinSize.Height += this.PreviewMargin.Top + this.PreviewMargin.Bottom;

			// Assigns only on a real change, so repeated calls with the same layout leave the
			// scroll state alone.
			if (this.AutoScrollMinSize.Width != scrollMinSize.Width
				|| this.AutoScrollMinSize.Height != scrollMinSize.Height)
			{
				this.AutoScrollMinSize = scrollMinSize;
			}
		}

		private GlyphManager _glyphManager;
		/// <summary>
		/// 送りプレビューを描画します。各部品枠の内容をまず <see cref="Bitmap"/> に描画し、
		/// 媒体の背景画像の上に重ねて描画先へ転写します。
		/// 部品枠の縁取りなどの効果は <see cref="ApplyEffects"/> で描画しています。
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			if (pe == null)
			{
				throw new ArgumentNullException("pe", "Parameter cannot be null.");
			}

			base.OnPaint(pe);

			// With no blocks, only the base painting happens.
			if (this.Blocks == null || this.Blocks.Count == 0)
			{
				return;
			}

			// Single-block view shows the layout error text in place of the preview and clears the
			// scroll range; whole view never shows the error.
			if (this.WholeViewMode == false && this.LayoutError != Data.LayoutError.None)
			{
				var errorRect = this.ClientRectangle;
				errorRect.Deflate(this.PreviewMargin);
				PreviewHelper.ShowError(pe.Graphics, errorRect, this.Font.FontFamily, this.LayoutError);
				this.AutoScrollMinSize = Size.Empty;
				return;
			}

			var scrollPosition = this.AutoScrollPosition;
			// The origin moves against the scroll offset (this control's AutoScrollPosition is zero
			// or positive) and by the preview margin.
			var org = new SizeF(-scrollPosition.X + this.PreviewMargin.Left , -scrollPosition.Y + this.PreviewMargin.Top);

			// 全体表示モードの場合には、中央に表示されるように
			// 調整する。
			if (this.WholeViewMode == true)
			{
				// Centres content smaller than the client. AutoScrollMinSize already includes both
				// margins, so they are added back. For example, client 800, scroll width 600,
				// margins 20 and 20 gives (800-600+40)/2 = 120, leaving the 560 px content with
				// 120 px on each side.
				if (this.AutoScrollMinSize.Width < this.ClientSize.Width)
				{
					org.Width = (this.ClientSize.Width - this.AutoScrollMinSize.Width + this.PreviewMargin.Left + this.PreviewMargin.Right) / 2;
				}
				if (this.AutoScrollMinSize.Height < this.ClientSize.Height)
				{
					org.Height = (this.ClientSize.Height - this.AutoScrollMinSize.Height + this.PreviewMargin.Top + this.PreviewMargin.Bottom) / 2;
				}
			}
			// From here on, drawing uses content coordinates, with the media's left edge at x = 0.
			pe.Graphics.TranslateTransform(org.Width, org.Height);

			RectangleF rect;
			// Maps the clip rectangle back through the inverted transform, so the loops below can
			// skip blocks and copies outside it.
			using (var matrix = pe.Graphics.Transform)
			{
				matrix.Invert();
				var pts = new[]
				{
					new PointF(pe.ClipRectangle.Left , pe.ClipRectangle.Top),
					new PointF(pe.ClipRectangle.Right, pe.ClipRectangle.Bottom)
				};
				matrix.TransformPoints(pts);
				rect = RectangleF.FromLTRB(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y);
			}

			// Block edges in monitor pixels; there are Blocks.Count + 1 entries, so index i + 1 is
			// always valid.
			var cumulativeLengths = this.CumulativeBlocksWidth.ConvertAll(
				x => MillimetersToMonitorPixelWidth(LengthConverter.LocalToPreview(x) * this.Magnification));

			for (int i = 0; i < this.Blocks.Count; i++)
			{
				// Edges increase left to right, so once a block starts past the clip, no later
				// block can be visible.
				if (rect.Right < cumulativeLengths[i])
				{
					break;
				}
				if (cumulativeLengths[i + 1] < rect.Left)
				{
					continue;
				}

				var intersection = RectangleF.FromLTRB(cumulativeLengths[i], rect.Top, cumulativeLengths[i + 1], rect.Bottom);
				intersection.Intersect(rect);
				if (intersection.IsEmpty)
				{
					continue;
				}

				// Copy boundaries in local units, starting at this block's left edge; each copy
				// appends its own pitch.
				var copyEdges = new List<decimal>() { this.CumulativeBlocksWidth[i] };
				// A block is drawn Repeat × expanded-numbering-count times.
				int count = GetNumberingExpandedCount(this.Blocks[i]);
				for (int r = 0; r < this.Blocks[i].Repeat * count; r++)
				{
					// By default each sequence value repeats Repeat times: with Repeat 2 and count
					// 3, r = 0..5 gives 0,0,1,1,2,2. Collate cycles them (0,1,2,0,1,2), and with
					// Rotate180 collate keeps pairs together ((r/2) % count gives 0,0,1,1,2,2).
					int seq = r / this.Blocks[i].Repeat;

					if (this.Collate == true)
					{
						seq = r % count;
						if (this.Blocks[i].Rotate180 != Rotate180.Off)
						{
							seq = (r / 2) % count;
						}
					}

					/*ブロックの送り幅*/
					var length = this.GetPitchLength(this.Blocks[i], seq);

					// Pitch can vary with the sequence value, so edges are accumulated one copy at
					// a time.
					copyEdges.Add(copyEdges.Last() + length);

					float left = this.MillimetersToMonitorPixelWidth(LengthConverter.LocalToPreview(copyEdges[r + 0]) * this.Magnification);
					float right = this.MillimetersToMonitorPixelWidth(LengthConverter.LocalToPreview(copyEdges[r + 1]) * this.Magnification);
					// Copies also run left to right, so the same early exit and skip apply at copy
					// level.
					if (rect.Right < left)
					{
						break;
					}
					if (right < rect.Left)
					{
						continue;
					}

					var rotate180 = this.Blocks[i].GetRotate180ForCommand();
					// Even and odd copies rotate differently. Back turns only the odd copies, Front
					// only the even ones, and Off turns neither.
					int angle = (r % 2 == 0)
						? ((rotate180 == Rotate180.Off || rotate180 == Rotate180.Back) ? 0 : 180)
						: ((rotate180 == Rotate180.Off || rotate180 == Rotate180.Front) ? 0 : 180);
					// On non-sideways media, vertical writing turns the whole block a quarter
					// turn; on sideways media DrawBlock turns each character instead.
					if (this.VerticalWriting == true && this.MediaSideways == false)
					{
						angle -= 90;
					}

					// szPreview is the copy's on-screen size at the current zoom; szMedia is its
					// size at hardware DPI.
					var szPreview = new Size()
					{
						Width = (int)right - (int)left,
						Height = (int)this.HardwarePixelsToMonitorPixelHeight(this.MediaHeight * this.Magnification),
					};
					var szMedia = new Size()
					{
						Width = (int)PreviewHelper.MillimetersToPixels(LengthConverter.LocalToPreview(length), Constants.HardwareDpi),
						Height = (int)this.MediaHeight,
					};

					var copyRect = new Rectangle((int)left, 0, Math.Max(MinImgSize.Width, szPreview.Width), Math.Max(MinImgSize.Height, szPreview.Height));

					// The block is rendered at the larger of screen or printer resolution, then
					// scaled into copyRect. This keeps detail when zoomed out.
					var renderSize = szPreview.Width > szMedia.Width ? szPreview : szMedia;
					using (var bmp = new Bitmap(renderSize.Width, renderSize.Height))
					{
						this.DrawBlock(bmp, this.Blocks[i], seq, angle, this.VerticalWriting && this.MediaSideways);

						// Media background for this media and pitch cut, stretched to copyRect;
						// cloning to 32bppRgb drops alpha, so the background is drawn opaque.
						using (var mediaImg = PreviewHelper.GetMediaImage(this.Media, this.Format.PitchCut))
						{
							if (mediaImg != null)
							{
								/*Background*/
								using (var resized = new Bitmap(mediaImg, copyRect.Width, copyRect.Height))
								using (var resizedNoAlpha = resized.Clone(new Rectangle(0, 0, resized.Width, resized.Height), PixelFormat.Format32bppRgb))
								{
									pe.Graphics.DrawImage(resizedNoAlpha, copyRect.Left, copyRect.Top);
								}

								mediaImg.Dispose();
							}

							/*Actual Image*/
							bmp.MakeTransparent(this.BackColor);
							pe.Graphics.DrawImage(bmp, copyRect);
						}
					}

					// Dimension lines appear only in single-block view, in the 28 px band reserved
					// below the media.
					if (this.WholeViewMode == false)
					{
						// PitchPreview用gdi-originはブロック開始位置
						var container = pe.Graphics.BeginContainer();
						// DrawDimension measures from x = 0, so the origin moves to this copy's
						// left edge inside a container that is undone afterwards.
						pe.Graphics.TranslateTransform((int)left, 0);
						this.DrawDimension(pe.Graphics, this.Blocks[i], seq);
						pe.Graphics.EndContainer(container);
					}
				}
			}
		}

		/// <summary>
		/// 部品枠とその文字の描画を行います
		/// </summary>
		/// <param name="bitmap">描画先</param>
		/// <param name="block">部品枠</param>
		/// <param name="seqIndex">部品枠の評価済み連番</param>
		/// <param name="rotAngle">回転角</param>
		/// <param name="rotChar">文字を回転するかどうか</param>
		private void DrawBlock(Bitmap bitmap, Block block, int seqIndex, int rotAngle, bool rotChar)
		{
			// The block's own coordinate space is its pitch in hardware pixels by the media
			// height; all text layout below uses these units.
			var length = this.GetPitchLength(block, seqIndex);

			/* 部品枠の大きさ*/
			var szBlock = new Size()
			{
				Width = (int)PreviewHelper.MillimetersToPixels(
					LengthConverter.LocalToPreview(length), Constants.HardwareDpi),
				Height = (int)this.MediaHeight,
			};

			using (var g = Graphics.FromImage(bitmap))
			{
				/* 背景色で塗りつぶします。*/
				using (var brush = new SolidBrush(this.BackColor))
				{
					g.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				}

				/* 拡大と回転*/
				using (var matrix = new Matrix())
				{
					// Maps block pixels onto the bitmap's actual size and turns the drawing about
					// the block's centre by rotAngle.
					matrix.Scale((float)bitmap.Width / szBlock.Width, (float)bitmap.Height / szBlock.Height);
					matrix.RotateAt(rotAngle, new PointF(szBlock.Width / 2, szBlock.Height / 2));
					g.MultiplyTransform(matrix);
				}

				/* 各行の文字サイズ*/
				var charSizes = new Size[Constants.MaxLines];

				/* 全体のサイズ*/
				var contentSize = new Size();

				/* 描画されているラインの幅と高さを計算*/
				for (int i = 0; i < block.UsedLineCount; ++i)
				{
					var line = block.Lines[i];

					/*文字のサイズ計算*/
					charSizes[i] = line.CharSize.GetStepSize();

					// Sideways vertical text has each character turned, so the cell's width and
					// height swap.
					if (this.VerticalWriting == true && this.MediaSideways == true)
					{
						charSizes[i] = new Size(charSizes[i].Height, charSizes[i].Width);
					}

					switch (line.CharWidth)
					{
					// 1/2倍角
					case CharWidth.Half:
						// Half width: SDP printers round down, others round up. For example, a
						// width of 15 becomes 7 or 8.
						charSizes[i].Width = (this.CurrentDocument.Printer.IsSDP())
							? charSizes[i].Width / 2 : (charSizes[i].Width + 1) / 2;
						break;
					// 3/4倍角
					case CharWidth.ThreeQuarters:
						// Integer arithmetic, so 15 becomes 45 / 4 = 11.
						charSizes[i].Width *= 3;
						charSizes[i].Width /= 4;
						break;
					// 2倍角
					case CharWidth.Double:
						charSizes[i].Width *= 2;
						break;
					}

					var words = line.GetExpandedWords(seqIndex);

					// 文字のサイズ X 文字数
					var rowWidth = words.Count * charSizes[i].Width;
					if (words.Count > 0)
					{
						// 文字間を追加
						rowWidth += block.CharSpan.GetStepSize() * (words.Count - 1);
					}

					// 横幅 最大の行を探す
					contentSize.Width = Math.Max(contentSize.Width, rowWidth);

					//縦サイズを加算する
					contentSize.Height += charSizes[i].Height;
				}

				// Line spans go only between lines, so there is one fewer than the line count.
				if (block.UsedLineCount > 0)
				{
					//行間を追加
					contentSize.Height += block.LineSpan.GetStepSize() * (block.UsedLineCount - 1);
				}

				// 部品枠内の文字群 center
				var originBlock = new Rectangle((szBlock.Width - contentSize.Width) / 2,
											(szBlock.Height - contentSize.Height) / 2,
											contentSize.Width,
											contentSize.Height
				);

				// Same condition under which ApplyEffects draws an underline, leaving room for it
				// below the text.
				if (block.Underline == Underline.On && this.FrameSpacing == 0 && block.InvertBW == InvertBW.Off)
				{
					originBlock.Offset(0, _underlineSpacing);
				}

				// 文字描画
				int y = originBlock.Y;

				// Each step moves y down by the line's height plus the line span, matching the
				// height summed above.
				for (int i = 0; i < block.UsedLineCount; y += charSizes[i].Height + block.LineSpan.GetStepSize(), ++i)
				{
					var words = block.Lines[i].GetExpandedWords(seqIndex);

					var lineWidth = words.Count * charSizes[i].Width;
					if (words.Count > 0)
					{
						lineWidth += block.CharSpan.GetStepSize() * (words.Count - 1);
					}

					//行の左端
					int x = (szBlock.Width - lineWidth) / 2;

					// Font pixel height equals the cell height; the transform below then stretches
					// the measured string to the cell.
					using (var font = new Font(Resources.PreviewFontName, charSizes[i].Height, FontStyle.Regular, GraphicsUnit.Pixel))
					using (var brush = new SolidBrush(this.ForeColor))
					using (var attr = new ImageAttributes())
					{
						// DrawImage使うときに、色替え
						var cm = new[] { new ColorMap() { OldColor = Color.Black, NewColor = this.ForeColor } };
						// Glyph images are black on white; the remap paints their black pixels in
						// ForeColor.
						attr.SetRemapTable(cm);

						for (int j = 0; j < words.Count; j++)
						{
							// Left edge of character j: cell width plus span per preceding
							// character.
							int padLeft = x + j * (charSizes[i].Width + block.CharSpan.GetStepSize());

							Point[] dstPlg;
							// Destination points are upper-left, upper-right and lower-left of the
							// target parallelogram. The rotated set maps the glyph's top edge onto
							// the cell's left side, a quarter turn.
							if (rotChar == true)
							{
								/*もう一回回転しています。*/
								dstPlg = new[]
								{
									new Point(padLeft, y + charSizes[i].Height),
									new Point(padLeft, y),
									new Point(padLeft + charSizes[i].Width, y + charSizes[i].Height),
								};
							}
							else
							{
								dstPlg = new[]
								{
									new Point(padLeft, y),
									new Point(padLeft + charSizes[i].Width, y),
									new Point(padLeft, y + charSizes[i].Height),
								};
							}

							var ch = words[j].Code;

							/* グリフ画像がある文字*/
							Image glyphImage;
							// Characters with a glyph image are drawn from it. Nearest-neighbour
							// scaling keeps its pixel edges sharp, and the previous interpolation
							// mode is put back afterwards.
							if (this.GlyphManager.GetGlyph(ch, out glyphImage))
							{
								using (var bmp = new Bitmap(glyphImage))
								{
									bmp.MakeTransparent();
									var srcRect = new Rectangle(0, 0, bmp.Width, bmp.Height);

									var imode = g.InterpolationMode;
									g.InterpolationMode = InterpolationMode.NearestNeighbor;
									g.DrawImage(bmp, dstPlg, srcRect, GraphicsUnit.Pixel, attr);
									g.InterpolationMode = imode;
								}
								// The image returned by GetGlyph is disposed here after use.
								glyphImage.Dispose();
							}
							else
							{
								/*通常文字*/
								using (var sf = new StringFormat())
								{
									// For rotated characters, those in the region's vertical set
									// are laid out with vertical text direction instead.
									var vertCHars = GlyphManager.GetVerticalChars(this.CurrentDocument.Region);
									if (rotChar && vertCHars.Contains(Char.ConvertToUtf32(ch, 0)))
									{
										sf.FormatFlags |= StringFormatFlags.DirectionVertical;
									}
									// Measured with a layout width of twice the cell height,
									// giving the string rectangle to map onto the cell.
									var dst = g.MeasureString(ch, font, charSizes[i].Height * 2, sf);
									/*Aspect Ratio calculation*/
									var rcString = new RectangleF(padLeft, y, dst.Width, dst.Height);
									// This matrix maps the measured string rectangle onto dstPlg,
									// stretching the text to the cell and applying any rotation; a
									// container limits it to this character.
									using (var matrix = new Matrix(Rectangle.Ceiling(rcString), dstPlg))
									{
										var container = g.BeginContainer();
										g.MultiplyTransform(matrix);
										g.DrawStringAntiAlias(ch, font, brush, rcString, sf);
										g.EndContainer(container);
									}
								}
							}
						}
					}
				}

				/* エフェクトをブロックの描画内容に適用させる。*/
				if (block.HasAnyData == true)
				{
					this.ApplyEffects(bitmap, g, block, originBlock);
				}
			}
		}

		/// <summary>
		/// 部品枠の内容に枠線、下線、白黒反転の効果を適用します。
		/// </summary>
		private void ApplyEffects(Bitmap bitmap, Graphics g, Block block, Rectangle rectContent)
		{
			/*枠線*/
			if (this.FrameSpacing > 0 && block.UsedLineCount > 0)
			{
				// Frame sits FrameSpacing outside the content, still in block space.
				var rectBorder = Rectangle.Inflate(rectContent, this.FrameSpacing, this.FrameSpacing);

				var borderCorners = new[]
				{
					new Point(rectBorder.Left, rectBorder.Top),
					new Point(rectBorder.Right, rectBorder.Top),
					new Point(rectBorder.Left, rectBorder.Bottom),
				};

				// Converts to bitmap pixels so the frame can be drawn after ResetTransform. With
				// rotations in multiples of 90°, the min and max over three corners give the full
				// box.
				g.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, borderCorners);
				rectBorder = Rectangle.FromLTRB(
					borderCorners.Min(pt => pt.X),
					borderCorners.Min(pt => pt.Y),
					borderCorners.Max(pt => pt.X),
					borderCorners.Max(pt => pt.Y));

				var screenWidth = this.MonitorWidth;
				var screenHeight = this.MonitorHeight;
				var screenResX = this.MonitorResX;
				var screenResY = this.MonitorResY;

				/*モニターのDPIを計算します。*/
				var dMonitorDpi = 25.4f * (float)Math.Sqrt((double)((screenResX * screenResX) + (screenResY * screenResY)) / (double)((screenWidth * screenWidth) + (screenHeight * screenHeight)));

				// Frame thickness follows zoom and screen density.
				var penWidth = (int)Math.Round(_frameLineWidth * this.Magnification * dMonitorDpi / Constants.HardwareDpi);
				// Grows the rectangle by the pen width, about half on each side, so the stroke
				// lies outside the inflated content box.
				rectBorder.X -= (penWidth + 1) / 2;
				rectBorder.Y -= (penWidth + 1) / 2;
				rectBorder.Width += penWidth;
				rectBorder.Height += penWidth;
				// Saved and reset so the pen width is in bitmap pixels and unaffected by the block
				// scale; restored after drawing.
				var state = g.Save();
				g.ResetTransform();

				/* 太さ px 計算後使用する */
				using (var pen = new Pen(this.ForeColor, penWidth))
				{
					g.DrawRectangle(pen, rectBorder);
				}

				g.Restore(state);
			}

			// Underline only when there is no frame and no inversion. Sideways vertical text takes
			// it on the content's top edge, all other layouts on the bottom edge.
			if (block.Underline == Underline.On && this.FrameSpacing == 0 && block.InvertBW == InvertBW.Off)
			{
				var rectUnderline = Rectangle.Inflate(rectContent, 0, _underlineSpacing);
				using (var pen = new Pen(this.ForeColor, _underlineWidth))
				{
					if (this.MediaSideways == true && this.VerticalWriting == true)
					{
						g.DrawLine(pen, rectUnderline.Left, rectUnderline.Top, rectUnderline.Right, rectUnderline.Top);
					}
					else
					{
						g.DrawLine(pen, rectUnderline.Left, rectUnderline.Bottom, rectUnderline.Right, rectUnderline.Bottom);
					}
				}
			}

			/*白黒反転*/
			if (block.InvertBW != InvertBW.On)
			{
				return;
			}

			// All four corners are transformed here, and min/max gives the bitmap-pixel box.
			var rectInvert = Rectangle.Inflate(rectContent, _invertDilation, _invertDilation);
			var invertCorners = new[]
			{
				new Point(rectInvert.Left, rectInvert.Top),
				new Point(rectInvert.Right, rectInvert.Top),
				new Point(rectInvert.Left, rectInvert.Bottom),
				new Point(rectInvert.Right, rectInvert.Bottom),
			};

			g.TransformPoints(CoordinateSpace.Device, CoordinateSpace.World, invertCorners);
			rectInvert = Rectangle.FromLTRB(
				invertCorners.Min(pt => pt.X),
				invertCorners.Min(pt => pt.Y),
				invertCorners.Max(pt => pt.X),
				invertCorners.Max(pt => pt.Y));

			// Clipped to the bitmap, because Clone needs a rectangle inside the source.
			rectInvert.Intersect(new Rectangle(0, 0, bitmap.Width, bitmap.Height));

			using (var bmpMask = bitmap.Clone(rectInvert, bitmap.PixelFormat))
			using (var attr = new ImageAttributes())
			{
				/* 色替え*/
				var cm = new[]
				{
						new ColorMap() { OldColor = this.ForeColor, NewColor = this.BackColor },
						new ColorMap() { OldColor = this.BackColor, NewColor = this.ForeColor },
				};
				attr.SetRemapTable(cm);

				var state = g.Save();
				g.ResetTransform();

				/*反転部品*/
				var imode = g.InterpolationMode;
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				// Drawn back 1:1 at the same place with the transform reset, so the swap replaces
				// the region in place.
				g.DrawImage(bmpMask, rectInvert, 0, 0, rectInvert.Width, rectInvert.Height, GraphicsUnit.Pixel, attr);
				g.InterpolationMode = imode;
				g.Restore(state);
			}
		}

		/// <summary>
		/// 部品枠の送り寸法を示す寸法線を描画します。
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="block">部品枠</param>
		/// <param name="seqIndex">部品枠の評価済み連番</param>
		protected void DrawDimension(Graphics g, Block block, int seqIndex)
		{
			// Origin is the copy's left edge (set by OnPaint); x is the copy's on-screen width.
			var length = this.GetPitchLength(block, seqIndex);

			var x = this.MillimetersToMonitorPixelWidth(this.Magnification * LengthConverter.LocalToPreview(length));
			var rect = new RectangleF(0, 0, x, _projectionLineLength);
			// Copies under 2 px wide get no dimension line.
			if (rect.Width < 2)
			{
				return;
			}

			var container = g.BeginContainer();
			// Drops to the bottom of the media so the band occupies the space reserved below it.
			var y = this.HardwarePixelsToMonitorPixelHeight(this.Magnification * this.MediaHeight);
			g.TranslateTransform(0, y);

			// A zero-width pen draws one-pixel lines at any scale.
			using (var pen = new Pen(Brushes.White, 0))
			{
				/* 両端の縦線を描画する*/
				g.DrawLine(pen, rect.Left, rect.Top, rect.Left, rect.Bottom);
				g.DrawLine(pen, rect.Right, rect.Top, rect.Right, rect.Bottom);

				// Arrowheads only when wider than 9 px; narrower copies get a plain line.
				if (rect.Width > 9)
				{
					using (var cap = new AdjustableArrowCap(_capSize, _capSize))
					{
						pen.CustomStartCap = pen.CustomEndCap = cap;
						g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
					}
				}
				else
				{
					g.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
				}
			}

			// The label rounds the local length up.
			var s = LengthConverter.MakeDisplayText(length, Common.LengthRoundingMode.Ceiling);

			using (var font = new Font(this.Font.Name, 9))
			{
				var size = g.MeasureString(s, font);
				var l = (x - size.Width) / 2;
				var t = _projectionLineLength - size.Height;
				// The label is drawn only when it fits with at least 1 px to spare on the left.
				if (l >= 1)
				{
					g.DrawStringAntiAlias(s, font, Brushes.White, l, t);
				}
			}
			g.EndContainer(container);
		}

		/// <summary>
		/// 表示拡大モード中にマウスボタンがクリックされたときに、e.Button で指定したボタンで
		/// 拡大/縮小をします。
		/// </summary>
		/// <param name="e">左ボタンで拡大、右ボタンで縮小します。</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e", "Parameter cannot be null.");
			}

			base.OnMouseClick(e);

			// Clicks zoom only while zoom mode is on.
			if (this.ZoomToggle == false)
			{
				return;
			}

			if (this.ClientRectangle.Contains(e.Location) == false)
			{
				return;
			}

			if (e.Button == MouseButtons.Left)
			{
				// Left click takes the first supported value, in the helper's order, above the
				// effective zoom. The Magnification getter resolves fit sentinels, so stepping
				// starts from the zoom actually shown.
				if (this.Magnification >= SupportedMagnifications.Max()) { return; }
				var newMagnification = SupportedMagnifications.First(m => this.Magnification < m);
				this.ZoomAt(e.Location, newMagnification);
			}
			else if (e.Button == MouseButtons.Right)
			{
				// Right click takes the last supported value below the effective zoom; nothing
				// happens at or below the minimum.
				if (this.Magnification <= SupportedMagnifications.Min()) { return; }
				var newMagnification = SupportedMagnifications.Last(m => m < this.Magnification);
				this.ZoomAt(e.Location, newMagnification);
			}
		}

		/// <summary>
		/// <see cref="ZoomAt"/> メソッドでは、送りプレビューの指定した位置を中心に拡大/縮小を行います。
		/// </summary>
		///
		/// <param name="location">拡大/縮小の起点</param>
		/// <param name="magnification">送りプレビューの拡大率</param>
		private void ZoomAt(Point location, float magnification)
		{
			// Click position shifted by the scroll position; the margin or centring gap is then
			// removed, so pt is measured from the media origin.
			var pt = new PointF(location.X + this.AutoScrollPosition.X, location.Y + this.AutoScrollPosition.Y);
			// Without horizontal scrolling in whole view, the content is centred, so the centring
			// gap is removed instead of the margin.
			if (this.WholeViewMode == false || this.HScroll)
			{
				pt.X -= this.PreviewMargin.Left;
			}
			else
			{
				pt.X -= (this.ClientSize.Width - this.AutoScrollMinSize.Width) / 2;
			}
			if (this.WholeViewMode == false || this.VScroll)
			{
				pt.Y -= this.PreviewMargin.Top;
			}
			else
			{
				pt.Y -= (this.ClientSize.Height - this.AutoScrollMinSize.Height) / 2;
			}
			// Divides by the old effective zoom to reach 1x coordinates, and only then stores the
			// new one. The getter now returns the new factor. For example, pt.X 300 at 2x becomes
			// 150, then 600 at 4x.
			pt.X /= this.Magnification;
			pt.Y /= this.Magnification;
			this._magnification = magnification;
			this.UpdateAutoScrollMinSize();
			pt.X *= this.Magnification;
			pt.Y *= this.Magnification;
			// Margins are added back only when scrollbars are present, matching the layout OnPaint
			// uses.
			if (this.HScroll)
			{
				pt.X += this.PreviewMargin.Left;
			}
			if (this.VScroll)
			{
				pt.Y += this.PreviewMargin.Top;
			}
			// Puts the zoom point at the client centre; clamping at 0 keeps the position from
			// going before the start.
			pt.X -= this.ClientSize.Width / 2.0f;
			pt.Y -= this.ClientSize.Height / 2.0f;
			pt.X = Math.Max(0, pt.X);
			pt.Y = Math.Max(0, pt.Y);
			var newLocation = Point.Round(pt);
			this.AutoScrollPosition = newLocation;

			// Raised after the scroll position is set, so the arguments carry the new position.
			this.OnMagnificationChanged(new MagnificationChangedEventArgs(this.Magnification, this.AutoScrollPosition));

			// 再描画は最後に行う必要がある
			this.Invalidate();
		}

		/// <summary>
		/// 画面の大きさが変更になった場合、拡大率またはスクロール位置の変更を反映します。
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			// Read before base handling, which may move the scroll position.
			var originX = this.AutoScrollPosition.X;

			base.OnSizeChanged(e);

			// 拡大率フィット系の時は再計算が必要
			if (this._magnification == PreviewHelper.FitToWidthMagnification || this._magnification == PreviewHelper.FitToHeightMagnification)
			{
				this.UpdateAutoScrollMinSize();
				this.OnMagnificationChanged(new MagnificationChangedEventArgs(this.Magnification, this.AutoScrollPosition));

				// 再描画は最後に行う必要がある
				this.Invalidate();
			}
			else if (originX != this.AutoScrollPosition.X)
			{
				// For other zooms, a horizontal shift caused by the resize is reported through
				// OnScroll as a ThumbPosition event.
				var e2 = new ScrollEventArgs(ScrollEventType.ThumbPosition, originX, this.AutoScrollPosition.X, ScrollOrientation.HorizontalScroll);

				// The HorizontalScroll changed event will not be raised.

				this.OnScroll(e2);
			}
		}

		private static int GetNumberingExpandedCount(Block block)
		{
			return block.NumberingExpandedCount;
		}

		private decimal GetBlockTotalLength(Block block)
		{
			var total = block.CalcTotalLength(this.CurrentDocument.Printer, this.Media, this.Format);
			// Only the first item of the returned tuple is used as the block's length.
			return total.Item1;
		}

		private decimal GetPitchLength(Block block, int seqIndex)
		{
			var value = block.CalcPitchLength(this.CurrentDocument.Printer, this.Media, this.Format, seqIndex);

			return value;
		}

		/// <summary>
		/// プレビューの更新を行います。
		/// </summary>
		/// <param name="document">印刷データ</param>
		/// <param name="wholeViewMode">全体表示かパターン表示かを表すフラグ</param>
		internal void UpdatePreview(Document document, bool wholeViewMode)
		{
			// Entry point for new data; the painting, zoom and length properties all rely on the
			// state set here.
			this.CurrentDocument = document;
			this.WholeViewMode = wholeViewMode;

			// Each update starts at the left edge.
			this.AutoScrollPosition = Point.Empty;

			// Whole view shows clones of all used blocks; LayoutError is left as it was, since
			// OnPaint ignores it in this mode.
			if (wholeViewMode == true)
			{
				// パターン
				this.Blocks = document.BlockList.UsedItems.Select(b => b.Clone()).ToList();
			}
			else if (document.BlockList.CurrentBlockIndex < document.BlockList.UsedCount)
			{
				// 個別
				this.Blocks = new List<Block>() { document.BlockList.CurrentBlock.Clone() };
				// Single-block view shows a clone of the current block and takes its error.
				this.LayoutError = document.BlockList.CurrentBlock.LayoutError.GetPreviewError();
			}
			else
			{
				// With no valid current block the list is empty and nothing is painted.
				this.LayoutError = Data.LayoutError.None;
				this.Blocks = new List<Block>() { };
			}

			foreach (var b in this.Blocks)
			{
				// Character sizes are resolved on the blocks held here before any length or layout
				// is computed from them.
				b.SolveCharSize(this.CurrentDocument.Region, this.CurrentDocument.Printer, this.Media, this.Format);
			}

			// Seeded with 0, so the list holds Blocks.Count + 1 edges: OnPaint reads index i + 1
			// and TotalLength reads Last().
			this.CumulativeBlocksWidth = new List<decimal>() { 0m };
			// 枠位置の計算。各ブロックの幅を累積する
			foreach (var b in this.Blocks)
			{
				var blockLength = this.GetBlockTotalLength(b);
				this.CumulativeBlocksWidth.Add(this.CumulativeBlocksWidth.Last() + blockLength);
			}

			// Runs after the edges exist, so TotalLength uses them.
			this.UpdateAutoScrollMinSize();

			// Light text on black media, black otherwise; ForeColor also drives frame, underline
			// and inversion.
			this.ForeColor = document.MediaOption.MediaColor == Data.MediaColor.Black
								? wholeViewMode == true ? Color.GhostWhite : Color.White
								: Color.Black;

			this.GlyphManager.Font = this.Format.PrintFont;
			// Matches the rotChar argument that OnPaint passes to DrawBlock.
			this.GlyphManager.Vertical = this.VerticalWriting && this.MediaSideways;
			this.GlyphManager.Select69 = this.Format.Select69;
			this.GlyphManager.ZeroSlash = this.Format.ZeroSlash;
			this.GlyphManager.TextHelper = this.CurrentDocument.TextHelper;
			this.GlyphManager.Region = this.CurrentDocument.Region;
			this.Invalidate();
		}

		/// <summary>
		/// DPI が変更された時の再描画。
		/// </summary>
		public void UpdateWithNewDpi()
		{
			// Nothing to rescale before the first UpdatePreview.
			if (this.CurrentDocument == null) { return; }

			/* コントロール全体の幅の絶対値が変わると相対位置 AutoScrollPosition が変わるための再計算 */
			var newLoc = new PointF(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
			var oldScrMi = this.AutoScrollMinSize;
			this.UpdateAutoScrollMinSize();

			// Multiplying by new value
			newLoc.X *= this.AutoScrollMinSize.Width;
			newLoc.Y *= this.AutoScrollMinSize.Height;

			// Dividing by old value to normalize
			newLoc.X /= oldScrMi.Width;
			newLoc.Y /= oldScrMi.Height;
			this.AutoScrollPosition = Point.Round(newLoc);

			this.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Only suspends and resumes layout; all setup is in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
