/*
 * Prepares an Aspose.Cells worksheet as an input template for a fixed grid of a header row and
 * RowCount body rows by ColumnCount columns. The constructor sets the layout: it marks the first
 * 256 columns locked, hides gridlines, styles the header locked and the body unlocked, and sets
 * which structural edits the sheet protection allows. The other public methods act on a worksheet
 * the caller passes in, to lock rows, columns or ranges, protect a workbook's structure, or add
 * data validation to a column. The validation area uses the stored RowCount, so it matches the
 * grid built in the constructor.
 */
using System;
using Aspose.Cells;

namespace TorsaRen.ExcelImportExportImpl_Aspose
{
    public class ExcelOperateImpl : TorsaRen.ExcelImportExport.IExcelOperate
    {
        #region 属性
        /// <summary>
        /// Sheet that the constructor styles; the public methods take their own worksheet argument
        /// instead of using this one.
        /// </summary>
        private Aspose.Cells.Worksheet WorkSheet { get; set; }

        private int ColumnCount { get; set; }

        private int RowCount { get; set; }
        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// Order matters: the locking of all columns comes first, and SetBodyStyle later clears
        /// IsLocked on the body range, so body cells stay editable while the header and cells
        /// outside the grid stay locked.
        /// </summary>
        public ExcelOperateImpl(Aspose.Cells.Worksheet workSheet, int rowCount, int columnCount)
        {
            RowCount = rowCount;
            ColumnCount = columnCount;
            WorkSheet = workSheet;
            #region 锁列
            // Indexes 0 to 255 cover 256 columns, A through IV, whatever columnCount is.
            for (int i = 0; i <= 255; i++)
            {
                Aspose.Cells.Style style = WorkSheet.Cells.Columns[i].Style;
                style.IsLocked = true;
                // StyleFlag limits ApplyStyle to the Locked attribute, so any other formatting
                // already on the column is kept.
                Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
                flag.Locked = true;
                WorkSheet.Cells.Columns[i].ApplyStyle(style, flag);
            }
            #endregion
            //去掉网格线
            WorkSheet.IsGridlinesVisible = false;
            //设置头部样式            
            SetHeaderStyle(WorkSheet);
            //设置体部样式
            SetBodyStyle(WorkSheet);
            //锁定工作表
            Aspose.Cells.Protection protection = WorkSheet.Protection;
            // These only set which actions the protection permits; the rules take effect in Excel
            // once the sheet is protected.
            protection.IsDeletingColumnsAllowed = false;
            protection.IsDeletingRowsAllowed = false;
            protection.IsInsertingColumnsAllowed = false;
            protection.IsInsertingRowsAllowed = false;
        }
        #endregion

