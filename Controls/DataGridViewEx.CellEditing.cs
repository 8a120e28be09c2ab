/*
 * Handles the grid control's cell editing: it applies localized column headers, sizes the
 * cell-address label, rebuilds column editors and row styles from the current configuration, and
 * wires the grid's events when the control loads. When the current cell moves, it rebinds the
 * editor box, raises CurrentCellAddressChanged and repaints only the selected region. The
 * begin-edit and end-edit handlers tailor each edit. They narrow the rotation combo items by
 * repeat mode and set pitch-length limits for end-plate rows. After a repeat edit they update the
 * row's rotation value and its read-only state. Text typed in the outside rich text box is written
 * back to the bound block, together with a numbering list kept in step with an undo list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Controls.RichTextBox;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Controls
{
  public partial class DataGridViewEx : UserControl, IApplyResources
  {
    #region ローカリゼーション

    /// <summary>
    /// Reapplies every culture-dependent string: each column's header and tooltip, the unit
    /// suffixes, and a bold label font. The headers must be set before AdjustCellAddressLabelWidth
    /// runs, because it measures them. The row height is then recomputed from the font.
    /// </summary>
    public void ResetLocalizableStrings()
    {
      Font labelFont = this.Font;
      // The bold copy keeps the control font's name, size and unit, so only the weight changes.
      cellAddrLabel.Font = new Font(labelFont.Name, labelFont.Size, FontStyle.Bold, labelFont.Unit);

      // The four line columns share one format resource, filled with the line numbers 1 to 4.
      line1TextDataGridViewTextBoxColumn.HeaderText = String.Format(Resources.ColumnHeader_Row, 1);
      line1TextDataGridViewTextBoxColumn.ToolTipText = line1TextDataGridViewTextBoxColumn.HeaderText;
      line2TextDataGridViewTextBoxColumn.HeaderText = String.Format(Resources.ColumnHeader_Row, 2);
      line2TextDataGridViewTextBoxColumn.ToolTipText = line2TextDataGridViewTextBoxColumn.HeaderText;
      line3TextDataGridViewTextBoxColumn.HeaderText = String.Format(Resources.ColumnHeader_Row, 3);
      line3TextDataGridViewTextBoxColumn.ToolTipText = line3TextDataGridViewTextBoxColumn.HeaderText;
      line4TextDataGridViewTextBoxColumn.HeaderText = String.Format(Resources.ColumnHeader_Row, 4);
      line4TextDataGridViewTextBoxColumn.ToolTipText = line4TextDataGridViewTextBoxColumn.HeaderText;

      repeatDataGridViewTextBoxColumn.HeaderText = Resources.ColumnHeader_Repeat;
      repeatDataGridViewTextBoxColumn.ToolTipText = repeatDataGridViewTextBoxColumn.HeaderText;
      repeatDataGridViewTextBoxColumn.UnitString = Resources.RepeatUnit;

      lengthDataGridViewTextBoxColumn.HeaderText = Resources.ColumnHeader_PitchLength;
      lengthDataGridViewTextBoxColumn.ToolTipText = lengthDataGridViewTextBoxColumn.HeaderText;
      // The suffix comes from the application's current length unit; ResetDataGridViewUnitString
      // sets it again when that unit changes.
      lengthDataGridViewTextBoxColumn.UnitString = AppModel.LengthUnit.GetDisplayName();

      underlineDataGridViewTextBoxColumn.HeaderText = Resources.ColumnHeader_Underline;
      underlineDataGridViewTextBoxColumn.ToolTipText = underlineDataGridViewTextBoxColumn.HeaderText;

      invertBWDataGridViewTextBoxColumn.HeaderText = Resources.ColumnHeader_Invert;
      invertBWDataGridViewTextBoxColumn.ToolTipText = invertBWDataGridViewTextBoxColumn.HeaderText;

      rotate180DataGridViewTextBoxColumn.HeaderText = Resources.ColumnHeader_Rotation;
      rotate180DataGridViewTextBoxColumn.ToolTipText = rotate180DataGridViewTextBoxColumn.HeaderText;

      AdjustCellAddressLabelWidth();

      ResetDataGridViewRowHeight();
    }

    /// <summary>
    /// Makes the address label wide enough for its longest text. It picks the column with the
    /// longest header, keeping the first one on a tie because only a strictly longer header
    /// replaces it. It formats that header with row 99999 and measures the result in the label's
    /// font. The label's height is left unchanged.
    /// </summary>
    private void AdjustCellAddressLabelWidth()
    {
      int maxLen = 0;
      int maxColIdx = 0;

      foreach (DataGridViewColumn col in dataGridView.Columns)
      {
        if (maxLen < col.HeaderText.Length)
        {
          maxLen = col.HeaderText.Length;
          maxColIdx = col.Index;
        }
      }
      int rowMax = 99999;

      // Passing rowMax - 1 makes the label show 99999, because MakeCurrentCellAddrString adds one.
      string text = MakeCurrentCellAddrString(rowMax - 1, maxColIdx);

      Label label = cellAddrLabel;
      int h = label.Size.Height;
      int w = TextRenderer.MeasureText(text, label.Font).Width;
      label.Size = new Size(w, h);
    }

    /// <summary>
    /// rowIndex is zero-based and is shown one-based: row index 4 is formatted as row 5 together
    /// with the column's header text.
    /// </summary>
    private string MakeCurrentCellAddrString(int rowIndex, int columnIndex)
    {
      string columName = dataGridView.Columns[columnIndex].HeaderText;
      return String.Format(Resources.CellLocationFormat, rowIndex + 1, columName);
    }
    #endregion

    #region public メソッド

    /// <summary>
    /// Called after the length unit changes. It updates the suffix, rebuilds the length editor's
    /// limits when a config is set, and rebinds the editor box so it shows the current cell's value
    /// in the new unit.
    /// </summary>
    public void ResetDataGridViewUnitString()
    {
      lengthDataGridViewTextBoxColumn.UnitString = AppModel.LengthUnit.GetDisplayName();

      IConfigSubItems configSubItems = AppModel.CurrentConfigSubItems;
      if (configSubItems != null)
      {
        // The last argument is true when the config fixes the pitch length or automatic pitch is
        // on; ResetDataGridViewColumnStyles uses the same condition.
        ResetLengthUpDownColumnStyles(lengthDataGridViewTextBoxColumn,
          AppModel.CurrentBlockTemplate.MinLength, AppModel.CurrentBlockTemplate.MaxLength, configSubItems.IsFixedPitchLength || IsAutoPitchEnabled());
      }
      // The editor box shows the current cell's value in the new unit.
      if (dataGridView.CurrentCell != null)
      {
        SetupCurrentCellBinding();
      }
    }

    /// <summary>
    /// The row height is the font height plus 6, rounded up to an even number. A 13-pixel font
    /// gives 19, then 20; a 12-pixel font gives 18, which stays 18.
    /// </summary>
    public void ResetDataGridViewRowHeight()
    {
      int height = this.dataGridView.Font.Height;
      height += 6;
      if (height % 2 != 0)
      {
        height += 1;
      }
      this.dataGridView.RowTemplate.Height = height;
    }

    /// <summary>
    /// Rebuilds the editors of the editable columns from the current config sub-items and does
    /// nothing when no config is set. Of the line columns, only the fourth gets its style reset
    /// here.
    /// </summary>
    public void ResetDataGridViewColumnStyles()
    {
      IConfigSubItems  configSubItems = AppModel.CurrentConfigSubItems;
      if (configSubItems != null)
      {
        bool editMode = IsTableEditMode();
        bool autoPitch = IsAutoPitchEnabled();
        bool fixedPitch = configSubItems.IsFixedPitchLength;
        
        ResetTextBoxColumnStyles(line4TextDataGridViewTextBoxColumn, editMode);

        ResetRepeatUpDownColumnStyles(repeatDataGridViewTextBoxColumn,
          configSubItems.MinRepeatCount, configSubItems.MaxRepeatCount, editMode);

        ResetLengthUpDownColumnStyles(lengthDataGridViewTextBoxColumn,
          AppModel.CurrentBlockTemplate.MinLength, AppModel.CurrentBlockTemplate.MaxLength, fixedPitch || autoPitch);

        ResetComboBoxColumnStyles(underlineDataGridViewTextBoxColumn,
          configSubItems.UnderlineItems, editMode);

        ResetComboBoxColumnStyles(invertBWDataGridViewTextBoxColumn,
          configSubItems.InvertBWItems, editMode);

        ResetComboBoxColumnStyles(rotate180DataGridViewTextBoxColumn,
          configSubItems.Rotate180Items, editMode);

        {
          // The full rotation list is stored next to the filtered lists, and
          // ResetComboBoxRotate180Items picks among them by repeat mode. m_rotate180ItemNone is
          // not assigned here.
          m_rotate180ItemFull = configSubItems.Rotate180Items;
          // Keeps only the Off and On entries present in the full list, in the full list's order.
          m_rotate180Item2 = new ParamItems<Rotate180>(m_rotate180ItemFull.Values.Where(x => x == Rotate180.Off || x == Rotate180.On).ToArray());
          m_rotate180Item4 = new ParamItems<Rotate180>(m_rotate180ItemFull.Values.Where(x => x == Rotate180.Off || x != Rotate180.On).ToArray());
        }
      }
    }

    /// <summary>
    /// Applies read-only state and colours row by row over the half-open range from start to end. A
    /// negative end means GetMaxRowCount; for example, arguments 2 and 5 touch rows 2, 3 and 4.
    /// </summary>
    public void ResetDataGridViewRowStyles(int startRowIndex = 0, int endRowIndex = -1)
    {
      if (endRowIndex < 0)
      {
        endRowIndex = GetMaxRowCount();
      }

      for (int row = startRowIndex; row < endRowIndex; row++)
      {
        SetupRowCellsReadOnlyState(row);
        SetupRowCellsColorStyle(row);
      }
    }

    /// <summary>
    /// With the default arguments the whole grid is repainted in one call. Otherwise each row in
    /// the half-open range is invalidated, and a negative end means GetMaxRowCount.
    /// </summary>
    public void InvalidateDataGridViewRows(int startRowIndex = 0, int endRowIndex = -1)
    {
      if (startRowIndex == 0 && endRowIndex < 0)
      {
        dataGridView.Invalidate();
        return;
      }

      if (endRowIndex < 0)
      {
        endRowIndex = GetMaxRowCount();
      }

      for (int row = startRowIndex; row < endRowIndex; row++)
      {
        dataGridView.InvalidateRow(row);
      }
    }

    /// <summary>
    /// The index is stored before the event is raised, so handlers read the new
    /// SelectedNumberingIndex. An index of -1 means no numbering code is selected.
    /// </summary>
    private void RunNumberingSelectionChangedEvent(int index)
    {
      this.SelectedNumberingIndex = index;
      NumberingSelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Collects the distinct row indexes of the selected cells and skips rows at or beyond
    /// GetMaxRowCount. The order comes from the HashSet and is not sorted. An empty selection gives
    /// an empty list.
    /// </summary>
    public IList<int> GetSelectRowIndexes()
    {
      DataGridViewSelectedCellCollection cellCollection = this.dataGridView.SelectedCells;
      HashSet<int> values = new HashSet<int>();

      int maxRowCount = GetMaxRowCount();

      if (cellCollection != null && cellCollection.Count > 0)
      {
        foreach (DataGridViewCell cell in cellCollection)
        {
          if (cell.RowIndex < maxRowCount)
          {
            values.Add(cell.RowIndex);
          }
        }
      }
      return values.ToList();
    }

    /// <summary>
    /// Restores the widths of only the first BlockList.LineColumnCount columns. A stored size of
    /// zero or less leaves that column's current width.
    /// </summary>
    public void LoadColumnsWidth()
    {
      GridViewData userGridView = AppModel.UserSettings.GridView;
      
      for (int i = 0; i < BlockList.LineColumnCount; i++)
      {
        int size = userGridView.ColumnSize[i];
        if (0 < size)
        {
          dataGridView.Columns[i].Width = size;
        }
      }
    }

    /// <summary>
    /// Writes the widths of the same columns back into the settings object. This method does not
    /// persist them.
    /// </summary>
    public void SaveColumnsWidth()
    {
      GridViewData userGridView = AppModel.UserSettings.GridView;

      for (int i = 0; i < BlockList.LineColumnCount; i++)
      {
        userGridView.ColumnSize[i] = dataGridView.Columns[i].Width;
      }
    }

    /// <summary>
    /// Unlike loading and saving, this sets the default width on every column, not only the line
    /// columns.
    /// </summary>
    public void ResetColumnsWidth()
    {
      int width = (int)Settings.Default.GridViewColumnWidth_Default;

      foreach (DataGridViewColumn col in dataGridView.Columns)
      {
        col.Width = width;
      }
    }

    public bool InDrag()
    {
      return _InDrag;
    }
    #endregion

    #region イベントハンドラ
    /// <summary>
    /// Grid handlers are attached here, so grid events raised before the control loads are not
    /// handled by this code.
    /// </summary>
    private void DataGridViewEx_Load(object sender, EventArgs e)
    {
      dataGridView.CurrentCellChanged += this.dataGridView_CurrentCellChanged;
      dataGridView.CellBeginEdit += this.dataGridView_CellBeginEdit;
      dataGridView.CellEndEdit += this.dataGridView_CellEndEdit;
      dataGridView.EditingControlShowing += this.dataGridView_EditingControlShowing;
      dataGridView.CellValidating += this.dataGridView_CellValidating;
      dataGridView.CellValueChanged += this.dataGridView_CellValueChanged;
      dataGridView.CellValidated += this.dataGridView_CellValidated;
      dataGridView.RowValidating += this.dataGridView_RowValidating;
      dataGridView.RowValidated += this.dataGridView_RowValidated;
      dataGridView.DataError += this.dataGridView_DataError;
      dataGridView.CellFormatting += this.dataGridView_CellFormatting;
      dataGridView.CellPainting += this.dataGridView_CellPainting;
      dataGridView.DataBindingComplete += this.dataGridView_DataBindingComplete;

      dataGridView.Leave += this.dataGridView_Leave;
      dataGridView.ColumnHeaderMouseDoubleClick += this.dataGridView_ColumnHeaderMouseDoubleClick;
      dataGridView.CellMouseDown += this.dataGridView_CellMouseDown;
      dataGridView.CellMouseMove += this.dataGridView_CellMouseMove;
      dataGridView.MouseCaptureChanged += this.dataGridView_MouseCaptureChanged;
      dataGridView.KeyDown += this.dataGridView_KeyDown;


      dataGridView.ContextMenuStrip = this.DataGridViewContextMenuStrip;

      this.cellEditingTextBoxEx.ContextMenuStrip = this.RichTextBoxContextMenuStrip;
      // With Tab treated as an input key, the box receives Tab itself instead of losing focus to
      // the next control.
      this.cellEditingTextBoxEx.UseTabAsInputKey = true;
    }

    /// <summary>
    /// Column styles are rebuilt first, then the data source is reset.
    /// </summary>
    public void OnDocumentSelectionChanged()
    {
      ResetDataGridViewColumnStyles();
      ResetDataGridViewSource();
    }

    public void OnDocumentSettingsChanged()
    {
      ResetDataGridViewColumnStyles();
    }

    /// <summary>
    /// Returning false without calling the base skips the base command processing. When a text box
    /// is active, shortcut keys are passed on to it this way. When the grid is active, Delete first
    /// clears the selected cells through HandleEditClearCommand.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      Control ctrl = this.ActiveControl;

      if (ctrl != null)
      {
        if (ctrl is TextBoxBase)
        {
          if (KeyInputHelper.IsAnyShortCutKey(keyData))
          {
            return false;
          }
        }
        else if (ctrl is DataGridView)
        {
          if (keyData == Keys.Delete)
          {
            HandleEditClearCommand();
            return false;
          }
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Ignored until a document is bound.
    /// </summary>
    private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
    {
      if (m_BindingDocument != null)
      {
        HandleOnCurrentCellChanged();
      }
    }

    /// <summary>
    /// Repaints only what the selection needs, trying the cases in order. If all cells are
    /// selected, the whole display is repainted. While dragging over a selected current row, that
    /// row and the previous one are repainted. Whole columns or whole rows repaint each visible
    /// selected one; otherwise each visible cell in the selection's bounding box is repainted.
    /// Ranges are clipped to the visible area: rows 10 to 50 with row 20 first and 15 rows
    /// displayed give rows 20 to 35. Empty rectangles are skipped.
    /// </summary>
    private void InvalidateSelectedCells()
    {
      if (dataGridView.AreAllCellsSelected(false))
      {
        dataGridView.Invalidate(dataGridView.DisplayRectangle);
        return;
      }

      if (_InDrag && m_CurrentCellAddress.Y >= 0
       && dataGridView.Rows[m_CurrentCellAddress.Y].Selected)
      {
        dataGridView.InvalidateRow(m_CurrentCellAddress.Y);
        if (m_PreviousCellAddress.Y >= 0)
        {
          dataGridView.InvalidateRow(m_PreviousCellAddress.Y);
        }
        return;
      }

      SelectionInfo selectionInfo = GetSelectionInfo();

      if (selectionInfo.IsSelectColumn)
      {
        int firstColIndex = dataGridView.FirstDisplayedScrollingColumnIndex;
        int displayColumnCount = dataGridView.DisplayedColumnCount(true);

        int min = Math.Max(selectionInfo.MinColumnIndex, firstColIndex);
        int max = Math.Min(selectionInfo.MaxColumnIndex, min + displayColumnCount);

        for (int colIndex = min; colIndex <= max; colIndex++)
        {
          Rectangle rc = dataGridView.GetColumnDisplayRectangle(colIndex, true);
          if (!rc.IsEmpty)
          {
            dataGridView.Invalidate(rc);
          }
        }
        return;
      }

      if (selectionInfo.IsSelectedRow)
      {
        int firstRowIndex = dataGridView.FirstDisplayedScrollingRowIndex;
        int displayRowCount = dataGridView.DisplayedRowCount(true);

        int min = Math.Max(selectionInfo.MinRowIndex, firstRowIndex);
        int max = Math.Min(selectionInfo.MaxRowIndex, min + displayRowCount);

        for (int rowIndex = min; rowIndex <= max; rowIndex++)
        {
          Rectangle rc = dataGridView.GetRowDisplayRectangle(rowIndex, true);
          if (!rc.IsEmpty)
          {
            dataGridView.Invalidate(rc);
          }
        }
        return;
      }
      {
        int firstColIndex = dataGridView.FirstDisplayedScrollingColumnIndex;
        int displayColumnCount = dataGridView.DisplayedColumnCount(true);
        int firstRowIndex = dataGridView.FirstDisplayedScrollingRowIndex;
        int displayRowCount = dataGridView.DisplayedRowCount(true);

        int minRow = Math.Max(selectionInfo.MinRowIndex, firstRowIndex);
        int maxRow = Math.Min(selectionInfo.MaxRowIndex, minRow + displayRowCount);

        int minColumn = Math.Max(selectionInfo.MinColumnIndex, firstColIndex);
        int maxColumn = Math.Min(selectionInfo.MaxColumnIndex, minColumn + displayColumnCount);

        for (int rowIndex = minRow; rowIndex <= maxRow; rowIndex++)
        {
          for (int colIndex = minColumn; colIndex <= maxColumn; colIndex++)
          {
            Rectangle rc = dataGridView.GetCellDisplayRectangle(colIndex, rowIndex, true);
            if (!rc.IsEmpty)
            {
              dataGridView.Invalidate(rc);
            }
          }
        }
      }
    }

    /// <summary>
    /// Header panel layout is suspended so the rebinding is laid out once, at ResumeLayout(true).
    /// Both stored addresses change only while a cell is current, so after a deselection
    /// m_CurrentCellAddress still holds the last cell. CurrentCellAddressChanged fires only when
    /// the address differs from the previous one.
    /// </summary>
    private void HandleOnCurrentCellChanged()
    {
      Point address = dataGridView.CurrentCellAddress;

      headerPanel.SuspendLayout();
      if (address.Y < 0 || address.X < 0)
      {
        /* セルの選択を解除された場合 */
        this.ClearCurrentCellBinding();
      }
      else
      {
        this.SetupCurrentCellBinding();

        m_PreviousCellAddress = m_CurrentCellAddress;
        m_CurrentCellAddress = address;

        if (m_PreviousCellAddress != m_CurrentCellAddress)
        {
          CurrentCellAddressChanged?.Invoke(this, new DataGridViewCellEventArgs(address.X, address.Y));
        }
      }
      InvalidateSelectedCells();
      headerPanel.ResumeLayout(true);
    }
    #endregion



    /// <summary>
    /// Edits of unavailable cells are cancelled with a message. Otherwise the change flag is
    /// cleared, edit mode is marked, and the column's editor is prepared for this row. Then the
    /// edit-state event fires and the numbering selection is reset to -1.
    /// </summary>
    private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      if (IsCellAvailable(e.ColumnIndex, e.RowIndex) == false)
      {
        MessageId.BlockEdit_Unused.Show();
        e.Cancel = true;
        return;
      }
      IsCurrentCellValueChanged = false;
      IsCurrentCellInEditMode = true;


      switch (e.ColumnIndex)
      {
        case ColumnIndexRotate180:
          SetupComboBoxRotate180Items(e.RowIndex);
          break;
        case ColumnIndexLength:
          SetupPitchLengthUpDownRange(e.RowIndex);
          break;
        case ColumnIndexRepeat:
          // The previous repeat mode defaults to Undef when the cell value does not parse as an
          // integer. AdjustRotate180Value compares against it when the edit ends.
          m_PrevRepeatMode = RepeatMode.Undef;
          int repeat;
          // The repeat cell's value is cast straight to string before parsing.
          if (Int32.TryParse((string)dataGridView[e.ColumnIndex, e.RowIndex].Value, out repeat))
          {
            m_PrevRepeatMode = RepeatModeExtensions.Parse(repeat);
          }
          break;
      }

      CellEditingStateChanged?.Invoke(this, EventArgs.Empty);
      RunNumberingSelectionChangedEvent(-1);
    }

    /// <summary>
    /// Counts as a data change only when this edit began through dataGridView_CellBeginEdit and
    /// IsCurrentCellValueChanged was set meanwhile. Then RowsChanged fires for one row starting at
    /// e.RowIndex; otherwise only CellEditingStateChanged fires.
    /// </summary>
    private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      bool dataChanged = false;
      if (IsCurrentCellInEditMode)
      {
        if (IsCurrentCellValueChanged)
        {
          dataChanged = true;
        }
        IsCurrentCellInEditMode = false;
      }
      
      RunNumberingSelectionChangedEvent(-1);

      switch (e.ColumnIndex)
      {
        case ColumnIndexRotate180:
          // Undef selects the full list again, so outside editing the combo cell holds every
          // rotation item.
          ResetComboBoxRotate180Items(e.RowIndex, RepeatMode.Undef);
          break;
        case ColumnIndexLength:
          ResetPitchLengthUpDownRange(e.RowIndex);
          break;
        case ColumnIndexRepeat:
          AdjustRotate180Value(e.RowIndex);
          break;
      }

      if (dataChanged)
      {
        RowsChanged?.Invoke(this, new DataGridViewExRowsChangedEventArgs(e.RowIndex, +1 , false));
      }
      else
      {
        CellEditingStateChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    #region 編集セル調整
    /// <summary>
    /// Rotate180DataGridViewComboBoxColumnの編集セルのアイテムを設定する。
    /// </summary>
    /// <param name="rowIndex"></param>
    private void SetupComboBoxRotate180Items(int rowIndex)
    {
      if (rotate180DataGridViewTextBoxColumn.ReadOnly)
        return;

      int columnIndex = ColumnIndexRotate180;
      DataGridViewComboBoxCellEx cell = (DataGridViewComboBoxCellEx)dataGridView[columnIndex, rowIndex];

      // A repeat text that does not parse arrives here as 0 and is then mapped by Parse.
      int rep = GetDataGridViewRowRepeatValue(rowIndex);

      ResetComboBoxRotate180Items(rowIndex, rep.Parse());
    }

    /// <summary>
    /// Rotate180DataGridViewComboBoxColumnの編集セルのアイテムを設定する。
    /// </summary>
    /// <param name="rowIndex"></param>
    /// <param name="repeatMode"></param>
    private void ResetComboBoxRotate180Items(int rowIndex, RepeatMode repeatMode)
    {
      if (rotate180DataGridViewTextBoxColumn.ReadOnly)
        return;

      int columnIndex = ColumnIndexRotate180;
      DataGridViewComboBoxCellEx cell = (DataGridViewComboBoxCellEx)dataGridView[columnIndex, rowIndex];
      ParamItems<Rotate180> rot180Items;
      // Single maps to the Off/On list, Even to m_rotate180Item4, Odd to m_rotate180ItemNone and
      // Undef to the full list; any other mode throws.
      switch(repeatMode)
      {
        case RepeatMode.Single:
          rot180Items = m_rotate180Item2;
          break;
        case RepeatMode.Even:
          rot180Items = m_rotate180Item4;
          break;
        case RepeatMode.Odd:
          rot180Items = m_rotate180ItemNone;
          break;
        case RepeatMode.Undef:
          rot180Items = m_rotate180ItemFull;
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(repeatMode));
      }
      // The cell's items are replaced with the chosen list's display names, not merged with the
      // old ones.
      cell.Items.Clear();
      var items = rot180Items.DisplayNames.ToArray();
      cell.Items.AddRange(items);
    }

    /// <summary>
    /// End-plate rows take their range from the config table, converted from local units with
    /// LocalToAny. Other rows take the column's LimitMin and LimitMax. Both bounds pass through
    /// AdjustMinValue and AdjustMaxValue.
    /// </summary>
    private void SetupPitchLengthUpDownRange(int rowIndex)
    {
      if (lengthDataGridViewTextBoxColumn.ReadOnly)
        return;


      int columnIndex = ColumnIndexLength;
      DataGridViewUpDownCellEx cell = (DataGridViewUpDownCellEx)dataGridView[columnIndex, rowIndex];

      if (GetDataGridViewRowIsEndPlate(rowIndex))
      {
        ParamRange<decimal> epRange = AppModel.CurrentConfigTable.GetEndPlatePitchLengthRange();
        cell.Minimum = LengthConverter.AdjustMinValue(LengthConverter.LocalToAny(epRange.Minimum));
        cell.Maximum = LengthConverter.AdjustMaxValue(LengthConverter.LocalToAny(epRange.Maximum));
      }
      else
      {
        DataGridViewUpDownColumnEx columnEx = lengthDataGridViewTextBoxColumn;
        cell.Minimum = LengthConverter.AdjustMinValue(columnEx.LimitMin);
        cell.Maximum = LengthConverter.AdjustMaxValue(columnEx.LimitMax);
      }
    }

    /// <summary>
    /// Undoes SetupPitchLengthUpDownRange once editing ends by restoring the UI-wide limits
    /// s_MinPichLengthUI and s_MaxPichLengthUI.
    /// </summary>
    private void ResetPitchLengthUpDownRange(int rowIndex)
    {
      if (lengthDataGridViewTextBoxColumn.ReadOnly)
        return;


      int columnIndex = ColumnIndexLength;
      DataGridViewUpDownCellEx cell = (DataGridViewUpDownCellEx)dataGridView[columnIndex, rowIndex];

      cell.Minimum = s_MinPichLengthUI;
      cell.Maximum = s_MaxPichLengthUI;
    }

    /// <summary>
    /// TryParse sets repeat to 0 on failure, so an empty or non-numeric cell logs a debug line and
    /// yields 0.
    /// </summary>
    private int GetDataGridViewRowRepeatValue(int rowIndex)
    {
      int columnIndex = ColumnIndexRepeat;

      int repeat;
      if (!Int32.TryParse((string)dataGridView[columnIndex, rowIndex].Value, out repeat))
      {
        Logger.Instance.Debug("GetRepeatValue failure #1");
      }
      return repeat;
    }

    /// <summary>
    /// A row with no bound block, including when no list is bound, counts as not an end plate.
    /// </summary>
    private bool GetDataGridViewRowIsEndPlate(int rowIndex)
    {
      Block block = m_BindingBlockList?.GetBlock(rowIndex);
      if (block == null)
        return false;

      return block.IsEndPlate;
    }

    /// <summary>
    /// Runs after a repeat edit. Odd mode makes the rotation cell read-only and any other mode
    /// makes it editable; the cell is then recoloured. The block's rotation is recomputed with
    /// GetRotate180ForUI, written back, and the bound row refreshed.
    /// </summary>
    private void AdjustRotate180Value(int rowIndex)
    {
      if (rotate180DataGridViewTextBoxColumn.ReadOnly)
        return;

      int columnIndex = ColumnIndexRotate180;
      DataGridViewComboBoxCellEx rotate = (DataGridViewComboBoxCellEx)dataGridView[columnIndex, rowIndex];

      int rep = GetDataGridViewRowRepeatValue(rowIndex);

      // 回転コンボボックス　設定
      RepeatMode repeatMode = rep.Parse();
      bool rotateReadOnly = false;
      // With RepeatMode.Odd the rotation cell becomes read-only. Its colour style is then
      // refreshed so the change shows.
      if (repeatMode == RepeatMode.Odd)
      {
        rotateReadOnly = true;
      }

      rotate.ReadOnly = rotateReadOnly;
      SetupCellColorStyle(rowIndex, columnIndex);

      BlockList blockList = m_BindingBlockList;
      Block block = blockList?.GetBlock(rowIndex);
      if (block != null)
      {
        Rotate180 rotate180 = Block.GetRotate180ForUI(rep, block.Rotate180);

        // The write is skipped only when both the old and new modes are Single. Changing one
        // Single count to another keeps the block's rotation, while changing from Single to Even
        // recomputes it.
        if (repeatMode != RepeatMode.Single || m_PrevRepeatMode != RepeatMode.Single)
        {
          block.Rotate180 = rotate180;
          blockList.RefreshBindingItem(rowIndex, 1);
        }
      }
    }

    private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      Logger.Instance.Debug(String.Format("GridEx.EditingControlShowing control={0}", e.Control.GetType()));
      RichTextBoxEx textBox = e.Control as RichTextBoxEx;
      if (textBox != null)
      {
        // Removing the handler before adding it keeps a single subscription when the grid shows
        // the same editing control again.
        textBox.SelectionChangedEx -= this.richTextBox_SelectionChanged;
        textBox.SelectionChangedEx += this.richTextBox_SelectionChanged;
        textBox.ContextMenuStrip = this.RichTextBoxContextMenuStrip;
      }
      ComboBox comboBox = e.Control as ComboBox;
      if (comboBox != null)
      {
        // Owner drawing makes HandleDrawComboBoxItem paint the combo's items.
        comboBox.DrawMode = DrawMode.OwnerDrawFixed;
        comboBox.DrawItem -= this.HandleDrawComboBoxItem;
        comboBox.DrawItem += this.HandleDrawComboBoxItem;
      }
    }

    /// <summary>
    /// Reports a numbering index only when the new selection covers exactly one numbering code;
    /// zero or several codes report -1.
    /// </summary>
    private void richTextBox_SelectionChanged(object sender, RichEditSelectionChangedEventArgs e)
    {
      RichTextBoxEx editingControl = sender as RichTextBoxEx;
      if (editingControl != null)
      {
        RichEditString text = editingControl.GetTextEx();
        RichEditCharRange charRange = e.NewSelRange;
        int selectNumberIndex = -1;
        var sels = text.ContainsNumberingCode(charRange);
        if (sels.IsExists && sels.Indexes.Count == 1)
        {
          selectNumberIndex = sels.Indexes[0];
        }
        RunNumberingSelectionChangedEvent(selectNumberIndex);
      }
    }

    /// <summary>
    /// Acts only while the box has focus. Undo and Redo take the numbering list from
    /// _numberingUndoList. Any other change copies the block's list, removes the entries of
    /// numbering codes deleted by the change, and records the result as a new undo step.
    /// </summary>
    private void outsideRichTextBox_TextChanged(
      object sender, RichEditTextChangedEventArgs e)
    {
      RichTextBoxEx editingControl = sender as RichTextBoxEx;
      if (editingControl.Focused)
      {
        int columnIndex = m_CurrentCellAddress.X;
        int rowIndex = m_CurrentCellAddress.Y;
        Block block = m_BindingBlockList.GetBlock(rowIndex);
        List<Numbering> list = null;
        RichEditString newValue = editingControl.GetTextEx();
        if (e.Kind == RichEditTextChangedKind.Undo)
        {
          list = _numberingUndoList.Undo();
        }
        else if (e.Kind == RichEditTextChangedKind.Redo)
        {
          list = _numberingUndoList.Redo();
        }
        else
        {
          list = new List<Numbering>(block.Lines[columnIndex].NumberingList);
          var oldValue = e.TextDiff.OldTextValue;
          // コード削除によるナンバリングリストの更新 ↓
          if (list.Count > 0 && oldValue.Count > 0)
          {
            // index counts the numbering codes in the new text before the change position, and
            // removeCount counts those in the deleted text. For a list A, B, C where the deleted
            // text held the second code, one code comes before the position, so index is 1,
            // removeCount is 1, and the list becomes A, C.
            int index = 0;
            int removeCount = 0;
            if (oldValue != null)
            {
              var sels = oldValue.ContainsNumberingCode();
              if (sels.IsExists)
              {
                removeCount += sels.Indexes.Count;
              }
            }
            if (removeCount > 0)
            {
              var basePos = e.TextDiff.BasePosition;
              int len = basePos.CodeIndex;
              if (len > 0)
              {
                var sels = newValue.ContainsNumberingCode(0, len);
                if (sels.IsExists)
                {
                  index += sels.Indexes.Count;
                }
              }
              list.RemoveRange(index, removeCount);
            }
          }
          _numberingUndoList.MakeUndo(list);
        }
        // The new text and the adjusted numbering list are stored on the block for the current
        // cell's line.
        block.SetLine(columnIndex, newValue.RealString, list, false);

        // RowsChanged is raised after this handler returns and reads m_CurrentCellAddress.Y at
        // that later time, not now.
        this.BeginInvoke((Action)(() =>
          RowsChanged?.Invoke(this,
            new DataGridViewExRowsChangedEventArgs(m_CurrentCellAddress.Y, +1 , false))));
      }
    }

    /// <summary>
    /// Enter and Tab, with or without Shift, are passed to the grid by focusing it and sending the
    /// key. Shift is dropped, so Shift+Tab arrives as a plain Tab.
    /// </summary>
    private void outsideRichTextBox_KeyDownEventHandler(object sender, KeyEventArgs e)
    {
      string key = String.Empty;
      // KeyDownでしか取得できないキーを探す。
      switch (e.KeyData)
      {
        case Keys.Enter:
        case Keys.Enter|Keys.Shift:
          key = "{ENTER}";
          break;
        case Keys.Tab:
        case Keys.Tab|Keys.Shift:
          key = "{TAB}";
          break;
        default:
          break;
      }
      if (string.IsNullOrEmpty(key) == false)
      {
        this.dataGridView.Focus();
        SendKeys.Send(key);
      }
    }

    /// <summary>
    /// If the grid loses focus while the editor box has it, the cell edit is ended through
    /// EndCellEditMode(true).
    /// </summary>
    private void dataGridView_Leave(object sender, EventArgs e)
    {
      Logger.Instance.Debug("GridEx.Leave");
      if (this.cellEditingTextBoxEx.Focused)
      {
        EndCellEditMode(true);
      }
    }
    #endregion
  }
}
