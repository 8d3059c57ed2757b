/*
 * Drives the program's extent library form through its buttons and checks that each add, modify
 * and delete reaches data/poi_extent.xlsx, which the helpers reload from disk after every step.
 * ProgramTest lays a fresh copy of that file before each test, holding a header row and one
 * shipped area. The second test makes that shipped area the default and checks that the Gaode
 * collection tool fills its extent fields from it.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraGrid;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SDApp.Tests
{
    public class ExtendLibTests : ProgramTest
    {
        private static readonly string ExtentFile = Path.Combine(DataFolder, "poi_extent.xlsx");

        /// <summary>
        /// Loads the workbook anew on each call, so it sees only what the form last saved; returns
        /// the code, the name, the four coordinates and the note.
        /// </summary>
        private static string[] FileRow(int row)
        {
            Worksheet sheet = ReadSheet(ExtentFile, 0);
            return Enumerable.Range(0, 7).Select(c => sheet[row, c].Value.ToString()).ToArray();
        }

        /// <summary>
        /// The count includes the header row, so the shipped file gives 2.
        /// </summary>
        private static int FileRows()
        {
            return ReadSheet(ExtentFile, 0).GetUsedRange().RowCount;
        }

        private static void Focus(Form library, int row)
        {
            Ui.Do(() =>
            {
                GridControl grid = Ui.Find<GridControl>(library, "gridControl1");
                grid.CurrentCell = grid.Rows[row].Cells[0];
            });
        }

        [Fact]
        public void AddModifyAndDeleteReachTheFile()
        {
            Form library = Ui.ClickToOpen(Main, "btn_extentLib", "ExtendLibForm");
            Ui.Click(library, "btn_startEdit");
            SetText(library, "txt_lnglat01", "118.70,32.10");
            SetText(library, "txt_lnglat02", "118.80,32.00");
            SetText(library, "txt_note", "备注");
            Ui.Click(library, "btn_add");
            // The count is still 2 after this first add, which was made with no name, so that add
            // wrote no row.
            Assert.Equal(2, FileRows());

            SetText(library, "txt_name", "测试范围");
            Ui.Click(library, "btn_add");
            string[] added = FileRow(2);
            Assert.Equal(new[] { "测试范围", "118.70", "32.10", "118.80", "32.00", "备注" }, added.Skip(1));
            // The new code begins with 2 and has 10 to 14 digits in all, as the shipped code
            // 20261214800 does.
            Assert.Matches("^2[0-9]{9,13}$", added[0]);

            // Grid row 1 is file row 2, because the file's row 0 is the header.
            Focus(library, 1);
            Assert.Equal("118.70,32.10", GetText(library, "txt_lnglat01"));
            SetText(library, "txt_name", "改名范围");
            // A point typed without its comma is refused, by add and by modify alike.
            SetText(library, "txt_lnglat02", "118.80 32.00");
            // Posted rather than done, because the refusal is a modal message box that would block
            // a synchronous call until the box closed.
            foreach (string button in new[] { "btn_add", "btn_modify" })
            {
                Ui.Post(() => Ui.Find<Button>(library, button).PerformClick());
                Assert.Equal("请输入合法的参数！", Ui.CloseMessageBox());
            }
            // The two refused attempts left the row count and the stored name unchanged.
            Assert.Equal(3, FileRows());
            Assert.Equal("测试范围", FileRow(2)[1]);
            SetText(library, "txt_lnglat02", "118.80,32.00");
            Ui.Click(library, "btn_modify");
            // Modify keeps the generated code and changes only the name.
            Assert.Equal(new[] { added[0], "改名范围" }, FileRow(2).Take(2));

            Focus(library, 1);
            Ui.Click(library, "btn_delete");
            Assert.Equal(2, FileRows());
            // Only the shipped area is left.
            Assert.Equal("南京主城区", FileRow(1)[1]);
            Ui.Close(library);

            library = Ui.ClickToOpen(Main, "btn_extentLib", "ExtendLibForm");
            // A newly opened form lists the one remaining area, so the grid is filled from the
            // saved file.
            Assert.Equal(1, Ui.Get(() => Ui.Find<GridControl>(library, "gridControl1").Rows.Count));
        }

        [Fact]
        public void TheDefaultAreaFillsACollectionToolsExtent()
        {
            Form library = Ui.ClickToOpen(Main, "btn_extentLib", "ExtendLibForm");
            Focus(library, 0);
            Ui.Click(library, "btn_default");
            // The shipped area's code.
            Assert.Equal("20261214800", GetText(library, "currentCode"));
            Ui.Close(library);

            Form tool = Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
            Ui.Click(tool, "btn_defaultExtent");
            // The two points in the order left X, left Y, right X, right Y.
            Assert.Equal(new[] { 118.74, 32.08, 118.86, 32.00 },
                new[] { "param03_leftX", "param03_leftY", "param03_rightX", "param03_rightY" }.Select(name => Convert.ToDouble(GetText(tool, name))));
        }
    }
}
