/*
 * Base dialog for forms that work with a printer picked from a combo box. SetPrinterComboBox loads
 * the TCP and USB printers from user settings and selects the remembered name. Selecting an entry
 * builds a UsbLmpPrinter or TcpLmpPrinter and calls ChangeSelectPrinter. With the isSend
 * constructor, a System.Timers timer polls status on thread-pool tasks; a new status array raises
 * PrinterStatusChanged. That event maps the status, refreshes the combo box, may save monitoring
 * info and calls ChangeStatus. Closing the form stops the timer and drops the printer, and a
 * replaced printer is disposed on a background task.
 */
namespace Max.LetatwinPro.Forms
{
    using Max.LetatwinPro.Common;
    using Max.LetatwinPro.Controls;
    using Max.LetatwinPro.Data;
    using Max.LetatwinPro.Printer;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows.Forms;
    using Timer = System.Timers.Timer;

    public class LmpForm : DialogBase
    {
        /// <summary>
        /// Static, so one lock is shared by every instance; it guards only the store and event
        /// raise in the PrinterStatus setter.
        /// </summary>
        private static object _lockObject = new object();
        /// <summary>
        /// Passed to LmpPrinter.GetStatusType so status is judged for sending or not.
        /// </summary>
        private bool _isSend;

        protected List<ConnectPrinter> _printers;
        private ConnectPrinter _selectPrinter;
        private LmpPrinter _printer;
        private PrinterComboBoxWrapper _printerComboBox;

        /// <summary>
        /// Compared by reference in the setter, so a different array instance counts as a change
        /// even with equal bytes.
        /// </summary>
        private byte[] _printerStatus;

        /// <summary>
        /// Created only by the isSend constructor; the parameterless one leaves it null.
        /// </summary>
        private Timer _timerStatus;
        protected StatusForm _statusForm;
        private bool _disposed;

        /// <summary>
        /// Raised on the thread that sets PrinterStatus, usually a thread-pool task, so its
        /// handlers must marshal UI work.
        /// </summary>
        private event EventHandler PrinterStatusChanged;

        private void OnPrinterStatusChanged(EventArgs e)
        {
            this.PrinterStatusChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LmpForm"/> class.
        /// </summary>
        public LmpForm()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LmpForm"/> class.
        /// </summary>
        /// <param name="isSend">送信フォームの時 true </param>
        protected LmpForm(bool isSend) : this()
        {
            this._isSend = isSend;

            // AutoReset repeats the tick at PrinterStatusInterval, and enabling it here starts
            // polling before the form is shown.
            this._timerStatus = new Timer(Constants.PrinterStatusInterval);
            this._timerStatus.Elapsed += this.timerStatus_Tick;
            this._timerStatus.AutoReset = true;
            this.StatusTimerEnable = true;

            this.PrinterStatusChanged += this.PrinterStatusChangedEvent;
        }

        /// <summary>
        /// 破棄状態
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Stopping the timer before dropping the printer ends new polls. Setting Printer to
            // null disposes the old printer on a background task.
            this.StatusTimerEnable = false;

            //プリンタを非接続状態にしておく
            this.Printer = null;
        }

