/*
 * Main window: a strip of three buttons above a spreadsheet view. Each button opens a modal dialog
 * that is given this form, so the dialogs can read the two service keys and the shared extentCoor.
 * The two collection tools are also given the spreadsheet control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using SDApp.UI.TOOL;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace SDApp.UI
{
	/// <summary>
	/// The main window: a spreadsheet that shows collected workbooks, and the buttons that open
	/// the two collection tools and the extent library.
	/// </summary>
	public class MainForm : XtraForm
	{
		/// <summary>
		/// Read once, when the form is constructed, from the appSettings section of the config
		/// file; a missing key leaves it null.
		/// </summary>
		public string StrBaiduServerKey = ConfigurationManager.AppSettings["BaiduServerKey"];

		public string StrGaodeServerKey = ConfigurationManager.AppSettings["GaodeServerKey"];

		public ExtentCoor extentCoor = new ExtentCoor();

		private PanelControl panelControl1;

		private SimpleButton btn_baiduPOI;

		private SimpleButton btn_gaodePOI;

		private SimpleButton btn_extentLib;

		private SpreadsheetControl spreadsheetControl1;

		public MainForm()
		{
			this.InitializeComponent();
		}

		private void btn_baiduPOI_Click(object sender, EventArgs e)
		{
			new BaiduPOIGetForm(this.spreadsheetControl1, this).ShowDialog();
		}

		private void btn_gaodePOI_Click(object sender, EventArgs e)
		{
			new GaodePOIGetForm(this.spreadsheetControl1, this).ShowDialog();
		}

		private void btn_extentLib_Click(object sender, EventArgs e)
		{
			new ExtendLibForm(this).ShowDialog();
		}

		private void InitializeComponent()
		{
			this.panelControl1 = new PanelControl();
			this.btn_baiduPOI = new SimpleButton();
			this.btn_gaodePOI = new SimpleButton();
			this.btn_extentLib = new SimpleButton();
			this.spreadsheetControl1 = new SpreadsheetControl();
			this.panelControl1.BeginInit();
			this.panelControl1.SuspendLayout();
			base.SuspendLayout();
			this.panelControl1.Controls.Add(this.btn_baiduPOI);
			this.panelControl1.Controls.Add(this.btn_gaodePOI);
			this.panelControl1.Controls.Add(this.btn_extentLib);
			this.panelControl1.Dock = DockStyle.Top;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(984, 41);
			this.panelControl1.TabIndex = 0;
			this.btn_baiduPOI.Location = new System.Drawing.Point(12, 9);
			this.btn_baiduPOI.Name = "btn_baiduPOI";
			this.btn_baiduPOI.Size = new System.Drawing.Size(120, 23);
			this.btn_baiduPOI.TabIndex = 0;
			this.btn_baiduPOI.Text = "百度POI采集";
			this.btn_baiduPOI.Click += new EventHandler(this.btn_baiduPOI_Click);
			this.btn_gaodePOI.Location = new System.Drawing.Point(144, 9);
			this.btn_gaodePOI.Name = "btn_gaodePOI";
			this.btn_gaodePOI.Size = new System.Drawing.Size(120, 23);
			this.btn_gaodePOI.TabIndex = 1;
			this.btn_gaodePOI.Text = "高德POI采集";
			this.btn_gaodePOI.Click += new EventHandler(this.btn_gaodePOI_Click);
			this.btn_extentLib.Location = new System.Drawing.Point(276, 9);
			this.btn_extentLib.Name = "btn_extentLib";
			this.btn_extentLib.Size = new System.Drawing.Size(120, 23);
			this.btn_extentLib.TabIndex = 2;
			this.btn_extentLib.Text = "采集范围库管理";
			this.btn_extentLib.Click += new EventHandler(this.btn_extentLib_Click);
			this.spreadsheetControl1.Dock = DockStyle.Fill;
			this.spreadsheetControl1.Name = "spreadsheetControl1";
			this.spreadsheetControl1.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(984, 661);
			base.Controls.Add(this.spreadsheetControl1);
			base.Controls.Add(this.panelControl1);
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "POI采集工具";
			this.panelControl1.EndInit();
			this.panelControl1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
