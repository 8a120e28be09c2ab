/*
 * Handles the inner DataGridView's events for the extended grid control. It checks typed numbers
 * against range limits, turns mouse drags into a tidy selection, paints selected and merged cells
 * itself, and sends edit commands either to the grid's clipboard routines or to the active editing
 * control. A drag is tracked through shared fields: mouse down arms it, the first left-button move
 * records the start in HandleOnBeginSelection, and losing mouse capture ends it in
 * HandleOnEndSelection. The field _selectColumnType survives between calls, so a later cell
 * selection stays in the Line, Repeat or Length kind already chosen as long as its range still
 * fits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Document = Max.LetatwinPro.Data.Document;

namespace Max.LetatwinPro.Controls
{
	public partial class DataGridViewEx : UserControl, IApplyResources
	{
		#region dataGridView EventHandler

		/// <summary>
		/// Only the Thickness, Height and Length..Length2 columns are checked; every other column
		/// passes. Limits come from the up-down cell's Minimum and Maximum, except Length, which
		/// uses the column's LimitMin/LimitMax, or the end plate pitch range when the row's block
		/// has Partition on. A bad value cancels the edit, after a range message if the row is
		/// available.
		/// </summary>
		void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.CellValidating row={0} col={1}", e.RowIndex, e.ColumnIndex));
			Document doc = m_BindingDocument;
			if (doc == null) {
				return;
			}
			
			int rowIndex = e.RowIndex;
			int colIndex = e.ColumnIndex;
			if ((colIndex == DataGridViewIndex.Thickness) || (colIndex == DataGridViewIndex.Height)
			    || ((DataGridViewIndex.Length <= colIndex) && (colIndex <= DataGridViewIndex.Length2))
			   )
			{
			    bool isOK = false;
                string newValue = "";
				if (e.FormattedValue != null) {
				   newValue = e.FormattedValue.ToString();
				}
				if (dataGridView[colIndex, rowIndex] is DataGridViewUpDownCellEx current)
				{
					decimal max = current.Maximum;
					decimal min = current.Minimum;
					if (colIndex == DataGridViewIndex.Length) {
						DataGridViewUpDownColumnEx lengthColumn = lengthDataGridViewTextBoxColumn;
						max = lengthColumn.LimitMax;
						min = lengthColumn.LimitMin;
						// The block at this row can be null for a row with no data, and then the
						// column limits stay in force.
						Block block = doc.BlockList[rowIndex];
						if ((block != null) && (block.Partition == Partition.On)) {
							// This range replaces the column limits and goes through
							// LengthConverter.LocalToAny before it is compared with the typed
							// value.
							var limit = AppModel.CurrentConfigTable.GetEndPlatePitchLengthRange();
							min = LengthConverter.LocalToAny(limit.Minimum);
							max = LengthConverter.LocalToAny(limit.Maximum);
						}
						// The Adjust calls run on the Length column only, whichever source the
						// limits came from.
						min = LengthConverter.AdjustMinValue(min);
						max = LengthConverter.AdjustMaxValue(max);
					}
					
					// Text that does not parse, such as "abc" or an empty string, leaves isOK
					// false. With min 10 and max 500, "600" fails and "10" passes, as both bounds
					// are inclusive.
					if (decimal.TryParse(newValue, out var value)) {
						if ((min <= value) && (value <= max)) {
							isOK = true;
						}
					}

					if (!isOK) {
						// The message is shown only on an available row. On any other row a blank
						// value is let through, and a non-blank bad value is canceled without a
						// message.
						if (IsRowAvailable(rowIndex)) {
							if (dataGridView.Columns[colIndex] is DataGridViewUpDownColumnEx lengthColumn) {
								MessageId.Settings_OutOfRange.Show(min, max, lengthColumn.UnitString);
							}
						} else {
						    if (string.IsNullOrEmpty(newValue))
							{
								// 新規行追加などの時で、値がブランクの場合はそのまま処理を進める。
								return;
							}
						}

						// Cancel keeps focus in the cell. CancelEdit is queued with BeginInvoke,
						// so it runs after this handler has returned rather than inside
						// validation.
						e.Cancel = true;
						BeginInvoke((MethodInvoker)delegate {
						            dataGridView.CancelEdit();
						});
					}
				}
			}
		}

		/// <summary>
		/// The flag is set only when the changed cell is the current cell. Changes to other cells,
		/// or any change while there is no current cell, leave it alone.
		/// </summary>
		void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.CellValueChanged row={0}, col={1}", e.RowIndex, e.ColumnIndex));
			if (dataGridView.CurrentCell == null) {
				return;
			}
			if (e.RowIndex == dataGridView.CurrentCell.RowIndex &&
			    e.ColumnIndex == dataGridView.CurrentCell.ColumnIndex) {
				IsCurrentCellValueChanged = true;
			}
		}

		void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.CellValidated row={0}, col={1}", e.RowIndex, e.ColumnIndex));
		}
		
		void dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.RowValidating row={0}", e.RowIndex));
		}

		void dataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.RowValidated row={0}", e.RowIndex));
			// A row index of -1 is skipped. Otherwise the row's colours are refreshed once its
			// validation is done.
			if (e.RowIndex >= 0) {
				SetupRowCellsColorStyle(e.RowIndex);
			}
		}

		void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.DataBindingComplete type={0}", e.ListChangedType));
		}

		/// <summary>
		/// The exception is logged with its cell, and Cancel is set to false before returning.
		/// </summary>
		void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			if (e.Exception != null) {
				Logger.Instance.Exception(e.Exception);
				Logger.Instance.Debug(String.Format("GridEx.DataError Cell=[{0}, {1}] Msg={2}", e.ColumnIndex, e.RowIndex, e.Exception.Message));
			}
			e.Cancel = false;
		}

		void dataGridView_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			Common.Logger.Instance.Debug(String.Format("GridEx.ColumnHeaderMouseDoubleClick col={0}", e.ColumnIndex));
			// Forwards the header double-click to this control's own ColumnHeaderMouseDoubleClick
			// event, keeping the original sender.
			ColumnHeaderMouseDoubleClick?.Invoke(sender, e);
		}

		private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Arms drag tracking. The start row is taken from the current cell, or -1 when there
			// is none, and UpdatePropertyCell is raised only when a current cell exists.
			_InMouseDown = true;
			_preRowIndex = dataGridView.CurrentCell?.RowIndex ?? -1;
			if (_preRowIndex >= 0) {
				UpdatePropertyCell?.Invoke(this, EventArgs.Empty);
			}
		}

		private void dataGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			// No drag is tracked while a cell is being edited or unless the left button is held.
			if (IsCurrentCellInEditMode) {
				return;
			}

			if (!(e.Button).HasFlag(MouseButtons.Left)) {
				return;
			}
			
			// Only the first move after a mouse down starts a selection. _InMouseDown is cleared
			// at once, so later moves do nothing until MouseCaptureChanged resets the state.
			if (!_InDrag) {
				if (_InMouseDown) {
					_InDrag = true;
					_InMouseDown = false;

					HandleOnBeginSelection(e.ColumnIndex, e.RowIndex);
				}
			}
		}
		
		/// <summary>
		/// Records where a drag began and needs a non-null CurrentCell. A row index of -1 (column
		/// header area) sets _rowSelect. A column index of -1 (row header area) sets _colSelect and
		/// takes the current cell's column as the start column.
		/// </summary>
		private void HandleOnBeginSelection(int colIndex, int rowIndex)
		{
			_preRowIndex    = dataGridView.CurrentCell.RowIndex;
			_preColumnIndex = colIndex;
			if (rowIndex == -1)
			{
				_preRowIndex = dataGridView.CurrentCell.RowIndex;
				_rowSelect = true;
			}
			else
			{
				_rowSelect = false;
			}
			if (_preColumnIndex == -1)
			{
				_preColumnIndex = dataGridView.CurrentCell.ColumnIndex;
				_colSelect = true;
			}
			else
			{
				_colSelect = false;
			}
		}

		/// <summary>
		/// Capture loss ends a drag, using the current cell's address as the end point.
		/// _InMouseDown is cleared and UpdatePropertyCell is raised whether or not a drag was
		/// active.
		/// </summary>
		private void dataGridView_MouseCaptureChanged(object sender, EventArgs e)
		{
			if (_InDrag)
			{
				int colIndex = dataGridView.CurrentCellAddress.X;
				int rowIndex = dataGridView.CurrentCellAddress.Y;
				HandleOnEndSelection(colIndex, rowIndex);
				_InDrag = false;
			}
			_InMouseDown = false;
			UpdatePropertyCell?.Invoke(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// AdjustSelectionRange runs first because it can rewrite _rowSelect and _colSelect, and
		/// the branches below read them. With neither flag set, the current cell is moved back to
		/// the start only if it changed. For example, a drag from row 2, column 1 that ends at row
		/// 5, column 3 calls SetSelectionCurrent(2, 1).
		/// </summary>
		private void HandleOnEndSelection(int colIndex, int rowIndex)
		{
			AdjustSelectionRange();
			if (_rowSelect && _colSelect)
			{
				SetSelectionCurrent(-1, -1);
			}
			else if (_rowSelect && !_colSelect)
			{
				SetSelectionCurrent(-1, _preColumnIndex);
			}
			else if (!_rowSelect && _colSelect)
			{
				SetSelectionCurrent(_preRowIndex, -1);
			}
			else if (rowIndex != _preRowIndex || colIndex != _preColumnIndex)
			{
				SetSelectionCurrent(_preRowIndex, _preColumnIndex);
			}
		}

		/// <summary>
		/// The top-left corner and the column headers keep default painting, and row headers are
		/// drawn by DrawCustomRowHeader. Data cells first get style changes (hidden text, merge
		/// borders). Full custom drawing is done only for selected cells outside edit mode; any
		/// other cell is painted by the grid with the changed style.
		/// </summary>
		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
		    var grid = dataGridView;
	
		    var isCurrentCellPaint = 
		        (   (e.ColumnIndex  >= 0)
		         && (e.RowIndex     >= 0)
		         && (grid.CurrentCell?.RowIndex    == e.RowIndex)
		         && (grid.CurrentCell?.ColumnIndex == e.ColumnIndex)
		        );
	
		    var isSelectedCell = ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected);
	
		    // セル描画の準備。
		    if ((e.ColumnIndex < 0) && (e.RowIndex < 0))
		    {
		    }
		    else if (e.ColumnIndex < 0)   // ヘッダ部分描画
		    {
		        DrawCustomRowHeader(e);
		        e.Handled = true;
		    }
		    else if (e.RowIndex < 0)     // ヘッダ部分
		    {
		    }
		    else
		    {
		        // Text is made transparent for an unavailable cell or the new row, so the value is
		        // not shown.
		        if (IsCellAvailable(e.ColumnIndex, e.RowIndex) && !IsNewRow(e.RowIndex))	{
		            /* 処理無し */
		        } else {
		            e.CellStyle.ForeColor = Color.Transparent;
		            e.CellStyle.SelectionForeColor = Color.Transparent;
		        }

		        var strValue = e.Value.ToString();
		        // Selected cells use the selection background. The exception is the drag's start
		        // cell during a drag, or the current cell otherwise, which keeps its normal back
		        // colour.
		        var cellBackColor = DataGridViewConstants.SelectedCellBackColor;
		        if (_InDrag) {
		            if (_preRowIndex == e.RowIndex && _preColumnIndex == e.ColumnIndex) {
		                cellBackColor = e.CellStyle.BackColor;
		            }
		        } else if (isCurrentCellPaint) {
		            cellBackColor = e.CellStyle.BackColor;
		        }
	
		        var gridColor  = grid.GridColor;
		        var focusColor = DataGridViewConstants.SelectedCellGridColor;
		        var topFrame    = DataGridViewEx.CellFrameType.None;
		        // By default only the bottom and right edges get a Normal frame; the top and left
		        // start as None.
		        var bottomFrame = DataGridViewEx.CellFrameType.Normal;
		        var leftFrame   = DataGridViewEx.CellFrameType.None;
		        var rightFrame  = DataGridViewEx.CellFrameType.Normal;
		        if (IsTextBoxColumn(e.ColumnIndex)) {
		            // Positions that BlockList does not accept are treated as unmerged. In a
		            // merged run only the Top cell shows text; Mid and End cells hide it and drop
		            // the borders between them.
		            var mergeType = BlockList.IsValidTextCellPosition(e.RowIndex, e.ColumnIndex)
		                ? BlockList.GetTextCellMergeType(e.RowIndex, e.ColumnIndex)
		                : CellMergeType.None;
		            switch (mergeType) {
		                case CellMergeType.None:  // 通常セル
		                    break;
		                case CellMergeType.Top:  // 結合先頭セル描画
		                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
		                    bottomFrame = DataGridViewEx.CellFrameType.None;
		                    break;
		                case CellMergeType.Mid:   // 結合中セル
		                    e.CellStyle.ForeColor = Color.Transparent;
		                    e.CellStyle.SelectionForeColor = Color.Transparent;
		                    e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
		                    e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
		                    topFrame = DataGridViewEx.CellFrameType.None;
		                    bottomFrame = DataGridViewEx.CellFrameType.None;
		                    break;
		                case CellMergeType.End: // 結合後部セル
		                    e.CellStyle.ForeColor = Color.Transparent;
		                    e.CellStyle.SelectionForeColor = Color.Transparent;
		                    e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
		                    topFrame = DataGridViewEx.CellFrameType.None;
		                    break;
		            }
		        }
	
		        // セルの描画。
		        if ( isSelectedCell	)
		        {
		            // Frame edges follow the selection's bounding box. For a selection of rows
		            // 2..4 and columns 1..3, the cell at row 3, column 1 gets only a left Select
		            // edge, and the cell at row 2, column 3 gets top and right.
		            var selectInfo = GetCellsSelection();
		            var isLeftSelect   = ( (e.ColumnIndex == selectInfo.MinColumnIndex) && (selectInfo.MinRowIndex <= e.RowIndex) && (e.RowIndex <= selectInfo.MaxRowIndex) );
		            var isRightSelect  = ( (e.ColumnIndex == selectInfo.MaxColumnIndex) && (selectInfo.MinRowIndex <= e.RowIndex) && (e.RowIndex <= selectInfo.MaxRowIndex) );
		            var isTopSelect    = ( (e.RowIndex    == selectInfo.MinRowIndex)    && (selectInfo.MinColumnIndex <= e.ColumnIndex) && (e.ColumnIndex <= selectInfo.MaxColumnIndex) );
		            var isBottomSelect = ( (e.RowIndex    == selectInfo.MaxRowIndex)    && (selectInfo.MinColumnIndex <= e.ColumnIndex) && (e.ColumnIndex <= selectInfo.MaxColumnIndex) );
	
		            if (isSelectedCell && !grid.IsCurrentCellInEditMode) {
		                if (isTopSelect) {
		                    topFrame = DataGridViewEx.CellFrameType.Select;
		                }
		                if (isBottomSelect) {
		                    bottomFrame = DataGridViewEx.CellFrameType.Select;
		                }
		                if (isLeftSelect) {
		                    leftFrame = DataGridViewEx.CellFrameType.Select;
		                }
		                if (isRightSelect) {
		                    rightFrame = DataGridViewEx.CellFrameType.Select;
		                }
	
		                // draw
		                ClearBounds(e.Graphics, e.CellBounds, cellBackColor);
	
		                if (IsTextBoxColumn(e.ColumnIndex)) {
		                    DrawCustomTextBoxItem(e, strValue);
		                } else if (IsComboBoxColumn(e.ColumnIndex)) {
		                    var initValue = e.Value.ToString();
		                    var foreColor = e.CellStyle.SelectionForeColor;
		                    DrawCustomComboBoxItem(e.Graphics, e.CellBounds, initValue, e.CellStyle.Font, foreColor, DataGridViewConstants.SelectedCellGridLineWidth);
		                } else if (IsNumericUpDownColumn(e.ColumnIndex)) {
		                    DrawCustomUpDownItem(e);
		                }
		                DrawCustomFrame(e.Graphics, e.CellBounds, gridColor, focusColor, topFrame, leftFrame, bottomFrame, rightFrame);
		                e.Handled = true;
		            }
		        }
		    }
		}

		/// <summary>
		/// Only the Rotate180 column is adjusted, and only when it is not already read-only. The
		/// document here is AppModel.CurrentDoc, while CellValidating reads m_BindingDocument.
		/// </summary>
		void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// 繰り返しセルをハイライト表示
			bool isReadOnly = IsCellReadOnly(e.ColumnIndex, e.RowIndex);
			// Index 8 is the Rotate180 column. It is locked when the block's Repeat mode
			// is Odd.
			if (!isReadOnly && e.ColumnIndex == ColumnIndexRotate180) {
				Document doc = AppModel.CurrentDoc;
				if (doc == null) {
					return;  // プロジェクト未オープン
				}
				if (doc.BlockList[e.RowIndex] == null) {
					return;  // データが無い場合
				}
				if (RepeatModeExtensions.Parse(doc.BlockList[e.RowIndex].Repeat) == RepeatMode.Odd) {
					isReadOnly = true;  // "Odd" 時は "Rotate180" カラムをReadOnlyにする。
				}
				
				// The ReadOnly state and colour style are written only for rows below
				// BlockList.UsedCount. hasError is passed on so ResetCellColorStyle can account
				// for it.
				bool hasError = HasDataError(e.RowIndex);
				if (e.RowIndex < doc.BlockList.UsedCount) {
				    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = isReadOnly;
				    ResetCellColorStyle(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style, isReadOnly, hasError);
				}
			}
		}

		// ---------------------------------------------------------------

		#region utility method
		/// <summary>選択状態を調整してフィールド変数 _rowSelect, _colSelect に反映する。</summary>
		private void AdjustSelectionRange()
		{
			// Any exception while adjusting is logged and swallowed, leaving the selection as it
			// stands.
			try
			{
				var selectedCells    = dataGridView.SelectedCells;
				var selectedRows     = dataGridView.SelectedRows;
				var selectedColumns  = dataGridView.SelectedColumns;
				
				// Passing false leaves out invisible cells when testing for a full selection.
				if (dataGridView.AreAllCellsSelected(false))
				{
					// 全選択の場合はリセット
					_selectColumnType = SelectType.None;
					_rowSelect = true;
					_colSelect = true;
				}
				else if (selectedCells.Count > 0)
				{
					// 個別にセルを選択している場合
					if (AppModel.CurrentDoc == null) {
						// With no open document the selection is left unchanged.
						return;
					}
					
					var currentCell = dataGridView.CurrentCell;
					// Full-row selection is checked before full-column selection, so a mix of rows
					// and columns is handled as rows.
					if (selectedRows.Count > 0)
					{
						// 複数行を選択している
						_rowSelect = false;
						_colSelect = true;
						
						// 行選択のときは行内のCell選択はなくする。
						AdjustRowsSelectionRange(selectedRows, selectedCells, currentCell);
					}
					else if (selectedColumns.Count > 0)
					{
						// 複数列を選択している
						_rowSelect = true;
						_colSelect = false;
						
						// 列選択のときは列外のCell選択はなくする。
						AdjustColumnsSelectionRange(selectedColumns, selectedCells, currentCell);
					}
					else
					{
						// Cell任意複数選択
						if (selectedCells.Count <= 0) {
							// 選択セルが無い場合、選択モードはクリアする。
							_selectColumnType = SelectType.None;
						}
						else {
							// Cell範囲選択
							AdjustCellsSelectionRange(selectedCells, currentCell);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Exception(ex);
			}
		}
		
		// [AdjustSelectionRange] (Rows)
		private void AdjustRowsSelectionRange(
			DataGridViewSelectedRowCollection selectedRows,
			DataGridViewSelectedCellCollection selectedCells,
			DataGridViewCell currentCell
		)
		{
			// 行選択の時は列選択はクリアする。
			_selectColumnType = SelectType.None;

			// The selection is rebuilt when any selected cell or the current cell lies outside the
			// fully selected rows, but not during a drag. The new box runs from the smallest
			// selected row to the current row, and from column 0 to the current column.
			var rowIndexes = new HashSet<int>(selectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
			
			// 複数の行選択の時に、すでに選択されている行以外の行を含む場合はやり直す。
			if (selectedCells.Cast<DataGridViewCell>().Any(cell => !rowIndexes.Contains(cell.RowIndex))
			 || !rowIndexes.Contains(currentCell.RowIndex)
			)
			{
				// 上矢印キー or 下矢印キー等の場合はEditCellportAreaが無効化されて選択状態に不整合が発生するのでクリアする
				if (!_InDrag)
				{
					dataGridView.ClearSelection();
					
					int minRow, maxRow;
					int minColumn, maxColumn;
					minRow = rowIndexes.Min();
					maxRow = currentCell.RowIndex;
					minColumn = 0;
					maxColumn = currentCell.ColumnIndex;
					// Example: rows {4, 5} are selected and the current cell is at row 2, column
					// 3. Then minRow is 4 and maxRow is 2, so the swap gives rows 2..4 and columns
					// 0..3.
					if (maxRow < minRow) {
						var tmpRow = maxRow;
						maxRow = minRow;
						minRow = tmpRow;
					}
					if (maxColumn < minColumn) {
						var tmpColumn = maxColumn;
						maxColumn = minColumn;
						minColumn = tmpColumn;
					}
					var selectionInfo = new SelectionInfo(minRow, maxRow, minColumn, maxColumn, -1, -1);
					SetSelectionInfo(selectionInfo);
				}
			}
		}

		// [AdjustSelectionRange] (Columns)
		private void AdjustColumnsSelectionRange(
			DataGridViewSelectedColumnCollection selectedColumns,
			DataGridViewSelectedCellCollection selectedCells,
			DataGridViewCell currentCell
		)
		{
			// 列選択の時は行選択はクリアする。
			_selectColumnType = SelectType.None;
			
			// lastLineColumn is 3, or 2 in table edit mode. Selecting more than one column where
			// any index is above it resets to the focus column alone. For example, columns {1, 4}
			// collapse to the current cell's column.
			var columnIndexes = new HashSet<int>(selectedColumns.Cast<DataGridViewColumn>().Select(c => c.Index));
			var lastLineColumn = 3;
			if (IsTableEditMode()) {
				lastLineColumn = 2;
			}
			// Column 0 is used as the focus column when the current cell's column index is
			// negative.
			var focusColumn = ((currentCell.ColumnIndex >= 0) ? dataGridView.Columns[currentCell.ColumnIndex] : dataGridView.Columns[0]);
			if (columnIndexes.Count > 1 && columnIndexes.Max() > lastLineColumn) {
				Common.Logger.Instance.Debug("GridEx.AdjustColumnsSelectionRange CLEAR selection #1");
				dataGridView.ClearSelection();
				focusColumn.Selected = true;
			}
			// 複数の列選択の時に、すでに選択されている列以外の列を含む場合はやり直す。
			else if (selectedCells.Cast<DataGridViewCell>().Any(cell => !columnIndexes.Contains(cell.ColumnIndex)))
			{
				// 上矢印キー or 下矢印キー等の場合はEditCellportAreaが無効化されて選択状態に不整合が発生するのでクリアする
				dataGridView.ClearSelection();
				focusColumn.Selected = true;
			}
		}

		// [AdjustSelectionRange] (Cells)
		private void AdjustCellsSelectionRange(
			DataGridViewSelectedCellCollection selectedCells,
			DataGridViewCell currentCell
		)
		{
			// Builds the bounding box of the selected cells. This relies on the caller passing a
			// non-empty collection, since Min and Max fail on an empty set.
			var rows = new HashSet<int>();
			var columns = new HashSet<int>();
			foreach (DataGridViewCell cell in selectedCells)
			{
				rows.Add(cell.RowIndex);
				columns.Add(cell.ColumnIndex);
			}
			int minRow    = rows.Min();
			int maxRow    = rows.Max();
			int minColumn = columns.Min();
			int maxColumn = columns.Max();
			var selectInfo = new SelectionInfo(minRow, maxRow, minColumn, maxColumn, -1, -1);
	
			int lastLineColumn = 3;
			if (IsTableEditMode()) {
				lastLineColumn = 2;
			}

			// A type kept from before stays only while the box still fits it. Line needs minColumn
			// at or below lastLineColumn. Repeat or Length needs the box to span that column.
			switch (_selectColumnType)
			{
			case SelectType.Line:
				if (lastLineColumn < minColumn) {
					_selectColumnType = SelectType.None;
				}
				break;
			case SelectType.Repeat:
				if ((maxColumn < ColumnIndexRepeat) || (ColumnIndexRepeat < minColumn)) {
					_selectColumnType = SelectType.None;
				}
				break;
			case SelectType.Length:
				if ((maxColumn < ColumnIndexLength) || (ColumnIndexLength < minColumn)) {
					_selectColumnType = SelectType.None;
				}
				break;
			}
			
			// With no type kept, Line is tried first, then Repeat, then Length. Repeat and Length
			// are chosen only when the box is exactly that one column. A box over columns 5..6
			// with no earlier type stays None.
			if (_selectColumnType == SelectType.None) {
				if (minColumn <= lastLineColumn) {
					// 1 ～ lastLineColumn列選択の場合
					_selectColumnType = SelectType.Line;
				}
			}
			if (_selectColumnType == SelectType.None) {
				if ((minColumn == ColumnIndexRepeat) && (maxColumn == ColumnIndexRepeat)) {
					// Repeat列選択の場合
					_selectColumnType = SelectType.Repeat;
				}
			}
			if (_selectColumnType == SelectType.None) {
				if ((minColumn == ColumnIndexLength) && (maxColumn == ColumnIndexLength)) {
					// Length列選択の場合
					_selectColumnType = SelectType.Length;
				}
			}
			
			int maxRowIndex = selectInfo.MaxRowIndex;
			int minRowIndex = selectInfo.MinRowIndex;
			int maxColumnIndex = selectInfo.MaxColumnIndex;
			int minColumnIndex = selectInfo.MinColumnIndex;
			// Inside the bounding box, only the columns allowed by the type stay selected. For
			// Line with lastLineColumn 3, a drag over columns 2..5 keeps columns 2..3. With no type,
			// every cell in the box is deselected.
			for (int row = minRowIndex; row <= maxRowIndex; row++) {
				for (int column = minColumnIndex; column <= maxColumnIndex; column++) {
					switch (_selectColumnType) {
						case SelectType.Line:
							if (column <= lastLineColumn) {  // 1 ～ lastLineColumn列選択の場合、1～lastLineColumnまで列選択する。
								dataGridView[column, row].Selected = true;
							} else {
								dataGridView[column, row].Selected = false;
							}
							break;
						case SelectType.Repeat:
							if (column == ColumnIndexRepeat) {		// Repeat列選択の場合、Repeat列を選択する。
								dataGridView[column, row].Selected = true;
							} else {
								dataGridView[column, row].Selected = false;
							}
							break;
						case SelectType.Length:
							if (column == ColumnIndexLength) {		// Length列選択の場合、Length列を選択する。
								dataGridView[column, row].Selected = true;
							} else {
								dataGridView[column, row].Selected = false;
							}
							break;
						default:
							dataGridView[column, row].Selected = false;
							break;
					}
				}
			}
			
			// Checks that the selected cells fill their whole bounding box. A gap, such as a
			// Ctrl-click selection of (1,1) and (3,3), clears the selection and keeps only the
			// current cell.
			rows.Clear();
			columns.Clear();
			foreach (DataGridViewCell cell in selectedCells)
			{
				rows.Add(cell.RowIndex);
				columns.Add(cell.ColumnIndex);
			}
			for (var row = rows.Min(); row <= rows.Max(); row++) {
				for (var column = columns.Min(); column <= columns.Max(); column++) {
					if (!selectedCells.Cast<DataGridViewCell>().Any(c => { return (c.RowIndex == row && c.ColumnIndex == column); } )) {
						dataGridView.ClearSelection();
						currentCell.Selected = true;
						return;
					}
				}
			}
		}
		#endregion utility method

		// ---------------------------------------------------------------

		void dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Outside edit mode, Backspace clears the current cell, opens it for editing and marks
			// the value as changed. This assumes a current cell exists.
			if (!IsCurrentCellInEditMode && e.KeyCode == Keys.Back) {
				dataGridView.CurrentCell.Value = null;
				dataGridView.BeginEdit(false);
				e.Handled = true;
				IsCurrentCellValueChanged = true;
			}
		}
		#endregion dataGridView EventHandler

		// ---------------------------------------------------------------
		#region IEditCommandHandler Members

		/// <summary>編集操作ハンドラ IEditCommandHandler.</summary>
		public virtual bool CanUseEditCutCommand()
		{
			// Cut is enabled exactly when Copy is.
			return CanUseEditCopyCommand();
		}

		/// <summary>
		/// Outside edit mode, cut means copying the selection to the clipboard and then running the
		/// Clear command. In edit mode it goes to the rich text editor, or to the text part of the
		/// numeric up-down editor.
		/// </summary>
		public virtual void HandleEditCutCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Cut");
			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode)
				{
					CopyDataToClipboard();
					HandleEditClearCommand();
				} else {
					var richBox = dataGridView.EditingControl as RichTextBoxEx;
					if (richBox != null) {
						richBox.Cut();
					} else {
						var upDown = dataGridView.EditingControl as NumericUpDownEx;
						if (upDown != null) {
							upDown.UpDownEdit?.Cut();
						}
					}
				}
			}
		}

		/// <summary>
		/// Outside edit mode the answer depends on the current selection. While editing, only
		/// text-box and up-down columns allow copying, judged by the column in
		/// m_CurrentCellAddress.X.
		/// </summary>
		public virtual bool CanUseEditCopyCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Copy.Enabled");

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode)
				{
					return CanCopyWithCurrentSelection();
				} else {
					if (IsTextBoxColumn(m_CurrentCellAddress.X)) {
						return true;
					} else if (IsNumericUpDownColumn(m_CurrentCellAddress.X)) {
						return true;
					}
				}
			}
			return false;
		}


		public virtual void HandleEditCopyCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Copy");

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode)
				{
					CopyDataToClipboard();
				} else {
					var richBox = dataGridView.EditingControl as RichTextBoxEx;
					if (richBox != null) {
						richBox.Copy();
					} else {
						var upDown = dataGridView.EditingControl as NumericUpDownEx;
						if (upDown != null) {
							upDown.UpDownEdit?.Copy();
						}
					}
				}
			}
		}

		public virtual bool CanUseEditPasteCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Paste.Enabled");

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode)
				{
					return CanPasteWithCurrentSelection(false);
				} else {
					if (IsTextBoxColumn(m_CurrentCellAddress.X)) {
						return true;
					} else if (IsNumericUpDownColumn(m_CurrentCellAddress.X)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// RowsChanged is raised with the target row and row count only when the paste from the
		/// clipboard reports success.
		/// </summary>
		public virtual void HandleEditPasteCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Paste");

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode)
				{
				    (var isOK, var targetRowIndex, var rowCount) = PasteDataFromClipboard();
				    if (isOK) {
						RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(targetRowIndex, rowCount, true));
					}
				} else {
					var richBox = dataGridView.EditingControl as RichTextBoxEx;
					if (richBox != null) {
						richBox.Paste();
					} else {
						var upDown = dataGridView.EditingControl as NumericUpDownEx;
						if (upDown != null) {
							upDown.UpDownEdit?.Paste();
						}
					}
				}
			}
		}

		/// <summary>
		/// Outside edit mode this returns true whatever is selected, unlike the normal paste check.
		/// </summary>
		public virtual bool CanUseEditPasteSpecialCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.PasteSpecial.Enabled");

			// ペーストスペシャルは、データ無しの行を編集する場合にも有効にする。

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				// [DataGridViewEx.CanUseEditPasteSpecialCommand] ペーストスペシャルを有効にする
				if (!IsCurrentCellInEditMode) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Does nothing while a cell is being edited. A successful paste special raises RowsChanged
		/// just as a normal paste does.
		/// </summary>
		public virtual void HandleEditPasteSpecialCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.PasteSpecial");
			
			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				// [DataGridViewEx.HandleEditPasteSpecialCommand] 編集セル中は無処理
				if (!IsCurrentCellInEditMode)
				{
					(var isOK, var targetRowIndex, var rowCount) = PasteSpecialFromClipboard();
					if (isOK) {
						RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(targetRowIndex, rowCount, true));
					}
				}
			}
		}

		/// <summary>
		/// Clear is always enabled outside edit mode. While editing, it is enabled only for
		/// text-box and up-down columns.
		/// </summary>
		public virtual bool CanUseEditClearCommand()
		{
			Common.Logger.Instance.Debug("DataGrid.Edit.Clear.Enabled");

			if ((dataGridView != null) && (dataGridView.DataSource != null))
			{
				if (!IsCurrentCellInEditMode) {
					return true;
				} else {
					if (IsTextBoxColumn(m_CurrentCellAddress.X)) {
						return true;
					} else if (IsNumericUpDownColumn(m_CurrentCellAddress.X)) {
						return true;
					}
				}
			}
			return false;
		}
		
		#endregion IEditCommandHandler Members
	}
}
