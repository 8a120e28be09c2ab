/*
 * A scrollable grid control that paints a list of images eight to a row, with three rows to a
 * page, and lets the user pick one cell by mouse or arrow keys; the picked cell gets a thick
 * highlight frame. Add appends an image and draws its cell at once, but cell size and the scroll
 * range come only from UpdateImage, so it must be called after adding images or resizing. Until
 * then the cell size is zero, and painting and hit-testing do nothing. The scroll bar value is a
 * pixel offset; painting, hit-testing and arrow-key scrolling all turn it into rows. They share
 * the 1-based column/row conversion in IndexToColsRows and ColsRowsToIndex.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Max.LetatwinPro.Controls
{
    /// <summary>
    /// コントロール
    /// </summary>
    public partial class ImageListView : UserControl
	{
		/// <summary>
		/// Pixel width and height of one cell, set by CalcImagePosition; while either is below 1,
		/// OnPaint and xyToIndex treat the grid as not laid out.
		/// </summary>
		private int _oneSizeX;
		private int _oneSizeY;
		/// <summary>
		/// Frame pen for the selected cell, built once in the constructor from the colour and width
		/// below.
		/// </summary>
		private Pen _framePen;

		/// <summary>
		/// 選択されているインデックス
		/// </summary>
		public int SelectedIndex
		{
			get { return this._selectedIndex; }
			set
			{
				// The value is stored without a range check; -1 means nothing is selected, and
				// OnPaint frames it only if it falls among the indices it draws.
				this._selectedIndex = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Grid shape: 8 columns per row and 3 rows per visible page, used by cell sizing, index
		/// math and scroll paging.
		/// </summary>
		private readonly int _dispNumX = 8;
		private readonly int _dispNumY = 3;
		private readonly Color _framePenColor = Common.ThemeColor.Highlight1;
		/// <summary>
		/// Frame stroke width; drawFrame insets by half of it so the stroke stays inside the cell.
		/// </summary>
		private readonly int _framePenSize = 8;

		/// <summary>
		/// Rows computed by the last OnPaint: _rowStart is the 0-based top row and _rowEnd is one
		/// past the last drawn row. ScrollUp and ScrollDown compare 1-based rows against them, so
		/// they hold the previous paint's values, not those after a pending Invalidate.
		/// </summary>
		private int _rowStart = -1;
		private int _rowEnd = -1;
		private VScrollBar vScrollBar = new VScrollBar();

		private int _selectedIndex = -1;

		/// <summary>
		/// 初期化
		/// </summary>
		public ImageListView()
		{
			// Double buffering with all painting in WM_PAINT and user paint avoids flicker,
			// because each cell fills its own background.
			this.InitializeComponent();
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			_framePen = new Pen( _framePenColor, _framePenSize);
			_selectedIndex = -1;
		}

		/// <summary>
		/// コントロール起動完了前
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			this.AutoScroll = false;

			this.vScrollBar.Parent = this;
			this.vScrollBar.Location = new System.Drawing.Point(this.Width - this.vScrollBar.Width,0);
			this.vScrollBar.Height = this.Height;
			// The handler is attached before Value is set, so every later change to Value
			// repaints.
			this.vScrollBar.ValueChanged += vScrollBar_OnValueChanged;
			this.vScrollBar.Minimum = 0;
			// Placeholder range; CalcImagePosition replaces Maximum, SmallChange and LargeChange
			// with pixel values.
			this.vScrollBar.Maximum = 12;
			this.vScrollBar.LargeChange = 5;
			this.vScrollBar.SmallChange = 1;
			this.vScrollBar.Value = 0;
		}

		/// <summary>
		/// スクロールバーの変更
		/// </summary>
		void vScrollBar_OnValueChanged(object sender, System.EventArgs e)
		{
			// OnPaint reads the scroll value to find the top row and each cell's offset, so any
			// change needs a repaint.
			this.Invalidate();
		}

		/// <summary>
		/// マウスホイール動作
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if( null == e) throw new System.ArgumentNullException("e","Parameter cannot be null.");

			// The bar is disabled when all rows fit, so the wheel does nothing then.
			if( !this.vScrollBar.Enabled) return;

			int value = this.vScrollBar.Value;
			int max;

			// A negative Delta (wheel toward the user) moves down by one cell height per event,
			// whatever the size of Delta.
			if (e.Delta < 0)
			{
				// マウスホイールを下に動かす
				value = this.vScrollBar.Value + _oneSizeY;
				// Clamps so the last page stays full: 5 rows of 100 px gives Maximum 500 and
				// LargeChange 300, so the value stops at 200 and rows 3 to 5 show.
				max = this.vScrollBar.Maximum - this.vScrollBar.LargeChange;
				if (max < value) value = max;
				this.vScrollBar.Value = value;
			}
			else
			{
				// マウスホイールを上に動かす
				value = this.vScrollBar.Value - _oneSizeY;
				// Clamps at Minimum, since a ScrollBar throws when Value is set below it.
				if( value < this.vScrollBar.Minimum) value = this.vScrollBar.Minimum;
				this.vScrollBar.Value = value;
			}
		}


		/// <summary>
		/// 描画処理
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if( null == e) throw new System.ArgumentNullException("e","Parameter cannot be null.");

			base.OnPaint(e);

			// 表示画像のサイズが適正なサイズがない場合は描画処理を行わないように
			if (this._oneSizeX < 1 || this._oneSizeY < 1) return;

			// Top row is 0-based: a scroll value of 250 with 100 px cells gives row 2.
			this._rowStart = this.vScrollBar.Value / this._oneSizeY;
			// One row more than a page covers a partly visible bottom row; rowStart 2 gives rowEnd
			// 6, so indices 16 to 47 are drawn, capped at Count.
			this._rowEnd = this._rowStart + this._dispNumY + 1;

			for (int i = this._rowStart * this._dispNumX; i < System.Math.Min(this._rowEnd* this._dispNumX,Count); i++)
			{
				this.drawImage(e.Graphics, i, (i==this._selectedIndex));
			}
		}

		/// <summary>
		/// マウスダウン処理
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if( null == e) throw new System.ArgumentNullException("e","Parameter cannot be null.");

			// Clicks past the last image in a partial row, or right of column 8, give an index
			// outside the list and are ignored.
			int index = xyToIndex(e.X, e.Y);
			if ( index < 0) return;
			if ( index > Count - 1) return;

			if ( index != this._selectedIndex)
			{
				this._selectedIndex = index;
				this.Invalidate();
			}

			// MouseDown is raised only after a hit and after the selection has changed, so
			// handlers see the new SelectedIndex; clicks on empty space raise nothing.
			base.OnMouseDown(e);

		}

		/// <summary>
		/// ダブルクリックあり
		/// </summary>
		public bool IsDoubleClick(int x, int y)
		{
			// True when the point lands on the selected cell. When there is no selection and the
			// point is outside the grid, or nothing is laid out yet, both sides are -1 and it also
			// returns true.
			int index = xyToIndex(x,y);
			
			if ( index != this._selectedIndex) return false;
			return true;
		}

		/// <summary>
		/// 座標を指して番号に変更
		/// </summary>
		private int xyToIndex(int x, int y)
		{
			if (this._oneSizeX < 1 || this._oneSizeY < 1) return -1;

			// Both are 0-based. With 100 px cells and a scroll of 150, point (250, 80) gives
			// column 2 and row 2, so index 18.
			int Cols = x / this._oneSizeX; 
			int Rows = (y + this.vScrollBar.Value) / this._oneSizeY;

			if ( this._dispNumX - 1 < Cols) return -1;

			int index = Rows * this._dispNumX + Cols;
			return index;
		}

		
		/// <summary>
		/// 入力キーを処理する
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			// The move happens here, during key preprocessing, rather than in OnKeyDown; returning
			// true keeps the arrows from moving focus. Arrows pressed with modifiers carry extra
			// flags and fall to the default case.
			switch (keyData)
			{
				// [↓]
				case Keys.Down:
					this.SelectDown();
					return true;
				// [↑]
				case Keys.Up:
					this.SelectUp();
					return true;
				// [←]
				case Keys.Left:
					this.SelectLeft();
					return true;
				// [→]
				case Keys.Right:
					this.SelectRight();
					return true;
				default:
					return base.IsInputKey(keyData);
			}
		}

		/// <summary>
		/// 下の方向矢印Keyが押下されたとき
		/// </summary>
		private void SelectDown()
		{
			int index = this.SelectedIndex;
			// With no selection the arrow keys do nothing, until a click or SelectTop picks a
			// cell.
			if ( index < 0) return;

			(int cols, int rows) t0 = IndexToColsRows(index);
			int cols = t0.cols;
			int rows = t0.rows;
			rows++;
			// ColsRowsToIndex returns -1 on the last row or under a gap in a partial last row, so
			// the selection stays put.
			index = ColsRowsToIndex( cols, rows);
			if ( 0 <= index)
			{
				this.SelectedIndex = index;
			}

			(int cols, int rows) t1 = IndexToColsRows(this.SelectedIndex);
			cols = t1.cols;
			rows = t1.rows;

			// スクロール闘争
			ScrollDown(index, rows);
		}

		/// <summary>
		/// 下にスクロール
		/// </summary>
		private void ScrollDown(int index, int row)
		{
			// Scrolls when the 1-based row has reached _rowEnd, or when the move found no cell.
			// With the view at the top (rowEnd 4), selecting row 4 sets the value to one row, so
			// rows 2 to 4 show. A failed move scrolls one page step further if rows remain.
			if (this._rowEnd <= row || index < 0)
			{
				int maxRow = IndexToColsRows(this._ImageDataList.Count - 1).rows;
				if (this._rowEnd <= maxRow)
				{
					if (index < 0)
					{
						this.vScrollBar.Value = (this._rowEnd - this._dispNumY) * this._oneSizeY;
					}
					else
					{
						this.vScrollBar.Value = (row - this._dispNumY) * this._oneSizeY;
					}
				}
			}
		}

		/// <summary>
		/// 上の方向矢印Keyが押下されたとき
		/// </summary>
		private void SelectUp()
		{
			int index  = this.SelectedIndex;
			if ( index < 0) return;

			(int cols, int rows) t0 = IndexToColsRows(index);
			int cols = t0.cols;
			int rows = t0.rows;

			// From row 1 this gives row 0, which ColsRowsToIndex rejects, so the selection stays.
			rows--;
			index = ColsRowsToIndex(cols, rows);
			if ( 0 <= index)
			{
				this.SelectedIndex = index;
			}

			(int cols, int rows) t1 = IndexToColsRows(this.SelectedIndex);
			cols = t1.cols;
			rows = t1.rows;

			// スクロール闘争
			ScrollUp(rows);
		}

		/// <summary>
		/// 上にスクロール
		/// </summary>
		private void ScrollUp(int row)
		{
			// _rowStart is 0-based, so a 1-based row at or below it lies above the fully visible
			// area. With rowStart 2, selecting row 2 sets the value to one row so row 2 becomes
			// the top.
			if ( 0 < row && row <= this._rowStart)
			{
				this.vScrollBar.Value = (row - 1) * this._oneSizeY;
			}
		}

		/// <summary>
		/// 左の方向矢印Keyが押下されたとき
		/// </summary>
		private void SelectLeft()
		{
			int index = this.SelectedIndex;
			if ( index < 0) return;

			(int cols, int rows) t0 = IndexToColsRows(index);
			int cols = t0.cols;
			int rows = t0.rows;

			cols--;
			// Moving left from column 1 wraps to column 8 of the row above: index 8 goes to 7. At
			// index 0 the row becomes 0 and the move is rejected.
			if ( cols < 1)
			{
				cols = this._dispNumX;
				rows--;
			}
			index = ColsRowsToIndex(cols, rows);
			if ( 0 <= index)
			{
				this.SelectedIndex = index;
			}

			(int cols, int rows) t1 = IndexToColsRows(this.SelectedIndex);
			cols = t1.cols;
			rows = t1.rows;

			// スクロール闘争
			ScrollUp(rows);
		}

		/// <summary>
		/// 右の方向矢印Keyが押下されたとき
		/// </summary>
		private void SelectRight()
		{
			int index = this.SelectedIndex;
			if ( index < 0) return;

			(int cols, int rows) t0 = IndexToColsRows(index);
			int cols = t0.cols;
			int rows = t0.rows;

			cols++;
			// Moving right from column 8 wraps to column 1 of the next row: index 7 goes to 8.
			// Past the last image the index is -1 and the selection stays.
			if (this._dispNumX < cols)
			{
				rows++;
				cols = 1;
			}
			index = ColsRowsToIndex(cols, rows);
			if ( 0 <= index)
			{
				this.SelectedIndex = index;
			}

			(int cols, int rows) t1 = IndexToColsRows(this.SelectedIndex);
			cols = t1.cols;
			rows = t1.rows;


			// スクロール闘争
			ScrollDown(index, rows);
		}
		
		/// <summary>
		/// 先頭に選択します。
		/// </summary>
		public void SelectTop()
		{
			// The first image is selected only if one exists, but the scroll always resets to the
			// top.
			if ( 0 < this._ImageDataList.Count)
			{
				SelectedIndex = 0;
			}

			vScrollBar.Value = 0;
		}

		// リソース

		// 画像データのリスト
		private List<ImageData> _ImageDataList = new List<ImageData>();

		// 画像クラス
		/// <summary>
		/// 画像データを持つ
		/// </summary>
		public class ImageData : System.IDisposable
		{
			public readonly Image _image;
			public readonly string _code;

			/// <summary>
			/// 初期化
			/// </summary>
			public ImageData(Image image, string code = "")
			{
				// Only references are kept. Dispose(bool) has an empty body, so disposing an
				// ImageData does not dispose its Image.
				this._image = image;
				this._code = code;
			}			/// <summary>
			/// デストラクタ
			/// </summary>
			~ImageData()
			{
				this.Dispose(false);
			}			/// <summary>
			/// 破棄
			/// </summary>
			public void Dispose()
			{
				// Call virtual method Dispose
				this.Dispose(true);

				// 上記メソッドだけで終了するため、ファイナライザによる処理を行わない
				System.GC.SuppressFinalize(this);
			}

			/// <summary>
			/// 破棄
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
			}		}

		/// <summary>
		/// 追加
		/// </summary>
		public void Add(Image img, string code = "")
		{
			// 画像クラスを作成
			ImageData data = new ImageData(img,code);
			// 画像クラスを追加
			this._ImageDataList.Add(data);

			// The new cell is drawn at once with the current cell size and scroll offset; the
			// scroll range is not updated here.
			using (Graphics g = this.CreateGraphics())
			{
				drawImage(g, Count - 1, false);
			}
		}

		/// <summary>
		/// 解放
		/// </summary>
		public void Clear()
		{
			// 画像データのリストを破棄
			foreach ( ImageData data in this._ImageDataList)
			{
				// Clear neither repaints nor resets the scroll bar; UpdateImage also returns early
				// on an empty list.
				data.Dispose();
			}
			// 画像データリストを解放
			this._ImageDataList.Clear();

			// 選択されている箇所を排気に変更
			this._selectedIndex = -1;
		}

		/// <summary>
		/// 描画
		/// </summary>
		private void drawImage(Graphics g, int index, bool selected)
		{
			// 番号から1始まりの行と列を算出
			(int cols, int rows) t = IndexToColsRows(index);
			int X = t.cols;
			int Y = t.rows;
			int fx = (X - 1) * this._oneSizeX;
			// Turns the 1-based cell into client pixels: index 9 is column 2, row 2, so with 100
			// px cells and a scroll of 50 its corner is (100, 50).
			int fy = (Y - 1) * this._oneSizeY - this.vScrollBar.Value;

			// フレームの背景を塗りつぶす
			using (SolidBrush fillBrush = new SolidBrush(BackColor))
			{
				// Filling first erases the previous image and any old frame in this cell.
				g.FillRectangle(fillBrush, new Rectangle(fx, fy, this._oneSizeX, this._oneSizeY));
			}

			// 描画指定箇所の画像を描画する
			drawImage(g, this._ImageDataList[index]._image, fx, fy);

			// 選択されているとフレームを描画
			if (selected)
			{
				drawFrame(g, index);
			}
		}
		/// <summary>
		/// 指定の座標に画像を追加
		/// </summary>
		private void drawImage(Graphics g, Image image, int x, int y)
		{
			// 画像の元々のサイズを取得
			int iw = image.Width;
			int ih = image.Height;
			// 画像を中央寄せにする用で、ブレードして左上の位置を算出
			int px = x + (this._oneSizeX - iw) / 2;
			int py = y + (this._oneSizeY - ih) / 2;

			// Drawn at natural size and centred, not scaled: a 60 px image in a 100 px cell starts
			// 20 px in.
			g.DrawImage(image, px, py, iw, ih);
		}
		/// <summary>
		/// フレームを作成
		/// </summary>
		private void drawFrame(Graphics g, int index)
		{
			// 番号から行と列を算出
			(int cols, int rows) t = IndexToColsRows(index);
			int X = t.cols;
			int Y = t.rows;
			// DrawRectangle centres the stroke on the outline. With 100 px cells and an 8 px pen
			// the rectangle starts 4 px in and is 92 px wide, so the stroke covers exactly 0 to
			// 100.
			int pw = this._framePenSize / 2;

			// 長方形を設置
			g.DrawRectangle(this._framePen,
				(X - 1) * this._oneSizeX + pw, (Y - 1) * this._oneSizeY - this.vScrollBar.Value + pw,
				this._oneSizeX - this._framePenSize, this._oneSizeY - this._framePenSize);
		}

		/// <summary>
		/// 表示画像を更新
		/// </summary>
		public void UpdateImage()
		{
			// Cell sizes and scroll range must be computed before the repaint uses them.
			CalcImagePosition();
			this.Invalidate();
		}

		/// <summary>
		/// 一つの画像のサイズを算出
		/// </summary>
		private Size CalcOneImageSize()
		{
			// The system scroll bar width is reserved so cells do not sit under the bar: 820 px
			// client width and a 17 px bar give 803 / 8 = 100 px cells.
			int x = this.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
			if (0 < x) x /= this._dispNumX;
			int y = this.ClientSize.Height;
			if (0 < y) y /= this._dispNumY;

			Size size = new Size(x, y);

			return size;
		}

		/// <summary>
		/// 画像の表示位置を計算
		/// </summary>
		private void CalcImagePosition()
		{
			// With an empty list the previous sizes and scroll range stay unchanged.
			if (this._ImageDataList.Count < 1) return;

			// 終始 最初から順番に詰まっているなら
			// 描画すら、開始終了も描画するの一定に
			Size one = CalcOneImageSize();

			this._oneSizeX = one.Width;
			this._oneSizeY = one.Height;

			int n = Count - 1;
			// Row count is the 1-based row of the last image: 17 images give 3 rows and 25 give 4.
			int rowCount = IndexToColsRows(n).rows;
			if ( rowCount < 1) rowCount = 1;

			if (rowCount <= this._dispNumY)
			{
				this.vScrollBar.Enabled = false;
			}
			else
			{
				this.vScrollBar.Enabled = true;
			}
			// All in pixels: one row per small step, one three-row page per large step, and a
			// Maximum equal to the full grid height.
			this.vScrollBar.SmallChange = this._oneSizeY;
			this.vScrollBar.LargeChange = this._oneSizeY * this._dispNumY;
			this.vScrollBar.Maximum = rowCount * this._oneSizeY;
		}

		/// <summary>
		/// 画像の数
		/// </summary>
		public int Count
		{
			// プロパティ
			get { return this._ImageDataList.Count; }
		}

		/// <summary>
		/// 番号を行列にする
		/// </summary>
		private (int cols, int rows) IndexToColsRows(int index)
		{
			// Any negative index maps to (-1, -1), which ColsRowsToIndex rejects.
			if ( index < 0) return (-1, -1);

			// 行番号を算出
			// Returns a 1-based column and row. Cols is at least 1 after the increment, so Rows
			// always gets one added; index 9 gives column 2, row 2.
			int Cols = index % this._dispNumX;
			Cols++;
			int Rows = index / this._dispNumX;
			if ( 0 < Cols) Rows++;
			return (Cols, Rows);
		}

		/// <summary>
		/// 行列を番号を変更
		/// </summary>
		private int ColsRowsToIndex(int cols, int rows)
		{
			// Columns and rows outside the 1-based grid give -1, which callers read as a move that
			// found no cell.
			if ( cols < 1) return -1;
			if ( rows < 1) return -1;
			if (this._dispNumX < cols) return -1;

			// The inverse of IndexToColsRows: column 2, row 2 gives 9.
			int index = (rows - 1) * this._dispNumX + (cols - 1);
			if ( Count <= index) index = -1;
			return index;
		}

		/// <summary>
		/// 指定の画像のコードを返します
		/// </summary>
		public string GetImageCode(int index)
		{
			// An out-of-range index gives an empty string instead of throwing.
			if ( index < 0 || this.Count <= index) return "";
			return this._ImageDataList[index]._code;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Base disposal also disposes child controls, which includes the scroll bar attached
			// in OnLoad.
			base.Dispose(disposing);
		}
    }
}
