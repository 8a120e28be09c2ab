using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Max.LetatwinPro.Forms;
using Xunit;

namespace Max.LetatwinPro.Tests.Files
{
    /// <summary>
    /// The File menu's jobs as MainForm joins them: Save / Open of .lmp and .lmf, Save As and
    /// Open of a CSV, Import, and the .lmf conversion for another printer.
    /// </summary>
    [Collection(nameof(AppModel))]
    public class FileJobTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "FileJobTests_" + Guid.NewGuid().ToString("N"));

        public FileJobTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadAllSupplyTables();
            AppModel.LoadUserSettings();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            AppModel.SelectDocument(null);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A new document as the start dialog makes it, current like the selected tab, with one
        /// block per row of line texts.
        /// </summary>
        private static Document NewDocument(PrinterModel printer, params string[][] rows)
        {
            var defaults = AppModel.GetUserDefaults(printer);
            var doc = AppModel.CreateDocument(printer, new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032),
                defaults, defaults.PrintFormat.Clone());
            AppModel.SelectDocument(doc);
            for (int i = 0; i < rows.Length; i++)
            {
                doc.BlockList.InsertNewBlock(i, rows[i]);
            }
            return doc;
        }

        private static string[][] Texts(Document doc) =>
            doc.BlockList.UsedItems.Select(b => b.Lines.Take(2).Select(l => l.RawString).ToArray()).ToArray();

        [Fact]
        public void LmpSavedAndOpenedAgainHasTheSameText()
        {
            var doc = NewDocument(PrinterModel.SDP, new[] { "ABC-12", "L2" }, new[] { "XY" });
            doc.PrintOption.OffsetY = 1.0m;
            string path = Path.Combine(dir, "a.lmp");

            Lmp.WriteLmp(path, doc);
            AppModel.SelectDocument(null);
            var opened = Lmp.ReadLmp(path);

            Assert.Equal(PrinterModel.SDP, opened.Printer);
            Assert.Equal(new[] { new[] { "ABC-12", "L2" }, new[] { "XY", "" } }, Texts(opened));
            // The head-direction offset comes back as Y, where it was written from.
            Assert.Equal(1.0m, opened.PrintOption.OffsetY);
        }

        [Fact]
        public void LmfSavedAndOpenedAgainHasTheSameTextAndPrinter()
        {
            var doc = NewDocument(PrinterModel.LM550X3, new[] { "A\u2460\u00C4" }, new[] { "B7" });
            string path = Path.Combine(dir, "a.lmf");

            BFile.WriteLmf(path, doc);
            AppModel.SelectDocument(null);
            var opened = BFile.ReadLmf(path);

            Assert.Equal(PrinterModel.LM550X3, opened.Printer);
            Assert.Equal(new[] { new[] { "A\u2460\u00C4", "" }, new[] { "B7", "" } }, Texts(opened));
        }

        /// <summary>
        /// Save As an .lmf for another printer converts the document first; the file opens as a
        /// document of that printer.
        /// </summary>
        [Fact]
        public void LmfSavedForAnotherPrinterOpensForThatPrinter()
        {
            var doc = NewDocument(PrinterModel.SDP, new[] { "CONV1" });
            string path = Path.Combine(dir, "b.lmf");

            BFile.WriteLmf(path, LmfConverter.Convert(doc, PrinterModel.LM550X2));
            var opened = BFile.ReadLmf(path);

            Assert.Equal(PrinterModel.LM550X2, opened.Printer);
            Assert.Equal(MediaSize.MaxTube032, opened.MediaOption.MediaSize);
            Assert.Equal(new[] { new[] { "CONV1", "" } }, Texts(opened));
        }

        /// <summary>
        /// A CSV from Save As opens with the same rows: one record per block, each ended as the
        /// reader wants it, and a text with a comma and quotes written quoted.
        /// </summary>
        [Fact]
        public void CsvSavedAndOpenedAgainHasTheSameRows()
        {
            var doc = NewDocument(PrinterModel.SDP, new[] { "A,\"B\"", "L2" }, new[] { "XY" });
            string path = Path.Combine(dir, "a.csv");

            Csv.WriteCsv(path, doc, FileEncoding.UTF8);
            var opened = NewDocument(PrinterModel.SDP);
            bool ok = Csv.ReadCsv(opened, path, FileEncoding.UTF8, null);

            Assert.True(ok);
            Assert.Equal(new[] { new[] { "A,\"B\"", "L2" }, new[] { "XY", "" } }, Texts(opened));

            // A document with no used block is saved as a file with no rows.
            string empty = Path.Combine(dir, "empty.csv");
            Csv.WriteCsv(empty, NewDocument(PrinterModel.SDP), FileEncoding.UTF8);
            Assert.Empty(File.ReadAllText(empty));
        }

        /// <summary>
        /// Import of a CSV inserts its rows at the current block, with the repeat and pitch columns;
        /// the unit the first row names holds for every row.
        /// </summary>
        [Fact]
        public void CsvImportInsertsRowsWithRepeatAndPitchAtTheIndex()
        {
            var doc = NewDocument(PrinterModel.SDP, new[] { "FIRST" }, new[] { "LAST" });
            string path = Path.Combine(dir, "in.csv");
            File.WriteAllText(path, "IN1,,,,3,1.00,inch\r\nIN2,,,,1,1.50\r\n", Encoding.UTF8);

            Csv.Import(path, doc, 1, FileEncoding.UTF8, null);

            Assert.Equal(new[] { "FIRST", "IN1", "IN2", "LAST" }, doc.BlockList.UsedItems.Select(b => b.Lines[0].RawString));
            Assert.Equal(3, doc.BlockList[1].Repeat);
            Assert.Equal(25.4m, doc.BlockList[1].Length);
            Assert.Equal(38.1m, doc.BlockList[2].Length);
            Assert.True(doc.ProcessingCsvImport);
        }

        [Fact]
        public void LmpImportInsertsTheFileBlocksAtTheIndex()
        {
            string path = Path.Combine(dir, "in.lmp");
            Lmp.WriteLmp(path, NewDocument(PrinterModel.SDP, new[] { "IN1" }, new[] { "IN2" }));
            var doc = NewDocument(PrinterModel.SDP, new[] { "FIRST" }, new[] { "LAST" });

            Lmp.Import(path, doc, 1, null);

            Assert.Equal(new[] { "FIRST", "IN1", "IN2", "LAST" }, doc.BlockList.UsedItems.Select(b => b.Lines[0].RawString));
        }

        /// <summary>
        /// A CSV that is not well formed (a quote inside a field) is refused as a whole: Open then
        /// removes the document it made for it.
        /// </summary>
        [Fact]
        public void CsvWithQuoteInsideFieldIsRefused()
        {
            string path = Path.Combine(dir, "bad.csv");
            File.WriteAllText(path, "OK1\r\nAB\"C\r\n");
            var doc = NewDocument(PrinterModel.SDP);

            Assert.False(Csv.ReadCsv(doc, path, FileEncoding.UTF8, null));
            Assert.Equal(0, doc.BlockList.UsedCount);
        }

        /// <summary>
        /// An .lmf of another region's printer is refused (Open shows it as not opened).
        /// </summary>
        [Fact]
        public void LmfOfAnotherRegionIsRefused()
        {
            string path = Path.Combine(dir, "jp.lmf");
            BFile.WriteLmf(path, NewDocument(PrinterModel.LM550X3, new[] { "A" }));
            byte[] bytes = File.ReadAllBytes(path);
            // The version text after the 2-byte media type ends with the region code.
            string version = Encoding.ASCII.GetString(bytes, 2, 16);
            Assert.EndsWith(AppModel.Region.GetLegacyRegion().ToString(), version);
            Encoding.ASCII.GetBytes("JPN").CopyTo(bytes, 2 + 13);
            File.WriteAllBytes(path, bytes);

            var ex = Assert.Throws<NotSupportedException>(() => BFile.ReadLmf(path));
            Assert.Equal("region mismatch", ex.Message);
        }

        [Fact]
        public void CommentReachesTheDocumentUpToItsLimitAndIsKeptInTheSavedLmp()
        {
            var doc = NewDocument(PrinterModel.SDP, new[] { "A" });
            string path = Path.Combine(dir, "c.lmp");

            // File > Comment: the box takes no more than the limit; a comment that fills it, then OK
            string comment = new string('C', (int)Constants.MaxFileComment);
            using (var form = new CommentForm())
            {
                form.Show();
                var box = (TextBox)form.Controls.Find("textBoxComment", true).Single();
                Assert.Equal(comment.Length, box.MaxLength);
                box.Text = comment;
                ((Button)form.Controls.Find("buttonOk", true).Single()).PerformClick();
            }
            Assert.Equal(comment, doc.Comments);

            Lmp.WriteLmp(path, doc);
            AppModel.SelectDocument(null);

            Assert.Equal(comment, Lmp.ReadLmp(path).Comments);
        }
    }
}
