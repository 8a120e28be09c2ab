using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.DataGridViewHelper;
using Max.LetatwinPro.Data;
using Xunit;

namespace Max.LetatwinPro.Tests.Forms
{
    /// <summary>
    /// The editor box above the grid ("Block 1, Line 1") against the grid's own edit commands, and
    /// the grid's own in-place editing.
    /// </summary>
    [Collection(nameof(AppModel))]
    public class EditorBoxTests : IDisposable
    {
        public EditorBoxTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadUserSettings();
            AppModel.LoadAllSupplyTables();
        }

        public void Dispose()
        {
            form?.Dispose();
            AppModel.SelectDocument(null);
        }

        private Form form;

        private (Document, DataGridViewEx, RichTextBoxEx) ShowDocument(params string[] texts)
            => ShowDocument(PrinterModel.LM550X3, new MediaOption(PrinterModel.LM550X3, MediaType.MaxTube, MediaSize.MaxTube032), LayoutMode.Normal, texts);

        // A new document with one line 1 per text, shown in the grid as the main window holds it.
        private (Document, DataGridViewEx, RichTextBoxEx) ShowDocument(PrinterModel printer, MediaOption media, LayoutMode layout, string[] texts)
        {
            var defaults = AppModel.GetUserDefaults(printer);
            var format = defaults.PrintFormat.Clone();
            format.LayoutMode = layout;
            var doc = AppModel.CreateDocument(printer, media, defaults, format);
            AppModel.SelectDocument(doc);
            doc.AdjustBlockCountToLimit();
            for (int i = 0; i < texts.Length; i++)
            {
                doc.BlockList.InsertNewBlock(i);
                doc.BlockList[i].SetLine(0, texts[i]);
            }

            // The main window's font reaches the box, which sets its letter font from it.
            form = new Form { Font = new Font("Segoe UI", 10f) };
            var grid = new DataGridViewEx { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            grid.OnDocumentSelectionChanged();
            var box = (RichTextBoxEx)typeof(DataGridViewEx)
                .GetField("cellEditingTextBoxEx", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            return (doc, grid, box);
        }

        [Fact]
        public void ClearInTheGridEmptiesTheEditorBoxOfTheCurrentCell()
        {
            var (doc, grid, box) = ShowDocument("ABC");
            Assert.Equal("ABC", box.Text);

            // Edit > Clear (and Cut, Delete) on the current cell
            grid.HandleEditClearCommand();

            Assert.Equal("", doc.BlockList[0].Lines[0].RawString);
            Assert.Equal("", box.Text);
        }

        private static DataGridView Cells(DataGridViewEx grid) => (DataGridView)typeof(DataGridViewEx)
            .GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);

        // A key as the grid's window gets it: the message, or the grid's own key handling.
        private static bool Key(DataGridView cells, string method, object arg) => (bool)typeof(DataGridViewCore)
            .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cells, new[] { arg });

        [Fact]
        public void TextTypedIntoAGridCellReachesTheDocumentsLine()
        {
            var (doc, grid, _) = ShowDocument();
            var cells = Cells(grid);

            // Block 1, line 1, as a click on the current cell or a key typed in the grid starts it
            cells.CurrentCell = cells[0, 0];
            Assert.True(cells.BeginEdit(false));
            cells.EditingControl.Text = "AB12";
            Assert.True(cells.EndEdit());

            Assert.Equal("AB12", doc.BlockList[0].Lines[0].RawString);
        }

        [Fact]
        public void BlockDeleteAndSplitShowTheCurrentCellsOwnTextInTheEditorBox()
        {
            // Layout mode On, where cells can be merged
            var (doc, grid, box) = ShowDocument(PrinterModel.SDP, new MediaOption(PrinterModel.SDP, MediaType.MaxTape, MediaSize.MaxTape090), LayoutMode.Tabulation, new[] { "AAA", "BBB", "" });
            grid.SetSelectionInfo(new SelectionInfo(1, 1, 0, 0, 1, 0));
            Assert.Equal("BBB", box.Text);

            // Block > Delete on block 2
            Assert.True(grid.TryRemoveRows());
            Assert.Equal("", doc.BlockList[1].Lines[0].RawString);
            Assert.Equal("", box.Text);

            // Merge blocks 1 and 2 in line 1, then Split with block 2 current
            grid.SetSelectionInfo(new SelectionInfo(0, 1, 0, 0, 1, 0));
            Assert.True(grid.TryMergeSelectedCells());
            Assert.Equal("AAA", box.Text);
            Assert.True(grid.TrySplitSelectedCells());

            Assert.Equal(doc.BlockList[1].Lines[0].RawString, box.Text);
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void EscapeEndsTheGridEditAndNoKeyUpOrCtrlKeyStartsOne()
        {
            var (doc, grid, _) = ShowDocument("AAA");
            var cells = Cells(grid);
            cells.CurrentCell = cells[0, 0];

            // The key-up of a shortcut (Ctrl+Z) that the menu has taken
            Key(cells, "ProcessKeyEventArgs", Message.Create(cells.Handle, 0x0101, (IntPtr)Keys.Z, IntPtr.Zero));
            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal("AAA", cells[0, 0].Value);

            // Ctrl+A, as the grid asks the current cell
            Assert.False(cells[0, 0].KeyEntersEditMode(new KeyEventArgs(Keys.Control | Keys.A)));
            Assert.Equal("AAA", cells[0, 0].Value);

            Assert.True(cells.BeginEdit(false));
            Assert.True(grid.IsCurrentCellInEditMode);
            Key(cells, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Escape));

            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal("AAA", doc.BlockList[0].Lines[0].RawString);
        }

        [Fact]
        public void AnOutOfRangePitchIsRefusedAndEndsTheGridEditAndARepeatIsBroughtIntoRange()
        {
            var (doc, grid, _) = ShowDocument("AAA");
            var cells = Cells(grid);
            cells.CurrentCell = cells[(int)Constants.LengthColumnIndex, 0];
            object pitch = cells.CurrentCell.Value;
            Assert.True(cells.BeginEdit(false));
            cells.EditingControl.Text = "999";

            // Return: "Enter a value from ...", then the edit is cancelled after the message
            using (FileMenuTests.CloseMessageBoxesOver(form))
            {
                Assert.False(cells.EndEdit());
                Application.DoEvents();
            }

            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal(pitch, cells.CurrentCell.Value);

            // The repeat count has no range message: a number beyond it becomes the largest count.
            cells.CurrentCell = cells[(int)Constants.RepeatColumnIndex, 0];
            Assert.True(cells.BeginEdit(false));
            cells.EditingControl.Text = "9999";
            Assert.True(cells.EndEdit());
            Assert.Equal(AppModel.CurrentConfigSubItems.MaxRepeatCount, doc.BlockList[0].Repeat);
        }
    }
}
