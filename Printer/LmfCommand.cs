/*
 * Wraps an LM file in printer job-control text and sends the result to a Windows print queue as
 * raw data. CreateSendData reads the file bytes from BFile and picks a machine name from two
 * header characters. It then writes a header of UEL and PJL commands, the file itself and a footer
 * into a new stream. PrintFile and SendFile pass such a stream to PrintOrSendFile, which finds the
 * queue whose driver matches the model, asks the user to confirm and writes the bytes through the
 * spooler API; ShowMessage reports the outcome.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// LMファイル送信用コマンドを操作するクラスです。
    /// </summary>
    public class LmfCommand
    {
        /// <summary>
        /// <see cref="LmfCommand"/> 初期化を行います。
        /// </summary>
        private LmfCommand() { }

        #region 定数

        /// <summary>
        /// Wraps the model name to form the driver name that GetPrinterName compares with each
        /// installed queue's pDriverName.
        /// </summary>
        protected static readonly string DriverNameFormat = "MAX {0}";

        /// <summary>
        /// 印刷通信の開始と終了をプリンターに対して指示する命令です。
        /// </summary>
        protected static readonly string szUEL = "\x1B%-12345X"; // UEL

        /// <summary>
        /// プリンター機種を指定する命令です。
        /// </summary>
        /// <remarks>
        /// LM-550：LM550を、LM-550-2：LM550_2を、LM-550-3：LM550_3を、指定します。
        /// </remarks>
        protected static readonly string PjlSetMachine = "@PJL SET MACHINE={0}\n";

        /// <summary>
        /// ヒートエレメント濃度を調整する命令です。
        /// </summary>
        /// <remarks>
        /// 濃さをレベル0～レベル30の間で指定します。
        /// 
        /// （例：SET HEATVOL=15）
        /// </remarks>
        protected static readonly string PjlSetHeatvol = "@PJL SET HEATVOL={0}\n";

        /// <summary>
        /// 駆動から印字終端までの長さを補正する命令です。
        /// </summary>
        /// <remarks>
        /// テストテープカットで、確認（駆動位置が1～2ミリズレている状況を
        /// 解消する機能）したところ全て停止した為、開始位置からねじれ量相
        /// 当分の下地をプリントするようにしてから印刷を掛けるようにしまし
        /// た。※現在は停止（停止した理由は、このカットを行うと印刷された
        /// 文字が1～2ミリ程度に詰まる症状が分かりました。※現在は調整中
        /// 「ソースは残したまま」として、下記の機能を復活させる事となりま
        /// した。（これは、サービスマンの声として動作確認したところ、奇麗
        /// に1～2ミリ程度の誤差が無くなったというお声を頂いた為です。）
        /// 
        /// （例：SET CUTPOSADJUST=00 補正なし ）
        /// </remarks>
        protected static readonly string PjlSetCutPosAdjust = "@PJL SET CUTPOSADJUST={0:D2}\n";

        /// <summary>
        /// DemoPrint時に5枚フィードする場合は「VALID」を指定し、３枚フィー
        /// ドする場合は「INVALID」を指定する命令です。
        /// </summary>
        protected static readonly string PjlSetFrontFeed = "@PJL SET FRONTFEED={0}\n";

        /// <summary>
        /// Filled with the integer value of PrintOption.PrintSpeed, only when printing.
        /// </summary>
        protected static readonly string PjlSetLowTempMode = "@PJL SET LOWTEMPMODE={0}\n";

        /// <summary>
        /// 印刷高速を指定する命令です。
        /// </summary>
        /// <remarks>
        /// DemoPrint時のセット(VALID&amp;NORMAL)の場合はNORMALは使用しない。
        /// 低温プリンモードを使用する機種=VALID
        /// 低温プリンモードを使用しない機種=INVALID
        /// 印字後/字送り動作の各前後の機能を停止して印刷速度を向上させる命令です。
        /// </remarks>
        protected static readonly string PjlSetSeqOrder = "@PJL SET SEQORDER={0}\n";

        /// <summary>
        /// Filled with PrintOption.OffsetY5XX plus 10 and zero-padded to two digits, so an offset
        /// of -3 is sent as 07 and 0 as 10.
        /// </summary>
        protected static readonly string PjlSetPrnOffsetY = "@PJL SET PRNOFFSETY={0:D2}\n";

        /// <summary>
        /// メモリ選択を設定する命令です。
        /// </summary>
        /// <remarks>
        /// 00：本体メモリ、01：SDカードを選択します。
        /// 印刷の場合は、プリンタ本体のメモリ(内蔵メモリ)：00、またはSDカード：01の設定。
        /// 機種選択、解像度測定、テストプリントカットの場合は、常に00の設定とする。
        /// （通信仕様書：Ｆ６４５Ｘ＆ＬＭ−３０００シリーズ６４８Ｆ_本体内メモリ&amp;
        /// SDメモリ選択@PJL_言語（LM）変更.xlsの6/18版にて確認）
        /// </remarks>
        protected static readonly string PjlSetMemorySelect = "@PJL SET MEMORYSELECT={0:D2}\n";

        /// <summary>
        /// プリント直結選択を設定する命令です。
        /// </summary>
        /// <remarks>
        /// 印刷：01、テストプリントカット、機種選択、解像度測定： 00
        /// </remarks>
        protected static readonly string PjlSetPrintSelect = "@PJL SET PRINTSELECT={0}\n";

        /// <summary>
        /// 印刷開始ブロックを設定する命令です。
        /// </summary>
        protected static readonly string PjlSetPrintStartBlk = "@PJL SET PRINT STARTBLK={0:D3}\n";

        /// <summary>
        /// 印刷終了ブロックを設定する命令です。
        /// </summary>
        protected static readonly string PjlSetPrintEndBlk = "@PJL SET PRINT ENDBLK={0:D3}\n";

        /// <summary>
        /// 印刷枚数を設定する命令です。
        /// </summary>
        protected static readonly string PjlSetPrintCopies = "@PJL SET PRINT COPIES={0:D2}\n";

        /// <summary>
        /// 印刷長補正を設定する命令です。
        /// </summary>
        protected static readonly string PjlSetPrintRevision = "@PJL SET PRINT REVISION={0:D3}\n";

        /// <summary>
        /// 印刷パターンを設定する命令です。
        /// </summary>
        protected static readonly string PjlSetPrintType = "@PJL SET PRINT TYPE={0}\n";

        /// <summary>
        /// プリンタの言葉を設定する命令です。
        /// </summary>
        protected static readonly string PjlEnterLanguage = "@PJL ENTER LANGUAGE=BIN\n";

        /// <summary>
        /// LMファイルのバージョンを設定する命令です。
        /// </summary>
        protected static readonly string PjlFileVersion = "~FILE_VERSION={0}\n";

        /// <summary>
        /// データサイズを設定する命令です。
        /// </summary>
        protected static readonly string PjlDataSize = "~DATASIZE={0}\n";

        /// <summary>
        /// LMDATAの開始を指示する命令です。
        /// </summary>
        protected static readonly string PjlBeginLmData = "~BEGIN_LMDATA\n";

        /// <summary>
        /// LMDATAの終了を指示する命令です。
        /// </summary>
        protected static readonly string PjlEndLmData = "\n~END_LMDATA\n";

        #endregion

        /// <summary>
        /// データ送信結果を示す列挙型です。
        /// </summary>
        private enum SendResult
        {
            /// <summary>
            /// Starting value in PrintOrSendFile; the catch there replaces only this value with
            /// Failure, so any other value survives an exception.
            /// </summary>
            None,
            /// <summary>
            /// Every byte handed to WritePrinter was reported as written.
            /// </summary>
            Complete,
            /// <summary>
            /// Fewer bytes written than sent, or an exception before any other result was set.
            /// </summary>
            Failure,
            /// <summary>
            /// No installed queue has a matching driver, or the matching queue could not be opened.
            /// </summary>
            NotFound,
        }
        /// <summary>
        /// LMファイル送信用データを作成します。
        /// </summary>
        public static MemoryStream CreateSendData(Document document, bool isPrint, int memorySelect, LmfPrintParam param = null)
        {
            // document is always required, but param only when printing; the non-print path never
            // reads param, so it may be null there.
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document), "Parameter cannot be null.");
            }
            if (isPrint && param == null)
            {
                throw new ArgumentNullException(nameof(param), "Parameter cannot be null.");
            }
            MemoryStream sendData = null;

            // The same encoding decodes the header fields of the file and encodes the PJL text, so
            // the case labels below match only the ASCII bytes of those characters.
            Encoding dataEncoding = System.Text.Encoding.UTF8;

            // The file stream is disposed when this block ends; its bytes are copied out first and
            // reused both for the header reads and as the payload.
            using (MemoryStream lmfStream = BFile.GetLmfStream(document))
            {
                byte[] lmfBytes = lmfStream.ToArray();
                int lmfLength = lmfBytes.Length;
                string lmfMachine;
                // The two characters at byte 9 select the machine name, for example "12" selects
                // the _2 name; a file shorter than 11 bytes makes GetString throw.
                switch (dataEncoding.GetString(lmfBytes, 9, 2))
                {
                    case " 8":
                    case " 9":
                        lmfMachine = "LM550";
                        break;
                    case "11":
                    case "12":
                        lmfMachine = "LM550_2";
                        break;
                    case "14":
                        lmfMachine = "LM550_3";
                        break;
                    default:
                        // An unrecognised code returns null without creating a stream, so callers
                        // must check for null rather than expect an exception.
                        return null;
                }
                StringBuilder sendDataHeaderString = new StringBuilder();
                StringBuilder sendDataFooterString = new StringBuilder();
                // Header order: UEL, machine, print-only tuning, memory and print select,
                // print-only block range, copies and length correction, print type, then the
                // language switch and the file description.
                sendDataHeaderString.Append(szUEL);
                sendDataHeaderString.AppendFormat(PjlSetMachine, lmfMachine);
                if (isPrint)
                {
                    sendDataHeaderString.AppendFormat(PjlSetHeatvol, param.PrintOption.Density);
                    // The cut position is converted to file units, shifted by 20 and zero-padded
                    // to two digits, so a converted value of 0 is sent as 20.
                    sendDataHeaderString.AppendFormat(PjlSetCutPosAdjust, LengthConverter.LocalToLmf(param.PrintOption.CutPosition) + 20);
                    // Enum values are cast to int, so the PJL value is the enum's number rather
                    // than its name.
                    sendDataHeaderString.AppendFormat(PjlSetFrontFeed, (int)param.PrintOption.PrintFirstFeed);
                    sendDataHeaderString.AppendFormat(PjlSetLowTempMode, (int)param.PrintOption.PrintSpeed);
                    // Taken from the document rather than param: the numbering order of its print
                    // format.
                    sendDataHeaderString.AppendFormat(PjlSetSeqOrder, (int)document.PrintFormat.NumberingOrder);
                    sendDataHeaderString.AppendFormat(PjlSetPrnOffsetY, param.PrintOption.OffsetY5XX + 10);
                }
                sendDataHeaderString.AppendFormat(PjlSetMemorySelect, memorySelect);
                sendDataHeaderString.AppendFormat(PjlSetPrintSelect, isPrint ? 1 : 0);
                if (isPrint)
                {
                    sendDataHeaderString.AppendFormat(PjlSetPrintStartBlk, param.BlockStart);
                    sendDataHeaderString.AppendFormat(PjlSetPrintEndBlk, param.BlockEnd);
                    sendDataHeaderString.AppendFormat(PjlSetPrintCopies, param.Copies);
                    // The length correction is shifted by 300 and padded to three digits, so a
                    // converted correction of -5 is sent as 295.
                    sendDataHeaderString.AppendFormat(PjlSetPrintRevision, LengthConverter.LocalToLmf(param.OverallLengthCorrection) + 300);
                    // A file whose code maps to LM550 gets no PRINT TYPE line in either branch;
                    // other files get the chosen pattern when printing and 0 otherwise.
                    if (lmfMachine != "LM550")
                    {
                        sendDataHeaderString.AppendFormat(PjlSetPrintType, (int)param.PrintPattern);
                    }
                }
                else if (lmfMachine != "LM550")
                {
                    sendDataHeaderString.AppendFormat(PjlSetPrintType, 0);
                }
                sendDataHeaderString.Append(PjlEnterLanguage);
                // The version field is the 16 characters starting at byte 2, so the file must hold
                // at least 18 bytes here.
                sendDataHeaderString.AppendFormat(PjlFileVersion, dataEncoding.GetString(lmfBytes, 2, 16));
                // DATASIZE counts only the file bytes, not the header or footer text.
                sendDataHeaderString.AppendFormat(PjlDataSize, lmfLength);
                sendDataHeaderString.Append(PjlBeginLmData);
                // The footer begins with a newline so the end marker sits on its own line after
                // the binary data, and a second UEL closes the job.
                sendDataFooterString.Append(PjlEndLmData);
                sendDataFooterString.Append(szUEL);
                // The returned stream is left positioned at its end; PrintOrSendFile reads it with
                // ToArray, which ignores the position.
                sendData = new MemoryStream();
                byte[] byteData = dataEncoding.GetBytes(sendDataHeaderString.ToString());
                sendData.Write(byteData, 0, byteData.Length);
                sendData.Write(lmfBytes, 0, lmfLength);
                byteData = dataEncoding.GetBytes(sendDataFooterString.ToString());
                sendData.Write(byteData, 0, byteData.Length);
            }

            return sendData;
        }

        /// <summary>
        /// Returns the name of the first installed queue whose driver name equals the formatted
        /// model name, or null when none matches.
        /// </summary>
        private static string GetPrinterName(PrinterModel printer)
        {
            string model;
            // Outside the JP region, LM550X1 uses a fixed model string instead of the name from
            // the configuration settings.
            if (PrinterRegion.JP != AppModel.Region && printer == PrinterModel.LM550X1)
            {
                model = "LM-550";
            }
            else
            {
                model = UserDefaults.ConfigSettings.GetPrinterName(printer);
            }
            string printerName = string.Format(DriverNameFormat, model);
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                // A queue that GetPrinterInfo2 cannot open is logged and skipped, so the search
                // goes on.
                NativeMethods.PRINTER_INFO_2 pInfo;
                try
                {
                    pInfo = GetPrinterInfo2(name);
                }
                catch (Win32Exception ex)
                {
                    Logger.Instance.Exception(ex);
                    continue;
                }
                if (printerName == pInfo.pDriverName)
                {
                    return name;
                }
            }
            return null;
        }
        /// <summary>
        /// Reads level-2 printer information in two calls: the first GetPrinter call, with no
        /// buffer, only reports the size needed, and the second fills a buffer of that size.
        /// </summary>
        private static NativeMethods.PRINTER_INFO_2 GetPrinterInfo2(string printerName)
        {
            IntPtr hPrinter = IntPtr.Zero;
            if (!NativeMethods.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
            {
                // Thrown before the try block, so no handle needs closing on this path.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            IntPtr pPrinterInfo = IntPtr.Zero;
            try
            {
                int dwBytesNeeded;
                NativeMethods.GetPrinter(hPrinter, 2, IntPtr.Zero, 0, out dwBytesNeeded);
                // The first call is expected to fail while reporting a size, so only a zero size
                // is treated as an error.
                if (dwBytesNeeded <= 0)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                pPrinterInfo = Marshal.AllocHGlobal(dwBytesNeeded);
                int bufferSize = dwBytesNeeded;
                dwBytesNeeded = 0;
                if (!NativeMethods.GetPrinter(hPrinter, 2, pPrinterInfo, bufferSize, out dwBytesNeeded))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // The structure is marshaled out of the buffer before finally frees it.
                return (NativeMethods.PRINTER_INFO_2)Marshal.PtrToStructure(pPrinterInfo, typeof(NativeMethods.PRINTER_INFO_2));
            }
            finally
            {
                // Runs on success and on failure; FreeHGlobal does nothing for IntPtr.Zero, so a
                // throw before allocation needs no extra check.
                Marshal.FreeHGlobal(pPrinterInfo);
                NativeMethods.ClosePrinter(hPrinter);
            }
        }
        /// <summary>
        /// Returns None when the user declines, and ShowMessage shows nothing for None. A caught
        /// exception reports Failure unless a result was already set.
        /// </summary>
        private static SendResult PrintOrSendFile(PrinterModel printer, MemoryStream stream)
        {
            // result is set before each throw that must keep a specific outcome, because the catch
            // only overwrites None.
            var result = SendResult.None;
            IntPtr hPrinter = IntPtr.Zero;
            IntPtr pUnmanagedBytes = IntPtr.Zero;

            try
            {
                string printerName = GetPrinterName(printer);
                if (string.IsNullOrEmpty(printerName))
                {
                    result = SendResult.NotFound;
                    return result;
                }
                if (!NativeMethods.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                {
                    // Set before throwing so the catch logs the error but still reports NotFound.
                    result = SendResult.NotFound;
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // The user is asked only after the queue has opened; declining returns None, and
                // finally still closes the handle.
                if (!MessageId.Send_Ready.Confirm())
                {
                    return result;
                }
                NativeMethods.DOC_INFO_1 info = new NativeMethods.DOC_INFO_1
                {
                    pDocName = "Contoso LETATWIN PC EDITOR PRO RAW Printing",
                    pOutputFile = null,
                    pDataType = null
                };
                // From here on, an exception with result still None becomes Failure.
                if (!NativeMethods.StartDocPrinter(hPrinter, 1, info))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // The whole stream is copied to unmanaged memory because WritePrinter takes a
                // pointer and a length.
                byte[] sendBytes = stream.ToArray();
                int sendBuffLen = sendBytes.Length;
                pUnmanagedBytes = Marshal.AllocHGlobal(sendBuffLen);
                Marshal.Copy(sendBytes, 0, pUnmanagedBytes, sendBuffLen);
                uint writeSize;
                if (!NativeMethods.WritePrinter(hPrinter, pUnmanagedBytes, (uint)sendBuffLen, out writeSize))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                // A short write counts as Failure even though WritePrinter returned true.
                if (writeSize == sendBuffLen)
                {
                    result = SendResult.Complete;
                }
                else
                {
                    result = SendResult.Failure;
                }
                // If ending the document fails, the exception is logged but result keeps the
                // Complete or Failure set by the write check.
                if (!NativeMethods.EndDocPrinter(hPrinter))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                if (result == SendResult.None)
                {
                    result = SendResult.Failure;
                }
            }
            finally
            {
                // Memory and handle are released on every path; a ClosePrinter failure is only
                // logged and never changes result.
                if (IntPtr.Zero != pUnmanagedBytes)
                {
                    Marshal.FreeHGlobal(pUnmanagedBytes);
                }
                if (IntPtr.Zero != hPrinter && !NativeMethods.ClosePrinter(hPrinter))
                {
                    Exception ex = new Win32Exception(Marshal.GetLastWin32Error());
                    Logger.Instance.Exception(ex);
                }
            }
            return result;
        }
        /// <summary>
        /// ファイルを印刷します
        /// </summary>
        public static void PrintFile(PrinterModel printer, MemoryStream ms)
        {
            // Takes the same path as SendFile: look up the queue, write the stream, then report
            // the result.
            ShowMessage(PrintOrSendFile(printer, ms));
        }
        /// <summary>
        /// ファイルを指定のプリンターに送信します
        /// </summary>
        public static void SendFile(PrinterModel printer, MemoryStream ms)
        {
            ShowMessage(PrintOrSendFile(printer, ms));
        }
        private static void ShowMessage(SendResult result)
        {
            switch (result)
            {
                case SendResult.Complete:
                    // 書き込み完了
                    MessageId.Send_Complete.Show();
                    break;
                case SendResult.Failure:
                    // 書き込み失敗
                    MessageId.Send_Failure.Show();
                    break;
                case SendResult.NotFound:
                    // 書込みプリンター未検出
                    MessageId.Send_NotFound.Show();
                    break;
            }
        }
    }
}
