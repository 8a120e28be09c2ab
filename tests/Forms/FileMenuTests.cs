/*
 * Runs the File and Help menu jobs (preview, print checks, the send dialog, product and supply
 * change, settings, the settings dialog, LAN printer registration, the length unit, About, the
 * document limit, duplex and format) through the code their handlers call. Most tests build a
 * document with NewDocument from the printer's first supply, select it in the static AppModel, and
 * then work a form by finding its controls by name or by reaching private members through
 * reflection. A timer acts inside a modal loop, and CloseMessageBoxesOver, which is also used
 * outside this class, closes refusal messages so the dialogs can go on. Tests that change shared
 * user defaults, printer settings, the length unit or a static field of Constants put the old
 * value back in finally.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Forms;
using Max.LetatwinPro.Layers;
using Max.LetatwinPro.Preview;
using Xunit;

namespace Max.LetatwinPro.Tests.Forms
{
    /// <summary>
    /// The File menu's preview, product, settings, printer registration, unit and document-tab
    /// jobs, run through the code their menu handlers call, on documents made like File > New.
    /// </summary>
    [Collection(nameof(AppModel))]
    public class FileMenuTests : IDisposable
    {
        /// <summary>
        /// The model settings, user settings and supply tables are loaded again for every test
        /// instance, because xUnit makes a new instance for each test.
        /// </summary>
        public FileMenuTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadUserSettings();
            AppModel.LoadAllSupplyTables();
        }

        public void Dispose()
        {
            // Clearing the current document keeps a test's document from carrying over into the
            // next test of the shared AppModel collection.
            AppModel.SelectDocument(null);
        }

        // Like MainForm.CreateFileLocal with the start dialog's first supply, plus one typed line.
        private static Document NewDocument(PrinterModel printer, string text)
        {
            // First throws if the printer's supply table has no items, so each printer used here
            // needs at least one supply.
            var supply = AppModel.GetSupplyTable(printer).Items.First();
            var media = new MediaOption(AppModel.GetMediaTable(printer), supply);
            var defaults = AppModel.GetUserDefaults(printer);
            var doc = AppModel.CreateDocument(printer, media, defaults, defaults.PrintFormat.Clone());
            // File, local and tab names all start as "NEW1". The product-change test expects
            // LocalFileName to be back at this value after the change.
            doc.FileName = doc.LocalFileName = doc.FileTabName = "NEW1";
            AppModel.SelectDocument(doc);
            doc.AdjustBlockCountToLimit();
            doc.BlockList.InsertNewBlock(0);
            doc.BlockList.CurrentBlock.Lines[0].SetRawString(text);
            // The typed line is corrected as a typed block would be, so the checks below see valid
            // fields.
            doc.BlockList.CurrentBlock.CorrectFields(Block.CorrectTypes.Normal);
            return doc;
        }

        // The message box of a refused entry is modal: a timer closes every form but the dialog
        // from inside its loop.
        internal static Timer CloseMessageBoxesOver(Form dialog)
        {
            // The timer keeps running until the caller disposes it, so every caller holds it in a
            // using.
            var closer = new Timer { Interval = 100 };
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList().ForEach(f => f.Close());
            closer.Start();
            return closer;
        }

        [Fact]
        public void PreviewTotalLengthOfAutoPitchIsRoundedLikeThePrinter()
        {
            var doc = NewDocument(PrinterModel.LM550X3, "A");
            doc.PrintFormat.AutoPitch = AutoPitch.On;
            // This is the exact total length before any rounding, read from the current block with
            // auto pitch on.
            decimal exact = doc.BlockList.CurrentBlock.CalcTotalLength(doc.Printer, doc.MediaOption, doc.PrintFormat).totalLength;

            using var preview = new PitchWholePreview();
            preview.UpdatePreview(doc);
            // The preview's length label is found by its type name, and its Length property is
            // read by reflection.
            var label = preview.Controls.Cast<Control>().Single(c => c.GetType().Name == "LengthLabel");
            var length = (float)label.GetType().GetProperty("Length").GetValue(label);

            // This makes sure the exact length is not already a multiple of 0.1, so the rounding
            // is really exercised. For example, an exact 25.43 gives Ceiling(254.3) / 10 = 25.5.
            Assert.NotEqual(exact, Math.Ceiling(exact * 10) / 10);
            Assert.Equal((float)(Math.Ceiling(exact * 10) / 10), length);
        }

        [Fact]
        public void PreviewScrollTellsTheOldAndTheNewPosition()
        {
            using var preview = new PreviewBaseControl { Size = new Size(100, 100) };
            // A 1000 by 1000 scroll area in a 100 by 100 control gives both scroll bars room to
            // move. The property is not public, so it is set through reflection.
            typeof(PreviewBaseControl).GetProperty("AutoScrollMinSize", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(preview, new Size(1000, 1000));
            var moves = new System.Collections.Generic.List<(ScrollOrientation, int, int)>();
            preview.Scroll += (s, e) => moves.Add((e.ScrollOrientation, e.OldValue, e.NewValue));
            var wndProc = typeof(PreviewBaseControl).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // Send puts the scroll-bar command in wParam and calls the control's WndProc directly,
            // as if the window had received the message.
            void Send(NativeMethods.WindowsMessage msg, NativeMethods.ScrollBarCommands cmd) =>
                wndProc.Invoke(preview, new object[] { Message.Create(preview.Handle, (int)msg, (IntPtr)(int)cmd, IntPtr.Zero) });

            Send(NativeMethods.WindowsMessage.WM_HSCROLL, NativeMethods.ScrollBarCommands.SB_PAGERIGHT);
            Send(NativeMethods.WindowsMessage.WM_HSCROLL, NativeMethods.ScrollBarCommands.SB_LINERIGHT);
            Send(NativeMethods.WindowsMessage.WM_VSCROLL, NativeMethods.ScrollBarCommands.SB_LINEDOWN);

            // A page step moves by the client width from 0, and a line step adds 1. With a width
            // w, the moves are (0, w), then (w, w + 1), then (0, 1) on the vertical bar.
            int page = preview.ClientSize.Width;
            Assert.Equal(new[] { (ScrollOrientation.HorizontalScroll, 0, page), (ScrollOrientation.HorizontalScroll, page, page + 1),
                (ScrollOrientation.VerticalScroll, 0, 1) }, moves);
        }

        [Fact]
        public void PrintOfAllBlocksAfterASubsetChecksTheLengthOfAllBlocks()
        {
            var doc = NewDocument(PrinterModel.SDP, "A");
            doc.BlockList.InsertNewBlock(1, new[] { "B" }).CorrectFields(Block.CorrectTypes.Normal);
            // The third value is the largest length correction allowed, first for block 0 alone
            // and then for both blocks.
            var (_, _, maxOfFirst) = doc.GetPrintLengthAndCorrection(doc.BlockList.UsedItems.Take(1));
            var (_, _, maxOfAll) = doc.GetPrintLengthAndCorrection(doc.BlockList.UsedItems);

            using var form = new LmpPrintForm();
            form.Show();
            T Field<T>(string name) => (T)typeof(LmpPrintForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // Select blocks with the first block only, then All blocks again.
            typeof(LmpPrintForm).GetField("blockCheckList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new[] { true, false });
            Field<RadioButton>("radioButtonRangeOff").Checked = true;
            // An overall length correction inside the range of both blocks, over that of the first.
            Field<NumericUpDownEx>("upDownLength").Value = maxOfAll;
            // The closer dismisses any refusal message box, so validation cannot stop on a modal
            // box.
            using var closer = CloseMessageBoxesOver(form);

            // This premise must hold, or the validation below would not tell the two ranges apart.
            Assert.True(maxOfFirst < maxOfAll);
            Assert.True((bool)typeof(LmpPrintForm).GetMethod("ValidatePrintParameter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null));
        }

        [Fact]
        public void NewLm550DocumentPassesTheLayoutCheckOfPrintAndSend()
        {
            var doc = NewDocument(PrinterModel.LM550X3, "LM550");

            Assert.Equal(LayoutError.None, doc.DoFieldCheck());
            Assert.Equal(InvertBW.Off, doc.BlockList.CurrentBlock.InvertBW);
        }

        [Fact]
        public void SendDialogOf550OffersTheDocumentNameCutToTenCharacters()
        {
            var doc = NewDocument(PrinterModel.LM550X3, "LM550");
            // "CABLE-TRAY-07" has 13 characters, and its first 10 are "CABLE-TRAY", which is what
            // the dialog is expected to show.
            doc.LocalFileName = "CABLE-TRAY-07";

            using var form = new LmfSendForm();
            form.Show();

            Assert.Equal("CABLE-TRAY", form.Controls.Find("richTextBoxDocName", true).Single().Text);
        }

        [Fact]
        public void ProductChangeFrom550ToSdpSwitchesTablesAndKeepsTheName()
        {
            var doc = NewDocument(PrinterModel.LM550X3, "ABC");
            doc.LocalFileName = "TAG01";
            // A change from LM550X3 to LM550X2 is not allowed, so the test changes the product to
            // SDP instead.
            Assert.False(LimitPrinterModel.CanChange(PrinterModel.LM550X3, PrinterModel.LM550X2));

            doc.ResetPrinterModel(PrinterModel.SDP, doc.MediaOption, doc.PrintFormat);

            Assert.Equal(PrinterModel.SDP, doc.Printer);
            // Assert.Same requires the config table and text helper to be the very instances
            // AppModel holds for SDP, not copies of them.
            Assert.Same(AppModel.GetConfigTable(PrinterModel.SDP), doc.ConfigTable);
            Assert.Same(AppModel.GetTextHelper(PrinterModel.SDP), doc.TextHelper);
            Assert.Equal("NEW1", doc.LocalFileName);
        }

        [Fact]
        public void SupplyChangeFromDuplexSleeveToTubeTurnsDuplexOff()
        {
            var doc = NewDocument(PrinterModel.SDP, "A");
            // The test relies on the first SDP supply being a sleeve, so that duplex can be on
            // before the change.
            Assert.Equal(MediaType.MaxSleeve, doc.MediaOption.MediaType);
            doc.PrintFormat.DuplexPrinting = DuplexPrinting.On;

            // File > Supply, the tube, OK
            using var form = new SettingsForm(SettingMode.Supply);
            form.Show();
            var list = (SupplyListControl)form.Controls.Find("SupplyListControl", true).Single();
            list.SelectItem(MediaType.MaxTube, MediaSize.MaxTube032);
            ((Button)form.Controls.Find("buttonPositive", true).Single()).PerformClick();

            Assert.Equal(MediaType.MaxTube, doc.MediaOption.MediaType);
            Assert.Equal(DuplexPrinting.Off, doc.PrintFormat.DuplexPrinting);
        }

        [Fact]
        public void ConfirmedSettingsReachTheSharedDefaultsAndTheirFile()
        {
            var printer = PrinterModel.SDP;
            // A clone of the current defaults is kept so that both the memory and the file can be
            // restored in finally.
            var saved = AppModel.GetUserDefaults(printer).Clone(true);
            try
            {
                var edited = AppModel.GetUserDefaults(printer).Clone(true);
                int repeat = edited.BasicOption.GetMediaRepeatCount(MediaCategory.TubeOrSleeve) + 1;
                edited.BasicOption.SetMediaRepeatCount(MediaCategory.TubeOrSleeve, repeat);

                // After ApplyUserDefaults, SaveAppCache writes the defaults out. The two
                // assertions check the shared in-memory defaults and the file read back with
                // LoadFromFile.
                AppModel.ApplyUserDefaults(printer, edited, true);
                AppModel.SaveAppCache();

                Assert.Equal(repeat, AppModel.GetUserDefaults(printer).BasicOption.GetMediaRepeatCount(MediaCategory.TubeOrSleeve));
                Assert.Equal(repeat, UserDefaults.LoadFromFile(printer).BasicOption.GetMediaRepeatCount(MediaCategory.TubeOrSleeve));
            }
            finally
            {
                // Applying and saving the clone puts both the in-memory defaults and the file back
                // as they were.
                AppModel.ApplyUserDefaults(printer, saved, true);
                AppModel.SaveAppCache();
            }
        }

        [Fact]
        public void SettingsDialogStaysOpenAfterARefusedLengthAndClosesWithOkAfterAGoodOne()
        {
            NewDocument(PrinterModel.SDP, "A");
            using var form = new ConfigForm();
            bool keptOpen = false;
            var resultAfterRefusal = DialogResult.OK;
            int step = 0;
            decimal good = 0;
            // The closer dismisses the refusal message that the OK click with 999 raises inside
            // the dialog's loop.
            using var closer = CloseMessageBoxesOver(form);
            using var driver = new Timer { Interval = 100 };
            driver.Tick += (s, e) =>
            {
                var pitch = (NumericUpDownEx)form.Controls.Find("upDownPitchTube", true).Single();
                var ok = (Button)form.Controls.Find("buttonOk", true).Single();
                // step++ == 0 is true only on the first tick. That tick sets the out-of-range
                // pitch and clicks OK; a later tick checks the result and then restores the good
                // value.
                if (step++ == 0)
                {
                    good = pitch.Value;
                    pitch.Value = 999;
                    ok.PerformClick();
                    return;
                }
                // A later tick, so the dialog's loop has run after the refused entry.
                driver.Stop();
                // After the refusal, the dialog must still be visible with DialogResult None. Only
                // the second OK, with the original pitch, closes it with OK.
                keptOpen = form.Visible;
                resultAfterRefusal = form.DialogResult;
                pitch.Value = good;
                ok.PerformClick();
            };
            driver.Start();

            var result = form.ShowDialog();

            Assert.True(keptOpen);
            Assert.Equal(DialogResult.None, resultAfterRefusal);
            Assert.Equal(DialogResult.OK, result);
        }

        [Fact]
        public void RegisteredLanPrinterIsKeptInTheSettingsWhenTheDialogCloses()
        {
            var list = AppModel.UserSettings.Printer.TcpList;
            // The registered list is copied before it is cleared, and finally puts the copy back.
            var before = list.ToList();
            try
            {
                list.Clear();
                using var form = new PrinterForm();
                form.Show();
                var grid = (DataGridView)form.Controls.Find("dataGridViewTcp", true).Single();

                ((Button)form.Controls.Find("buttonAddTcp", true).Single()).PerformClick();
                // The edit is ended before the address is written into column 1 of the new row
                // directly.
                grid.EndEdit();
                grid.Rows[0].Cells[1].Value = "192.168.0.10";
                ((Button)form.Controls.Find("buttonRegisterTcp", true).Single()).PerformClick();
                form.Close();

                // The new entry keeps the default name and the default timeout, and takes only the
                // typed address.
                var entry = Assert.Single(AppModel.UserSettings.Printer.TcpList);
                Assert.Equal(Constants.DefPrinterName_TCP, entry.Name);
                Assert.Equal("192.168.0.10", entry.IpAddress);
                Assert.Equal(Constants.TimeoutRange_TCP.Default, entry.Timeout);

                // Opened again, a click on the current cell begins the edit before it selects the
                // row; an emptied name is then refused and not stored.
                using var again = new PrinterForm();
                again.Show();
                var cells = (DataGridView)again.Controls.Find("dataGridViewTcp", true).Single();
                // BeginEdit(true) selects all of the cell's text before the row is selected, in
                // the same order as the click described above.
                Assert.True(cells.BeginEdit(true));
                cells.Rows[0].Selected = true;
                cells.EditingControl.Text = "";
                // The click on Register takes the focus, which ends the edit.
                cells.EndEdit();
                using (CloseMessageBoxesOver(again))
                {
                    ((Button)again.Controls.Find("buttonRegisterTcp", true).Single()).PerformClick();
                }
                again.Close();

                // The emptied name was refused, so the single entry still has the default name.
                Assert.Equal(Constants.DefPrinterName_TCP, Assert.Single(AppModel.UserSettings.Printer.TcpList).Name);
            }
            finally
            {
                list.Clear();
                list.AddRange(before);
            }
        }

        [Fact]
        public void SwitchingTheUnitShowsLengthsInInches()
        {
            decimal length = LengthConverter.MmToLocal(20m);
            var unit = AppModel.LengthUnit;
            try
            {
                // The unit is forced to millimetres first, so the first display is "20.0" whatever
                // unit the test started in.
                if (AppModel.IsLengthUnitInch)
                {
                    AppModel.SwitchLengthUnit();
                }
                Assert.Equal("20.0", LengthConverter.MakeDisplayText(length));

                AppModel.SwitchLengthUnit();

                // In inches, 20 mm is 20 / 25.4 = 0.787..., which is shown with two decimals as
                // "0.79".
                Assert.Equal("0.79", LengthConverter.MakeDisplayText(length));
            }
            finally
            {
                // Switching back is done only if the unit differs, which restores the unit the
                // test started with.
                if (AppModel.LengthUnit != unit)
                {
                    AppModel.SwitchLengthUnit();
                }
            }
        }

        [Fact]
        public void AboutShowsTheProductAndTheFileVersionWithTheRegion()
        {
            // The program reads the version information of its exe, which under the test host
            // Application.ExecutablePath does not name.
            var field = typeof(Constants).GetField(nameof(Constants.AppFileInfo));
            var host = field.GetValue(null);
            // The static AppFileInfo field is swapped for the version information of the assembly
            // that holds AboutForm, and the old value is put back in finally.
            field.SetValue(null, FileVersionInfo.GetVersionInfo(typeof(AboutForm).Assembly.Location));
            try
            {
                // Help > About
                using var form = new AboutForm();

                Assert.Equal("Label Editor", form.Controls.Find("labelAppName", true).Single().Text);
                // The version text is followed directly by the region, with no space between them.
                Assert.Equal("Version 1.00.00" + AppModel.Region, form.Controls.Find("labelVersion", true).Single().Text);
            }
            finally
            {
                field.SetValue(null, host);
            }
        }

        [Fact]
        public void OpenDocumentsStopAtTheLimit()
        {
            var docs = new System.Collections.Generic.List<Document>();
            try
            {
                // Documents are appended until AppModel reports the limit, and then one more is
                // refused.
                while (AppModel.CanCreateDocument)
                {
                    var doc = NewDocument(PrinterModel.SDP, "A");
                    Assert.True(AppModel.AppendDocument(doc));
                    docs.Add(doc);
                }
                Assert.False(AppModel.AppendDocument(NewDocument(PrinterModel.SDP, "B")));

                // Removing one document frees a slot, so CanCreateDocument is true again. docs[1]
                // is still appended, and appending it a second time is refused.
                AppModel.RemoveDocument(docs[0]);

                Assert.True(AppModel.CanCreateDocument);
                Assert.False(AppModel.AppendDocument(docs[1]));
            }
            finally
            {
                // Every document appended here is removed, so the limit does not carry over into
                // later tests.
                docs.ForEach(AppModel.RemoveDocument);
            }
        }

        [Fact]
        public void DuplexOnIsTakenForASleeveAndChangesTheMinimumPitch()
        {
            var doc = NewDocument(PrinterModel.SDP, "A");
            Assert.True(doc.MediaOption.MediaType.IsSleeve());
            // This is the template's minimum pitch with duplex off, kept to compare with the
            // duplex value.
            decimal single = doc.BlockList.Template.MinLength;

            // As MainForm.OnFileDuplex applies the dialog's choice
            using var form = new DuplexForm { DuplexPrinting = DuplexPrinting.On };
            // The steps run in the handler's order: set duplex, merge the format with the config
            // table and the media, then clear the print option for the new settings.
            doc.PrintFormat.DuplexPrinting = form.DuplexPrinting;
            doc.PrintFormat.Merge(doc.ConfigTable, doc.MediaOption);
            doc.PrintOption.Clear(doc.ConfigTable, doc.PrintFormat.LayoutMode, doc.PrintFormat.DuplexPrinting, doc.MediaOption);

            Assert.Equal(DuplexPrinting.On, doc.PrintFormat.DuplexPrinting);
            Assert.NotEqual(single, doc.BlockList.Template.MinLength);

            // File > Duplex is enabled only for a supply that supports it
            var tube = AppModel.GetSupplyTable(PrinterModel.SDP).Items.First(i => i.MediaType.IsTube());
            Assert.False(tube.MediaType.IsDuplexPrintingSupport());
        }

        [Fact]
        public void FormatPageAppliesAutoPitchButNotWithAutoCharacterSize()
        {
            var doc = NewDocument(PrinterModel.SDP, "A");
            Assert.Equal(AutoPitch.Off, doc.PrintFormat.AutoPitch);

            // File > Format: auto pitch with auto character size, OK; then size Off, OK
            using var form = new SettingsForm(SettingMode.Format);
            form.Show();
            T Find<T>(string name) => (T)(object)form.Controls.Find(name, true).Single();
            // The closer dismisses the message that refuses auto pitch together with auto
            // character size.
            using var closer = CloseMessageBoxesOver(form);
            Find<RadioButton>("radioButtonPitchAuto").Checked = true;
            Find<RadioButton>("radioButtonCharSizeNormal").Checked = true;
            Find<Button>("buttonPositive").PerformClick();
            // The first OK is refused, so auto pitch is still Off. After the character size is set
            // to Off, the same choice is taken.
            Assert.Equal(AutoPitch.Off, doc.PrintFormat.AutoPitch);

            Find<RadioButton>("radioButtonCharSizeOff").Checked = true;
            Find<Button>("buttonPositive").PerformClick();
            Assert.Equal(AutoPitch.On, doc.PrintFormat.AutoPitch);
            Assert.Equal(AutoCharSize.Off, doc.PrintFormat.AutoCharSize);
        }
    }
}
