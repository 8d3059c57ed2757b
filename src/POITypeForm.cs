/*
 * Base dialog for picking a POI type. On Load it reads the first sheet of the named workbook under
 * data\ into a DataTable whose column names come from the sheet's top row, and binds it to a
 * read-only grid. On 确定 it passes the focused row to SetChoice, which each subclass overrides to
 * write the choice back into the tool that opened it.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SDApp.UI.TOOL
{
	/// <summary>
	/// Lists the POI types of a workbook under data\ (header row, then a type a row, its code
	/// first). 确定 hands the focused row to the tool that opened it and returns OK.
	/// </summary>
	public class POITypeForm : XtraForm
	{
		private readonly string dataFile;

		private GridControl gridControl1;

		private GridView gridView1;

		private PanelControl panelControl1;

		private SimpleButton btn_ok;

		private SimpleButton btn_cancel;

		protected POITypeForm(string dataFile)
		{
			this.InitializeComponent();
			this.dataFile = dataFile;
		}

		/// <summary>Writes the chosen type into the tool's fields.</summary>
		protected virtual void SetChoice(DataRow row)
		{
		}

		private void POITypeForm_Load(object sender, EventArgs e)
		{
			Workbook workbook = new Workbook();
			workbook.LoadDocument(Application.StartupPath + "\\data\\" + this.dataFile);
			Worksheet worksheet = workbook.Worksheets[0];
			Range usedRange = worksheet.GetUsedRange();
			DataTable dataTable = new DataTable();
			for (int j = 0; j < usedRange.ColumnCount; j++)
			{
				// Columns take the header texts as their names, so two equal header texts make
				// Columns.Add throw.
				dataTable.Columns.Add(worksheet[0, j].Value.ToString());
			}
			for (int i = 1; i < usedRange.RowCount; i++)
			{
				dataTable.Rows.Add(Enumerable.Range(0, usedRange.ColumnCount).Select(j => worksheet[i, j].Value).ToArray());
			}
			this.gridControl1.DataSource = dataTable;
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			DataRow focusedDataRow = this.gridView1.GetFocusedDataRow();
			// With no row focused, as with an empty table, 确定 does nothing and the dialog stays
			// open.
			if (focusedDataRow != null)
			{
				this.SetChoice(focusedDataRow);
				base.DialogResult = DialogResult.OK;
			}
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.gridControl1 = new GridControl();
			this.gridView1 = new GridView();
			this.panelControl1 = new PanelControl();
			this.btn_ok = new SimpleButton();
			this.btn_cancel = new SimpleButton();
			this.gridControl1.BeginInit();
			this.gridView1.BeginInit();
			this.panelControl1.BeginInit();
			this.panelControl1.SuspendLayout();
			base.SuspendLayout();
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.TabIndex = 0;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				this.gridView1
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.panelControl1.Controls.Add(this.btn_ok);
			this.panelControl1.Controls.Add(this.btn_cancel);
			this.panelControl1.Dock = DockStyle.Bottom;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(434, 41);
			this.panelControl1.TabIndex = 1;
			this.btn_ok.Location = new System.Drawing.Point(240, 9);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 0;
			this.btn_ok.Text = "确定";
			this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
			this.btn_cancel.Location = new System.Drawing.Point(333, 9);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 1;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(434, 461);
			base.Controls.Add(this.gridControl1);
			base.Controls.Add(this.panelControl1);
			base.Name = "POITypeForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += new EventHandler(this.POITypeForm_Load);
			this.gridControl1.EndInit();
			this.gridView1.EndInit();
			this.panelControl1.EndInit();
			this.panelControl1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
