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
    /// The editor box above the grid ("Block 1, Line 1") against the grid's own edit commands.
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

        [Fact]
        public void ClearInTheGridEmptiesTheEditorBoxOfTheCurrentCell()
        {
            var printer = PrinterModel.LM550X3;
            var defaults = AppModel.GetUserDefaults(printer);
            var media = new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032);
            var doc = AppModel.CreateDocument(printer, media, defaults, defaults.PrintFormat.Clone());
            AppModel.SelectDocument(doc);
            doc.AdjustBlockCountToLimit();
            doc.BlockList.InsertNewBlock(0);
            doc.BlockList[0].SetLine(0, "ABC");

            // The main window's font reaches the box, which sets its letter font from it.
            using var form = new Form { Font = new Font("Segoe UI", 10f) };
            var grid = new DataGridViewEx { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            grid.OnDocumentSelectionChanged();
            var box = (RichTextBoxEx)typeof(DataGridViewEx)
                .GetField("cellEditingTextBoxEx", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
            Assert.Equal("ABC", box.Text);

            // Edit > Clear (and Cut, Delete) on the current cell
            grid.HandleEditClearCommand();

            Assert.Equal("", doc.BlockList[0].Lines[0].RawString);
            Assert.Equal("", box.Text);
        }
    }
}