        /// <summary>
        /// プリンタを検索して一覧に表示する
        /// </summary>
        /// <returns></returns>
        public bool SetPrinterComboBox(PrinterComboBoxWrapper printerComboBox)
        {
            if (printerComboBox == null)
            {
                throw new ArgumentNullException(nameof(printerComboBox), $"Parameter cannot be null.");
            }
            this._printerComboBox = printerComboBox;
            // Subscribed before the items are added and selected, so the selection made below can
            // reach the handler.
            this._printerComboBox.SelectedIndexChanged += this.printerComboBox_SelectedIndexChanged;

            //プリンタ一覧取得
            this._printers = LmpForm.LoadPrinters();

            // With an empty list, the method returns false and leaves the combo box without a
            // selection.
            if (0 < this._printers?.Count)
            {
                printerComboBox.AddItemRange(this._printers);

                // Falls back to index 0 when no name is remembered or the name matches no entry.
                int selectIndex = 0;
                for (int i = 0; i < printerComboBox.Count; i++)
                {
                    if (LmpForm.SelectPrinterName == null)
                    {
                        break;
                    }
                    if (printerComboBox.GetItem(i).Name == LmpForm.SelectPrinterName)
                    {
                        selectIndex = i;
                        break;
                    }
                }
                printerComboBox.SelectedIndex = selectIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// コンボボックスに表示するプリンタ一覧を取得する
        /// </summary>
        /// <returns></returns>
        private static List<ConnectPrinter> LoadPrinters()
        {
            // TCP entries come first, then USB. The handler indexes _printers by combo index, so
            // this order must match the combo items.
            List<ConnectPrinter> printers = new List<ConnectPrinter>();

            foreach (TcpPrinterData data in AppModel.UserSettings.Printer.TcpList)
            {
                printers.Add(new ConnectPrinter(data));
            }

            foreach (UsbPrinterData data in AppModel.UserSettings.Printer.UsbList)
            {
                printers.Add(new ConnectPrinter(data));
            }

            return printers;
        }

        /// <summary>
        /// 選択したプリンタ名
        /// </summary>
        protected static String SelectPrinterName
        {
            // Kept in user settings, so every instance shares the remembered selection.
            get { return AppModel.UserSettings.Printer.SelectName; }
            set { AppModel.UserSettings.Printer.SelectName = value; }
        }

        private void printerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this._printerComboBox.SelectedIndex;
            // Index -1 clears both the selection and the printer; an index past the list is
            // ignored.
            if (selectedIndex < 0)
            {
                this._selectPrinter = null;
                this.Printer = null;
                return;
            }
            if (selectedIndex >= this._printers.Count)
            {
                return;
            }
            var chkPrinter = this._printers[selectedIndex];
            // Reselecting the same entry keeps the existing printer object.
            if (this._selectPrinter != chkPrinter)
            {
                this._selectPrinter = chkPrinter;

                //プリンタ状態を「未接続」に変更する
                this._selectPrinter.Status = PrinterStatusType.OffLine;

                // LAN and WiFi share TcpLmpPrinter; any other connection type throws.
                switch (this._selectPrinter.Connection)
                {
                    case PrinterConnectType.USB:
                        this.Printer = new UsbLmpPrinter(this._selectPrinter);
                        break;
                    case PrinterConnectType.LAN:
                    case PrinterConnectType.WiFi:
                        this.Printer = new TcpLmpPrinter(this._selectPrinter);
                        break;
                    default:
                        throw new InvalidOperationException();
                }

                this.ChangeSelectPrinter();
            }
        }

        private LmpPrinter Printer
        {
            get
            {
                return this._printer;
            }
            set
            {
                // The old reference is captured before the field is overwritten, so the task
                // disposes the replaced printer and not the new one. Assigning the same instance
                // does nothing.
                if (this._printer != value)
                {
                    LmpPrinter oldPrinter = this._printer;
                    Task.Run(() => { oldPrinter?.Dispose(); });

                    this._printer = value;
                }
            }
        }

        /// <summary>
        /// プリンタを返す
        /// </summary>
        /// <returns></returns>
        protected LmpPrinter GetLmpPrinter()
        {
            return this.Printer;
        }

        /// <summary>
        /// 送信結果を更新する
        /// </summary>
        /// <param name="result">送信結果</param>
        protected void UpdateSendResult(int result)
        {
            //送信中なら通知してこない
            if (result == (int)LmpPrinter.SendResult.Sending)
            {
                return;
            }

            // Invoke runs the update on the UI thread and waits for it before returning.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(this.UpdateSendResultImplement), result);
                return;
            }

            this.UpdateSendResultImplement(result);
        }

        private void UpdateSendResultImplement(int result)
        {
            if (this._statusForm != null)
            {
                // Every result other than Complete reaching here is shown as Error.
                if (result == (int)LmpPrinter.SendResult.Complete)
                {
                    this._statusForm.SetSendingStatus(StatusForm.SendStatus.Done);
                }
                else
                {
                    this._statusForm.SetSendingStatus(StatusForm.SendStatus.Error);
                }
            }

            // After a disconnect the selected entry is marked OffLine until a later status
            // poll reports otherwise.
            if (this._selectPrinter != null && result == (int)LmpPrinter.SendResult.Disconnect)
            {
                this._selectPrinter.Status = PrinterStatusType.OffLine;

                //ステータスを「未接続」に更新する
                this.PrinterComboBoxUpdate();
            }
        }

