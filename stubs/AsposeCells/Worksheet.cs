// Stand-in for the Aspose.Cells library (a paid library not used here), built on NPOI.
// Only the members that TorsaRen.ExcelImportExportImpl_Aspose calls.
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// 工作表
    /// </summary>
    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook book, ISheet sheet) {
            Book = book;
            Sheet = sheet;
            Cells = new Cells(this);
            Protection = new Protection();
            Validations = new Validations(this);
        }

        /// <summary>
        /// 表名；空名或无效的名称同 Excel 不被接受（抛出异常）
        /// </summary>
        public string Name {
            get { return Sheet.SheetName; }
            set { Book.Book.SetSheetName(Book.Book.GetSheetIndex(Sheet), value); }
        }

        public Cells Cells { get; private set; }

        public bool IsGridlinesVisible {
            get { return Sheet.DisplayGridlines; }
            set { Sheet.DisplayGridlines = value; }
        }

        public Protection Protection { get; private set; }

        public Validations Validations { get; private set; }

        /// <summary>
        /// 取单元格，没有则新建；新单元格沿用行或列的样式
        /// </summary>
        internal ICell GetCell(int rowIndex, int column) {
            IRow row = Sheet.GetRow(rowIndex) ?? Sheet.CreateRow(rowIndex);
            ICell cell = row.GetCell(column);
            if (cell == null) {
                cell = row.CreateCell(column);
                ICellStyle style = row.IsFormatted ? row.RowStyle : Sheet.GetColumnStyle(column);
                if (style != null)
                    cell.CellStyle = style;
            }
            return cell;
        }

        /// <summary>
        /// 按 flag 把 style 的相应项套到单元格上，其余项不变
        /// </summary>
        internal void ApplyStyle(ICell cell, Style style, StyleFlag flag) {
            cell.CellStyle = Book.GetStyle(new Style(cell.CellStyle, null).Merge(style, flag));
        }
    }

    /// <summary>
    /// 工作表的单元格
    /// </summary>
    public class Cells
    {
        readonly Worksheet sheet;

        internal Cells(Worksheet sheet) {
            this.sheet = sheet;
            Columns = new Columns(sheet);
            Rows = new Rows(sheet);
        }

        public Cell this[int row, int column] {
            get { return new Cell(sheet, sheet.GetCell(row, column)); }
        }

        public Columns Columns { get; private set; }

        /// <summary>
        /// 有数据的最大行号（从 0 起），没有数据为 -1
        /// </summary>
        public int MaxDataRow {
            get { return MaxData(true); }
        }

        /// <summary>
        /// 有数据的最大列号（从 0 起），没有数据为 -1
        /// </summary>
        public int MaxDataColumn {
            get { return MaxData(false); }
        }

        int MaxData(bool row) {
            int max = -1;
            foreach (IRow r in sheet.Sheet)
                foreach (ICell cell in r.Cells)
                    if (cell.CellType != CellType.Blank)
                        max = Math.Max(max, row ? r.RowNum : cell.ColumnIndex);
            return max;
        }

        public Rows Rows { get; private set; }

        /// <summary>
        /// 区域：起始行、起始列、行数、列数
        /// </summary>
        public Range CreateRange(int firstRow, int firstColumn, int totalRows, int totalColumns) {
            return new Range(sheet, firstRow, firstColumn, totalRows, totalColumns);
        }
    }

    /// <summary>
    /// 单元格
    /// </summary>
    public class Cell
    {
        readonly Worksheet sheet;
        readonly ICell cell;

        internal Cell(Worksheet sheet, ICell cell) {
            this.sheet = sheet;
            this.cell = cell;
        }

        public void PutValue(string value) {
            PutValue((object)value);
        }

        /// <summary>
        /// 写值：数字、日期、布尔按类型写，null 清空，其余写文本
        /// </summary>
        public void PutValue(object value) {
            TypeCode code = value == null || value is Enum ? TypeCode.Object : Convert.GetTypeCode(value);
            if (value == null || value is DBNull)
                cell.SetBlank();
            else if (code == TypeCode.Boolean)
                cell.SetCellValue((bool)value);
            else if (code == TypeCode.DateTime)
                cell.SetCellValue((DateTime)value);
            else if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                cell.SetCellValue(Convert.ToDouble(value));
            else
                cell.SetCellValue(value.ToString());
        }

        /// <summary>
        /// 按单元格格式显示的文本；公式取上次算得的值
        /// </summary>
        public string StringValue {
            get {
                // 常规格式的数字给出全部有效位，不像 Excel 显示那样截短（如 1.23457E+12）
                if (cell.CellType == CellType.Numeric && cell.CellStyle.DataFormat == 0)
                    return cell.NumericCellValue.ToString();
                DataFormatter formatter = new DataFormatter { UseCachedValuesForFormulaCells = true };
                return formatter.FormatCellValue(cell, sheet.Book.Book.GetCreationHelper().CreateFormulaEvaluator());
            }
        }

        /// <summary>
        /// 单元格样式；改动它即改动单元格
        /// </summary>
        public Style Style {
            get { return new Style(cell.CellStyle, s => cell.CellStyle = sheet.Book.GetStyle(s)); }
        }
    }

    /// <summary>
    /// 列集合；Count 为已取用过的列数
    /// </summary>
    public class Columns
    {
        readonly Worksheet sheet;
        readonly Dictionary<int, Column> list = new Dictionary<int, Column>();

        internal Columns(Worksheet sheet) {
            this.sheet = sheet;
        }

        public Column this[int index] {
            get {
                Column column;
                if (!list.TryGetValue(index, out column))
                    list.Add(index, column = new Column(sheet, index));
                return column;
            }
        }

        public int Count {
            get { return list.Count; }
        }
    }

    /// <summary>
    /// 列
    /// </summary>
    public class Column
    {
        readonly Worksheet sheet;
        readonly int index;

        internal Column(Worksheet sheet, int index) {
            this.sheet = sheet;
            this.index = index;
        }

        /// <summary>
        /// 列的默认样式；改动它即改动该列此后新建单元格的样式
        /// </summary>
        public Style Style {
            get { return new Style(sheet.Sheet.GetColumnStyle(index), s => sheet.Sheet.SetDefaultColumnStyle(index, sheet.Book.GetStyle(s))); }
        }

        /// <summary>
        /// 套用到整列：列的默认样式和已有单元格
        /// </summary>
        public void ApplyStyle(Style style, StyleFlag flag) {
            sheet.Sheet.SetDefaultColumnStyle(index, sheet.Book.GetStyle(new Style(sheet.Sheet.GetColumnStyle(index), null).Merge(style, flag)));
            foreach (IRow row in sheet.Sheet) {
                ICell cell = row.GetCell(index);
                if (cell != null)
                    sheet.ApplyStyle(cell, style, flag);
            }
        }
    }

    /// <summary>
    /// 行集合；Count 为已有的行数
    /// </summary>
    public class Rows
    {
        readonly Worksheet sheet;

        internal Rows(Worksheet sheet) {
            this.sheet = sheet;
        }

        public Row this[int index] {
            get { return new Row(sheet, sheet.Sheet.GetRow(index) ?? sheet.Sheet.CreateRow(index)); }
        }

        public int Count {
            get { return sheet.Sheet.PhysicalNumberOfRows; }
        }
    }

    /// <summary>
    /// 行
    /// </summary>
    public class Row
    {
        readonly Worksheet sheet;
        readonly IRow row;

        internal Row(Worksheet sheet, IRow row) {
            this.sheet = sheet;
            this.row = row;
        }

        /// <summary>
        /// 行样式；改动它即改动行样式
        /// </summary>
        public Style Style {
            get { return new Style(row.IsFormatted ? row.RowStyle : null, s => row.RowStyle = sheet.Book.GetStyle(s)); }
        }

        /// <summary>
        /// 套用到整行：行样式和已有单元格
        /// </summary>
        public void ApplyStyle(Style style, StyleFlag flag) {
            row.RowStyle = sheet.Book.GetStyle(new Style(row.IsFormatted ? row.RowStyle : null, null).Merge(style, flag));
            foreach (ICell cell in row.Cells)
                sheet.ApplyStyle(cell, style, flag);
        }
    }

    /// <summary>
    /// 单元格区域
    /// </summary>
    public class Range
    {
        readonly Worksheet sheet;
        readonly int firstRow, firstColumn, totalRows, totalColumns;

        internal Range(Worksheet sheet, int firstRow, int firstColumn, int totalRows, int totalColumns) {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.totalRows = totalRows;
            this.totalColumns = totalColumns;
        }

        public void ApplyStyle(Style style, StyleFlag flag) {
            for (int r = firstRow; r < firstRow + totalRows; r++)
                for (int c = firstColumn; c < firstColumn + totalColumns; c++)
                    sheet.ApplyStyle(sheet.GetCell(r, c), style, flag);
        }
    }

    /// <summary>
    /// 工作表保护选项（.xls 经 NPOI 写不出这些选项，只在此记下）
    /// </summary>
    public class Protection
    {
        /// <summary>
        /// In this stub these values are only stored, for .xlsx as well as .xls; in Aspose they set
        /// what users may still do on a protected sheet.
        /// </summary>
        public bool IsDeletingColumnsAllowed { get; set; }
        public bool IsDeletingRowsAllowed { get; set; }
        public bool IsInsertingColumnsAllowed { get; set; }
        public bool IsInsertingRowsAllowed { get; set; }
    }
}
