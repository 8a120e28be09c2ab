/*
 * Speaks a PJL-style command protocol with a printer over one open stream for one session, either
 * a USB stream or a TCP client's network stream. Each public command starts and ends its exchange
 * with the UniversalExitLanguage bytes and sends its text through WritePjlCommand and
 * WriteCommand. Fixed-length binary replies come back through ReadReply, which blocks until the
 * whole reply has arrived. Print and send first ask for the operation right, then stream the
 * payload in 64 KiB blocks and poll a status code until it stops reporting Processing. When a log
 * buffer is given, sent bytes and decoded replies are queued to it as timestamped text. Disposing
 * closes the stream; for TCP it also waits for the local socket to reach TimeWait.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Logger = Max.LetatwinPro.Common.Logger;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// One instance serves one connection: LmpPrinter creates one through GetLmpCommand for each
    /// command and disposes it right afterwards.
    /// </summary>
    public class LmpCommand : IDisposable
    {
        /// <summary>
        /// Written before and after the exchange of every public command in this class.
        /// </summary>
        protected static readonly byte[] UniversalExitLanguage = new byte[] {0x1B, 0x25, 0x2D, 0x31, 0x32, 0x33, 0x34, 0x35, 0x58};
        /// <summary>
        /// Format templates filled with string.Format; each ends in a newline, and WritePjlCommand
        /// sends the formatted text UTF-8 encoded.
        /// </summary>
        protected static readonly string PjlGetStatus = "@PJL GET STATUS={0}\n";

        protected static readonly string PjlSetMachine = "@PJL SET MACHINE={0}\n";
        protected static readonly string PjlMachineModel = "@PJL MACHINE MODEL={0}\n";
        protected static readonly string PjlAppModel = "@PJL APP MODEL={0}\n";
        protected static readonly string PjlGetOpeRight = "@PJL GET OPERIGHT={0}\n";
        protected static readonly string PjlSetPrintSelect = "@PJL SET PRINTSELECT={0}\n";
        protected static readonly string PjlEnterLanguage = "@PJL ENTER LANGUAGE={0}\n";
        protected static readonly string TildeDataSize = "~DATASIZE={0}\n";
        protected static readonly string TildeBeginLm3000ProData = "~BEGIN_LM-3000PRODATA\n";
        protected static readonly string TildeEndLm3000ProData = "~END_LM-3000PRODATA\n";
        protected static readonly byte[] EscPercent0A = new byte[] {0x1B, 0x25, 0x30, 0x41};
        protected static readonly string PjlFinDataSend = "@PJL FIN DATASEND={0}\n";
        protected static readonly string PjlSetCancel = "@PJL SET CANCEL={0}\n";
        protected static readonly string PjlGetFolderListInfo = "@PJL GET FOLDERLISTINFO={0}\n";
        protected static readonly string PjlGetFolderList = "@PJL GET FOLDERLIST={0}\n";
        protected static readonly string PjlSetFileNumGet = "@PJL SET FILENUMGET={0}\n";
        protected static readonly string TildeBeginFolderName = "~BEGIN_FOLDERNAME\n";
        protected static readonly string TildeEndFolderName = "~END_FOLDERNAME\n";
        protected static readonly string PjlGetFileNum = "@PJL GET FILENUM={0}\n";
        protected static readonly string PjlGetMoniInfo = "@PJL GET MONIINFO={0}\n";
        protected static readonly byte[] CrLf = new byte[] {0x0D, 0x0A};
        protected static readonly Encoding EncodingUtf8 = new UTF8Encoding(false);

        /// <summary>
        /// Fixed reply sizes passed to ReadReply: 128 status bytes, 4 bytes for the operation right
        /// and for each status poll, a 12-byte folder list header, a 4-byte file count and 2048
        /// bytes of monitoring data.
        /// </summary>
        private const int SdpStatusLength = 0x80;
        private const int SdpOpeRightLength = 0x04;
        private const int SdpFileSendLength = 0x04;
        /// <summary>
        /// 65536 bytes; used both as the payload block size in PrintOrSendFile and as the read
        /// chunk size in ReadReply.
        /// </summary>
        private const int SdpBlockLength = 0x00010000;
        private const int SdpFolderListInfoLength = 0x0C;
        private const int SdpFileNumLength = 0x04;
        private const int SdpMoniInfoLength = 0x0800;
        /// <summary>
        /// Milliseconds to wait between status polls.
        /// </summary>
        private const int SdpInterval = 100;
        
        private Stream _stream = null;
        private TcpClient _tcpClient = null;
        /// <summary>
        /// DisposeTCP checks the system connection table every 50 ms, for up to 2000 ms by default.
        /// </summary>
        private const int TcpPollingIntervalMS = 50;
        private const int TcpDefaultTimeoutMS = 2000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="usbStream"></param>
        /// <param name="logBuffer"></param>
        public LmpCommand(UsbStream usbStream, BlockingCollection<string> logBuffer)
        {
            // logBuffer may be null; every logging path then returns before writing anything.
            if (usbStream == null)
            {
                throw new ArgumentNullException("usbStream", "Parameter cannot be null.");
            }
            _stream = usbStream;
            TxRxLogBuffer = logBuffer;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tcpClient"></param>
        /// <param name="logBuffer"></param>
        public LmpCommand(TcpClient tcpClient, BlockingCollection<string> logBuffer)
        {
            if (tcpClient == null)
            {
                throw new ArgumentNullException("tcpClient", "Parameter cannot be null.");
            }
            // Keeping the TcpClient makes Dispose take the TCP path, which disposes the client
            // rather than only the stream.
            _tcpClient = tcpClient;
            _stream = tcpClient.GetStream();
            TxRxLogBuffer = logBuffer;
        }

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
            // A USB stream is disposed directly; with TCP the network stream is not disposed on
            // its own, and DisposeTCP disposes the client instead.
            if (disposing)
            {
                if (_tcpClient == null)
                {
                    _stream?.Dispose();
                }
                else
                {
                    DisposeTCP(TcpDefaultTimeoutMS);
                }
            }
            // References are dropped whether or not disposing is true.
            _tcpClient = null;
            _stream = null;
        }

        /// <summary>
        /// TCPセッションが閉じられ終了するまでポーリング
        /// </summary>
        /// <param name="timeOutMS"></param>
        private void DisposeTCP(int timeOutMS = TcpDefaultTimeoutMS)
        {
            // The local endpoint is read before the client is disposed, because it is needed
            // afterwards to find this connection in the system's TCP table.
            IPEndPoint localEndPoint = (IPEndPoint) _tcpClient.Client.LocalEndPoint;
            _tcpClient.Dispose();

            // セッションが"TimeWiat"状態に遷移するまで待つ タイムアウトを超えたら強制的にクローズ
            Stopwatch stop_watch = Stopwatch.StartNew();
            // The loop ends when this connection's entry reaches TimeWait, when the entry is no
            // longer listed, or when timeOutMS has elapsed; in that last case the method simply
            // returns.
            while (stop_watch.ElapsedMilliseconds < timeOutMS)
            {
                Thread.Sleep(TcpPollingIntervalMS);
                bool isFound = false;
                foreach (TcpConnectionInformation tcpConnection in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections())
                {
                    if (tcpConnection.LocalEndPoint.Equals(localEndPoint))
                    {
                        isFound = true;
                        if (TxRxLogBuffer != null)
                        {
                            WriteLogTimestamp(" Dispose : ");
                            WriteLogData($"{tcpConnection.LocalEndPoint} <-> {tcpConnection.RemoteEndPoint} : {tcpConnection.State}");
                        }
                        if (tcpConnection.State == TcpState.TimeWait)
                        {
                            return;
                        }
                        // Only the first entry that matches the local endpoint is checked on each
                        // poll.
                        break;
                    }
                }
                if (!isFound)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 送受信用のストリーム
        /// </summary>
        private Stream Stream
        {
            get { return _stream; }
        }

        /// <summary>
        /// 送受信ログバッファ
        /// </summary>
        private BlockingCollection<string> TxRxLogBuffer { get; }

        /// <summary>
        /// 送受信用のバイト配列を作成
        /// </summary>
        /// <param name="ms">データ メモリストリーム</param>
        /// <param name="folderName">フォルダー名</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>送受信用のバイト配列</returns>
        public static byte[] MakeSendFileData(MemoryStream ms, string folderName, string fileName)
        {
            if (ms == null)
            {
                throw new ArgumentNullException("ms", "Parameter cannot be null.");
            }
            byte[] folderNameBytes = EncodingUtf8.GetBytes(folderName);
            byte[] fileNameBytes = EncodingUtf8.GetBytes(fileName);
            int blockLength = (int) ms.Length;
            int folderNameLength = folderNameBytes.Length;
            int fileNameLength = fileNameBytes.Length;
            int crLfLength = CrLf.Length;
            byte[] fileSendData = new byte[blockLength + folderNameLength + fileNameLength + crLfLength * 2];
            int outOffset = 0;
            Array.Copy(folderNameBytes, 0, fileSendData, outOffset, folderNameLength);
            outOffset += folderNameLength;
            Array.Copy(CrLf, 0, fileSendData, outOffset, crLfLength);
            outOffset += crLfLength;
            Array.Copy(fileNameBytes, 0, fileSendData, outOffset, fileNameLength);
            outOffset += fileNameLength;
            Array.Copy(CrLf, 0, fileSendData, outOffset, crLfLength);
            outOffset += crLfLength;
            // MemoryStream.ToArray copies the whole stream whatever its current Position.
            Array.Copy(ms.ToArray(), 0, fileSendData, outOffset, blockLength);
            outOffset += blockLength;
            return fileSendData;
        }

        /// <summary>
        /// プリンターのステータスを取得
        /// </summary>
        /// <returns style="chardata"></returns>
        public byte[] GetStatus()
        {
            // The 128 raw bytes are returned undecoded; LmpPrinter.GetStatusType reads the model
            // at offset 20, the status at 48 and the USB flag at 54.
            WriteCommand(UniversalExitLanguage);
            WritePjlCommand(string.Format(PjlGetStatus, 1));

            // ReadReply reads until all 0x80 status bytes are in, and throws if the connection
            // closes first.
            byte[] read_buf = ReadReply(SdpStatusLength);
            WriteRxStatusInfo(read_buf);

            WriteCommand(UniversalExitLanguage);
            return read_buf;
        }

        /// <summary>
        /// 印刷コマンド
        /// </summary>
        /// <param name="data">パターンデータのバイト列</param>
        /// <param name="cancellationToken"></param>
        /// <returns>戻り値</returns>
        public int PrintFile(byte[] data, CancellationToken cancellationToken)
        {
            return PrintOrSendFile(data, true, cancellationToken);
        }

        /// <summary>
        /// 転送コマンド
        /// </summary>
        /// <param name="data">送受信用のバイト配列</param>
        /// <param name="cancellationToken"></param>
        /// <returns>戻り値</returns>
        public int SendFile(byte[] data, CancellationToken cancellationToken)
        {
            return PrintOrSendFile(data, false, cancellationToken);
        }

        /// <summary>
        /// 印刷・転送コマンド
        /// </summary>
        /// <param name="data">パターンデータのバイト列</param>
        /// <param name="print"></param>
        /// <param name="cancellationToken"></param>
        /// <returns>戻り値</returns>
        private int PrintOrSendFile(byte[] data, bool print, CancellationToken cancellationToken)
        {
            // Starts at 1, which is also what a refused operation right returns; otherwise the
            // value ends as the last polled status or as UserCancel.
            int returnValue = 1;
            WriteCommand(UniversalExitLanguage);

            // Identifies the machine, then the model and app model, whose version text has
            // AppModel.Region appended.
            WritePjlCommand(string.Format(PjlSetMachine, "LM-3000PRO"));
            WritePjlCommand(string.Format(PjlMachineModel, "1.00" + AppModel.Region));
            WritePjlCommand(string.Format(PjlAppModel, "1.00.00" + AppModel.Region));

            // The operation-right reply holds an Int16 flag at offset 0 (1 means allowed) and an
            // Int16 reason at offset 2, read in host byte order by BitConverter; the reason is
            // only logged.
            WritePjlCommand(string.Format(PjlGetOpeRight, 0));
            byte[] read_buf = ReadReply(SdpOpeRightLength);
            short canPrint = BitConverter.ToInt16(read_buf, 0);
            short reason = BitConverter.ToInt16(read_buf, 2);
            WriteRxLog(new object[] { canPrint, reason });

            if (canPrint == 1)
            {
                WritePjlCommand(string.Format(PjlSetPrintSelect, print ? 1 : 0));
                WritePjlCommand(string.Format(PjlEnterLanguage, "BIN"));
                // The payload goes out in blocks of at most 65536 bytes. Each block is framed by a
                // DATASIZE line, the begin marker, the raw bytes, a single 0x0A byte and the end
                // marker. Example: 150000 bytes give blocks of 65536, 65536 and 18928. An empty
                // array sends no blocks.
                for (int position = 0; position < data.Length; position += SdpBlockLength)
                {
                    // Cancellation is checked only between blocks, so a block that has started is
                    // always sent whole.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                    int blockLength = Math.Min(SdpBlockLength, data.Length - position);
                    WritePjlCommand(string.Format(TildeDataSize, blockLength));
                    WritePjlCommand(TildeBeginLm3000ProData);
                    Stream.Write(data, position, blockLength);
                    // For a send, the file header is logged once, after the first block has been
                    // written.
                    if (!print && position == 0)
                    {
                        WriteTxFileSend(data);
                    }
                    Stream.WriteByte(0x0A);
                    WritePjlCommand(TildeEndLm3000ProData);
                }
                // Sent after the loop even when cancellation stopped it early.
                WriteCommand(EscPercent0A);
                if (cancellationToken.IsCancellationRequested)
                {
                    // On cancel, the CANCEL command takes the place of FIN DATASEND, and no status
                    // is polled.
                    WritePjlCommand(string.Format(PjlSetCancel, 1));
                    returnValue = (int)PrinterStatus2.UserCancel;
                }
                else
                {
                    WritePjlCommand(string.Format(PjlFinDataSend, 0));
                    // Polls status 2 every 100 ms until the Int32 reply is no longer Processing.
                    // Cancellation during polling stops the loop with UserCancel. The loop has no
                    // time limit of its own beyond the stream's read timeout.
                    do
                    {
                        WritePjlCommand(string.Format(PjlGetStatus, 2));
                        read_buf = ReadReply(SdpFileSendLength);
                        returnValue = BitConverter.ToInt32(read_buf, 0);
                        WriteRxLog(new object[] { returnValue });
                        if (cancellationToken.IsCancellationRequested)
                        {
                            returnValue = (int)PrinterStatus2.UserCancel;
                            break;
                        }
                        Thread.Sleep(SdpInterval);
                    } while (returnValue == (int)PrinterStatus2.Processing);
                }
            }
            else
            {
                // Operation right refused: nothing is sent and 1 is returned.
                returnValue = 1;
            }
            WriteCommand(UniversalExitLanguage);
            return returnValue;
        }

        /// <summary>
        /// フォルダー一覧取得コマンド
        /// </summary>
        /// <returns>戻り値</returns>
        public List<string> GetFolders()
        {
            List<string> folders = new List<string>();

            WriteCommand(UniversalExitLanguage);
            WritePjlCommand(string.Format(PjlGetFolderListInfo, 1));

            // The 12-byte header holds three UInt32 values: flag, folder count and list size in
            // bytes. The list is fetched only when the flag is 1 and both values are nonzero;
            // otherwise an empty list is returned.
            byte[] read_buf = ReadReply(SdpFolderListInfoLength);
            uint flg = BitConverter.ToUInt32(read_buf, 0);
            uint folderCount = BitConverter.ToUInt32(read_buf, 4);
            uint folderListSize = BitConverter.ToUInt32(read_buf, 8);
            WriteRxLog(new object[] { flg, folderCount, folderListSize });

            if (flg == 1 && folderCount > 0 && folderListSize > 0)
            {
                WritePjlCommand(string.Format(PjlGetFolderList, 1));
                // folderListSize is a uint, so the uint ReadReply is called directly with the size
                // the device reported.
                read_buf = ReadReply(folderListSize);
                WriteRxFolderNameList(read_buf);

                // The list is parsed as UTF-8 lines; ReadLine splits on CR, LF or CRLF, and
                // trailing NUL padding is trimmed from each line. The number of entries comes from
                // the lines, not from folderCount, and empty lines become empty strings.
                using (MemoryStream ms = new MemoryStream(read_buf))
                using (StreamReader sr = new StreamReader(ms, EncodingUtf8))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        line = line.TrimEnd('\0');
                        folders.Add(line);
                        line = sr.ReadLine();
                    }
                }
            }

            WriteCommand(UniversalExitLanguage);
            return folders;
        }

        /// <summary>
        /// ファイル数取得コマンド
        /// </summary>
        /// <param name="folder"></param>
        /// <returns>戻り値</returns>
        public int GetFileCount(string folder)
        {
            // -1 remains when the right is refused, or when the final status is neither Done nor
            // FileIsOver100.
            int returnValue = -1;

            WriteCommand(UniversalExitLanguage);
            WritePjlCommand(string.Format(PjlGetOpeRight, 0));

            byte[] read_buf = ReadReply(SdpOpeRightLength);
            short canPrint = BitConverter.ToInt16(read_buf, 0);
            short reason = BitConverter.ToInt16(read_buf, 2);
            WriteRxLog(new object[] { canPrint, reason });

            if (canPrint == 1)
            {
                // The folder name is framed like a payload block: DATASIZE with its UTF-8 byte
                // length, the begin marker, the bytes, 0x0A and the end marker.
                WritePjlCommand(string.Format(PjlSetFileNumGet, 0));
                WritePjlCommand(string.Format(PjlEnterLanguage, "BIN"));
                byte[] folderNameBytes = EncodingUtf8.GetBytes(folder);
                WritePjlCommand(string.Format(TildeDataSize, folderNameBytes.Length));
                WritePjlCommand(TildeBeginFolderName);
                WriteCommand(folderNameBytes);
                Stream.WriteByte(0x0A);
                WritePjlCommand(TildeEndFolderName);
                WriteCommand(EscPercent0A);

                WritePjlCommand(string.Format(PjlFinDataSend, 0));
                int statusCode;
                // Unlike PrintOrSendFile, this poll takes no cancellation; only a status other
                // than Processing, or a read failure, ends it.
                do
                {
                    WritePjlCommand(string.Format(PjlGetStatus, 2));
                    // The status reply here is 4 bytes, so the operation-right length is read for
                    // the Int32 below.
                    read_buf = ReadReply(SdpOpeRightLength);
                    statusCode = BitConverter.ToInt32(read_buf, 0);
                    WriteRxLog(new object[] { statusCode });
                    Thread.Sleep(SdpInterval);
                } while (statusCode == (int)PrinterStatus2.Processing);

                if (statusCode == (int)PrinterStatus2.Done)
                {
                    WritePjlCommand(string.Format(PjlGetFileNum, 0));
                    read_buf = ReadReply(SdpFileNumLength);
                    returnValue = (int) BitConverter.ToUInt32(read_buf, 0);
                    WriteRxLog(new object[] { returnValue });
                }
                else if (statusCode == (int)PrinterStatus2.FileIsOver100)
                {
                    // For this status the fixed MaxUsbMemoryFileCount is returned in place of a
                    // count read from the device.
                    returnValue = (int)Constants.MaxUsbMemoryFileCount;
                }
            }

            WriteCommand(UniversalExitLanguage);
            return returnValue;
        }

        /// <summary>
        /// 監視情報取得コマンド
        /// </summary>
        /// <returns style="chardata">監視情報データ</returns>
        public byte[] GetMonitoringInfo()
        {
            WriteCommand(UniversalExitLanguage);
            WritePjlCommand(string.Format(PjlGetMoniInfo, 1));

            // The 2048-byte reply is returned raw and is not logged.
            byte[] read_buf = ReadReply(SdpMoniInfoLength);

            WriteCommand(UniversalExitLanguage);
            return read_buf;
        }

        /// <summary>
        /// 指定長の応答データを受信した分だけ順次読み込む
        /// </summary>
        /// <param name="length">応答データ長</param>
        /// <returns>受信データ</returns>
        private byte[] ReadReply(uint length)
        {
            // Stream.Read may return fewer bytes than asked for, so chunks are collected until
            // exactly length bytes have arrived. Example: length 128 read as 100 and then 28 bytes
            // takes two passes. A length of 0 returns an empty array without reading.
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] chunk = new byte[SdpBlockLength];
                long remaining = length;
                while (remaining > 0)
                {
                    int count = Stream.Read(chunk, 0, (int) Math.Min(chunk.Length, remaining));
                    // A zero-byte read means the peer has closed the connection; a timeout instead
                    // shows up as the underlying stream's own exception.
                    if (count <= 0)
                    {
                        throw new EndOfStreamException();
                    }
                    ms.Write(chunk, 0, count);
                    remaining -= count;
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// PJLコマンド送信
        /// </summary>
        /// <param name="pjlCommand">PJLコマンド</param>
        private void WritePjlCommand(string pjlCommand)
        {
            byte[] cmd = EncodingUtf8.GetBytes(pjlCommand);
            WriteCommand(cmd);
        }

        /// <summary>
        /// コマンド送信
        /// </summary>
        /// <param name="cmd"></param>
        private void WriteCommand(byte[] cmd)
        {
            // Logging happens after the write, so a write that throws is never logged.
            Stream.Write(cmd, 0, cmd.Length);
            WriteTxLog(cmd);
        }

        /// <summary>
        /// 送信ログ(PJLコマンド&ステータスコマンド)
        /// </summary>
        /// <param name="tx"></param>
        private void WriteTxLog(byte[] tx)
        {
            if (TxRxLogBuffer == null)
            {
                return;
            }
            try
            {
                WriteLogTimestamp(" Tx : ");
                WriteLogData(tx);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// 送信ログ(ファイル転送)
        /// </summary>
        /// <param name="tx"></param>
        private void WriteTxFileSend(byte[] tx)
        {
            if (TxRxLogBuffer == null)
            {
                return;
            }
            try
            {
                WriteLogTimestamp(" Tx : ");
                int offset = 0;
                // Finds the position just past the second CRLF, which ends the folder/file header
                // built by MakeSendFileData. Example: "A\r\nB\r\n…" gives offset 6. That header is
                // logged as text and then dumped in hex; the payload after it is not logged.
                for (int i = 1, j = 0; i < tx.Length && j < 2; i++)
                {
                    if (tx[i] == '\n' && tx[i - 1] == '\r')
                    {
                        j++;
                        offset = i + 1;
                    }
                }
                WriteLogData(tx.Take(offset).ToArray());
                WriteLogDump(tx, offset);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// 受信ログ(PJLコマンド)
        /// </summary>
        /// <param name="rx"></param>
        private void WriteRxLog(IEnumerable<object> rx)
        {
            if (TxRxLogBuffer == null)
            {
                return;
            }
            try
            {
                WriteLogTimestamp(" Rx : ");
                // Values are joined with ", " and followed by a newline; for example {1, 0} logs
                // "1, 0".
                WriteLogData(Encoding.UTF8.GetBytes(string.Join(", ", rx) + Environment.NewLine));
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// 受信ログ(フォルダー名リスト)
        /// </summary>
        /// <param name="rx"></param>
        private void WriteRxFolderNameList(byte[] rx)
        {
            if (TxRxLogBuffer == null)
            {
                return;
            }
            try
            {
                WriteLogTimestamp(" Rx : ");
                WriteLogData(rx);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// 受信ログ(ステータス情報)
        /// </summary>
        /// <param name="rx"></param>
        private void WriteRxStatusInfo(byte[] rx)
        {
            if (TxRxLogBuffer == null)
            {
                return;
            }
            try
            {
                WriteLogTimestamp(" Rx : ");
                var sb = new StringBuilder();
                // Decodes the printer name from bytes 0–15 (NULs trimmed), the serial from bytes
                // 22–30 and the Int16 status at 48, the same offsets LmpPrinter uses, then dumps
                // all 128 bytes.
                sb.Append("printer : ").Append(Encoding.ASCII.GetString(rx, 0, 16).TrimEnd('\0'))
                    .Append(" serial no : ").Append(Encoding.ASCII.GetString(rx, 22, 9))
                    .Append(" status : ").Append(BitConverter.ToInt16(rx, 48))
                    .Append(Environment.NewLine);
                WriteLogData(Encoding.UTF8.GetBytes(sb.ToString()));
                WriteLogDump(rx, rx.Length);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
            }
        }

        /// <summary>
        /// ログデータにタイムスタンプ＋データ種類のヘッダを付加
        /// </summary>
        /// <param name="type"></param>
        private void WriteLogTimestamp(string type)
        {
            // The round-trip "O" format gives an ISO 8601 time with fractional seconds. It is
            // queued as a separate entry, and the WriteLogData call that follows completes the
            // line.
            TxRxLogBuffer.Add(DateTime.Now.ToString("O") + type);
        }

        /// <summary>
        /// PJL/ステータスコマンドを基本的なログデータに変換
        /// </summary>
        /// <param name="bytes"></param>
        private void WriteLogData(byte[] bytes)
        {
            // A newline is added only when the text does not already end in CR or LF, so each
            // entry closes one log line. Last throws on empty text, and the Write* helpers catch
            // that and pass it to Logger.
            string data = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            if (data.Last() != '\n' && data.Last() != '\r')
            {
                data += Environment.NewLine;
            }
            TxRxLogBuffer.Add(data);
        }

        /// <summary>
        /// ログデータに付加情報を追加
        /// </summary>
        /// <param name="data"></param>
        private void WriteLogData(string data)
        {
            if (data.Last() != '\n' && data.Last() != '\r')
            {
                data += Environment.NewLine;
            }
            TxRxLogBuffer.Add(data);
        }

        /// <summary>
        /// 確認用ログ
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        private void WriteLogDump(byte[] data, int length)
        {
            // Writes rows of up to 16 bytes as two-digit uppercase hex separated by spaces; 128
            // bytes give 8 rows. The last row can be shorter, or can extend past length up to the
            // next multiple of 16.
            for (int i = 0; i < length; i += 16)
            {
                TxRxLogBuffer.Add(
                    string.Join(" ",
                        data.Skip(i).Take(16)
                            .Select(b => $"{b:X2}")) + Environment.NewLine);
            }
        }
    }
}
