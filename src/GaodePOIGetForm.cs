/*
 * Collects points of interest from the Amap polygon place search over a rectangle of longitude and
 * latitude and writes them to an Excel workbook. 浏览 creates the workbook and both sheets. 确定
 * writes the header rows, sizes the progress bar and starts a worker thread on CollectPOI. The
 * worker splits the rectangle into 0.01-degree cells and queries each cell page by page. It
 * appends places to the first sheet, writes cell corners to GridPoints_Sheet, reports progress
 * through Invoke, then saves and sets taskExecuted. The handlers share the workbook, its sheets
 * and docPath, so 浏览 must come before 确定, and 关闭 loads the file only after a finished run.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
namespace SDApp.UI.TOOL
{
    public partial class GaodePOIGetForm : XtraForm
    {
        /// <summary>
        /// The main window's spreadsheet, which loads the saved file when 关闭 is pressed with the
        /// add-to-view box checked.
        /// </summary>
        SpreadsheetControl spreadsheetControl { get; set; }
        /// <summary>
        /// Created only by 浏览, then shared by btn_ok (headers) and the worker (rows and final
        /// save); it stays null until a path is chosen that way.
        /// </summary>
        Workbook workbook;
        /// <summary>
        /// First sheet: row 0 holds headers, then one row per place from every cell in turn.
        /// </summary>
        Worksheet worksheet;
        /// <summary>
        /// GridPoints_Sheet: row 0 holds headers, then four rows per grid cell, one for each
        /// corner.
        /// </summary>
        Worksheet worksheet1;
        int col;
        int col1;

        /// <summary>
        /// Read back after the type dialog, which receives this form, returns OK; the code goes
        /// into the request's types value and the keyword into its keywords value.
        /// </summary>
        public string poiTypeCode = "";
        public string poiKeyword = "";

        bool isFirstLoad = true;
        string docPath;         // excel文件路径
        bool taskExecuted;      // 任务已执行，标记是否成功执行完成任务
        /// <summary>
        /// Copied from the editors in btn_ok before the worker starts, and the worker reads these
        /// copies rather than the type editors.
        /// </summary>
        string typeKeyword;     // POI关键词
        string codeType;        // POI类型编号
        MainForm mainform;
        public GaodePOIGetForm(SpreadsheetControl spreadsheetControl, MainForm mainform)
        {
            InitializeComponent();
            this.spreadsheetControl = spreadsheetControl;
            this.mainform = mainform;
            strKey = mainform.StrGaodeServerKey;
        }

        /// <summary>
        /// Set in the constructor from the main window and filled into the key placeholder of every
        /// request URL.
        /// </summary>
        string strKey;//strKey 高德地图请求域名的key值
        // 窗体加载事件
        private void GaodePOIGetForm_Load(object sender, EventArgs e)
        {
        }
        // 选择excel表格输出路径
        private void btn_filePathBrowser_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel2003文件|*.xls|excel文件|*.xlsx";
            sfd.RestoreDirectory = true;
            // FilterIndex counts from 1, so 2 preselects the .xlsx entry.
            sfd.FilterIndex = 2;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                docPath = sfd.FileName;
                param01_excelPath.EditValue = docPath;
                //创建excel表格
                workbook = new Workbook();
                workbook.CreateNewDocument();
                // Saving at once makes the file exist on disk; the workbook then reloads that same
                // file.
                workbook.SaveDocument(param01_excelPath.EditValue.ToString());
                workbook.LoadDocument(param01_excelPath.EditValue.ToString());
                worksheet = workbook.Worksheets[0];
                // This sheet is added only in memory and reaches the file at the worker's final
                // save.
                worksheet1 = workbook.Worksheets.Add("GridPoints_Sheet");
            }
        }
        // 确定按钮事件
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // 判断选择的POI类型
            if (param02_poiTypeCode.Text == "POI类型编号未知")
            {
                // The label keeps its designer text until the type dialog returns OK, so a keyword
                // typed by hand has no code and is refused here.
                XtraMessageBox.Show("请选择POI关键词， 不要手动填写");
                return;
            }
            if (dxValidationProvider1.Validate())
            {
                try
                {
                    // Once a run starts the button stays disabled, so a second click cannot start
                    // another worker that writes to the same sheets.
                    btn_ok.Enabled = false;
                    typeKeyword = param02_poiType.EditValue.ToString();
                    codeType = param02_poiTypeCode.Text;
                    // Headers go in row 0 because the worker starts writing places at row 1.
                    worksheet[0, 0].SetValue("id");
                    worksheet[0, 1].SetValue("name");
                    worksheet[0, 2].SetValue("type");
                    worksheet[0, 3].SetValue("typecode");
                    worksheet[0, 4].SetValue("biz_type");
                    worksheet[0, 5].SetValue("address");
                    worksheet[0, 6].SetValue("lng");
                    worksheet[0, 7].SetValue("lat");
                    worksheet[0, 8].SetValue("tel");
                    worksheet[0, 9].SetValue("distance");
                    worksheet[0, 10].SetValue("biz_ext");
                    worksheet[0, 11].SetValue("pname");
                    worksheet[0, 12].SetValue("adname");
                    worksheet[0, 13].SetValue("shopid");

                    worksheet1[0, 0].SetValue("id");
                    worksheet1[0, 1].SetValue("code");
                    worksheet1[0, 2].SetValue("lng");
                    worksheet1[0, 3].SetValue("lat");
                    // "left" is the upper-left corner and "right" the lower-right, so leftY above
                    // rightY and rightX east of leftX give positive counts. With the defaults,
                    // 118.74–118.86 and 32.08–32.00 give 12 columns and 8 rows, 96 cells.
                    double leftX = Convert.ToDouble(param03_leftX.EditValue);
                    double leftY = Convert.ToDouble(param03_leftY.EditValue);
                    double rightX = Convert.ToDouble(param03_rightX.EditValue);
                    double rightY = Convert.ToDouble(param03_rightY.EditValue);
                    // Cell size in degrees for both directions; CollectPOI holds its own copy, so
                    // the two values must change together.
                    double D = 0.01;
                    int rowCount = this.GetGridRowCount(leftY - rightY, D);
                    int colCount = this.GetGridColCount(rightX - leftX, D);
                    // One progress step is made per grid cell. CollectPOI recomputes the same
                    // counts from the same inputs, so the maximum matches the number of steps it
                    // reports.
                    progressBarControl1.Properties.Maximum = rowCount * colCount;
                    // The returned thread is kept in the field so that 取消 and closing the form can
                    // abort it.
                    thread = CollectionRun.Start(CollectPOI, () => workbook.SaveDocument(docPath));
                }
                catch
                {
                    // A non-numeric extent, or an output path typed in instead of created with 浏览,
                    // starts nothing: the user is told and may try again.
                    btn_ok.Enabled = true;
                    XtraMessageBox.Show("请输入一个合法的参数！");
                }
            }
        }

        /// <summary>
        /// Called from the worker once per finished cell with the running progress count.
        /// </summary>
        private void RunWithInoke(int i)
        {
            // CollectPOI runs off the UI thread, so the progress bar is updated through Invoke on
            // the control's own thread.
            progressBarControl1.Invoke(new SetProgressBarValue(SetProgressValue), i);
        }
        private void SetProgressValue(int value)
        {
            // The bar is set to one more than the value passed, and a result of exactly 5 is
            // replaced by 0.
            progressBarControl1.EditValue = value + 1;
            if (Convert.ToInt32(progressBarControl1.EditValue) == 5)
            {
                progressBarControl1.EditValue = 0;
            }
        }
        // 设置高德地图api查询地址
        private string SetAddress(string polygonStr, string keyWords, int page, string typecode)
        {
            // Placeholders are filled by position: {0} polygon, {1} keywords, {2} page, {3} types,
            // {4} key. Here offset=50 sets the page size that the paging in CollectPOI relies on.
            return string.Format("http://restapi.amap.com/v3/place/polygon?polygon={0}&keywords={1}&output=xml&key={4}&offset=50&page={2}&extensions=base&types={3}", polygonStr, keyWords, page, typecode, this.strKey);
        }
        // 设置当前网格左下角经度
        private double from_pointX(double ox, double len, int i)
        {
            // Left edge of column i: ox=118.74, len=0.01, i=3 gives 118.76.
            return ox + (i - 1) * len;
        }
        // 设置当前网格左下角纬度
        private double from_pointY(double oy, double len, int i)
        {
            // Returned unchanged: CollectPOI passes the row's top latitude, so this is the cell's
            // upper edge.
            return oy;
        }
        // 设置当前网格右下角经度
        private double to_pointX(double ox, double len, int i)
        {
            // Right edge of column i: same inputs give 118.77, one cell width past the left edge.
            return ox + i * len;
        }
        // 设置当前网格右下角纬度
        private double to_pointY(double oy, double len, int i)
        {
            // Lower edge, one cell below the top latitude passed in.
            return oy - len;
        }
        private int GetGridColCount(double x, double len)
        {
            // Rounding to six places absorbs floating error: 0.12/0.01 may come out as
            // 12.000000000000002, which Ceiling alone would make 13. A true fraction still rounds
            // up, so 0.125 gives 13 cells and the last reaches past the extent.
            return (int)Math.Ceiling(Math.Round(x / len, 6));
        }
        private int GetGridRowCount(double y, double len)
        {
            // Equal latitudes give 0 rows, and swapped corners give a negative count, so no cell
            // is queried.
            return (int)Math.Ceiling(Math.Round(y / len, 6));
        }
        // 获取当前网格的左下角与右上角坐标，即polygon参数
        private string GetPolygonString(double ox, double oy, double len, int i)
        {
            // For the first default cell this yields "118.74,32.08;118.75,32.07", the upper-left
            // then lower-right corner.
            double lx = this.from_pointX(ox, len, i);
            double ly = this.from_pointY(oy, len, i);
            double rx = this.to_pointX(ox, len, i);
            double ry = this.to_pointY(oy, len, i);
            return string.Format("{0},{1};{2},{3}", lx, ly, rx, ry);
        }
        // 网格坐标写入excel表格
        // ox:网格起始点位x坐标， oy:网格起始点y坐标， len：网格大小， i：第i列
        private void GridRecCoord(double ox, double oy, double len, int i, int row, int col, int rowCur)
        {
            int start_col = 0;
            // Zero-based cell number times four: row=2, col=12, i=3 is cell 14, so its corners
            // fill sheet rows 57–60, below the header row.
            int start_val = 4 * ((row - 1) * col + i - 1);
            // One-based cell number (15 in the example above), repeated on all four corner rows so
            // they can be grouped.
            int val = (row - 1) * col + i;
            double lx = this.from_pointX(ox, len, i);
            double ly = this.from_pointY(oy, len, i);
            double rx = this.to_pointX(ox, len, i);
            double ry = this.to_pointY(oy, len, i);

            // Corners are written clockwise from the upper-left: (lx,ly), (rx,ly), (rx,ry),
            // (lx,ry).
            worksheet1[start_val + 1, start_col + 0].SetValue(start_val + 1);
            worksheet1[start_val + 1, start_col + 1].SetValue(val);
            worksheet1[start_val + 1, start_col + 2].SetValue(lx);
            worksheet1[start_val + 1, start_col + 3].SetValue(ly);

            worksheet1[start_val + 2, start_col + 0].SetValue(start_val + 2);
            worksheet1[start_val + 2, start_col + 1].SetValue(val);
            worksheet1[start_val + 2, start_col + 2].SetValue(rx);
            worksheet1[start_val + 2, start_col + 3].SetValue(ly);

            worksheet1[start_val + 3, start_col + 0].SetValue(start_val + 3);
            worksheet1[start_val + 3, start_col + 1].SetValue(val);
            worksheet1[start_val + 3, start_col + 2].SetValue(rx);
            worksheet1[start_val + 3, start_col + 3].SetValue(ry);

            worksheet1[start_val + 4, start_col + 0].SetValue(start_val + 4);
            worksheet1[start_val + 4, start_col + 1].SetValue(val);
            worksheet1[start_val + 4, start_col + 2].SetValue(lx);
            worksheet1[start_val + 4, start_col + 3].SetValue(ry);
        }
        // 关闭
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // True only after the worker has processed and saved every cell.
            if (taskExecuted)
            {
                if (param06_addToView.CheckState == CheckState.Checked)
                {
                    // Setting DialogResult tells whoever showed this form that the file was added;
                    // with the box unchecked the form just closes.
                    this.spreadsheetControl.LoadDocument(docPath);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                XtraMessageBox.Show("未执行成功任何任务！");
            }
            Close();
        }
        // 取消
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            if (thread != null)
            {
                // Abort stops the worker wherever it is, including in the middle of a request.
                thread.Abort();
            }
            Close();
        }
        // However the form is closed, a run still going stops as with 取消, so that it never
        // reports progress to a closed form.
        private void GaodePOIGetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (thread != null)
            {
                thread.Abort();
            }
        }
        /// <summary>
        /// Null until 确定 starts a run; both stopping paths check it first.
        /// </summary>
        private Thread thread;
        private void CollectPOI()
        {
            //Http方式读取xml
            WebClient WebClientobj = new WebClient();
            WebClientobj.Encoding = Encoding.UTF8;
            WebClientobj.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            System.IO.Stream stream = null;
            // The extent is read again with the same formulas as in btn_ok, so these counts equal
            // the progress maximum set there.
            double leftX = Convert.ToDouble(param03_leftX.EditValue);
            double leftY = Convert.ToDouble(param03_leftY.EditValue);
            double rightX = Convert.ToDouble(param03_rightX.EditValue);
            double rightY = Convert.ToDouble(param03_rightY.EditValue);
            double D = 0.01;
            string keyWord = typeKeyword;
            // 获取格网行列数
            int rowCount = this.GetGridRowCount(leftY - rightY, D);
            int colCount = this.GetGridColCount(rightX - leftX, D);

            // Starts under the header row and grows across all cells, so every cell's places go
            // into one continuous list.
            int curRowIndex = 1;
            // Incremented before each report, so the first finished cell reports 2.
            int progressIndex = 1;

            // 逐格网查询
            for (int i = 1; i <= rowCount; i++)
            {
                // 当前格网左下角纬度
                double lty = leftY - (i - 1) * D;
                // lty is the top latitude of row i: row 1 at leftY, row 2 at leftY−0.01.
                for (int j = 1; j <= colCount; j++)
                {
                    // The first request for a cell always asks for page 1, only to learn the total
                    // count and, if that is small, the rows.
                    stream = WebClientobj.OpenRead(SetAddress(GetPolygonString(leftX, lty, D, j), keyWord, 1, codeType));
                    // Corner rows are written for every cell, whether or not its response parses.
                    this.GridRecCoord(leftX, lty, D, j, i, colCount, curRowIndex);
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, loading does not fetch any external resources named in the
                    // response.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(stream);
                    stream.Close();
                    string xmlString = xmldoc.InnerXml.Trim();
                    DataSet ds = ConvertXMLToDataSet(xmlString);
                    // Only a response that parses into six tables is read. Table 0 carries the
                    // total "count" and table 5 holds one row per place. Any other shape, or none,
                    // writes no rows for this cell, but the cell still counts toward progress.
                    if (ds != null && ds.Tables.Count == 6)
                    {
                        DataTable dt = ds.Tables[0];
                        DataTable dt1 = ds.Tables[5];
                        // "count" is the total number of matches across all pages, not the rows in
                        // this response.
                        int cn = Convert.ToInt32(dt.Rows[0]["count"]);
                        // offset=50 in the URL caps a page at 50 rows, so larger totals need more
                        // requests.
                        if (cn > 50)
                        {
                            // 获取查询页數
                            int pageCount = (int)Math.Ceiling(cn / 50.0);
                            // 查询
                            for (int p = 1; p <= pageCount; p++)
                            {
                                // For cn=120, pageCount is 3 and pages 1–3 are fetched here; page
                                // 1 is requested again and the first response's rows are not
                                // written in this branch.
                                stream = WebClientobj.OpenRead(SetAddress(GetPolygonString(leftX, lty, D, j), keyWord, p, codeType));
                                xmldoc = new XmlDocument();
                                xmldoc.XmlResolver = null;
                                xmldoc.Load(stream);
                                stream.Close();
                                xmlString = xmldoc.InnerXml.Trim();
                                ds = ConvertXMLToDataSet(xmlString);
                                if (ds != null && ds.Tables.Count == 6)
                                {
                                    dt1 = ds.Tables[5];
                                    for (int q = 0; q < dt1.Rows.Count; q++)
                                    {
                                        worksheet[curRowIndex, 0].SetValue(dt1.Rows[q][0]);
                                        worksheet[curRowIndex, 1].SetValue(dt1.Rows[q][1]);
                                        worksheet[curRowIndex, 2].SetValue(dt1.Rows[q][2]);
                                        worksheet[curRowIndex, 3].SetValue(dt1.Rows[q][3]);
                                        worksheet[curRowIndex, 4].SetValue(dt1.Rows[q][4]);
                                        worksheet[curRowIndex, 5].SetValue(dt1.Rows[q][5]);
                                        // location holds "lng,lat"; a value without a comma or
                                        // with non-numeric parts throws here and ends the run
                                        // before the save.
                                        string location = dt1.Rows[q][6].ToString();
                                        double lng = Convert.ToDouble(location.Split(',')[0]);
                                        double lat = Convert.ToDouble(location.Split(',')[1]);
                                        worksheet[curRowIndex, 6].SetValue(lng);
                                        worksheet[curRowIndex, 7].SetValue(lat);
                                        // Source columns 7–13 shift one place right in the sheet
                                        // because location took two columns.
                                        worksheet[curRowIndex, 8].SetValue(dt1.Rows[q][7]);
                                        worksheet[curRowIndex, 9].SetValue(dt1.Rows[q][8]);
                                        worksheet[curRowIndex, 10].SetValue(dt1.Rows[q][9]);
                                        worksheet[curRowIndex, 11].SetValue(dt1.Rows[q][10]);
                                        worksheet[curRowIndex, 12].SetValue(dt1.Rows[q][11]);
                                        worksheet[curRowIndex, 13].SetValue(dt1.Rows[q][12]);
                                        worksheet[curRowIndex, 14].SetValue(dt1.Rows[q][13]);
                                        curRowIndex++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With at most 50 matches the page-1 response already holds them all,
                            // so its rows are written directly.
                            for (int q = 0; q < dt1.Rows.Count; q++)
                            {
                                worksheet[curRowIndex, 0].SetValue(dt1.Rows[q][0]);
                                worksheet[curRowIndex, 1].SetValue(dt1.Rows[q][1]);
                                worksheet[curRowIndex, 2].SetValue(dt1.Rows[q][2]);
                                worksheet[curRowIndex, 3].SetValue(dt1.Rows[q][3]);
                                worksheet[curRowIndex, 4].SetValue(dt1.Rows[q][4]);
                                worksheet[curRowIndex, 5].SetValue(dt1.Rows[q][5]);
                                string location = dt1.Rows[q][6].ToString();
                                double lng = Convert.ToDouble(location.Split(',')[0]);
                                double lat = Convert.ToDouble(location.Split(',')[1]);
                                worksheet[curRowIndex, 6].SetValue(lng);
                                worksheet[curRowIndex, 7].SetValue(lat);
                                worksheet[curRowIndex, 8].SetValue(dt1.Rows[q][7]);
                                worksheet[curRowIndex, 9].SetValue(dt1.Rows[q][8]);
                                worksheet[curRowIndex, 10].SetValue(dt1.Rows[q][9]);
                                worksheet[curRowIndex, 11].SetValue(dt1.Rows[q][10]);
                                worksheet[curRowIndex, 12].SetValue(dt1.Rows[q][11]);
                                worksheet[curRowIndex, 13].SetValue(dt1.Rows[q][12]);
                                worksheet[curRowIndex, 14].SetValue(dt1.Rows[q][13]);
                                curRowIndex++;
                            }
                        }
                    }
                    Console.WriteLine("=====ooo======" + curRowIndex.ToString());
                    progressIndex++;
                    // Reports progress after every cell, including cells whose response did not
                    // parse.
                    RunWithInoke(progressIndex);
                }
            }
            // Nothing reaches the file until this save (or a failed request's), so stopping the
            // worker earlier leaves the workbook as it was first created.
            workbook.SaveDocument(docPath);
            // This is set only after every cell has been processed and saved, so that the close
            // button never loads a file still being written. A run that stops early leaves it
            // false, and the close button then reports that nothing ran.
            taskExecuted = true;
            // Shown from the worker thread once the file is saved.
            XtraMessageBox.Show("解析完成！");
        }
        /// <summary>
        /// 将XML转化为DataSet数据集
        /// </summary>
        /// <param name="xmlData">XML数据</param>
        /// <returns>DataSet数据集</returns>
        private DataSet ConvertXMLToDataSet(string xmlData)
        {
            StringReader stream = null;
            XmlTextReader reader = null;
            try
            {
                // ReadXml infers one table per nested or repeated element, so the table count
                // follows the shape of the response.
                DataSet xmlDS = new DataSet();
                stream = new StringReader(xmlData);
                //从stream装载到XmlTextReader
                reader = new XmlTextReader(stream);
                reader.XmlResolver = null;
                xmlDS.ReadXml(reader);
                return xmlDS;
            }
            catch (Exception)
            {
                // Malformed input gives null, which the caller treats like any unexpected shape:
                // no rows for that cell.
                return null;
            }
            finally
            {
                // Closing the reader also releases the string reader it wraps.
                if (reader != null) reader.Close();
            }
        }
        // POI关键词筛选
        private void param02_poiType_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog receives this form and is expected to fill poiTypeCode and poiKeyword.
            GaodePOITypeForm gaodeForm = new GaodePOITypeForm(this);
            if (gaodeForm.ShowDialog() == DialogResult.OK)
            {
                // Only on OK; otherwise the label keeps its text and 确定 keeps refusing to run.
                param02_poiTypeCode.Text = this.poiTypeCode;
                param02_poiType.EditValue = this.poiKeyword;
            }
        }

        // 导入默认区域范围
        private void btn_defaultExtent_Click(object sender, EventArgs e)
        {
            // The main window's extent goes into the editors as is, and it must parse as numbers
            // for 确定 to start.
            param03_leftX.EditValue = mainform.extentCoor.Lx;
            param03_leftY.EditValue = mainform.extentCoor.Ly;
            param03_rightX.EditValue = mainform.extentCoor.Rx;
            param03_rightY.EditValue = mainform.extentCoor.Ry;
        }

        /// <summary>
        /// Matches SetProgressValue so that Invoke can run it on the progress bar's thread.
        /// </summary>
        private delegate void SetProgressBarValue(int value);

    }
}
