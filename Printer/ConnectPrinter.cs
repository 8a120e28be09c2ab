/*
 * Models a printer the application can connect to, built either from a supported-printer table
 * entry or from saved LAN or USB connection data. The LAN and USB constructors chain to the
 * general constructor, which marks the printer offline and records the connection type and
 * timeout. Only the LAN path stores an IP address. GetSupportedPrinters turns every entry of the
 * current region's printer table into an instance.
 */
using System.Collections.Generic;

using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Printer
{
    /// <summary>
    /// プリンタとの接続を扱うクラスです。
    /// </summary>
    public class ConnectPrinter : PrinterBase
    {
        /// <summary>
        /// 接続形態を取得します。
        /// </summary>
        public PrinterConnectType Connection { get; private set; }

        /// <summary>
        /// 接続のタイムアウトを取得します。
        /// </summary>
        public int Timeout { get; private set; }

        /// <summary>
        /// IPアドレスを取得します。
        /// </summary>
        public string IpAddress { get; private set; }

        /// <summary>
        /// <see cref="ConnectPrinter"/> 初期化を行います。
        /// </summary>
        public ConnectPrinter(PrinterInfo info) : base(info.DisplayName, info.PrinterModel)
        {
            // クラスの初期化を行います。
            // ここでは何もしません。
        }

        /// <summary>
        /// <see cref="ConnectPrinter"/> 初期化を行います。
        /// </summary>
        public ConnectPrinter(string name, PrinterModel model, PrinterConnectType connect, int timeout) : base(name, model)
        {
            // Status starts as OffLine only on this path and the two constructors that chain to
            // it; the PrinterInfo constructor leaves Status, Connection, Timeout and IpAddress at
            // their defaults.
            this.Status = PrinterStatusType.OffLine; // 初期状態を指定します。

            this.Connection = connect;
            this.Timeout = timeout;
        }

        /// <summary>
        /// <see cref="ConnectPrinter"/> 初期化を行います。
        /// </summary>
        public ConnectPrinter(TcpPrinterData printerData) : this(printerData.Name, PrinterModel.SDP, PrinterConnectType.LAN, printerData.Timeout)
        {
            // Runs after the chained constructor, so the model is already SDP and Connection is
            // LAN; the USB constructor leaves IpAddress null.
            this.IpAddress = printerData.IpAddress;
        }

        /// <summary>
        /// <see cref="ConnectPrinter"/> 初期化を行います。
        /// </summary>
        public ConnectPrinter(UsbPrinterData printerData) : this(printerData.Name, PrinterModel.SDP, PrinterConnectType.USB, printerData.Timeout)
        {
            // クラスの初期化を行います。
            // プリンター情報を使用しません。
        }

        /// <summary>
        /// サポートしているプリンターを取得します。
        /// </summary>
        public static List<PrinterBase> GetSupportedPrinters()
        {
            List<PrinterBase> printers = new List<PrinterBase>();

            // サポートしている全プリンターをリストに追加します。
            foreach (PrinterInfo printer in PrinterTableFactory.GetPrinterTable(AppModel.Region).SupportedPrinters)
            {
                // Each entry goes through the PrinterInfo constructor, so these instances carry
                // only name and model, with no connection data.
                printers.Add(new ConnectPrinter(printer));
            }

            return printers;
        }
    }
}
