// Stand-in for the DevExpress WinForms suite: the workbook model and the spreadsheet view that
// SDApp calls. Cells live in memory; NPOI reads and writes the file, .xls or .xlsx by its
// extension. Not the real library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.Spreadsheet
{
    public class Workbook
    {
        public WorksheetCollection Worksheets { get; private set; } = new WorksheetCollection();

        /// <summary>An empty document of one sheet, Sheet1.</summary>
        public void CreateNewDocument()
        {
            Worksheets = new WorksheetCollection();
            Worksheets.Add("Sheet1");
        }

        /// <summary>
        /// Blank cells are skipped, and every cell that is not numeric is stored as NPOI's text for
        /// it. A boolean or formula cell therefore loads as text in this stub, unlike DevExpress,
        /// which keeps booleans and formula results as values.
        /// </summary>
        public void LoadDocument(string path)
        {
            IWorkbook book;
            using (FileStream stream = File.OpenRead(path))
            {
                book = WorkbookFactory.Create(stream);
            }
            Worksheets = new WorksheetCollection();
            for (int s = 0; s < book.NumberOfSheets; s++)
            {
                ISheet sheet = book.GetSheetAt(s);
                Worksheet worksheet = Worksheets.Add(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    foreach (ICell cell in row.Cells.Where(c => c.CellType != CellType.Blank))
                    {
                        worksheet[r, cell.ColumnIndex].SetValue(cell.CellType == CellType.Numeric ? (object)cell.NumericCellValue : cell.ToString());
                    }
                }
            }
        }

        /// <summary>Writes every sheet, in the .xls format when the path ends so, else in .xlsx.</summary>
        public void SaveDocument(string path)
        {
            IWorkbook book = string.Equals(Path.GetExtension(path), ".xls", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            foreach (Worksheet worksheet in Worksheets)
            {
                ISheet sheet = book.CreateSheet(worksheet.Name);
                foreach (KeyValuePair<(int Row, int Column), object> entry in worksheet.Cells)
                {
                    IRow row = sheet.GetRow(entry.Key.Row) ?? sheet.CreateRow(entry.Key.Row);
                    ICell cell = row.CreateCell(entry.Key.Column);
                    if (entry.Value is double number)
                    {
                        cell.SetCellValue(number);
                    }
                    else if (entry.Value is bool flag)
                    {
                        cell.SetCellValue(flag);
                    }
                    else
                    {
                        cell.SetCellValue((string)entry.Value);
                    }
                }
            }
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
        }
    }

    public class WorksheetCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            Worksheet worksheet = new Worksheet(name);
            Add(worksheet);
            return worksheet;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<(int Row, int Column), object> Cells = new Dictionary<(int Row, int Column), object>();

        public Worksheet(string name)
        {
            Name = name;
            Rows = new RowCollection(this);
        }

        public string Name { get; }

        public RowCollection Rows { get; }

        public Cell this[int row, int column]
        {
            get { return new Cell(this, row, column); }
        }

        /// <summary>The range from A1 to the last row and column that hold a value.</summary>
        public Range GetUsedRange()
        {
            return new Range(Cells.Keys.Select(k => k.Row + 1).DefaultIfEmpty(0).Max(),
                Cells.Keys.Select(k => k.Column + 1).DefaultIfEmpty(0).Max());
        }
    }

    public class RowCollection
    {
        private readonly Worksheet worksheet;

        internal RowCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        /// <summary>Deletes the row; the rows below move up one.</summary>
        public void Remove(int index)
        {
            var moved = worksheet.Cells.Where(c => c.Key.Row >= index).ToList();
            foreach (var cell in moved)
            {
                worksheet.Cells.Remove(cell.Key);
            }
            foreach (var cell in moved.Where(c => c.Key.Row > index))
            {
                worksheet.Cells[(cell.Key.Row - 1, cell.Key.Column)] = cell.Value;
            }
        }
    }

    public class Range
    {
        internal Range(int rowCount, int columnCount)
        {
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int RowCount { get; }

        public int ColumnCount { get; }
    }

    public class Cell
    {
        private readonly Worksheet worksheet;
        private readonly (int Row, int Column) key;

        internal Cell(Worksheet worksheet, int row, int column)
        {
            this.worksheet = worksheet;
            key = (row, column);
        }

        /// <summary>The cell's content: its text, number or flag; "" when empty.</summary>
        public object Value
        {
            get { return worksheet.Cells.TryGetValue(key, out object value) ? value : ""; }
        }

        /// <summary>Stores text and flags as they are and other values as numbers; null empties the cell.</summary>
        public void SetValue(object value)
        {
            if (value == null || value is DBNull)
            {
                worksheet.Cells.Remove(key);
            }
            else
            {
                worksheet.Cells[key] = value is string || value is bool ? value : Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>Shows a workbook as one tab a sheet, each a read-only grid of its used range.</summary>
    public class SpreadsheetControl : TabControl
    {
        /// <summary>
        /// Loading replaces the tabs with read-only grids that show cell values only, unlike the
        /// DevExpress control, which is an editable spreadsheet.
        /// </summary>
        public void LoadDocument(string path)
        {
            Workbook workbook = new Workbook();
            workbook.LoadDocument(path);
            TabPages.Clear();
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                Range used = worksheet.GetUsedRange();
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, ColumnCount = used.ColumnCount };
                // Numbers show to 15 significant digits, as a spreadsheet shows them.
                grid.DefaultCellStyle.Format = "G15";
                for (int c = 0; c < used.ColumnCount; c++)
                {
                    grid.Columns[c].HeaderText = ColumnName(c);
                }
                for (int r = 0; r < used.RowCount; r++)
                {
                    grid.Rows.Add(Enumerable.Range(0, used.ColumnCount).Select(c => worksheet[r, c].Value).ToArray());
                    grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
                }
                TabPage page = new TabPage(worksheet.Name);
                page.Controls.Add(grid);
                TabPages.Add(page);
            }
        }

        private static string ColumnName(int column)
        {
            return column < 26 ? ((char)('A' + column)).ToString() : ColumnName(column / 26 - 1) + (char)('A' + column % 26);
        }
    }
}
