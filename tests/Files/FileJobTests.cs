using System;
using System.IO;
using System.Linq;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Xunit;
using Xunit.Abstractions;

namespace Max.LetatwinPro.Tests.Files
{
    [Collection(nameof(AppModel))]
    public class FileJobTests
    {
        private readonly ITestOutputHelper output;

        public FileJobTests(ITestOutputHelper output)
        {
            this.output = output;
            AppModel.LoadModelSetting();
            AppModel.LoadAllSupplyTables();
            AppModel.LoadUserSettings();
        }

        private static Document NewDocument(PrinterModel printer, params string[] line1Texts)
        {
            var media = new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032);
            var defaults = AppModel.GetUserDefaults(printer);
            var doc = AppModel.CreateDocument(printer, media, defaults, defaults.PrintFormat.Clone());
            AppModel.AppendDocument(doc);
            AppModel.SelectDocument(doc);
            for (int i = 0; i < line1Texts.Length; i++)
            {
                doc.BlockList.InsertNewBlock(i, new[] { line1Texts[i] });
            }
            return doc;
        }

        [Fact]
        public void Explore()
        {
            foreach (var p in new[] { PrinterModel.SDP, PrinterModel.LM550X3 })
            {
                var doc = NewDocument(p, "ABC123", "XY");
                output.WriteLine($"{p} used={doc.BlockList.UsedCount} l0='{doc.BlockList[0].Lines[0].RawString}'");
                string path = Path.GetTempFileName();
                try { Lmp.WriteLmp(path, doc); var d = Lmp.ReadLmp(path); output.WriteLine($"lmp {d.Printer} used={d.BlockList.UsedCount} '{d.BlockList[0].Lines[0].RawString}' '{d.BlockList[1].Lines[0].RawString}'"); }
                catch (Exception e) { output.WriteLine("LMP " + e); }
                try { BFile.WriteLmf(path, doc); var d = BFile.ReadLmf(path); output.WriteLine($"lmf {d.Printer} used={d.BlockList.UsedCount} '{d.BlockList[0].Lines[0].RawString}' '{d.BlockList[1].Lines[0].RawString}'"); }
                catch (Exception e) { output.WriteLine("LMF " + e); }
                try { Csv.WriteCsv(path, doc, FileEncoding.UTF8); output.WriteLine(File.ReadAllText(path).Replace("\r", "<CR>").Replace("\n", "<LF>"));
                      var d = NewDocument(p); var ok = Csv.ReadCsv(d, path, FileEncoding.UTF8, null); output.WriteLine($"csv ok={ok} used={d.BlockList.UsedCount} '{d.BlockList[0].Lines[0].RawString}'"); }
                catch (Exception e) { output.WriteLine("CSV " + e); }
                try { var d = LmfConverter.Convert(doc, PrinterModel.LM550X2); BFile.WriteLmf(path, d); var r = BFile.ReadLmf(path); output.WriteLine($"conv {r.Printer} used={r.BlockList.UsedCount} '{r.BlockList[0].Lines[0].RawString}'"); }
                catch (Exception e) { output.WriteLine("CONV " + e); }
                File.Delete(path);
            }
        }
    }
}
