/*
 * Checks that the main window's spreadsheet fills the window and that the three tool buttons each
 * open their modal form. It also checks that the Baidu and Gaode type pickers hand the focused
 * grid row back to the tool. Each picker opens through the ellipsis button of its ButtonEdit and
 * closes with CloseWith, which waits for ShowDialog to return, so the tool has taken the choice
 * before the asserts read it.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet;
using SDApp.UI.TOOL;
using System.Windows.Forms;
using Xunit;

namespace SDApp.Tests
{
    public class StartTests : ProgramTest
    {
        [Fact]
        public void MainWindowShowsTheSpreadsheetAndOpensTheThreeTools()
        {
            Assert.Equal(DockStyle.Fill, Ui.Get(() => Ui.Find<SpreadsheetControl>(Main, "spreadsheetControl1").Dock));
            // Each tool is closed before the next opens, because each is modal over the main
            // window.
            foreach (var (button, tool) in new[] { ("btn_baiduPOI", "BaiduPOIGetForm"), ("btn_gaodePOI", "GaodePOIGetForm"), ("btn_extentLib", "ExtendLibForm") })
            {
                Form form = Ui.ClickToOpen(Main, button, tool);
                Ui.Close(form);
            }
        }

        [Fact]
        public void BaiduTypePickerHandsTheFocusedCategoryBack()
        {
            BaiduPOIGetForm tool = (BaiduPOIGetForm)Ui.ClickToOpen(Main, "btn_baiduPOI", "BaiduPOIGetForm");
            Form picker = OpenPicker(tool, "param02_poiTypeCode", "BaiduPOITpeForm");
            Ui.Do(() =>
            {
                GridControl grid = Ui.Find<GridControl>(picker, "gridControl1");
                grid.CurrentCell = grid.Rows[1].Cells[0];
            });
            Ui.CloseWith(picker, "btn_ok");
            // Both the public field and the edit's text receive the category.
            Assert.Equal("酒店", tool.poiTypeCode);
            Assert.Equal("酒店", GetText(tool, "param02_poiTypeCode"));
        }

        [Fact]
        public void GaodeTypePickerHandsTheFocusedTypeBackAndCancelLeavesIt()
        {
            GaodePOIGetForm tool = (GaodePOIGetForm)Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
            // OK runs first and chooses row 1; Cancel then focuses row 2, yet both passes expect
            // row 1's code and name.
            foreach (string button in new[] { "btn_ok", "btn_cancel" })
            {
                Form picker = OpenPicker(tool, "param02_poiType", "GaodePOITypeForm");
                Ui.Do(() =>
                {
                    GridControl grid = Ui.Find<GridControl>(picker, "gridControl1");
                    grid.CurrentCell = grid.Rows[button == "btn_ok" ? 1 : 2].Cells[0];
                });
                Ui.CloseWith(picker, button);
                Assert.Equal("050100", GetText(tool, "param02_poiTypeCode"));
                Assert.Equal("中餐厅", GetText(tool, "param02_poiType"));
            }
        }
    }
}