        /// <summary>
        /// 選択したプリンタを返す
        /// </summary>
        /// <returns></returns>
        public ConnectPrinter GetSelectPrinter()
        {
            return this._selectPrinter;
        }

        /// <summary>
        /// 選択プリンタが進んだ際の処理
        /// </summary>
        protected virtual void ChangeSelectPrinter()
        {
        }

        /// <summary>
        /// With no selection, the status reads as OffLine.
        /// </summary>
        protected PrinterStatusType StatusType
        {
            get
            {
                ConnectPrinter printer = this.GetSelectPrinter();
                return printer?.Status ?? PrinterStatusType.OffLine;
            }
        }

        protected byte[] PrinterStatus
        {
            get
            {
                return this._printerStatus;
            }
            set
            {
                if (this._printerStatus != value)
                {
                    lock (_lockObject)
                    {
                        this._printerStatus = value;
                        this.OnPrinterStatusChanged(EventArgs.Empty);
                    }
                }
            }
        }

        protected void GetStatus()
        {
            LmpPrinter printer = this.GetLmpPrinter();
            // Runs on a thread-pool task. The result is kept only if the selected name still
            // matches the queried printer, which drops a reply that arrives after the selection
            // changed.
            if (printer != null && this._selectPrinter != null)
            {
                var printerStatus = printer.GetStatus();

                if (this._selectPrinter.Name == printer.PrinterName)
                {
                    this.PrinterStatus = printerStatus;
                }
            }
        }

        private void timerStatus_Tick(object sender, EventArgs e)
        {
            void action()
            {
                this.GetStatus();
            }
            // Each tick starts a new task without waiting for the previous one, so a slow
            // GetStatus can overlap the next tick.
            _ = Task.Run(action);
        }

        protected void TimerEnable()
        {
            this.StatusTimerEnable = true;
        }

        protected void TimerDisable()
        {
            this.StatusTimerEnable = false;
        }

        protected bool StatusTimerEnable
        {
            get
            {
                return this._timerStatus.Enabled;
            }
            set
            {
                this._timerStatus.Enabled = value;
            }
        }

        private void PrinterStatusChangedEvent(object sender, EventArgs e)
        {
            if (this._selectPrinter == null)
            {
                return;
            }
            LmpPrinter printer = this.GetLmpPrinter();
            if (printer == null)
            {
                return;
            }
            // Runs inside the PrinterStatus lock on the setter's thread. The combo box is
            // refreshed only when the mapped status type actually changes.
            PrinterStatusType checkStatus = LmpPrinter.GetStatusType(this._isSend, this.PrinterStatus);

            if (checkStatus != this._selectPrinter.Status)
            {
                this._selectPrinter.Status = checkStatus;

                //ステータスの変更をプリンタ一覧に通知する
                this.PrinterComboBoxUpdate();
            }

            if (this._selectPrinter.Status != PrinterStatusType.OffLine)
            {
                //モニタリング情報をとる
                if (printer.SaveMonitoringInfoFlag == false)
                {
                    void action()
                    {
                        printer.SaveMonitoringInfo(this.PrinterStatus);
                    }
                    _ = Task.Run(action);
                }
            }

            //ステータスに変更があった際の追加処理
            this.ChangeStatus();
        }

        /// <summary>
        /// プリンタコンボボックスを更新する
        /// </summary>
        protected void PrinterComboBoxUpdate()
        {
            // From a background thread, Invoke blocks until the UI thread has refreshed the combo
            // box.
            MethodInvoker action = new MethodInvoker(() => this._printerComboBox.Refresh());
            if (this.InvokeRequired)
            {
                this.Invoke(action);
                return;
            }
            this._printerComboBox.Refresh();
        }

        /// <summary>
        /// ステータスに変更があった際の追加処理
        /// </summary>
        protected virtual void ChangeStatus()
        {
        }

        /// <summary>
        /// フォーム破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // Here the printer is disposed on the calling thread, unlike the background
                    // disposal in the Printer setter; _disposed keeps a second call from disposing
                    // it again.
                    this.Printer?.Dispose();
                }
                this._disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
