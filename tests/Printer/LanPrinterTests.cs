/*
 * Each test loads the model, user settings and supply tables, then starts _standIn on the loopback
 * address at the program's TCP port. It connects a TcpLmpPrinter to it and makes a one-block SDP
 * document current. Tests build LMP bytes with Lmp.GetLmpStream, hand them to the client's print
 * or send call, and check the result code and the jobs _standIn recorded. Other tests cover a
 * server that closes mid-reply, a token already cancelled, a refused operation right, and the PJL
 * framing of LM5xx spooler data. All of them use one fixed port and AppModel's static state, so
 * their collection runs them one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Printer;
using PrinterStandIn;
using Xunit;

namespace Max.LetatwinPro.Tests.Printer
{
    /// <summary>
    /// Print and send through the program's LAN printer classes, as the print and send dialogs use
    /// them, against the printer stand-in (stubs/printer) listening on 127.0.0.1 at the program's port.
    /// </summary>
    [Collection(nameof(AppModel))]
    public sealed class LanPrinterTests : IDisposable
    {
        /// <summary>
        /// A new server per test, started in the constructor and stopped in Dispose.
        /// </summary>
        private readonly LanPrinter _standIn = new LanPrinter();
        private readonly TcpLmpPrinter _printer;
        private readonly Document _doc;

        public LanPrinterTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadUserSettings();
            Assert.True(AppModel.LoadAllSupplyTables());
            // AppModel.Region is read here, so the three loads above must run first.
            _standIn.Start((int)Constants.PortNumber_TCP, AppModel.Region.ToString());

            var data = new TcpPrinterData { Name = "stand-in", IpAddress = "127.0.0.1", Timeout = 5 };
            _printer = new TcpLmpPrinter(new ConnectPrinter(data));

            _doc = NewDocument(PrinterModel.SDP);
        }

        public void Dispose()
        {
            // The client is disposed before the server stops, and the current document is cleared
            // afterwards.
            _printer.Dispose();
            _standIn.Stop();
            AppModel.SelectDocument(null);
        }

        /// <summary>A current document of the printer with one block of text.</summary>
        private static Document NewDocument(PrinterModel model)
        {
            var defaults = AppModel.GetUserDefaults(model);
            var doc = AppModel.CreateDocument(model, new MediaOption(model, MediaType.MaxTube, MediaSize.MaxTube032),
                defaults, defaults.PrintFormat.Clone(), comment: "stand-in test");
            AppModel.SelectDocument(doc);
            // Inserts two lines into block 0, which PrintParam counts through UsedCount.
            doc.BlockList.InsertNewBlock(0, new[] { "CABLE-01", "PANEL A" });
            return doc;
        }

        private LmpPrintParam PrintParam()
        {
            // PrintBlock holds one true flag per used block, so every block is printed.
            var param = new LmpPrintParam
            {
                PrintOption = _doc.PrintOption,
                UsePcParam = true,
                PrintBlock = Enumerable.Repeat(true, _doc.BlockList.UsedCount).ToArray(),
            };
            // The returned bool is not checked.
            param.TrySetCopies(2);
            return param;
        }

        [Fact]
        public void PrintArrivesWholeAndChecked()
        {
            // The first argument is false here and true in the send test below.
            Assert.Equal(PrinterStatusType.Ready, LmpPrinter.GetStatusType(false, _printer.GetStatus()));

            using var ms = Lmp.GetLmpStream(_doc, PrintParam());
            int result = _printer.PrintFile(ms.ToArray(), CancellationToken.None);

            Assert.Equal((int)LmpPrinter.SendResult.Complete, result);
            var job = Assert.Single(_standIn.Jobs);
            Assert.True(job.Print);
            // The server must receive the LMP bytes exactly as produced, byte for byte.
            Assert.Equal(ms.ToArray(), job.Data);
            Assert.Equal(LanPrinter.StatusDone, job.Result);
        }

        [Fact]
        public void SendIsStoredUnderItsFolderAndCounted()
        {
            Assert.Equal(PrinterStatusType.Ready, LmpPrinter.GetStatusType(true, _printer.GetStatus()));

            using var ms = Lmp.GetLmpStream(_doc, null);
            // Wraps the LMP bytes with a folder and file name. The asserts below expect the server
            // to split them back out and store the plain LMP bytes.
            byte[] data = LmpCommand.MakeSendFileData(ms, "Panel A", "cable 1");
            int result = _printer.SendFile(data, CancellationToken.None);

            Assert.Equal((int)LmpPrinter.SendResult.Complete, result);
            var job = Assert.Single(_standIn.Jobs);
            Assert.False(job.Print);
            Assert.Equal(("Panel A", "cable 1"), (job.Folder, job.File));
            Assert.Equal(ms.ToArray(), job.Data);
            // The folder list and file count are queried from the server after the send.
            Assert.Equal(new[] { "Panel A" }, _printer.GetFolders());
            Assert.Equal(1, _printer.GetFileCount("Panel A"));
        }

        /// <summary>
        /// A printer that closes the connection before its whole status reply is in: the status
        /// ends as none (off line) instead of waiting for the rest forever.
        /// </summary>
        [Fact]
        public async Task StatusOfAPrinterThatClosesBeforeTheWholeReplyEndsOffLine()
        {
            // Frees the port so a raw listener can bind it.
            _standIn.Stop();
            var listener = new TcpListener(IPAddress.Loopback, (int)Constants.PortNumber_TCP);
            listener.Start();
            try
            {
                _ = Task.Run(() =>
                {
                    using var client = listener.AcceptTcpClient();
                    var stream = client.GetStream();
                    // Sends 16 zero bytes and then closes only the sending side, so the client
                    // reaches end of stream mid-reply. The read loop keeps the socket open until
                    // the client closes its side.
                    stream.Write(new byte[16], 0, 16);
                    client.Client.Shutdown(SocketShutdown.Send);
                    while (stream.Read(new byte[256], 0, 256) > 0) { }
                });
                // A printer of its own, as one that still waits could not be disposed.
                var printer = new TcpLmpPrinter(new ConnectPrinter(new TcpPrinterData { Name = "closing", IpAddress = "127.0.0.1", Timeout = 5 }));
                // Runs on the thread pool so a hanging call cannot block the test itself.
                var status = Task.Run(() => printer.GetStatus());

                // If the status call takes longer than 10 seconds, WhenAny returns the delay task
                // and the assert fails instead of waiting forever.
                Assert.Same(status, await Task.WhenAny(status, Task.Delay(10000)));
                printer.Dispose();
                // The null status maps to OffLine in the next assert.
                Assert.Null(await status);
                Assert.Equal(PrinterStatusType.OffLine, LmpPrinter.GetStatusType(false, await status));
            }
            finally
            {
                // The listener is stopped even when an assert fails, so the port is freed for
                // later tests.
                listener.Stop();
            }
        }

        [Fact]
        public void CancelledPrintEndsAsUserCancel()
        {
            using var ms = Lmp.GetLmpStream(_doc, PrintParam());
            using var cancel = new CancellationTokenSource();
            // The token is cancelled before the call starts. The test still expects exactly one
            // job on the server, marked cancelled, and UserCancel as the result.
            cancel.Cancel();

            int result = _printer.PrintFile(ms.ToArray(), cancel.Token);

            Assert.Equal((int)PrinterStatus2.UserCancel, result);
            Assert.True(Assert.Single(_standIn.Jobs).Cancelled);
        }

        [Fact]
        public void RefusedOperationRightSendsNoData()
        {
            // With the operation right set to 0, the print must not complete and the server must
            // record no job.
            _standIn.OpeRight = 0;
            using var ms = Lmp.GetLmpStream(_doc, PrintParam());

            int result = _printer.PrintFile(ms.ToArray(), CancellationToken.None);

            Assert.NotEqual((int)LmpPrinter.SendResult.Complete, result);
            Assert.Empty(_standIn.Jobs);
        }

        [Fact]
        public void SpoolerDataOfLm5xxCarriesPjlHeaderAndLmfBytes()
        {
            var doc = NewDocument(PrinterModel.LM550X3);

            using var lmf = BFile.GetLmfStream(doc);
            // For these arguments the header is expected to carry MEMORYSELECT=03 and
            // PRINTSELECT=0, as asserted below.
            using var send = LmfCommand.CreateSendData(doc, false, 3);
            byte[] lmfBytes = lmf.ToArray();
            byte[] bytes = send.ToArray();

            // The begin marker carries the LMF byte length. For a 1200-byte LMF it reads
            // "~DATASIZE=1200\n~BEGIN_LMDATA\n".
            string begin = $"~DATASIZE={lmfBytes.Length}\n~BEGIN_LMDATA\n";
            // Decodes everything except the last lmfBytes.Length bytes, which covers the whole
            // header. The header is then cut at the end of the begin marker.
            string text = Encoding.UTF8.GetString(bytes, 0, bytes.Length - lmfBytes.Length);
            string header = text.Substring(0, text.IndexOf(begin, StringComparison.Ordinal) + begin.Length);
            // Offsets into bytes are counted in bytes, not characters, so the header is measured
            // in UTF-8 bytes.
            int headerLength = Encoding.UTF8.GetByteCount(header);
            // The data must open with the PJL escape "\x1B%-12345X" followed by the machine line.
            Assert.StartsWith("\x1B%-12345X@PJL SET MACHINE=LM550", header);
            Assert.Contains("@PJL SET MEMORYSELECT=03\n@PJL SET PRINTSELECT=0\n", header);
            Assert.Contains("@PJL ENTER LANGUAGE=BIN\n~FILE_VERSION=", header);
            // The LMF bytes must follow the header unchanged.
            Assert.Equal(lmfBytes, bytes.Skip(headerLength).Take(lmfBytes.Length));
            // After the LMF, only the end marker and a closing PJL escape may remain.
            Assert.Equal("\n~END_LMDATA\n\x1B%-12345X", Encoding.UTF8.GetString(bytes, headerLength + lmfBytes.Length, bytes.Length - headerLength - lmfBytes.Length));
        }
    }
}
