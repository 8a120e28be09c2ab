/*
 * Checks the data behind the Edit and Block menus by calling it the way the menu handlers do. Each
 * test builds a document as a new file is built, makes it the current document of the static
 * AppModel, and then works its block list: undo and redo, paste, insert and delete, sort,
 * rotation, periods, merged cells and the numbering undo list. The two dialog tests drive a modal
 * or shown form, either from a timer tick or through private fields read by reflection. Every test
 * in the AppModel collection shares the same static state, so Dispose clears the current document
 * after each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Forms;
using Xunit;

namespace Max.LetatwinPro.Tests.Data
{
    /// <summary>
    /// The data behind the Edit and Block menus of the main window, called as the menu handlers
    /// call it, on a document made like File > New makes it.
    /// </summary>
    [Collection(nameof(AppModel))]
    public class EditMenuTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the model settings, user settings and
        /// supply tables are loaded again before every test.
        /// </summary>
        public EditMenuTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadUserSettings();
            AppModel.LoadAllSupplyTables();
        }

        /// <summary>
        /// Clearing the selection keeps this test's document from becoming the current one in the
        /// next test of the collection.
        /// </summary>
        public void Dispose() => AppModel.SelectDocument(null);

        // Like MainForm.CreateFileLocal: the grid's rows, one block, and the first undo state.
        private static Document NewDocument(PrinterModel printer, MediaOption media, LayoutMode layout = LayoutMode.Normal)
        {
            var defaults = AppModel.GetUserDefaults(printer);
            // The layout mode is set on the clone and not on defaults.PrintFormat itself.
            var format = defaults.PrintFormat.Clone();
            format.LayoutMode = layout;
            var doc = AppModel.CreateDocument(printer, media, defaults, format);
            AppModel.SelectDocument(doc);
            doc.AdjustBlockCountToLimit();
            doc.BlockList.InsertNewBlock(0);
            // ClearUndo followed by MakeUndo records the fresh document as the oldest undo state,
            // so Undo can never go back past the new document.
            doc.ClearUndo();
            doc.MakeUndo();
            return doc;
        }

        private static Document NewTubeDocument()
            => NewDocument(PrinterModel.LM550X3, new MediaOption(PrinterModel.LM550X3, MediaType.MaxTube, MediaSize.MaxTube032));

        [Fact]
        public void UndoAndRedoRestoreTheBlockText()
        {
            var doc = NewTubeDocument();
            doc.BlockList[0].SetLine(0, "ABC");
            // There are now two states, the empty line and "ABC". One Undo returns to the first
            // state, so CanUndo is false afterwards.
            doc.MakeUndo();

            doc.Undo();
            Assert.Equal("", doc.BlockList[0].Lines[0].RawString);
            Assert.False(doc.CanUndo);

            doc.Redo();
            Assert.Equal("ABC", doc.BlockList[0].Lines[0].RawString);
        }

        [Fact]
        public void PastedBlankRowBecomesUsedWithFormatsOfTheRowAbove()
        {
            var doc = NewTubeDocument();
            var list = doc.BlockList;
            // The repeat of 3 on row 0 is the format that the pasted row 1 should inherit, as the
            // assertion on list[1].Repeat checks.
            list[0].Repeat = 3;
            // The paste writes into the blank row with binding events held back, then reports
            // the row to the list.
            list.SuspendDataBindingEvents();
            new LineTextSerializer("XY").CopyTo(list[1], 0, null);
            list.SetBindingItemChanged(1, BlockDataId.TextCells);
            list.ResumeDataBindingEvents();

            // Row 1 was blank before the paste, so UsedCount goes from 1 to 2, and a further row
            // is still there at index 2.
            Assert.Equal(2, list.UsedCount);
            Assert.Equal("XY", list[1].Lines[0].RawString);
            Assert.Equal(3, list[1].Repeat);
            Assert.NotNull(list[2]);
        }

        [Fact]
        public void InsertedBlockPushesRowsDownAndDeleteTakesItOut()
        {
            var list = NewTubeDocument().BlockList;
            list[0].SetLine(0, "A");

            // This inserts one new blank block at index 0, which pushes "A" from row 0 to row 1.
            Assert.True(list.InsertNewBlock(0, 1));
            Assert.Equal(2, list.UsedCount);
            Assert.Equal("", list[0].Lines[0].RawString);
            Assert.Equal("A", list[1].Lines[0].RawString);

            Assert.True(list.RemoveBlock(0));
            Assert.Equal(1, list.UsedCount);
            Assert.Equal("A", list[0].Lines[0].RawString);
        }

        [Fact]
        public void SortGroupsBlocksByPitchLengthInFirstSeenOrder()
        {
            var list = NewTubeDocument().BlockList;
            // Two blocks are inserted at index 1, which gives three used blocks to sort.
            list.InsertNewBlock(1, 2);
            decimal[] lengths = { 20m, 30m, 20m };
            for (int i = 0; i < 3; i++)
            {
                list[i].Length = lengths[i] * Constants.MediaLengthUnit;
                list[i].SetLine(0, "B" + i);
            }

            // The pitches 20, 30 and 20 are grouped by length in the order each length first
            // appears. The two 20 blocks, B0 and B2, come first in their old order, then B1, and
            // the used count stays 3.
            list.Sort();

            Assert.Equal(new[] { "B0", "B2", "B1" }, list.UsedItems.Select(b => b.Lines[0].RawString));
            Assert.Equal(3, list.UsedCount);
        }

        [Fact]
        public void ChangeAllRotationKeepsEvenRepeatsAndLetsOddOnesDecide()
        {
            var list = NewTubeDocument().BlockList;
            list.InsertNewBlock(1, 1);
            list[0].Repeat = 2;
            list[1].Repeat = 3;

            // Block 0 has an even repeat of 2 and takes On directly. For block 1, with repeat 3,
            // the expected value is whatever Block.GetRotate180ForUI gives for 3 and On, so the
            // test does not fix that value.
            list.ChangeAllRotation(Rotate180.On);

            Assert.Equal(Rotate180.On, list[0].Rotate180);
            Assert.Equal(Block.GetRotate180ForUI(3, Rotate180.On), list[1].Rotate180);
        }

        [Fact]
        public void ChangeAllRepeatShowsTheRepeatBesideTheSpinButtonsAndATypedNumberReplacesIt()
        {
            // The returned document is not used; the call only makes a document current while the
            // dialog runs.
            NewTubeDocument();
            using var form = new ChangeRepeatForm();
            bool clearOfButtons = false;
            // A Windows Forms timer ticks on the UI thread inside ShowDialog's modal loop, so its
            // handler can work the open dialog.
            using var driver = new Timer { Interval = 100 };
            driver.Tick += (s, e) =>
            {
                // Stopping the timer first makes the handler run only once.
                driver.Stop();
                var box = form.Controls.Find("numericUpDown", true).OfType<NumericUpDownEx>().Single();
                // The check passes when the right edge of the text part is at or left of the first
                // child control, which the test name calls the spin buttons.
                clearOfButtons = box.UpDownEdit.Right <= box.Controls[0].Left;
                // A digit typed as the dialog opens takes the place of the selection.
                box.UpDownEdit.SelectedText = "4";
                // OK as a click gives it: the focus leaves the box first.
                var ok = (Button)form.Controls.Find("buttonOk", true).Single();
                ok.Focus();
                ok.PerformClick();
            };
            driver.Start();

            Assert.Equal(DialogResult.OK, form.ShowDialog());
            Assert.True(clearOfButtons);
            Assert.Equal(4m, form.Value);
        }

        [Fact]
        public void PeriodIsAddedOnceToLinesWithTextAndDeletedAgain()
        {
            var list = NewTubeDocument().BlockList;
            list[0].SetLine(0, "AB");
            // The period code comes from the current document's text helper, so the expected text
            // matches the printer of the selected document.
            string period = AppModel.CurrentTextHelper.PeriodCodeStr;

            list.AddPeriod();
            list.AddPeriod();
            Assert.Equal("AB" + period, list[0].Lines[0].RawString);
            Assert.Equal("", list[0].Lines[1].RawString);

            list.DeletePeriod();
            Assert.Equal("AB", list[0].Lines[0].RawString);
        }

        [Fact]
        public void MergedCellsShareTheFirstTextAndCannotBecomeEndPlates()
        {
            // The SDP printer with a tape and the Tabulation layout gives a table-mode document,
            // which is where cells can be merged.
            var doc = NewDocument(PrinterModel.SDP, new MediaOption(PrinterModel.SDP, MediaType.MaxTape, MediaSize.MaxTape090), LayoutMode.Tabulation);
            Assert.True(doc.IsTableMode);
            doc.BlockList[0].SetLine(0, "T");

            // Rows past the used ones are added by the merge.
            Assert.True(BlockList.TryMergeDataSourceLines(0, 0, 2));

            // Merging rows 0 through 2 raises the used count from 1 to 3. Row 1 lies inside the
            // range (0, 2) as its middle cell, and row 2 carries the first row's "T".
            Assert.Equal(3, doc.BlockList.UsedCount);
            Assert.Equal((0, 2), BlockList.GetMergeCellsRowRange(1, 0));
            Assert.Equal("T", doc.BlockList[2].Lines[0].RawString);
            Assert.Equal(CellMergeType.Mid, doc.BlockList[1].Lines[0].CellMergeType);
            Assert.False(BlockList.CanEndPlate(1));
        }

        [Fact]
        public void NumberingUndoGoesBackAsFarAsTheTextBoxUndo()
        {
            // The text box keeps UndoLimit edits; the numbering list must undo as many.
            var undo = new NumberingUndoList { UndoLimit = 2 };
            // There are four snapshots: empty, one, two and three items. With UndoLimit 2, two
            // Undo calls give 2 and then 1 items, and a Redo brings back 2.
            var list = new List<Numbering>();
            undo.MakeUndo(list);
            list.Add(new Numbering());
            undo.MakeUndo(list);
            list.Add(new Numbering());
            undo.MakeUndo(list);
            list.Add(new Numbering());
            undo.MakeUndo(list);

            Assert.Equal(2, undo.Undo().Count);
            Assert.Single(undo.Undo());
            Assert.Equal(2, undo.Redo().Count);

            // One snapshot is the current state alone: there is nothing to undo.
            var first = new NumberingUndoList();
            first.MakeUndo(list);
            Assert.False(first.CanUndo);
            Assert.Null(first.Undo());
        }

        [Theory]
        [InlineData(true)]  // Edit > Symbol
        [InlineData(false)] // Edit > Diacritical
        public void ChosenSymbolIsInsertedAtTheCursor(bool symbol)
        {
            var doc = NewTubeDocument();
            var block = doc.BlockList[0];
            block.SetLine(0, "AB");

            // As MainForm.OnEditSymbol / OnEditDiacritical: the dialog on the current line, its
            // first symbol inserted between A and B, then OK.
            using var form = new SymbolForm(block.Lines[0].Clone(), 10) { GroupComboVisible = symbol };
            // Showing the form creates its controls, so the private fields read below are set.
            form.Show();
            // Field reads a private instance field of the form by reflection and casts it to the
            // requested type.
            T Field<T>(string name) => (T)typeof(SymbolForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            // Index 1 with a length of 0 puts the caret between A and B with nothing selected.
            Field<RichTextBoxEx>("richTextBox").Select(1, 0);
            string code = Field<ImageListView>("imageListBox").GetImageCode(0);
            Field<Button>("buttonInsert").PerformClick();
            Field<Button>("buttonOk").PerformClick();
            block.SetLine(0, form.EditedWordList, form.EditedNumberingList);

            // A non-empty code makes sure the next assertion checks an insertion that really
            // happened.
            Assert.NotEqual("", code);
            Assert.Equal("A" + code + "B", block.Lines[0].RawString);
        }
    }
}
