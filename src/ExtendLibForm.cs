/*
 * Keeps a list of named rectangular extents in the first worksheet of poi_extent.xlsx, in the data
 * folder under the startup path, and lets the user pick one as the default for the main form. The
 * sheet's first row holds the headers, and initialGrid copies the remaining rows as strings into a
 * DataTable bound to the read-only grid. The start and stop edit buttons switch which buttons and
 * text boxes are enabled. While editing, focusing a grid row copies that row into the text boxes.
 * Add, modify and delete change the sheet in memory, save the whole workbook back to the same file
 * and rebuild the grid.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SDApp.UI.TOOL
{
	public class ExtendLibForm : XtraForm
	{
		/// <summary>
		/// Loaded in ExtendLibForm_Load, so every button handler depends on Load having run first.
		/// </summary>
		private Workbook workbook;

		private Worksheet worksheet;

		/// <summary>
		/// Focused grid row handle. The sheet row is this value plus one because row 0 holds the
		/// headers, so handle 0 is sheet row 1. It stays -1, which maps to sheet row 0, until the
		/// grid reports a focus change.
		/// </summary>
		private int selRowIndex = -1;

		/// <summary>
		/// Set only by the start and stop edit buttons, and decides whether focusing a row fills
		/// the text boxes.
		/// </summary>
		private bool isEditing = false;

		/// <summary>
		/// Receives the chosen extent through extentCoor.SetCoor in btn_default_Click.
		/// </summary>
		private MainForm mainform;

		private IContainer components = null;

		private FormAssistant formAssistant1;

		private PanelControl panelControl1;

		private PanelControl panelControl2;

		private SimpleButton btn_add;

		private SimpleButton btn_delete;

		private SimpleButton btn_default;

		private SimpleButton btn_startEdit;

		private SimpleButton btn_modify;

		private MemoEdit txt_note;

		private TextEdit txt_lnglat02;

		private LabelControl labelControl4;

		private TextEdit txt_code;

		private TextEdit txt_lnglat01;

		private LabelControl labelControl2;

		private LabelControl labelControl5;

		private LabelControl labelControl3;

		private TextEdit txt_name;

		private LabelControl labelControl1;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private SimpleButton simpleButton7;

		private SimpleButton btn_stopEdit;

		private PanelControl panelControl3;

		private PanelControl panelControl4;

		private PanelControl panelControl5;

		private PanelControl panelControl6;

		private LabelControl currentCode;

		private LabelControl labelControl6;

		private DXValidationProvider dxValidationProvider1;

		public ExtendLibForm(MainForm mainform)
		{
			this.InitializeComponent();
			this.mainform = mainform;
		}

		private void ExtendLibForm_Load(object sender, EventArgs e)
		{
			this.workbook = new Workbook();
			this.workbook.LoadDocument(Application.StartupPath + "\\data\\poi_extent.xlsx");
			this.worksheet = this.workbook.Worksheets[0];
			this.initialGrid();
			this.txtEnableFun(false);
			this.btn_stopEdit.Enabled = false;
			this.btn_add.Enabled = false;
			this.btn_modify.Enabled = false;
			this.btn_delete.Enabled = false;
			this.btn_startEdit.Enabled = true;
			this.btn_default.Enabled = true;
		}

		/// <summary>
		/// Rebuilds the table from the whole used range on every call. Row 0 becomes the column
		/// names, and every later cell becomes its Value's string, so numbers come back as text.
		/// The row created while i is 0 is discarded.
		/// </summary>
		public void initialGrid()
		{
			DataTable dataTable = new DataTable();
			Range usedRange = this.worksheet.GetUsedRange();
			int rowCount = usedRange.RowCount;
			int columnCount = usedRange.ColumnCount;
			DataRow dataRow = null;
			for (int i = 0; i < rowCount; i++)
			{
				dataRow = dataTable.NewRow();
				for (int j = 0; j < columnCount; j++)
				{
					if (i == 0)
					{
						dataTable.Columns.Add(this.worksheet[i, j].Value.ToString());
					}
					else
					{
						dataRow[j] = this.worksheet[i, j].Value.ToString();
					}
				}
				if (i != 0)
				{
					dataTable.Rows.Add(dataRow);
				}
			}
			this.gridControl1.DataSource = dataTable;
		}

		public void txtEnableFun(bool sta)
		{
			// The code box is always disabled because btn_add generates the code and btn_modify
			// never writes column 0. txt_note is not switched here.
			this.txt_code.Enabled = false;
			this.txt_name.Enabled = sta;
			this.txt_lnglat01.Enabled = sta;
			this.txt_lnglat02.Enabled = sta;
		}

		public void txtClearFun()
		{
			this.txt_code.EditValue = "";
			this.txt_name.EditValue = "";
			this.txt_lnglat01.EditValue = "";
			this.txt_lnglat02.EditValue = "";
			this.txt_note.EditValue = "";
		}

		/// <summary>
		/// Each point must be typed as "lng,lat"; a point without its comma is refused with the
		/// validation's own message.
		/// </summary>
		private bool lnglatValid()
		{
			if (this.txt_lnglat01.EditValue.ToString().Contains(",") && this.txt_lnglat02.EditValue.ToString().Contains(","))
			{
				return true;
			}
			XtraMessageBox.Show("请输入合法的参数！");
			return false;
		}

		private void btn_add_Click(object sender, EventArgs e)
		{
			// Validate runs first and checks that the name and both points are not blank. Because
			// of the short-circuit, lnglatValid only shows its message for a non-blank point that
			// has no comma.
			if (this.dxValidationProvider1.Validate() && this.lnglatValid())
			{
				Range usedRange = this.worksheet.GetUsedRange();
				// This is the first row below the used range when the range starts at the top row.
				// A header plus three records gives RowCount 4, so the new record goes to sheet
				// row 4.
				int rowCount = usedRange.RowCount;
				// Code format is year, month, day, hour, minute, second, each but the year padded to
				// two digits. Two adds within the same second get the same code.
				this.txt_code.EditValue = string.Format("{0}{1:00}{2:00}{3:00}{4:00}{5:00}", new object[6]
				{
					DateTime.Now.Year,
					DateTime.Now.Month,
					DateTime.Now.Day,
					DateTime.Now.Hour,
					DateTime.Now.Minute,
					DateTime.Now.Second
				});
				// Each point is typed as "lng,lat"; lnglatValid has refused one without a comma.
				string lng1 = this.txt_lnglat01.EditValue.ToString().Split(',')[0];
				// Only parts 0 and 1 of the split are used, so any text after a second comma is
				// dropped.
				string lat1 = this.txt_lnglat01.EditValue.ToString().Split(',')[1];
				string lng2 = this.txt_lnglat02.EditValue.ToString().Split(',')[0];
				string lat2 = this.txt_lnglat02.EditValue.ToString().Split(',')[1];
				this.worksheet[rowCount, 0].SetValue(this.txt_code.EditValue);
				this.worksheet[rowCount, 1].SetValue(this.txt_name.EditValue);
				this.worksheet[rowCount, 2].SetValue(lng1);
				this.worksheet[rowCount, 3].SetValue(lat1);
				this.worksheet[rowCount, 4].SetValue(lng2);
				this.worksheet[rowCount, 5].SetValue(lat2);
				this.worksheet[rowCount, 6].SetValue(this.txt_note.EditValue);
				// Each save rewrites the whole file. The grid is then rebuilt from the sheet held
				// in memory.
				this.workbook.SaveDocument(Application.StartupPath + "\\data\\poi_extent.xlsx");
				this.initialGrid();
			}
		}

		private void btn_startEdit_Click(object sender, EventArgs e)
		{
			this.initialGrid();
			this.txtEnableFun(true);
			// Starting an edit empties the boxes, so an Add straight after it uses only what the
			// user types.
			this.txtClearFun();
			this.isEditing = true;
			this.btn_stopEdit.Enabled = true;
			this.btn_add.Enabled = true;
			this.btn_modify.Enabled = true;
			this.btn_delete.Enabled = true;
			this.btn_startEdit.Enabled = false;
			this.btn_default.Enabled = false;
		}

		private void btn_stopEdit_Click(object sender, EventArgs e)
		{
			this.initialGrid();
			this.txtEnableFun(false);
			this.txtClearFun();
			this.isEditing = false;
			this.btn_stopEdit.Enabled = false;
			this.btn_add.Enabled = false;
			this.btn_modify.Enabled = false;
			this.btn_delete.Enabled = false;
			this.btn_startEdit.Enabled = true;
			this.btn_default.Enabled = true;
		}

		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			DataRow focusedDataRow = this.gridView1.GetFocusedDataRow();
			// Outside edit mode the boxes stay as they are, but selRowIndex below is still
			// updated, so Set Default works without editing.
			if (this.isEditing && focusedDataRow != null)
			{
				this.txt_code.EditValue = focusedDataRow[0];
				this.txt_name.EditValue = focusedDataRow[1];
				// The points are rejoined as "lng,lat", the same form that btn_add and btn_modify
				// split apart.
				this.txt_lnglat01.EditValue = $"{focusedDataRow[2]},{focusedDataRow[3]}";
				this.txt_lnglat02.EditValue = $"{focusedDataRow[4]},{focusedDataRow[5]}";
				this.txt_note.EditValue = focusedDataRow[6];
			}
			this.selRowIndex = e.FocusedRowHandle;
		}

		private void btn_delete_Click(object sender, EventArgs e)
		{
			// Removing the sheet row moves every later record up by one, which matches the grid
			// once initialGrid rebuilds it.
			this.worksheet.Rows.Remove(this.selRowIndex + 1);
			this.workbook.SaveDocument(Application.StartupPath + "\\data\\poi_extent.xlsx");
			this.initialGrid();
		}

		private void btn_modify_Click(object sender, EventArgs e)
		{
			if (this.dxValidationProvider1.Validate() && this.lnglatValid())
			{
				string lng1 = this.txt_lnglat01.EditValue.ToString().Split(',')[0];
				string lat1 = this.txt_lnglat01.EditValue.ToString().Split(',')[1];
				string lng2 = this.txt_lnglat02.EditValue.ToString().Split(',')[0];
				string lat2 = this.txt_lnglat02.EditValue.ToString().Split(',')[1];
				// Column 0, the code, is left untouched. Only the name, the four coordinates and
				// the note are rewritten in sheet row selRowIndex + 1.
				this.worksheet[this.selRowIndex + 1, 1].SetValue(this.txt_name.EditValue);
				this.worksheet[this.selRowIndex + 1, 2].SetValue(lng1);
				this.worksheet[this.selRowIndex + 1, 3].SetValue(lat1);
				this.worksheet[this.selRowIndex + 1, 4].SetValue(lng2);
				this.worksheet[this.selRowIndex + 1, 5].SetValue(lat2);
				this.worksheet[this.selRowIndex + 1, 6].SetValue(this.txt_note.EditValue);
				this.workbook.SaveDocument(Application.StartupPath + "\\data\\poi_extent.xlsx");
				this.initialGrid();
			}
		}

		private void btn_default_Click(object sender, EventArgs e)
		{
			// Reads from the sheet rather than the text boxes, so edits in the boxes that were not
			// saved are not used.
			this.currentCode.Text = this.worksheet[this.selRowIndex + 1, 0].Value.ToString();
			double west = Convert.ToDouble(this.worksheet[this.selRowIndex + 1, 2].Value.ToString());
			double north = Convert.ToDouble(this.worksheet[this.selRowIndex + 1, 3].Value.ToString());
			double east = Convert.ToDouble(this.worksheet[this.selRowIndex + 1, 4].Value.ToString());
			double south = Convert.ToDouble(this.worksheet[this.selRowIndex + 1, 5].Value.ToString());
			this.mainform.extentCoor.SetCoor(west, north, east, south);
		}

		private void simpleButton7_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid view allows no in-place editing, adding or deleting, so
		/// records change only through the buttons. The validation provider marks the name and both
		/// point boxes as IsNotBlank.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SDApp.UI.TOOL.ExtendLibForm));
			ConditionValidationRule conditionValidationRule = new ConditionValidationRule();
			ConditionValidationRule conditionValidationRule2 = new ConditionValidationRule();
			ConditionValidationRule conditionValidationRule3 = new ConditionValidationRule();
			this.formAssistant1 = new FormAssistant();
			this.panelControl1 = new PanelControl();
			this.panelControl2 = new PanelControl();
			this.btn_add = new SimpleButton();
			this.btn_delete = new SimpleButton();
			this.btn_default = new SimpleButton();
			this.btn_stopEdit = new SimpleButton();
			this.btn_startEdit = new SimpleButton();
			this.btn_modify = new SimpleButton();
			this.panelControl3 = new PanelControl();
			this.panelControl4 = new PanelControl();
			this.panelControl5 = new PanelControl();
			this.txt_note = new MemoEdit();
			this.txt_lnglat02 = new TextEdit();
			this.labelControl4 = new LabelControl();
			this.txt_code = new TextEdit();
			this.txt_lnglat01 = new TextEdit();
			this.labelControl2 = new LabelControl();
			this.labelControl5 = new LabelControl();
			this.labelControl3 = new LabelControl();
			this.txt_name = new TextEdit();
			this.labelControl1 = new LabelControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.simpleButton7 = new SimpleButton();
			this.panelControl6 = new PanelControl();
			this.currentCode = new LabelControl();
			this.labelControl6 = new LabelControl();
			this.dxValidationProvider1 = new DXValidationProvider(this.components);
			this.panelControl1.BeginInit();
			this.panelControl1.SuspendLayout();
			this.panelControl2.BeginInit();
			this.panelControl2.SuspendLayout();
			this.panelControl3.BeginInit();
			this.panelControl4.BeginInit();
			this.panelControl5.BeginInit();
			this.txt_note.Properties.BeginInit();
			this.txt_lnglat02.Properties.BeginInit();
			this.txt_code.Properties.BeginInit();
			this.txt_lnglat01.Properties.BeginInit();
			this.txt_name.Properties.BeginInit();
			this.gridControl1.BeginInit();
			this.gridView1.BeginInit();
			this.panelControl6.BeginInit();
			this.panelControl6.SuspendLayout();
			this.dxValidationProvider1.BeginInit();
			base.SuspendLayout();
			this.panelControl1.Controls.Add(this.panelControl2);
			this.panelControl1.Controls.Add(this.txt_note);
			this.panelControl1.Controls.Add(this.txt_lnglat02);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.txt_code);
			this.panelControl1.Controls.Add(this.txt_lnglat01);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Controls.Add(this.labelControl5);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.txt_name);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Location = new System.Drawing.Point(12, 12);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(898, 172);
			this.panelControl1.TabIndex = 0;
			this.panelControl2.Controls.Add(this.btn_add);
			this.panelControl2.Controls.Add(this.btn_delete);
			this.panelControl2.Controls.Add(this.btn_default);
			this.panelControl2.Controls.Add(this.btn_stopEdit);
			this.panelControl2.Controls.Add(this.btn_startEdit);
			this.panelControl2.Controls.Add(this.btn_modify);
			this.panelControl2.Controls.Add(this.panelControl3);
			this.panelControl2.Controls.Add(this.panelControl4);
			this.panelControl2.Controls.Add(this.panelControl5);
			this.panelControl2.Location = new System.Drawing.Point(12, 106);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(866, 61);
			this.panelControl2.TabIndex = 2;
			this.btn_add.Image = (Image)resources.GetObject("btn_add.Image");
			this.btn_add.Location = new System.Drawing.Point(466, 19);
			this.btn_add.Name = "btn_add";
			this.btn_add.Size = new System.Drawing.Size(100, 23);
			this.btn_add.TabIndex = 0;
			this.btn_add.Text = "添加新行";
			this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
			this.btn_delete.Image = (Image)resources.GetObject("btn_delete.Image");
			this.btn_delete.Location = new System.Drawing.Point(584, 19);
			this.btn_delete.Name = "btn_delete";
			this.btn_delete.Size = new System.Drawing.Size(100, 23);
			this.btn_delete.TabIndex = 0;
			this.btn_delete.Text = "删除当前行";
			this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
			this.btn_default.Image = (Image)resources.GetObject("btn_default.Image");
			this.btn_default.Location = new System.Drawing.Point(747, 19);
			this.btn_default.Name = "btn_default";
			this.btn_default.Size = new System.Drawing.Size(95, 23);
			this.btn_default.TabIndex = 0;
			this.btn_default.Text = "设为默认行";
			this.btn_default.Click += new System.EventHandler(this.btn_default_Click);
			this.btn_stopEdit.Image = (Image)resources.GetObject("btn_stopEdit.Image");
			this.btn_stopEdit.Location = new System.Drawing.Point(148, 19);
			this.btn_stopEdit.Name = "btn_stopEdit";
			this.btn_stopEdit.Size = new System.Drawing.Size(100, 23);
			this.btn_stopEdit.TabIndex = 0;
			this.btn_stopEdit.Text = "停止编辑";
			this.btn_stopEdit.Click += new System.EventHandler(this.btn_stopEdit_Click);
			this.btn_startEdit.Image = (Image)resources.GetObject("btn_startEdit.Image");
			this.btn_startEdit.Location = new System.Drawing.Point(29, 19);
			this.btn_startEdit.Name = "btn_startEdit";
			this.btn_startEdit.Size = new System.Drawing.Size(100, 23);
			this.btn_startEdit.TabIndex = 0;
			this.btn_startEdit.Text = "开始编辑";
			this.btn_startEdit.Click += new System.EventHandler(this.btn_startEdit_Click);
			this.btn_modify.Image = (Image)resources.GetObject("btn_modify.Image");
			this.btn_modify.Location = new System.Drawing.Point(347, 19);
			this.btn_modify.Name = "btn_modify";
			this.btn_modify.Size = new System.Drawing.Size(100, 23);
			this.btn_modify.TabIndex = 0;
			this.btn_modify.Text = "保存修改";
			this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
			this.panelControl3.Location = new System.Drawing.Point(19, 6);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(247, 50);
			this.panelControl3.TabIndex = 1;
			this.panelControl4.Location = new System.Drawing.Point(337, 6);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(357, 50);
			this.panelControl4.TabIndex = 2;
			this.panelControl5.Location = new System.Drawing.Point(740, 6);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(109, 50);
			this.panelControl5.TabIndex = 3;
			this.txt_note.Location = new System.Drawing.Point(596, 23);
			this.txt_note.Name = "txt_note";
			this.txt_note.Size = new System.Drawing.Size(282, 62);
			this.txt_note.TabIndex = 1;
			this.txt_note.UseOptimizedRendering = true;
			this.txt_lnglat02.Location = new System.Drawing.Point(349, 65);
			this.txt_lnglat02.Name = "txt_lnglat02";
			this.txt_lnglat02.Size = new System.Drawing.Size(205, 20);
			this.txt_lnglat02.TabIndex = 1;
			conditionValidationRule.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule.ErrorText = "请输入合法的参数！";
			this.dxValidationProvider1.SetValidationRule(this.txt_lnglat02, conditionValidationRule);
			this.labelControl4.Location = new System.Drawing.Point(271, 68);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(72, 14);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "第二经纬度：";
			this.txt_code.Location = new System.Drawing.Point(78, 65);
			this.txt_code.Name = "txt_code";
			this.txt_code.Size = new System.Drawing.Size(169, 20);
			this.txt_code.TabIndex = 1;
			this.txt_lnglat01.Location = new System.Drawing.Point(349, 29);
			this.txt_lnglat01.Name = "txt_lnglat01";
			this.txt_lnglat01.Size = new System.Drawing.Size(205, 20);
			this.txt_lnglat01.TabIndex = 1;
			conditionValidationRule2.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = "请输入合法的参数！";
			this.dxValidationProvider1.SetValidationRule(this.txt_lnglat01, conditionValidationRule2);
			this.labelControl2.Location = new System.Drawing.Point(12, 68);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(60, 14);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "范围编号：";
			this.labelControl5.Location = new System.Drawing.Point(596, 3);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(36, 14);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "备注：";
			this.labelControl3.Location = new System.Drawing.Point(271, 32);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(72, 14);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "第一经纬度：";
			this.txt_name.Location = new System.Drawing.Point(78, 29);
			this.txt_name.Name = "txt_name";
			this.txt_name.Size = new System.Drawing.Size(169, 20);
			this.txt_name.TabIndex = 1;
			conditionValidationRule3.ConditionOperator = ConditionOperator.IsNotBlank;
			conditionValidationRule3.ErrorText = "请输入合法的参数！";
			this.dxValidationProvider1.SetValidationRule(this.txt_name, conditionValidationRule3);
			this.labelControl1.Location = new System.Drawing.Point(12, 32);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 14);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "范围名称：";
			this.gridControl1.Location = new System.Drawing.Point(12, 190);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new System.Drawing.Size(898, 414);
			this.gridControl1.TabIndex = 1;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
			{
				this.gridView1
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			this.gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsMenu.ShowAddNewSummaryItem = DefaultBoolean.False;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
			this.simpleButton7.Location = new System.Drawing.Point(791, 619);
			this.simpleButton7.Name = "simpleButton7";
			this.simpleButton7.Size = new System.Drawing.Size(75, 23);
			this.simpleButton7.TabIndex = 2;
			this.simpleButton7.Text = "关闭";
			this.simpleButton7.Click += new System.EventHandler(simpleButton7_Click);
			this.panelControl6.Controls.Add(this.currentCode);
			this.panelControl6.Location = new System.Drawing.Point(114, 611);
			this.panelControl6.Name = "panelControl6";
			this.panelControl6.Size = new System.Drawing.Size(120, 31);
			this.panelControl6.TabIndex = 3;
			this.currentCode.Location = new System.Drawing.Point(15, 9);
			this.currentCode.Name = "currentCode";
			this.currentCode.Size = new System.Drawing.Size(24, 14);
			this.currentCode.TabIndex = 1;
			this.currentCode.Text = "未知";
			this.labelControl6.Location = new System.Drawing.Point(12, 620);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(96, 14);
			this.labelControl6.TabIndex = 0;
			this.labelControl6.Text = "当前默认行编号：";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(922, 654);
			base.Controls.Add(this.panelControl6);
			base.Controls.Add(this.labelControl6);
			base.Controls.Add(this.simpleButton7);
			base.Controls.Add(this.gridControl1);
			base.Controls.Add(this.panelControl1);
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "ExtendLibForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "采集范围库管理器";
			base.Load += new System.EventHandler(ExtendLibForm_Load);
			this.panelControl1.EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.panelControl2.EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl3.EndInit();
			this.panelControl4.EndInit();
			this.panelControl5.EndInit();
			this.txt_note.Properties.EndInit();
			this.txt_lnglat02.Properties.EndInit();
			this.txt_code.Properties.EndInit();
			this.txt_lnglat01.Properties.EndInit();
			this.txt_name.Properties.EndInit();
			this.gridControl1.EndInit();
			this.gridView1.EndInit();
			this.panelControl6.EndInit();
			this.panelControl6.ResumeLayout(false);
			this.panelControl6.PerformLayout();
			this.dxValidationProvider1.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
