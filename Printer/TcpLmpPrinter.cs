/*
 * Opens a new TCP connection to the configured printer address and port for every command, with
 * the receive timeout taken from the printer settings.
 */
using System;
using System.Net.Sockets;

namespace Max.LetatwinPro.Printer
{
    public class TcpLmpPrinter : LmpPrinter
    {
        private readonly string _hostName;

        public TcpLmpPrinter(ConnectPrinter connectPrinter) : base(connectPrinter)
        {
            if (connectPrinter == null)
            {
                throw new ArgumentNullException("connectPrinter", "Parameter cannot be null.");
            }

            _hostName = connectPrinter.IpAddress;
        }

        /// <summary>
        /// The TcpClient constructor connects at once, so a connection failure throws here and the
        /// calling LmpPrinter method returns its failure value; the LmpCommand disposes the client.
        /// </summary>
        protected override LmpCommand GetLmpCommand()
        {
            // TCPクライアント作成 ※タイムアウト値は必ず設定する
            TcpClient tcpClient = new TcpClient(_hostName, TcpPort)
            {
                ReceiveTimeout = Timeout,
            };
            return new LmpCommand(tcpClient, TxRxLogBuffer);
        }
    }
}
