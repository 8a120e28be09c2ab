/*
 * Loads the saved TCP and USB printers from AppModel.UserSettings into two grids, lets the user
 * add, edit, register and delete TCP rows and edit the one USB row, and writes the grids back into
 * the settings lists when the form closes. Edit state is shared through _editMode, _editindex and
 * the _edit snapshot fields. Starting an edit or moving to a row snapshots that row, a successful
 * register re-snapshots it as the accepted value, and ClearEditMode puts the snapshot back or
 * removes a new row that was never registered. Background clicks, adding, deleting and closing all
 * call ClearEditMode first, so unregistered edits are undone before anything else happens.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    /// <summary>
    /// プリンタ設定フォーム
    /// </summary>
    public partial class PrinterForm : DialogBase
    {
        /// <summary>
        /// 編集タイプ
        /// </summary>
        private enum EditMode
        {
            /// <summary>
            /// No row is being edited; ClearEditMode always ends in this state.
            /// </summary>
            None = 0,   // 編集なし
            /// <summary>
            /// A row has just been appended by the add button; its snapshot is marked unregistered,
            /// so ending the edit without registering removes it.
            /// </summary>
            TcpNew = 1, // Tcp新規
            /// <summary>
            /// An existing TCP row is being edited; ending the edit without registering restores
            /// its snapshot.
            /// </summary>
            Tcp = 2,    // Tcp編集中
            /// <summary>
            /// The single USB row is being edited; buttonRegisterUsb_Click only acts in this mode.
            /// </summary>
            Usb = 3,    // USB編集中
        }

        /// <summary>
        /// Column positions follow the order the designer adds tcpPrinterName, tcpIpAddress and
        /// tcpTimeout to dataGridViewTcp, so reordering the columns means changing these values.
        /// </summary>
        private readonly int TcpIndexName = 0;                                      // 名称インデックス
        private readonly int TcpIndexIpAddress = 1;                                 // IPアドレスインデックス
        private readonly int TcpIndexTimeout = 2;                                   // タイムアウトインデックス
        /// <summary>
        /// Column positions for usbPrinterName and usbTimeout in dataGridViewUsb.
        /// </summary>
        private readonly int UsbIndexName = 0;                                      // 名称インデックス
        private readonly int UsbIndexTimeout = 1;                                   // タイムアウトインデックス

        /// <summary>
        /// Pixel heights used by UpdateHeight: four rows of 40 under a 40 header give 40*4+40+2 =
        /// 202.
        /// </summary>
        private readonly int ItemHeight = 40;                                       // リストのアイテム高さ
        private readonly int HeaderHeight = 40;                                     // リストのヘッダ高さ
        /// <summary>
        /// Caps only the visible height of the TCP list; the number of rows is capped separately by
        /// Constants.MaxPrinterCount_TCP.
        /// </summary>
        private readonly int MaxTcpCount = 4;                                       // TCP最大表示数
        /// <summary>
        /// Point size for cell and header fonts, in the form font's own unit.
        /// </summary>
        private readonly int ListFontSize = 20;                                     // リストフォントサイズ

        /// <summary>
        /// Header SelectionBackColor is also set to HeaderBackColor in PrinterForm_Load, so a
        /// header looks the same whether or not it is selected.
        /// </summary>
        private readonly Color HeaderBackColor = ThemeColor.Gray1;                  // ヘッダ背景色
        private readonly Color HeaderForeColor = ThemeColor.White1;                 // ヘッダ前景色
        private readonly Color SelectBackColor = ThemeColor.Highlight2;             // 選択時背景色
        private readonly Color SelectForeColor = ThemeColor.Black1;                 // 選択時前景色

        /// <summary>
        /// Initial cell values for a new TCP row; the empty IP address fails IPAddress.TryParse, so
        /// a new row can't be registered until an address is typed.
        /// </summary>
        private string DefaultPrinterNameTcp = Constants.DefPrinterName_TCP;        // TCPプリンタのデフォルト名称
        private string DefaultIpAddressTcp = "";                                    // TCPプリンタのデフォルトIPアドレス
        /// <summary>
        /// Written into the USB row when editing starts while both of its cells are empty.
        /// </summary>
        private string DefaultPrinterNameUsb = Constants.DefPrinterName_USB;        // USBプリンタのデフォルト名称

        /// <summary>
        /// Only one grid is edited at a time; this value decides what ClearEditMode undoes.
        /// </summary>
        private EditMode _editMode = EditMode.None;                                 // 編集状態
        /// <summary>
        /// Index of the TCP row whose snapshot is held, or -1 when there is none; comparing it with
        /// the selected row tells when the user has left the edited row.
        /// </summary>
        private int _editindex = -1;                                                // 編集中インデックス
        /// <summary>
        /// Cell values captured before editing. TCP and USB share these fields, which is why USB
        /// editing calls ClearEditMode before taking its own snapshot.
        /// </summary>
        private string _editName = "";                                              // 編集中前名称
        private string _editIpAddress = "";                                         // 編集中前IPアドレス
        private string _editTimeout = "";                                           // 編集中前タイムアウト
        /// <summary>
        /// False for a row added by the add button and not yet registered; ClearEditModeTcp deletes
        /// such a row instead of restoring it.
        /// </summary>
        private bool _editRegistered = false;                                       // 編集中レコードの登録フラグ

        public PrinterForm()
        {
            InitializeComponent();

            // キャプション画像設定
            CaptionImage = Resources.TB_PRINT;
        }

        private void PrinterForm_Load(object sender, EventArgs e)
        {
            // Both fonts keep the form's font family and unit and change only the size; the bold
            // one is for column headers.
            Font fontDefault = new Font(Font.Name, ListFontSize, Font.Unit);
            Font fontBold = new Font(Font.Name, ListFontSize, FontStyle.Bold, Font.Unit);

            // TCP
            // リストの表示フォント変更
            dataGridViewTcp.Font = fontDefault;
            foreach (DataGridViewColumn column in dataGridViewTcp.Columns)
            {
                column.HeaderCell.Style.Font = fontBold;
            }

            // USB
            // リストの表示フォント変更
            dataGridViewUsb.Font = fontDefault;
            foreach (DataGridViewColumn column in dataGridViewUsb.Columns)
            {
                column.HeaderCell.Style.Font = fontBold;
            }

            // リストヘッダーの色設定
            panelSeparator1.BackColor = ThemeColor.Gray1;
            panelSeparator2.BackColor = ThemeColor.Gray1;

            // ＴＣＰ
            // リストのヘッダー列数を消去
            dataGridViewTcp.RowHeadersVisible = false;
            // With header visual styles disabled, the header colours set below take effect instead
            // of the system theme.
            dataGridViewTcp.EnableHeadersVisualStyles = false;

            // 行選択時の色変更
            dataGridViewTcp.DefaultCellStyle.SelectionBackColor = SelectBackColor;
            dataGridViewTcp.DefaultCellStyle.SelectionForeColor = SelectForeColor;

            // リストのカラムヘッダー色変更
            dataGridViewTcp.ColumnHeadersDefaultCellStyle.BackColor = HeaderBackColor;
            dataGridViewTcp.ColumnHeadersDefaultCellStyle.SelectionBackColor = HeaderBackColor;
            dataGridViewTcp.ColumnHeadersDefaultCellStyle.ForeColor = HeaderForeColor;
            // The header height is fixed so that UpdateHeight can count on ColumnHeadersHeight
            // being HeaderHeight.
            dataGridViewTcp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewTcp.ColumnHeadersHeight = HeaderHeight;

            // Tcp用リスト作成
            for (int i = 0; i < AppModel.UserSettings.Printer.TcpList.Count; i++)
            {
                // Each saved TCP entry becomes one row, in list order. The timeout is stored as
                // text because every later read casts the cell Value to string.
                string name = AppModel.UserSettings.Printer.TcpList[i].Name;
                string ipAddress = AppModel.UserSettings.Printer.TcpList[i].IpAddress;
                string timeout = AppModel.UserSettings.Printer.TcpList[i].Timeout.ToString();

                dataGridViewTcp.Rows.Add(new[] { name, ipAddress, timeout });
                // Rows[i] is the row just added, because the grid starts empty and
                // AllowUserToAddRows is false, so there is no placeholder row.
                dataGridViewTcp.Rows[i].Height = ItemHeight;
            }

            // 未選択状態にする
            dataGridViewTcp.ClearSelection();

            // リスト高さ更新
            UpdateHeight();

            // ＵＳＢ
            // リストのヘッダー列数を消去
            dataGridViewUsb.RowHeadersVisible = false;
            dataGridViewUsb.EnableHeadersVisualStyles = false;

            // 行選択時の色変更
            dataGridViewUsb.DefaultCellStyle.SelectionBackColor = SelectBackColor;
            dataGridViewUsb.DefaultCellStyle.SelectionForeColor = SelectForeColor;

            // リストのカラムヘッダー色変更
            dataGridViewUsb.ColumnHeadersDefaultCellStyle.BackColor = HeaderBackColor;
            dataGridViewUsb.ColumnHeadersDefaultCellStyle.SelectionBackColor = HeaderBackColor;
            dataGridViewUsb.ColumnHeadersDefaultCellStyle.ForeColor = HeaderForeColor;
            dataGridViewUsb.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewUsb.ColumnHeadersHeight = HeaderHeight;

            // Usb用リスト作成
            if (AppModel.UserSettings.Printer.UsbList.Count == 0)
            {
                // The USB grid always gets exactly one row: a blank one when nothing is saved,
                // otherwise the first saved entry. Later code indexes Rows[0] without checking.
                dataGridViewUsb.Rows.Add(new[] { "", "" });             // 空データを追加
            }
            else if (0 < AppModel.UserSettings.Printer.UsbList.Count)   // 先頭データのみ使用する
            {
                // Entries after the first are not shown, and FormClosing clears UsbList and writes
                // back at most one entry, so any others are dropped when the form closes.
                int index = 0;
                string name = AppModel.UserSettings.Printer.UsbList[index].Name;    // 先頭のデータを使用する
                string timeout = AppModel.UserSettings.Printer.UsbList[index].Timeout.ToString();

                dataGridViewUsb.Rows.Add(new[] { name, timeout });
            }

            // 未選択状態にする
            dataGridViewUsb.ClearSelection();

            // Rows[0] exists because one of the two branches above always added a row.
            dataGridViewUsb.Rows[0].Height = ItemHeight;

            // 編集ボタンの状態更新
            buttonRegisterTcp.Enabled = false;
            buttonDeleteTcp.Enabled = false;
            buttonRegisterUsb.Enabled = false;

            // プリンタ追加ボタン
            buttonAddTcp.BackgroundImage = null;
            buttonAddTcp.SetImages(new[]
            {
                Resources.PLUS_OFF,
                Resources.PLUS_ON
            });
            buttonAddTcp.FlatAppearance.BorderColor = ThemeColor.Gray2;
        }

        private void PrinterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregistered edits are reverted and an unregistered new row is deleted before the
            // grids are copied, so only loaded or registered values reach the settings.
            ClearEditMode();

            /// TCPプリンタデータ
            int defaultTimeoutTcp = Constants.TimeoutRange_TCP.Default;
            List<TcpPrinterData> listTcp = AppModel.UserSettings.Printer.TcpList;
            // The settings list object is emptied and refilled in place, so the saved order
            // follows the grid after any deletions.
            listTcp.Clear();
            // TCPプリンタ数分処理
            for (int i = 0; i < dataGridViewTcp.Rows.Count; i++)
            {
                string name = (string)dataGridViewTcp.Rows[i].Cells[TcpIndexName].Value;
                string ipAddress = (string)dataGridViewTcp.Rows[i].Cells[TcpIndexIpAddress].Value;
                // A cell that is not an integer, including a null value, falls back to the default
                // timeout; for example "abc" is saved as Constants.TimeoutRange_TCP.Default.
                int timeout = defaultTimeoutTcp;
                if (!int.TryParse((string)dataGridViewTcp.Rows[i].Cells[TcpIndexTimeout].Value, out timeout))
                {
                    // int.TryParse sets its out value to 0 on failure, so the default has to be
                    // assigned again here.
                    timeout = defaultTimeoutTcp;
                }

                TcpPrinterData printerData = new TcpPrinterData()
                {
                    Name = name,
                    IpAddress = ipAddress,
                    Timeout = timeout
                };
                listTcp.Add(printerData);
            }

            /// USBプリンタデータ
            int defaultTimeoutUsb = Constants.TimeoutRange_USB.Default;
            List<UsbPrinterData> listUsb = AppModel.UserSettings.Printer.UsbList;
            listUsb.Clear();
            if (0 < dataGridViewUsb.Rows.Count)     //データがある時
            {
                int index = 0;
                string name = (string)dataGridViewUsb.Rows[index].Cells[UsbIndexName].Value;
                // An empty name, for example the blank row that was never registered, leaves
                // UsbList empty.
                if (!string.IsNullOrEmpty(name))
                {
                    int timeout = defaultTimeoutUsb;
                    if (!int.TryParse((string)dataGridViewUsb.Rows[index].Cells[UsbIndexTimeout].Value, out timeout))
                    {
                        timeout = defaultTimeoutUsb;
                    }

                    UsbPrinterData printerData = new UsbPrinterData()
                    {
                        Name = name,
                        Timeout = timeout
                    };
                    listUsb.Add(printerData);
                }
            }
        }

        /// <summary>
        /// 背景クリック時
        /// </summary>
        private void PrinterForm_Click(object sender, EventArgs e)
        {
            // Clicking empty form space clears both selections and ends any edit, reverting
            // whatever was not registered.
            dataGridViewTcp.ClearSelection();
            dataGridViewUsb.ClearSelection();
            ClearEditMode();
        }

        /// <summary>
        /// パネル（ＴＣＰボタンのパネル）クリック時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void panelTcpButton_Click(object sender, EventArgs e)
        {
            // Behaves the same as a background click on the form.
            dataGridViewTcp.ClearSelection();
            dataGridViewUsb.ClearSelection();
            ClearEditMode();
        }

        /// <summary>
        /// パネル（ＴＣＰリストのパネル）クリック時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void flowLayoutPanelTcp_Click(object sender, EventArgs e)
        {
            // Behaves the same as a background click on the form.
            dataGridViewTcp.ClearSelection();
            dataGridViewUsb.ClearSelection();
            ClearEditMode();
        }

        /// <summary>
        /// プリンタ追加ボタンクリック時
        /// </summary>
        private void buttonAddTcp_Click(object sender, EventArgs e)
        {
            // Adding does nothing once the grid holds Constants.MaxPrinterCount_TCP rows.
            if (Constants.MaxPrinterCount_TCP <= dataGridViewTcp.Rows.Count)
            {
                return;
            }

            // The previous edit must end first; otherwise the SaveTcpData call below would
            // overwrite its snapshot before it could be restored.
            ClearEditMode();
            _editMode = EditMode.TcpNew;

            int timeout = Constants.TimeoutRange_TCP.Default;
            string defName = DefaultPrinterNameTcp;
            string defIpAddress = DefaultIpAddressTcp;
            string defTimeout = timeout.ToString();
            // Rows.Add appends and returns the new row's index; with two existing rows it returns
            // 2.
            int index = dataGridViewTcp.Rows.Add(new[] { defName, defIpAddress, defTimeout });
            if (-1 < index)     // 行追加成功
            {
                dataGridViewTcp.Rows[index].Height = ItemHeight;

                // 編集対象として記憶
                SaveTcpData(index, false);

                    // 最終行を選択状態にする
                dataGridViewTcp.Rows[index].Selected = true;
            }

            // 最低表示数更新
            UpdateHeight();

            // While the new row is pending, the add button is hidden and delete is disabled,
            // leaving register as the only way to keep the row; ClearEditMode shows the add button
            // again.
            if (index > -1)     // 行追加成功
            {
                // 表示を合わせる
                dataGridViewTcp.FirstDisplayedScrollingRowIndex = index;

                // ボタン表示更新
                buttonRegisterTcp.Enabled = true;
                buttonAddTcp.Visible = false;
                buttonDeleteTcp.Enabled = false;

                // 最終行を編集状態にする
                dataGridViewTcp.CurrentCell = dataGridViewTcp[0, index];
                dataGridViewTcp.BeginEdit(true);
            }
        }

        /// <summary>
        /// プリンタ削除ボタンクリック時
        /// </summary>
        private void buttonDeleteTcp_Click(object sender, EventArgs e)
        {
            int selectedIndex = GetSelectIndexTcp();

            if (-1 < selectedIndex)    // 選択状態
            {
                // This runs ClearEditMode before the row is removed, which restores any
                // unregistered changes first.
                ClearEditMode();

                // 選択解除
                dataGridViewTcp.ClearSelection();

                // 行を削除
                if (selectedIndex < dataGridViewTcp.Rows.Count)
                {
                    dataGridViewTcp.Rows.RemoveAt(selectedIndex);
                }

                // 最低表示数更新
                UpdateHeight();

                // プリンタ追加ボタン更新
                UpdateAddTcpButton();

                // 編集ボタン更新
                if (0 < dataGridViewTcp.Rows.Count)
                {
                    buttonDeleteTcp.Enabled = true;
                }
                else
                {
                    buttonDeleteTcp.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private void buttonRegisterTcp_Click(object sender, EventArgs e)
        {
            if (-1 < _editindex)
            {
                // Commits the text still being typed, so the values read below include it.
                dataGridViewTcp.EndEdit();

                // 押下時のインデックスと編集中インデックスが同じ
                int index = GetSelectIndexTcp();

                if (_editindex == index)
                {
                    string name = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexName].Value;
                    string ipAddress = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexIpAddress].Value;
                    string timeoutStr = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexTimeout].Value;
                    // Text that is not an integer becomes -1, which the timeout check below
                    // reports as not an integer rather than out of range; a typed negative number
                    // gets the same message.
                    int timeout = Constants.TimeoutRange_TCP.Default;
                    if (!int.TryParse(timeoutStr, out timeout))
                    {
                        timeout = -1;
                    }

                    // 設定値チェック
                    if (string.IsNullOrEmpty(name))
                    {
                        // プリンタ名称は入力必須です
                        MessageId.Printer_NameEmpty.Show();
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexName, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }
                    else if (Constants.MaxPrinterNameLength < name.Length)
                    {
                        // プリンタ名称は、{0}文字以内で入力してください
                        MessageId.Printer_NameOver.Show(Constants.MaxPrinterNameLength);
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexName, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }
                    else if (!CheckName(name, index))
                    {
                        // プリンタ名称が重複しています
                        MessageId.Printer_Duplicate.Show();
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexName, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }
                    else if (IPAddress.TryParse(ipAddress, out IPAddress address))
                    {
                        // IPアドレスが解析可
                        ipAddress = address.ToString();
                        dataGridViewTcp.Rows[index].Cells[TcpIndexIpAddress].Value = ipAddress; // 解析結果を編集欄にも設定し直して次の入力に備える
                    }
                    else
                    {
                        // プリンタのIPアドレスは正しい形式の値を入力してください
                        MessageId.Printer_IpAddress.Show();
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexIpAddress, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }

                    if (timeout < 0)
                    {
                        // タイムアウト値は整数で入力してください
                        MessageId.Printer_TimeoutInvalid.Show();
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexTimeout, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }
                    else if (!Constants.TimeoutRange_TCP.Contains(timeout))
                    {
                        // {0}～{1}の範囲で入力してください
                        MessageId.Printer_TimeoutRange.Show(Constants.TimeoutRange_TCP.Minimum, Constants.TimeoutRange_TCP.Maximum);
                        dataGridViewTcp.CurrentCell = dataGridViewTcp[TcpIndexTimeout, index];
                        dataGridViewTcp.BeginEdit(true);
                        return;
                    }

                    // 登録
                    SaveTcpData(index);

                    // 選択解除
                    dataGridViewTcp.CurrentCell = null;
                }
            }
        }

        /// <summary>
        /// リスト項目編集開始時
        /// </summary>
        private void dataGridViewTcp_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 編集モードが無い
            if (_editMode == EditMode.None)
            {
                // A click on the current cell can begin the edit before its row is selected; the
                // edited row is tracked then.
                int index = GetSelectIndexTcp();
                if (index == -1)
                {
                    index = e.RowIndex;
                }
                
                // 選択されている場合
                if (-1 < index)
                {
                    // 編集
                    if (_editindex == -1)
                    {
                        _editindex = index;

                        // 既存のデータとして扱う
                        SaveTcpData(_editindex);

                        _editMode = EditMode.Tcp;
                    }
                }
            }

            // 編集中はプリンタ追加ボタンを押させない
            buttonRegisterTcp.Enabled = true;
            buttonAddTcp.Visible = false;
            buttonDeleteTcp.Enabled = false;
        }

        /// <summary>
        /// リスト項目のセルを変更した時
        /// </summary>
        private void dataGridViewTcp_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to another row ends the edit on the old one (restoring it or deleting a
            // pending new row). A pending new row is the last row, so removing it leaves the
            // captured index still pointing at the same row.
            int selected = GetSelectIndexTcp();

            // 現在のセルを持つ行が編集対象の物と異なる場合
            if (selected != _editindex)
            {
                ClearEditMode();
            }

            // 選択されている場合
            if (-1 < selected)
            {
                // 編集
                if (_editindex ==  -1)
                {
                    _editindex = -1;
                    _editindex = selected;

                    // 既存のデータとして扱う
                    SaveTcpData(_editindex);

                    _editMode = EditMode.Tcp;
                }

                // ＴＣＰの新規設定中以外
                if (EditMode.TcpNew != _editMode)
                {
                    // 選択されている行を削除ボタンを有効化する
                    buttonDeleteTcp.Enabled = true;
                }
            }
            else
            {
                // 未選択状態にする
                buttonDeleteTcp.Enabled = false;
            }
        }

        /// <summary>
        /// リスト項目編集開始時
        /// </summary>
        private void dataGridViewUsb_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // ClearEditMode ends any TCP edit before the shared snapshot fields are reused for
            // USB. The snapshot is taken before defaults are filled in, so cancelling returns an
            // empty row to empty.
            if (_editMode != EditMode.Usb)  // モードが異なる場合
            {
                ClearEditMode();

                // 編集対象のデータを記憶
                SaveUsbData();
                
                // 項目が全て空の場合
                if (string.IsNullOrEmpty((string)dataGridViewUsb.Rows[0].Cells[UsbIndexName].Value)
                 && string.IsNullOrEmpty((string)dataGridViewUsb.Rows[0].Cells[UsbIndexTimeout].Value))
                {
                    // デフォルト設定値を設定する
                    dataGridViewUsb.Rows[0].Cells[UsbIndexName].Value = DefaultPrinterNameUsb;
                    dataGridViewUsb.Rows[0].Cells[UsbIndexTimeout].Value = Constants.TimeoutRange_USB.Default.ToString();
                }

                _editMode = EditMode.Usb;
            }

            // 登録ボタンを有効化
            buttonRegisterUsb.Enabled = true;
        }

        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        private void buttonRegisterUsb_Click(object sender, EventArgs e)
        {
            if (_editMode == EditMode.Usb)
            {
                dataGridViewUsb.EndEdit();

                int index = 0;
                string name = (string)dataGridViewUsb.Rows[index].Cells[UsbIndexName].Value;
                string timeoutStr = (string)dataGridViewUsb.Rows[index].Cells[UsbIndexTimeout].Value;
                int timeout = Constants.TimeoutRange_USB.Default;
                if (!int.TryParse(timeoutStr, out timeout))
                {
                    timeout = -1;
                }

                // 設定値チェック
                if (string.IsNullOrEmpty(name))
                {
                    // プリンタ名称は入力必須です
                    MessageId.Printer_NameEmpty.Show();
                    dataGridViewUsb.CurrentCell = dataGridViewUsb[UsbIndexName, index];
                    dataGridViewUsb.BeginEdit(true);
                    return;
                }
                else if (Constants.MaxPrinterNameLength < name.Length)
                {
                    // プリンタ名称は、{0}文字以内で入力してください
                    MessageId.Printer_NameOver.Show(Constants.MaxPrinterNameLength);
                    dataGridViewUsb.CurrentCell = dataGridViewUsb[UsbIndexName, index];
                    dataGridViewUsb.BeginEdit(true);
                    return;
                }
                else if (!CheckName(name, -1))
                {
                    // プリンタ名称が重複しています
                    MessageId.Printer_Duplicate.Show();
                    dataGridViewUsb.CurrentCell = dataGridViewUsb[UsbIndexName, index];
                    dataGridViewUsb.BeginEdit(true);
                    return;
                }

                if(timeout < 0)
                {
                    // タイムアウト値は整数で入力してください
                    MessageId.Printer_TimeoutInvalid.Show();
                    dataGridViewUsb.CurrentCell = dataGridViewUsb[UsbIndexTimeout, index];
                    dataGridViewUsb.BeginEdit(true);
                    return;
                }
                else if (!Constants.TimeoutRange_USB.Contains(timeout))
                {
                    // {0}～{1}の範囲で入力してください
                    MessageId.Printer_TimeoutRange.Show(Constants.TimeoutRange_USB.Minimum, Constants.TimeoutRange_USB.Maximum);
                    dataGridViewUsb.CurrentCell = dataGridViewUsb[UsbIndexTimeout, index];
                    dataGridViewUsb.BeginEdit(true);
                    return;
                }

                // データを登録対象として記憶
                SaveUsbData();

                ClearEditMode();
            }
        }

        #region 描画再計算処理

        /// <summary>
        /// リスト高さ再計算
        /// </summary>
        private void UpdateHeight()
        {
            int rowCount = dataGridViewTcp.Rows.Count;

            // アイテの高さから調査
            int rowHeight = 0;
            if (0 < rowCount)
            {
                rowHeight = dataGridViewTcp.Rows[rowCount - 1].Height;
            }

            // 最大表示数で制限
            if (rowCount > MaxTcpCount)
            {
                rowCount = MaxTcpCount;
            }

            int margins = 2;    // リスト余白
            int calHeight = (rowHeight * rowCount) + dataGridViewTcp.ColumnHeadersHeight + margins;
            dataGridViewTcp.Height = calHeight;
            panelTcp.Height = dataGridViewTcp.Height;
        }

        /// <summary>
        /// 編集状態のリセット
        /// </summary>
        private void ClearEditMode()
        {
            switch (_editMode)
            {
                case EditMode.Usb:

                    // セルの編集終了
                    dataGridViewUsb.EndEdit();

                    // 登録ボタンを無効化
                    buttonRegisterUsb.Enabled = false;

                    // 編集終了
                    dataGridViewUsb.EndEdit();

                    // 保存前状態に戻す
                    RestoreUsbData();

                    // 選択解除
                    dataGridViewUsb.CurrentCell = null;
                    
                    break;
                case EditMode.TcpNew:
                case EditMode.Tcp:
                    
                    ClearEditModeTcp();

                    break;
            }
            
            // 登録ボタンを無効化
            buttonRegisterTcp.Enabled = false;

            // プリンタ追加ボタンを表示
            buttonAddTcp.Visible = true;
            // The add button is made visible here, but it is enabled only while the row limit has
            // not been reached.
            UpdateAddTcpButton();

            // 削除ボタンを無効化
            buttonDeleteTcp.Enabled = false;

            _editMode = EditMode.None;
        }

        /// <summary>
        /// ＴＣＰプリンタの編集状態のリセット
        /// </summary>
        private void ClearEditModeTcp()
        {
            if (_editindex < dataGridViewTcp.Rows.Count && _editindex != -1)
            {
                dataGridViewTcp.EndEdit();

                if (_editRegistered)
                {
                    // 保存前状態に戻す
                    RestoreTcpData();
                }
                else
                {
                    // 行を削除
                    int index = _editindex;
                    // Resetting _editindex before RemoveAt means any CurrentCellChanged raised by
                    // the removal, which leads back here through ClearEditMode, finds no row to
                    // remove a second time.
                    _editindex = -1;
                    dataGridViewTcp.Rows.RemoveAt(index);
                    
                    // 最低表示数更新
                    UpdateHeight();
                }

                _editindex = -1;
            }
        }


        /// <summary>
        /// 選択されているインデックスを返す
        /// </summary>
        /// <returns>選択インデックス。未選択の場合は-1とする</returns>
        private int GetSelectIndexTcp()
        {
            int ret = -1;
            if (0 < dataGridViewTcp.SelectedRows.Count)
            {
                ret = dataGridViewTcp.SelectedRows[0].Index;
            }

            return ret;
        }

        /// <summary>
        /// プリンタ追加ボタンの表示更新
        /// </summary>
        private void UpdateAddTcpButton()
        {
            buttonAddTcp.Enabled = dataGridViewTcp.Rows.Count < Constants.MaxPrinterCount_TCP;
        }

        /// <summary>
        /// ＴＣＰプリンタの指定の行の値を記憶する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="registered">登録済みフラグ</param>
        /// <returns>true:記憶した, false:対象行なし</returns>
        private bool SaveTcpData(int index, bool registered = true)
        {
            if (index < dataGridViewTcp.Rows.Count)
            {
                _editindex = index;
                _editName = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexName].Value;
                _editIpAddress = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexIpAddress].Value;
                _editTimeout = (string)dataGridViewTcp.Rows[index].Cells[TcpIndexTimeout].Value;
                _editRegistered = registered;
                return true;
            }

            return false;
        }

        /// <summary>
        /// ＴＣＰプリンタの記憶しているデータを戻す。
        /// </summary>
        /// <returns>true:戻す処理を実施, false: 戻し先が無いので実施していない。</returns>
        private bool RestoreTcpData()
        {
            if (-1 < _editindex && _editindex < dataGridViewTcp.Rows.Count)
            {
                dataGridViewTcp.Rows[_editindex].Cells[TcpIndexName].Value = _editName;
                dataGridViewTcp.Rows[_editindex].Cells[TcpIndexIpAddress].Value = _editIpAddress;
                dataGridViewTcp.Rows[_editindex].Cells[TcpIndexTimeout].Value = _editTimeout;
                _editindex = -1;
                _editRegistered = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// ＵＳＢプリンタの値を記憶する
        /// </summary>
        private void SaveUsbData()
        {
            int index = 0;
            _editName = (string)dataGridViewUsb.Rows[index].Cells[UsbIndexName].Value;
            _editIpAddress = "";
            _editTimeout = (string)dataGridViewUsb.Rows[index].Cells[UsbIndexTimeout].Value;
        }

        /// <summary>
        /// ＵＳＢプリンタの記憶しているデータを戻す。
        /// </summary>
        private void RestoreUsbData()
        {
            int index = 0;
            dataGridViewUsb.Rows[index].Cells[UsbIndexName].Value = _editName;
            dataGridViewUsb.Rows[index].Cells[UsbIndexTimeout].Value = _editTimeout;
        }

        /// <summary>
        /// プリンタ名称の重複をチェックする
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="myindex">指定行</param>
        /// <returns>true:新規, false:同一物あり</returns>
        private bool CheckName(string name, int myindex)
        {
            bool ret = true;

            // ＵＳＢ
            if (0 <= myindex)
            {
                if (0 < dataGridViewUsb.Rows.Count)
                {
                    if ((string)dataGridViewUsb.Rows[0].Cells[UsbIndexName].Value == name)
                    {
                        ret = false;
                    }
                }
            }

            // ＴＣＰ
            for (int i = 0; i < dataGridViewTcp.Rows.Count; i++)
            {
                if (myindex != i)
                {
                    if ((string)dataGridViewTcp.Rows[i].Cells[TcpIndexName].Value == name)
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }
        #endregion
    }
}