        #region 设置头样式
        private void SetHeaderStyle(Aspose.Cells.Worksheet WorkSheet)
        {
            // Covers row 0 only, from column 0 across ColumnCount columns; with ColumnCount 5,
            // that is A1:E1.
            Aspose.Cells.Range range = WorkSheet.Cells.CreateRange(0, 0, 1, ColumnCount);
            Aspose.Cells.Style style = new Aspose.Cells.Style();
            //边框
            style.Borders[Aspose.Cells.BorderType.LeftBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.RightBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.TopBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.BottomBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.VerticalAlignment = Aspose.Cells.TextAlignmentType.Center;
            style.IsLocked = true;
            // Only borders, lock state and vertical alignment are applied; other attributes of the
            // header cells keep their values.
            Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
            flag.Borders = true;
            flag.Locked = true;
            flag.VerticalAlignment = true;
            range.ApplyStyle(style, flag);
        }
        #endregion

        #region 设置体样式
        private void SetBodyStyle(Aspose.Cells.Worksheet WorkSheet)
        {
            // Starts at row 1 and spans RowCount rows, so with RowCount 10 and ColumnCount 5 the
            // body is A2:E11.
            Aspose.Cells.Range range = WorkSheet.Cells.CreateRange(1, 0, RowCount, ColumnCount);
            Aspose.Cells.Style style = new Aspose.Cells.Style();
            //边框
            style.Borders[Aspose.Cells.BorderType.LeftBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.RightBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.TopBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            style.Borders[Aspose.Cells.BorderType.BottomBorder].LineStyle = Aspose.Cells.CellBorderType.Thin;
            // Unlocked, so these cells can still be edited after protection, unlike the locked
            // columns set up earlier.
            style.IsLocked = false;
            Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
            flag.Borders = true;
            flag.Locked = true;
            range.ApplyStyle(style, flag);
        }
        #endregion
		
		#region 锁行
        /// <summary>
        /// Starts from a blank Style, but because only the Locked flag is set, nothing else on the
        /// row changes.
        /// </summary>
        public void LockRow(Aspose.Cells.Worksheet WorkSheet, int RowIndex)
        {
            Aspose.Cells.Style style = new Aspose.Cells.Style();
            style.IsLocked = true;
            Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
            flag.Locked = true;
            WorkSheet.Cells.Rows[RowIndex].ApplyStyle(style, flag);
        }
        #endregion
        #region 锁列
        public void LockColumn(Aspose.Cells.Worksheet WorkSheet, int ColumnIndex)
        {
            // Reads the column's current style so only its lock state changes when reapplied.
            Aspose.Cells.Style style = WorkSheet.Cells.Columns[ColumnIndex].Style;
            style.IsLocked = true;
            Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
            flag.Locked = true;
            WorkSheet.Cells.Columns[ColumnIndex].ApplyStyle(style, flag);
        }
        #endregion
        #region 锁单元格
        /// <summary>
        /// StartX and EndX are row indexes and StartY and EndY column indexes, both inclusive;
        /// StartX 2, StartY 1, EndX 4, EndY 3 gives a 3×3 range.
        /// </summary>
        public void LockRange(Worksheet WorkSheet, int StartX, int StartY, int EndX, int EndY)
        {
            //止行、止列也锁定
            Aspose.Cells.Range range = WorkSheet.Cells.CreateRange(StartX, StartY, EndX - StartX + 1, EndY - StartY + 1);
            // The style comes from the start cell, but because of the Locked-only flag each cell
            // in the range keeps its own other formatting.
            Aspose.Cells.Style style = WorkSheet.Cells[StartX, StartY].Style;
            style.IsLocked = true;
            Aspose.Cells.StyleFlag flag = new Aspose.Cells.StyleFlag();
            flag.Locked = true;
            range.ApplyStyle(style, flag);
        }
        #endregion
        #region 保护工作簿
        /// <summary>
        /// Protects the workbook structure, so sheets cannot be added, removed or renamed;
        /// cell-level locks still depend on sheet protection.
        /// </summary>
        public void ProtectWork(Aspose.Cells.Workbook WorkBook)
        {
            WorkBook.Protect(ProtectionType.Structure, "CH");
        }
        #endregion
        #region 设置整型数据格式
        /// <summary>
        /// MinNum and MaxNum are inclusive bounds written as text formulas; with 1 and 100, a whole
        /// number outside 1 to 100 is rejected.
        /// </summary>
        public void SetColumnInt32(Aspose.Cells.Worksheet WorkSheet, int ColumnIndex, int MinNum, int MaxNum)
        {
            Aspose.Cells.Validations validations = WorkSheet.Validations;
            Aspose.Cells.Validation validation = validations[validations.Add()];
            validation.Type = ValidationType.WholeNumber;
            validation.Operator = OperatorType.Between;
            validation.Formula1 = MinNum.ToString();
            validation.Formula2 = MaxNum.ToString();
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入整型";
            Aspose.Cells.Column column = WorkSheet.Cells.Columns[ColumnIndex];
            Aspose.Cells.CellArea area; //柱
            area.StartRow = 0;
            area.StartColumn = ColumnIndex;
            // The area runs from row 0 to row RowCount inclusive, which is the header plus
            // RowCount body rows; with RowCount 10, rows 1 to 11 of the column are checked.
            area.EndRow = RowCount;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }
        #endregion
        #region 设置浮点型数据格式
        public void SetColumnFloat(Aspose.Cells.Worksheet WorkSheet, int ColumnIndex)
        {
            Aspose.Cells.Validations validations = WorkSheet.Validations;
            Aspose.Cells.Validation validation = validations[validations.Add()];
            // Decimal validation with bounds near Excel's numeric limits, so in practice it checks
            // only that the entry is a number.
            validation.Type = ValidationType.Decimal;
            validation.Operator = OperatorType.Between;
            //不限大小（Excel 数值的范围），只校验是否为数
            validation.Formula1 = "-9.99999999999999E+307";
            validation.Formula2 = "9.99999999999999E+307";
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入浮点型";
            Aspose.Cells.Column column = WorkSheet.Cells.Columns[ColumnIndex];
            Aspose.Cells.CellArea area; //柱
            area.StartRow = 0;
            area.StartColumn = ColumnIndex;
            area.EndRow = RowCount;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }
        #endregion
        #region 设置日期格式
        public void SetColumnDate(Aspose.Cells.Worksheet WorkSheet, int ColumnIndex)
        {
            Aspose.Cells.Validations validations = WorkSheet.Validations;
            Aspose.Cells.Validation validation = validations[validations.Add()];
            // The bounds are DATE formulas covering 1900-01-01 to 9999-12-31, so any valid Excel
            // date passes and text or numbers outside that range fail.
            validation.Type = ValidationType.Date;
            //Excel 日期的范围
            validation.Operator = OperatorType.Between;
            validation.Formula1 = "=DATE(1900,1,1)";
            validation.Formula2 = "=DATE(9999,12,31)";
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入日期格式";
            Aspose.Cells.Column column = WorkSheet.Cells.Columns[ColumnIndex];
            Aspose.Cells.CellArea area; //柱
            area.StartRow = 0;
            area.StartColumn = ColumnIndex;
            area.EndRow = RowCount;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }

        #endregion
        #endregion
    }
}
