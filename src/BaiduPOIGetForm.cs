using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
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
    public partial class BaiduPOIGetForm : DevExpress.XtraEditors.XtraForm
    {
        DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl;
        DevExpress.Spreadsheet.Workbook workbook;
        DevExpress.Spreadsheet.Worksheet worksheet = null;
        DevExpress.Spreadsheet.Worksheet worksheet1 = null;
        bool isFirstLoad = true;
        int col;
        int col1;
        string docPath;
        bool taskExecuted = false;
        string typeKeyword;
        MainForm mainform;
        string strKey = null;
        Thread thread;
        public string poiTypeCode = "";

        /// <summary>
        /// Takes the service key from the main form once, at construction. Every request URL this
        /// form builds uses that value.
        /// </summary>
        public BaiduPOIGetForm(DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl, MainForm mainform)
        {
            InitializeComponent();
            this.spreadsheetControl = spreadsheetControl;
            this.mainform = mainform;
            this.strKey = mainform.StrBaiduServerKey;
        }

        private void BaiduPOIGetForm_Load(object sender, EventArgs e)
        {

        }
      
        /// <summary>
        /// 路径浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_filePathBrowser_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Filter = "excel2003文件|*.xls|excel文件|*.xlsx";
            fileDialog.RestoreDirectory = true;
            fileDialog.FilterIndex = 2;//如果需要返回筛选的文件下标就设置此属性
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                //获取文件路径
                docPath = fileDialog.FileName;
                //加载文件。
                param01_excelPath.EditValue = docPath;
                // Creates and saves an empty workbook first, so the file exists at the chosen path
                // before it is loaded. The sheets assigned here must exist before OK is pressed,
                // since btn_ok_Click writes headers into both.
                workbook = new Workbook();
                workbook.CreateNewDocument();
                workbook.SaveDocument(param01_excelPath.EditValue.ToString());
                // Load a document.
                workbook.LoadDocument(param01_excelPath.EditValue.ToString());
                worksheet = workbook.Worksheets[0];
                // GridPoints_Sheet receives four corner rows per grid cell, after its own header
                // row.
                worksheet1 = workbook.Worksheets.Add("GridPoints_Sheet");
               
            }
        }

        /// <summary>
        /// Writes the header rows on the UI thread, then starts CollectPOI. The progress maximum is
        /// the number of cells, because CollectPOI advances once per cell.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (dxValidationProvider1.Validate())
            {
                try
                {
                    // Once a run starts the button stays disabled, so a second run from the same
                    // form instance cannot start.
                    this.btn_ok.Enabled = false;
                    typeKeyword = param02_poiType.EditValue.ToString();
                    worksheet[0, 0].SetValue("name");
                    worksheet[0, 1].SetValue("lng");
                    worksheet[0, 2].SetValue("lat");
                    worksheet[0, 3].SetValue("address");
                    worksheet[0, 4].SetValue("telephone");
                    worksheet[0, 5].SetValue("detail");
                    worksheet[0, 6].SetValue("uid");         
                    worksheet1[0, 0].SetValue("id");
                    worksheet1[0, 1].SetValue("code");
                    worksheet1[0, 2].SetValue("lng");
                    worksheet1[0, 3].SetValue("lat");
                    double leftX = Convert.ToDouble(param03_leftX.EditValue);
                    double leftY = Convert.ToDouble(param03_leftY.EditValue);
                    double rightX = Convert.ToDouble(param03_rightX.EditValue);
                    double rightY = Convert.ToDouble(param03_rightY.EditValue);
                    double len = 0.01;
                    int rowCount = GetGridRowCount(leftY - rightY, len);
                    int colCount = GetGridColCount(rightX - leftX, len);
                    progressBarControl1.Properties.Maximum = rowCount * colCount;
                    thread = CollectionRun.Start(CollectPOI, () => workbook.SaveDocument(docPath));
                }
                catch(Exception)
                {
                    // A non-numeric extent, or an output path typed in instead of created with 浏览,
                    // starts nothing: the user is told and may try again.
                    this.btn_ok.Enabled = true;
                    XtraMessageBox.Show("请输入一个合法的参数！");
                }
            } 
        }

        /// <summary>
        /// Runs on a worker thread and walks the rectangle one 0.01-degree cell at a time. Rows
        /// step upward from the lower of the two latitudes and columns step rightward from leftX.
        /// Place rows go to the first sheet, starting at row 1 under the header. Each cell's
        /// corners go to GridPoints_Sheet. The workbook is saved only after the last cell (or a
        /// failed request), so aborting the thread leaves the file as it was created.
        /// </summary>
        public  void CollectPOI()
        {
            WebClient client = new WebClient();
            client.Encoding = Encoding.UTF8;
            client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            Stream stream = null;
            double ox = Convert.ToDouble(param03_leftX.EditValue);
            double oy = Convert.ToDouble(param03_leftY.EditValue);
            double rightX = Convert.ToDouble(param03_rightX.EditValue);
            double rightY = Convert.ToDouble(param03_rightY.EditValue);
            double len = 0.01;
            // The keyword was captured on the UI thread in btn_ok_Click. The coordinate and code
            // editors, by contrast, are read here from the worker thread.
            string keyWord = typeKeyword;
            string poiTypeCode = param02_poiTypeCode.EditValue.ToString();

            // The counts round up the absolute ratio after rounding it to six decimals, so the
            // floating error in the difference neither adds nor drops a cell: with the default
            // fields, 12 columns and 8 rows. A partial strip still gets its own cell.
            int row = GetGridRowCount(oy - rightY, len);
            int col = GetGridColCount(rightX - ox, len);
            int currentrowExc = 1;
            int progressValue = 1;

            for (int i_row = 1; i_row <= row; i_row++)
            {
                double curoy = Math.Min(oy, rightY) + (i_row - 1) * len;
                for (int i_col = 1; i_col <= col; i_col++)
                {
                    // The first request fetches page 0 only to learn the total. When total is 20
                    // or less, that same response supplies the rows.
                    stream = client.OpenRead(SetAddress(GetPolygonString(ox, curoy, len, i_col), keyWord, 0));
                    // Corners are written before the response is parsed, so every cell gets its
                    // four corner rows even when the reply has no usable tables.
                    GridRecCoord(ox, curoy, len, i_col, i_row, col, currentrowExc);
                    XmlDocument myXm = new XmlDocument();
                    myXm.XmlResolver = null;
                    // Loading from the response stream with XmlResolver set to null keeps the
                    // parser from resolving external references in the reply.
                    myXm.Load(stream);//加载Url
                    stream.Close();
                    string strResult = myXm.InnerXml.Trim();
                    DataSet set1 = ConvertXMLToDataSet(strResult);
                    // A usable reply yields four tables. Table 0 holds the total, table 2 holds
                    // the per-place fields and table 3 holds the coordinates by row index. Any
                    // other shape, or none, skips the cell, but progress still advances.
                    if (set1 != null && set1.Tables.Count == 4)
                    {
                        DataTable dt = set1.Tables[0];
                        DataTable dt2 = set1.Tables[2];
                        DataTable dt3 = set1.Tables[3];
                        int total = Convert.ToInt32(dt.Rows[0]["total"]);
                        if (total > 20)
                        {
                            // Pages hold 20 results and page_num counts from 0. For example, total
                            // 45 gives Ceiling(2.25) = 3 requests, for pages 0, 1 and 2. Page 0 is
                            // requested again here, and the first response is not written.
                            int pageCount = (int)Math.Ceiling((double)total / 20);
                            for (int i = 0; i < pageCount; i++)
                            {
                                stream = client.OpenRead(SetAddress(GetPolygonString(ox, curoy, len, i_col), keyWord, i));
                                myXm = new XmlDocument();
                                myXm.XmlResolver = null;
                                myXm.Load(stream);//加载Url
                                stream.Close();
                                strResult = myXm.InnerXml.Trim();
                                set1 = ConvertXMLToDataSet(strResult);
                                if (set1 != null && set1.Tables.Count == 4)
                                {
                                    dt2 = set1.Tables[2];
                                    dt3 = set1.Tables[3];
                                    for (int j = 0; j < dt2.Rows.Count; j++)
                                    {
                                        worksheet[currentrowExc, 0].SetValue(dt2.Rows[j][0]);
                                        worksheet[currentrowExc, 3].SetValue(dt2.Rows[j][1]);
                                        worksheet[currentrowExc, 4].SetValue(dt2.Rows[j][2]);
                                        worksheet[currentrowExc, 5].SetValue(dt2.Rows[j][3]);
                                        worksheet[currentrowExc, 6].SetValue(dt2.Rows[j][4]);
                                        double lng = Convert.ToDouble(dt3.Rows[j][1].ToString());
                                        double lat = Convert.ToDouble(dt3.Rows[j][0].ToString());
                                        worksheet[currentrowExc, 1].SetValue(lng);
                                        worksheet[currentrowExc, 2].SetValue(lat);
                                        currentrowExc++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int j = 0; j < dt2.Rows.Count; j++)
                            {
                                worksheet[currentrowExc, 0].SetValue(dt2.Rows[j][0]);
                                worksheet[currentrowExc, 3].SetValue(dt2.Rows[j][1]);
                                worksheet[currentrowExc, 4].SetValue(dt2.Rows[j][2]);
                                worksheet[currentrowExc, 5].SetValue(dt2.Rows[j][3]);
                                worksheet[currentrowExc, 6].SetValue(dt2.Rows[j][4]);
                                double lng = Convert.ToDouble(dt3.Rows[j][1].ToString());
                                double lat = Convert.ToDouble(dt3.Rows[j][0].ToString());
                                worksheet[currentrowExc, 1].SetValue(lng);
                                worksheet[currentrowExc, 2].SetValue(lat);
                                currentrowExc++;
                            }
                        }
                    }
                    Console.WriteLine("=====ooo======" + currentrowExc.ToString());
                    progressValue++;
                    RunWithInoke(progressValue);
                }
            }
            
            workbook.SaveDocument(docPath);
            // Set only after every cell has been processed and saved, so that the close button
            // never reads a file still being written. An aborted run leaves it false, and the
            // close button then reports that nothing ran.
            taskExecuted = true;
            XtraMessageBox.Show("解析完成！");
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
           if (thread != null)
            {
                // Aborting stops CollectPOI wherever it is. The rows gathered so far are not
                // saved.
                thread.Abort();
            }
            this.Close();
        }

        /// <summary>
        /// However the form is closed, a run still going stops as with 取消, so that it never
        /// reports progress to a closed form.
        /// </summary>
        private void BaiduPOIGetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (thread != null)
            {
                thread.Abort();
            }
        }
        /// <summary>
        /// 获取当前区域图幅的列数
        /// </summary>
        /// <param name="x">左下角与右上角X坐标差值</param>
        /// <param name="len">格网长度</param>
        /// <returns></returns>
        private int GetGridColCount(double x, double len)
        {
            return Math.Abs((int)Math.Ceiling(Math.Round(Math.Abs(x) / len, 6)));
        }

        /// <summary>
        /// 获取当前区域的行数
        /// </summary>
        /// <param name="y"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private int GetGridRowCount(double y, double len)
        {
            return Math.Abs((int)Math.Ceiling(Math.Round(Math.Abs(y) / len, 6)));
        }

        /// <summary>
        /// The worker thread cannot touch the progress bar directly, so the update is marshalled to
        /// the control's thread with Invoke.
        /// </summary>
        private void RunWithInoke(int i)
        {

            this.progressBarControl1.Invoke(new SetProgressBarValue(SetProgressValue), i);
        }

        private delegate void SetProgressBarValue(int value);
        /// <summary>
        /// 设置进度条的值
        /// </summary>
        /// <param name="value"></param>
        private void SetProgressValue(int value)
        {
            this.progressBarControl1.EditValue = value + 1;
            if (Convert.ToInt32(this.progressBarControl1.EditValue) == 5)
            {
                this.progressBarControl1.EditValue = 0;
            }
        }

        /// <summary>
        /// 构建百度poi查询的url
        /// </summary>
        /// <param name="polygonStr"></param>
        /// <param name="keyWords"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        private string SetAddress(string polygonStr, string keyWords, int page)
        {
            return string.Format("http://api.map.baidu.com/place/v2/search?query={1}&page_size=20&page_num={2}&scope=1&bounds={0}&output=xml&ak={3}", polygonStr, keyWords, page, strKey);
        }

        /// <summary>
        /// 获取矩形区域中格网的对角坐标
        /// </summary>
        /// <param name="ox">左下角X坐标</param>
        /// <param name="oy">左下角Y坐标</param>
        /// <param name="len">格网长度</param>
        /// <param name="i">列数</param>
        /// <returns></returns>
        private string GetPolygonString(double ox, double oy, double len, int i )
        {
            double minX = from_pointX(ox, len, i);
            double minY = from_pointY(oy, len, i);
            double maxX = to_pointX(ox, len, i);
            double maxY = to_pointY(oy, len, i);
            // The bounds string orders latitude before longitude: min lat, min lng, max lat, max
            // lng.
            return string.Format("{0},{1},{2},{3}", minY, minX, maxY, maxX);
        }

        /// <summary>
        /// 格网坐标记录
        /// </summary>
        /// <param name="ox"></param>
        /// <param name="oy"></param>
        /// <param name="len"></param>
        /// <param name="i"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private void GridRecCoord(double ox, double oy, double len, int i, int row, int col, int rowCur)
        {
            // Each cell owns four consecutive rows, and the +1 offsets below skip the header row.
            // Code numbers cells row by row, starting at 1. For example, row 2, col 12, i 3 gives
            // code 15 and rowNum 56, which fills rows 57 to 60.
            int rowNum = 4 * ((row - 1) * col + i - 1);
            int code = (row - 1) * col + i;
            double minX = from_pointX(ox, len, i);
            double minY = from_pointY(oy, len, i);
            double maxX = to_pointX(ox, len, i);
            double maxY = to_pointY(oy, len, i);

            // The corners go in order: lower-left, lower-right, upper-right, upper-left.
            worksheet1[rowNum + 1, 0 ].SetValue(rowNum + 1);
            worksheet1[rowNum + 1, 1].SetValue(code);
            worksheet1[rowNum + 1, 2].SetValue(minX);
            worksheet1[rowNum + 1, 3].SetValue(minY);

            worksheet1[rowNum + 2, 0 ].SetValue(rowNum + 2);
            worksheet1[rowNum + 2, 1].SetValue(code);
            worksheet1[rowNum + 2, 2].SetValue(maxX);
            worksheet1[rowNum + 2, 3].SetValue(minY);

            worksheet1[rowNum + 3, 0 ].SetValue(rowNum + 3);
            worksheet1[rowNum + 3, 1].SetValue(code);
            worksheet1[rowNum + 3, 2].SetValue(maxX);
            worksheet1[rowNum + 3, 3].SetValue(maxY);

            worksheet1[rowNum + 4, 0 ].SetValue(rowNum + 4);
            worksheet1[rowNum + 4, 1].SetValue(code);
            worksheet1[rowNum + 4, 2].SetValue(minX);
            worksheet1[rowNum + 4, 3].SetValue(maxY);
        }

        private double from_pointX(double ox, double len, int i)
        {
            return ox + (i - 1) * len;
        }
        /// <summary>
        /// The lower Y ignores the column index, because every cell in a row shares the same lower
        /// edge.
        /// </summary>
        private double from_pointY(double oy, double len, int i)
        {
            return oy;
        }

        private double to_pointX(double ox, double len, int i)
        {
            return ox + (i) * len;
        }

        /// <summary>
        /// The upper Y is always the lower edge plus len, whatever the column.
        /// </summary>
        private double to_pointY(double oy, double len, int i)
        {
            return oy + len;
        }

        /// <summary>
        /// 转换成DataSet
        /// </summary>
        /// <param name="xmlData">xml字符串</param>
        /// <returns></returns>
        private DataSet ConvertXMLToDataSet(string xmlData)
        {
            StringReader stream = null;
            XmlTextReader reader = null;
            try
            {
                DataSet xmlDS = new DataSet();
                stream = new StringReader(xmlData);
                reader = new XmlTextReader(stream);
                reader.XmlResolver = null;
                xmlDS.ReadXml(reader);
                return xmlDS;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// The type dialog receives this form and writes the chosen code into the public
        /// poiTypeCode field. That field is copied to the editor only when the dialog returns OK.
        /// </summary>
        private void param02_poiTypeCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            BaiduPOITpeForm baiduTypForm = new BaiduPOITpeForm(this);
          if(baiduTypForm.ShowDialog() == DialogResult.OK )
          {
              this.param02_poiTypeCode.Text = poiTypeCode;
          }
        }

        /// <summary>
        /// Fills the four extent fields from the main form's current extent, replacing whatever was
        /// typed.
        /// </summary>
        private void btn_defaultExtent_Click(object sender, EventArgs e)
        {
            this.param03_leftX.EditValue = this.mainform.extentCoor.Lx;
            this.param03_leftY.EditValue = this.mainform.extentCoor.Ly;
            this.param03_rightX.EditValue = this.mainform.extentCoor.Rx;
            this.param03_rightY.EditValue = this.mainform.extentCoor.Ry;
        }

        /// <summary>
        /// The saved file is loaded into the main spreadsheet view only when a run has finished and
        /// the check box is ticked. DialogResult is OK only in that finished case.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (taskExecuted)
            {
                if (param06_addToView.CheckState == CheckState.Checked)
                {
                    workbook.CreateNewDocument();
                    spreadsheetControl.LoadDocument(docPath);
                }
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("未执行成功任何任务！");
            }
            this.Close();
        }
    }
}
