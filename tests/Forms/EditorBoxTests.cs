using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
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

        public void Dispose() => AppModel.SelectDocument(null);

        private static Document NewDocument()
        {
            var printer = PrinterModel.LM550X3;
            var defaults = AppModel.GetUserDefaults(printer);
            var media = new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032);
            var doc = AppModel.CreateDocument(printer, media, defaults, defaults.PrintFormat.Clone());
            AppModel.SelectDocument(doc);
            doc.AdjustBlockCountToLimit();
            return doc;
        }

        // The grid as the main window holds it; the window's font reaches the editor box, which sets
        // its letter font from it.
        private static DataGridViewEx ShowGrid(Form form)
        {
            var grid = new DataGridViewEx { Dock = DockStyle.Fill };
            form.Font = new Font("Segoe UI", 10f);
            form.Controls.Add(grid);
            form.Show();
            grid.OnDocumentSelectionChanged();
            return grid;
        }

        [Fact]
        public void ClearInTheGridEmptiesTheEditorBoxOfTheCurrentCell()
        {
            var doc = NewDocument();
            doc.BlockList.InsertNewBlock(0);
            doc.BlockList[0].SetLine(0, "ABC");

            using var form = new Form();
            var grid = ShowGrid(form);
            var box = (RichTextBoxEx)typeof(DataGridViewEx)
                .GetField("cellEditingTextBoxEx", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            Assert.Equal("ABC", box.Text);

            // Edit > Clear (and Cut, Delete) on the current cell
            grid.HandleEditClearCommand();

            Assert.Equal("", doc.BlockList[0].Lines[0].RawString);
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void TextTypedIntoAGridCellReachesTheDocumentsLine()
        {
            var doc = NewDocument();
            using var form = new Form();
            var grid = ShowGrid(form);
            var cells = (DataGridView)typeof(DataGridViewEx)
                .GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);

            // Block 1, line 1, as a click on the current cell or a key typed in the grid starts it
            cells.CurrentCell = cells[0, 0];
            Assert.True(cells.BeginEdit(false));
            cells.EditingControl.Text = "AB12";
            Assert.True(cells.EndEdit());

            Assert.Equal("AB12", doc.BlockList[0].Lines[0].RawString);
        }
    }
}
