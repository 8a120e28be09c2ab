/*
 * Gives a printer connection serialised operations on top of LmpCommand. Each public command takes
 * the shared Mutex, gets a fresh LmpCommand from the subclass's GetLmpCommand, runs one exchange
 * and disposes it. Exceptions are logged and turned into a fallback return value. GetStatus alone
 * does not wait for the lock. GetStatusType interprets raw status bytes, and SaveMonitoringInfo
 * stores monitoring data in a per-printer folder and prunes old files. When the TxRxLog setting is
 * on, a background task drains the log buffer shared by every LmpCommand, and Dispose waits for it
 * to finish.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Logger = Max.LetatwinPro.Common.Logger;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// Subclasses supply only the transport, through GetLmpCommand.
    /// </summary>
    public abstract class LmpPrinter : IDisposable
    {
        /// <summary>
        /// Results of PrintFile and SendFile: the printer's reply to the status poll, or the code
        /// for a failed connection.
        /// </summary>
        public enum SendResult
        {
            /// <summary>接続エラー</summary>
            Disconnect = (int)PrinterStatus2.CommunicationError,
            /// <summary>送信中</summary>
            Sending = (int)PrinterStatus2.Processing,
            /// <summary>送信完了</summary>
            Complete = (int)PrinterStatus2.Done,
        }

        /// <summary>
        /// Offsets in the 128-byte status reply: name at 0–15, model code at 20–21, serial at
        /// 22–30, Int16 status at 48 and Int16 USB flag at 54.
        /// </summary>
        protected const int PrinterNameOffset = 0;
        protected const int PrinterNameLength = 16;
        protected const int ModelNameOffset = 20;
        protected const int ModelNameLength = 2;
        protected const int SerialNumberOffset = 22;
        protected const int SerialNumberLength = 9;
        protected const int PrinterStatusOffset = 48;
        protected const int UsbExistsOffset = 54;

        protected readonly int TcpPort = (int) Constants.PortNumber_TCP;
        protected readonly int MaxLogNum = (int) Constants.MaxMonitorFiles;

        protected readonly ConnectPrinter _connectPrinter;
        private bool _disposed = false;

        /// <summary>
        /// Serialises device commands on this instance; every public command runs between WaitOne
        /// and ReleaseMutex.
        /// </summary>
        protected readonly Mutex Mutex = new Mutex();

        public LmpPrinter(ConnectPrinter connectPrinter)
        {
            _connectPrinter = connectPrinter;
            // The buffer and writer task exist only while logging is enabled; otherwise
            // TxRxLogBuffer stays null and LmpCommand skips all logging.
            if (IsLogging)
            {
                TxRxLogBuffer = new BlockingCollection<string>();
                TxRxLogTask = Task.Run(new Action(TxRxLogWrite));
            }

            
        }

        /// <summary>
        /// プリンター名
        /// </summary>
        public string PrinterName { get { return _connectPrinter.Name; } }

        /// <summary>
        /// タイムアウト値(ミリ秒)
        /// </summary>
        public int Timeout { get { return (_connectPrinter.Timeout) * 1000; } }

        /// <summary>
        /// 監視情報の保存を行なったか
        /// </summary>
        public bool SaveMonitoringInfoFlag { get; set; }

        // 監視情報の保存中か　getのみ
        protected bool _InSaveMonitoringInfo;

        /// <summary>
        /// 監視情報の保存中か
        /// </summary>
        public bool InSaveMonitoringInfo { get { return _InSaveMonitoringInfo; } }

        /// <summary>
        /// Read from application settings on each access.
        /// </summary>
        protected static bool IsLogging
        {
            get { return Max.LetatwinPro.Properties.Settings.Default.TxRxLog; }
        }

        protected BlockingCollection<string> m_txRxLogBuffer = null;

        /// <summary>
        /// 送受信ログのバッファ
        /// </summary>
        protected BlockingCollection<string> TxRxLogBuffer
        {
            get { return m_txRxLogBuffer; }
            private set { m_txRxLogBuffer = value; }
        }

        /// <summary>
        /// Runs TxRxLogWrite; it is waited on in Dispose.
        /// </summary>
        protected Task TxRxLogTask { get; }

        /// <summary>
        /// LmpCommands作成
        /// </summary>
        protected abstract LmpCommand GetLmpCommand();

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Later calls return at once.
            if (_disposed)
                return;

            if (disposing)
            {
                // Mutexを解放
                while (true)
                {
                    // Polls every 100 ms until the mutex can be taken without blocking, so a
                    // running command finishes before the mutex is disposed.
                    if (Mutex.WaitOne(0))
                    {
                        Mutex.ReleaseMutex();
                        Mutex.Dispose();
                        break;
                    }
                    Thread.Sleep(100);
                }

                if (IsLogging)
                {
                    // CompleteAdding lets GetConsumingEnumerable in TxRxLogWrite end once the
                    // queue is drained; waiting on the task before disposing the buffer lets the
                    // log file close first.
                    TxRxLogBuffer.CompleteAdding();
                    TxRxLogTask.Wait();
                    TxRxLogBuffer.Dispose();
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// 状態を取得
        /// </summary>
        /// <param name="isSend"></param>
        /// <param name="statusInfo"></param>
        /// <returns></returns>
        public static PrinterStatusType GetStatusType(bool isSend, byte[] statusInfo)
        {
            // Starts as OffLine, and the do/while(false) lets each failed check break out with
            // that value. Null data, or a model code at bytes 20–21 that differs from
            // AppModel.Region, gives OffLine. Status values 1, -1, -10 and -11 map to Ready, Busy,
            // Printing and PrintError; any other value stays OffLine.
            PrinterStatusType status = PrinterStatusType.OffLine;
            do
            {
                if (statusInfo == null)
                {
                    break;
                }
                string modelName = System.Text.Encoding.ASCII.GetString(statusInfo, ModelNameOffset, ModelNameLength);
                if (modelName != AppModel.Region.ToString())
                {
                    break;
                }
                short printerStatus = BitConverter.ToInt16(statusInfo, PrinterStatusOffset);
                switch (printerStatus)
                {
                    // 待機中
                    case 1: status = PrinterStatusType.Ready; break;
                    // ビジー
                    case -1: status = PrinterStatusType.Busy; break;
                    // 印刷中
                    case -10: status = PrinterStatusType.Printing; break;
                    // 印刷エラー
                    case -11: status = PrinterStatusType.PrintError; break;
                    // その他のエラー
                    default: break;
                }
                // USBメモリ取り外し後
                if (isSend && status == PrinterStatusType.Ready)
                {
                    // Only when sending: a Ready printer whose USB flag at offset 54 is not 1 is
                    // reported as MemoryError.
                    if (BitConverter.ToInt16(statusInfo, UsbExistsOffset) != 1)
                    {
                        status = PrinterStatusType.MemoryError;
                    }
                }
            } while (false);
            return status;
        }

        /// <summary>
        /// 監視情報の保存
        /// </summary>
        /// <param name="statusInfo">ステータスデータ</param>
        public void SaveMonitoringInfo(byte[] statusInfo)
        {
            // Returns at once if there is no status data or if the in-progress flag is already
            // set.
            if (statusInfo == null)
            { return; }
            if (_InSaveMonitoringInfo)
            {
                return;
            }
            _InSaveMonitoringInfo = true;

            // 監視情報の取得
            byte[] monitoringInfo = GetMonitoringInfo();
            // A null result means the device call failed; the flag is cleared so that a later call
            // can try again.
            if (monitoringInfo == null)
            {
                _InSaveMonitoringInfo = false;
                return;
            }

            // The printer name and serial come from the status bytes, not from the monitoring
            // data.
            System.Text.Encoding enc = System.Text.Encoding.ASCII;
            try
            {
                DateTime nowTime = DateTime.Now;
                // プリンター名
                string printerName = enc.GetString(statusInfo, PrinterNameOffset, PrinterNameLength);
                // 後ろの\0を削除
                printerName = printerName.TrimEnd('\0');
                // シリアルNo取得
                string serialNo = enc.GetString(statusInfo, SerialNumberOffset, SerialNumberLength);

                // 格納先ディレクトリ
                string filePath = FilePathHelper.GetMonitoringDataPath(printerName);

                // 監視情報ファイル名
                string fileName = FilePathHelper.GetMonitoringDataFile(nowTime, printerName, serialNo);

                // 格納先ディレクトリが存在しない場合は作成
                var di = new System.IO.DirectoryInfo(filePath);
                if (di.Exists == false)
                {
                    di.Create();
                }

                // 監視情報を保存
                var path = System.IO.Path.Combine(filePath, fileName);
                System.IO.File.WriteAllBytes(path, monitoringInfo);
                Logger.Instance.Debug($@"Save:{path}({monitoringInfo.Length})");
                SaveMonitoringInfoFlag = true;


                // 指定した数を超える場合は過去のファイルから削除
                // 削除用のsearchパターン作成
                // The search pattern is "*" plus the last 9 characters of the file name, so every
                // file for this serial number matches, whatever its timestamp.
                string searchFileName = "*" + fileName.Substring(fileName.Length - SerialNumberLength, SerialNumberLength);

                // シリアルNoで絞り込んだファイル検索
                List<string> filePathes = System.IO.Directory.GetFiles(
                    filePath, searchFileName, System.IO.SearchOption.TopDirectoryOnly)
                    .OrderBy(file => System.IO.File.GetLastWriteTime(file).Date) //年月日
                    .ThenBy(file => System.IO.File.GetLastWriteTime(file).TimeOfDay) //時刻
                    .ToList();

                // ファイル削除
                int delCount = filePathes.Count - MaxLogNum;
                // Files are sorted oldest first by last write time, and delCount of them, the
                // total minus MaxLogNum, are deleted; a count of zero or less deletes nothing.
                // Example: 12 files with a limit of 10 remove the 2 oldest.
                for (int i = 0; i < delCount; i++)
                {
                    System.IO.File.Delete(filePathes[i]);
                }
                Logger.Instance.Debug($@"Del:{filePath}({delCount})");
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                //監視情報の保存をしていなかった場合フラグをfalseに戻す
                if (SaveMonitoringInfoFlag == false)
                {
                    _InSaveMonitoringInfo = false;
                }
            }
        }

        /// <summary>
        /// 印刷コマンド
        /// </summary>
        /// <param name="data">パターンデータのバイト列</param>
        /// <param name="cancellationToken"></param>
        /// <returns>戻り値</returns>
        public virtual int PrintFile(byte[] data, CancellationToken cancellationToken)
        {
            // Disconnect is returned when GetLmpCommand or the exchange throws, for example when
            // the connection cannot be opened.
            int returnValue = (int)SendResult.Disconnect;
            // WaitOne with no timeout blocks until any other command on this instance has
            // finished.
            if (Mutex.WaitOne())
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        returnValue = lmpCommand.PrintFile(data, cancellationToken);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 転送コマンド
        /// </summary>
        /// <param name="data">送受信用のバイト配列</param>
        /// <param name="cancellationToken"></param>
        /// <returns>戻り値</returns>
        public virtual int SendFile(byte[] data, CancellationToken cancellationToken)
        {
            // Same pattern as PrintFile, but with the send flag.
            int returnValue = (int)SendResult.Disconnect;
            if (Mutex.WaitOne())
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        returnValue = lmpCommand.SendFile(data, cancellationToken);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// プリンターのステータスを取得
        /// </summary>
        /// <returns style="chardata"></returns>
        public virtual byte[] GetStatus()
        {
            byte[] statusInfo = null;
            // WaitOne(0) does not wait: if another command holds the mutex, no status is read and
            // null is returned, just as on failure.
            if (Mutex.WaitOne(0))
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        statusInfo = lmpCommand.GetStatus();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return statusInfo;
        }

        /// <summary>
        /// フォルダー一覧取得コマンド
        /// </summary>
        /// <returns>戻り値</returns>
        public virtual List<string> GetFolders()
        {
            // null signals failure; an empty list means the device reported no folders.
            List<string> folders = null;
            if (Mutex.WaitOne())
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        folders = lmpCommand.GetFolders();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return folders;
        }

        /// <summary>
        /// ファイル数取得コマンド
        /// </summary>
        /// <param name="folder"></param>
        /// <returns>戻り値</returns>
        public virtual int GetFileCount(string folder)
        {
            // -1 on failure matches LmpCommand's own result for a refused right or an unexpected
            // status.
            int returnValue = -1;
            if (Mutex.WaitOne())
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        returnValue = lmpCommand.GetFileCount(folder);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 監視情報取得コマンド
        /// </summary>
        /// <returns style="chardata">監視情報データ、失敗時はnull</returns>
        public virtual byte[] GetMonitoringInfo()
        {
            byte[] monitoringInfo = null;
            if (Mutex.WaitOne())
            {
                try
                {
                    using (var lmpCommand = GetLmpCommand())
                    {
                        monitoringInfo = lmpCommand.GetMonitoringInfo();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                }
                finally
                {
                    Mutex.ReleaseMutex();
                }
            }
            return monitoringInfo;
        }

        private void TxRxLogWrite()
        {
            // Writes one log file per LmpPrinter instance into a fixed folder, named after the
            // printer and the time the task started.
            const string logPath = @"C:\Fabrikam\TxRxLog";
            string logFile = $@"{PrinterName} {DateTime.Now.ToString("yyMMdd HHmmss")}.log";

            if (!System.IO.Directory.Exists(logPath))
            {
                System.IO.Directory.CreateDirectory(logPath);
            }

            using (var sw = new System.IO.StreamWriter(System.IO.Path.Combine(logPath, logFile)))
            {
                // Blocks until entries arrive, and ends after Dispose calls CompleteAdding and the
                // queue is empty.
                foreach (string log in TxRxLogBuffer.GetConsumingEnumerable())
                {
                    sw.Write(log);
                }
            }
        }
    }
}
