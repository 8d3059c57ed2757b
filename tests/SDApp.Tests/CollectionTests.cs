using DevExpress.Spreadsheet;
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet;
using SDApp.UI.TOOL;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SDApp.Tests
{
    public class CollectionTests : ProgramTest
    {
        /// <summary>
        /// 55 restaurants in the extent's south-west cell (more than a page of either service), one
        /// in its north-east cell, one shop that matches neither keyword nor type, and one
        /// restaurant in the strip just east of the extent.
        /// </summary>
        private static string Places()
        {
            StringBuilder csv = new StringBuilder("name,lng,lat,address,telephone,type,typecode\n");
            for (int i = 0; i < 55; i++)
            {
                csv.AppendLine(string.Format(CultureInfo.InvariantCulture, "中餐厅{0},{1},32.005,地址{0},,餐饮服务;中餐厅;中餐厅,050100", i, 118.741 + i * 0.00015));
            }
            csv.AppendLine("东北角中餐厅,118.855,32.075,东北角,025-1,餐饮服务;中餐厅;中餐厅,050100");
            csv.AppendLine("超市,118.745,32.005,一层,,购物服务;超级市场;超市,060400");
            csv.AppendLine("界外中餐厅,118.865,32.005,界外,,餐饮服务;中餐厅;中餐厅,050100");
            return csv.ToString();
        }

        /// <summary>Chooses the output file with 浏览 and runs 确定 to the end, as a user does.</summary>
        private string Collect(Form tool)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Ui.Post(() => Ui.Find<Button>(tool, "btn_filePathBrowser").PerformClick());
            Ui.SaveAs(path);
            Ui.Click(tool, "btn_ok");
            Ui.CloseMessageBox();
            // The worker saves the workbook once its closing message is answered. The file is read
            // only after that: under Mono a save fails while the file is open for reading.
            Thread worker = (Thread)tool.GetType().GetField("thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tool);
            Assert.True(worker.Join(TimeSpan.FromSeconds(60)));
            Ui.CloseWith(tool, "simpleButton1");
            Assert.Equal(new[] { "Sheet1", "GridPoints_Sheet" }, Ui.Get(() => Ui.Find<SpreadsheetControl>(Main, "spreadsheetControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
            return path;
        }

        private static object[] Row(Worksheet sheet, int row)
        {
            return Enumerable.Range(0, sheet.GetUsedRange().ColumnCount).Select(c => sheet[row, c].Value).ToArray();
        }

        /// <summary>The grid sheet holds 4 corner rows for each of the 12 by 8 cells, the last reaching the extent's far corner.</summary>
        private static void AssertGrid(string path, double lastLat)
        {
            Worksheet grid = ReadSheet(path, 1);
            Assert.Equal(1 + 4 * 96, grid.GetUsedRange().RowCount);
            Assert.Equal(new object[] { 384.0, 96.0 }, Row(grid, 384).Take(2));
            Assert.Equal(118.86, (double)grid[383, 2].Value, 6);
            Assert.Equal(lastLat, (double)grid[383, 3].Value, 6);
        }

        [Fact]
        public void BaiduCollectsEveryPageOfEachCell()
        {
            using (new MapService(Places()))
            {
                Form tool = Ui.ClickToOpen(Main, "btn_baiduPOI", "BaiduPOIGetForm");
                SetText(tool, "param02_poiType", "中餐厅");
                SetText(tool, "param02_poiTypeCode", "美食");
                string path = Collect(tool);

                Worksheet places = ReadSheet(path, 0);
                Assert.Equal(new object[] { "name", "lng", "lat", "address", "telephone", "detail", "uid" }, Row(places, 0));
                string[] names = Enumerable.Range(1, places.GetUsedRange().RowCount - 1).Select(r => places[r, 0].Value.ToString()).ToArray();
                Assert.Equal(Enumerable.Range(0, 55).Select(i => "中餐厅" + i).Concat(new[] { "东北角中餐厅" }).OrderBy(n => n), names.OrderBy(n => n));
                Assert.Equal(new object[] { "东北角中餐厅", 118.855, 32.075, "东北角", "025-1", "1" }, Row(places, 56).Take(6));
                AssertGrid(path, 32.08);
            }
        }

        [Fact]
        public void GaodeCollectsEveryPageOfEachCell()
        {
            using (new MapService(Places()))
            {
                Form tool = Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
                Form picker = OpenPicker(tool, "param02_poiType", "GaodePOITypeForm");
                Ui.Do(() =>
                {
                    GridControl grid = Ui.Find<GridControl>(picker, "gridControl1");
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                });
                Ui.CloseWith(picker, "btn_ok");
                string path = Collect(tool);

                Worksheet places = ReadSheet(path, 0);
                Assert.Equal(new object[] { "id", "name", "type", "typecode", "biz_type", "address", "lng", "lat", "tel" }, Row(places, 0).Take(9));
                Assert.Equal(57, places.GetUsedRange().RowCount);
                Assert.Equal(new object[] { "东北角中餐厅", "餐饮服务;中餐厅;中餐厅", "050100", "", "东北角", 118.855, 32.075, "025-1" }, Row(places, 1).Skip(1).Take(8));
                Assert.Equal(56, Enumerable.Range(1, 56).Select(r => places[r, 1].Value).Distinct().Count());
                AssertGrid(path, 32.00);
            }
        }

        [Fact]
        public void OkStartsNothingWhileAFieldIsBlankOrTheGaodeTypeIsUnknown()
        {
            Form baidu = Ui.ClickToOpen(Main, "btn_baiduPOI", "BaiduPOIGetForm");
            SetText(baidu, "param02_poiType", "中餐厅");
            SetText(baidu, "param02_poiTypeCode", "美食");
            Ui.Click(baidu, "btn_ok");
            Assert.True(Ui.Get(() => Ui.Find<Button>(baidu, "btn_ok").Enabled));
            Ui.Close(baidu);

            Form gaode = Ui.ClickToOpen(Main, "btn_gaodePOI", "GaodePOIGetForm");
            SetText(gaode, "param01_excelPath", "/tmp/x.xlsx");
            SetText(gaode, "param02_poiType", "中餐厅");
            Ui.Post(() => Ui.Find<Button>(gaode, "btn_ok").PerformClick());
            Ui.CloseMessageBox();
            Assert.True(Ui.Get(() => Ui.Find<Button>(gaode, "btn_ok").Enabled));
        }

        [Fact]
        public void GridCountsCoverTheDefaultExtentAndGiveAPartialStripItsCell()
        {
            foreach (Form tool in new Form[] { Ui.Get(() => new BaiduPOIGetForm(null, Main)), Ui.Get(() => new GaodePOIGetForm(null, Main)) })
            {
                int Count(string method, double span) => (int)tool.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tool, new object[] { span, 0.01 });
                Assert.Equal(12, Count("GetGridColCount", 118.86 - 118.74));
                Assert.Equal(13, Count("GetGridColCount", 118.865 - 118.74));
                Assert.Equal(8, Count("GetGridRowCount", tool is BaiduPOIGetForm ? 32.00 - 32.08 : 32.08 - 32.00));
            }
        }
    }
}
