// This program stands in for the printer (see LanPrinter.cs): run it, then register a LAN printer at
// 127.0.0.1 in the program.
//   mono PrinterStandIn.exe [region] [port]      region: two letters, default US; port: default 9100

using System;
using System.Threading;

namespace PrinterStandIn
{
    internal static class Program
    {
        private const int DefaultPort = 9100;

        private static int Main(string[] args)
        {
            string region = 0 < args.Length ? args[0].ToUpperInvariant() : "US";
            int port = DefaultPort;
            if (region.Length != 2 || (1 < args.Length && !int.TryParse(args[1], out port)))
            {
                Console.Error.WriteLine("usage: PrinterStandIn.exe [region (two letters, default US)] [port (default 9100)]");
                return 2;
            }

            var printer = new LanPrinter { Log = Console.Out };
            try
            {
                printer.Start(port, region);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                Console.Error.WriteLine($"cannot listen on 127.0.0.1:{port}: {ex.Message}");
                return 1;
            }
            Console.WriteLine($"Printer stand-in '{printer.Name}' (LAN, model SDP), region {printer.Region}, listening on 127.0.0.1:{printer.Port}. Ctrl+C stops it.");

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.WaitOne();
            printer.Stop();
            return 0;
        }
    }
}
