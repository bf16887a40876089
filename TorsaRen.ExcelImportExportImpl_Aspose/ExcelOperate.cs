/*
 * Static helpers that prepare an Aspose.Cells worksheet as a fill-in form: a locked, bordered
 * header row, an unlocked bordered body, locks on chosen rows, columns or blocks, workbook
 * structure protection, and per-column validation for whole numbers, decimals and dates. SetStyle
 * is the entry point. It locks the first 256 columns, then calls SetHeaderStyle and SetBodyStyle,
 * so the body's unlocked style replaces that column lock below row 0. Each lock or style call
 * takes an existing style, changes it, and writes it back through a StyleFlag, so only the flagged
 * attributes change. Validation areas are sized from the row count at the time of the call.
 */
using System;
using Aspose.Cells;


namespace TorsaRen.ExcelImportExportImpl_Aspose
{
    public static class ExcelOperate
    {
        /// <summary>
        /// 设置表格样式
        /// </summary>
        public static void SetStyle(Worksheet workSheet)
        {

            // Columns 0 to 255 (A to IV) get the locked attribute first. The header and body calls
            // below then overwrite it for their ranges, so this order matters.
            for (int i = 0; i <= 255; i++)
            {
                Style style = workSheet.Cells.Columns[i].Style;
                style.IsLocked = true;
                StyleFlag flag = new StyleFlag();
                flag.Locked = true;
                workSheet.Cells.Columns[i].ApplyStyle(style, flag);
            }
            workSheet.IsGridlinesVisible = false;
            SetHeaderStyle(workSheet);
            SetBodyStyle(workSheet);
            // These flags forbid inserting and deleting rows and columns while the sheet is
            // protected.
            Protection protection = workSheet.Protection;
            protection.IsDeletingColumnsAllowed = false;
            protection.IsDeletingRowsAllowed = false;
            protection.IsInsertingColumnsAllowed = false;
            protection.IsInsertingRowsAllowed = false;
        }

        /// <summary>
        /// 设置报表头部样式
        /// </summary>
        public static void SetHeaderStyle(Worksheet WorkSheet)
        {
            int columnCount = WorkSheet.Cells.Columns.Count;
            // The header is row 0 only, and its width is Columns.Count.
            Range range = WorkSheet.Cells.CreateRange(0, 0, 1, columnCount);

            // The style of cell A1 is the template, but the StyleFlag passes on only borders, the
            // lock and vertical centring, so header fonts and fills stay as they are.
            Style style = WorkSheet.Cells[0, 0].Style;
            style.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
            style.VerticalAlignment = TextAlignmentType.Center;
            style.IsLocked = true;
            StyleFlag sf = new StyleFlag();
            sf.Borders = true;
            sf.Locked = true;
            sf.VerticalAlignment = true;
            range.ApplyStyle(style, sf);

        }
        /// <summary>
        /// 设置报表主体样式
        /// </summary>
        public static void SetBodyStyle(Worksheet WorkSheet)
        {
            int columnCount = WorkSheet.Cells.Columns.Count;
            int rowCount = WorkSheet.Cells.Rows.Count;
            // The range starts at row 1 and spans Rows.Count rows. With Rows.Count of 10, it
            // covers rows 1 to 10.
            Range range = WorkSheet.Cells.CreateRange(1, 0, rowCount, columnCount);

            Style style = WorkSheet.Cells[1, 0].Style;
            style.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
            style.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
            // Body cells are unlocked so users can type in them. Locked must still be set in the
            // flag, or the false value would not be written.
            style.IsLocked = false;
            StyleFlag sf = new StyleFlag();
            sf.Borders = true;
            sf.Locked = true;
            range.ApplyStyle(style, sf);
        }
        /// <summary>
        /// 锁定行方法
        /// </summary>
        public static void LockRow(Worksheet WorkSheet, int RowIndex)
        {
            // Only the locked attribute is copied back, so the row's other formatting is
            // untouched.
            Style style = WorkSheet.Cells.Rows[RowIndex].Style;
            style.IsLocked = true;
            StyleFlag sf = new StyleFlag();
            sf.Locked = true;
            WorkSheet.Cells.Rows[RowIndex].ApplyStyle(style, sf);

        }
        /// <summary>
        /// 锁定列方法
        /// </summary>
        public static void LockColumn(Worksheet WorkSheet, int ColumnIndex)
        {
            // This follows the same pattern as LockRow, for a single column.
            Style style = WorkSheet.Cells.Columns[ColumnIndex].Style;
            style.IsLocked = true;
            StyleFlag sf = new StyleFlag();
            sf.Locked = true;
            WorkSheet.Cells.Columns[ColumnIndex].ApplyStyle(style, sf);
        }
        /// <summary>
        /// 锁定某个区域
        /// </summary>
        public static void LockRange(Worksheet WorkSheet, int StartX, int StartY, int EndX, int EndY)
        {
            // CreateRange takes first row, first column, row count and column count, so the counts
            // come from the end row and column, both included. For example, (2, 1, 4, 4) covers rows
            // 2 to 4 and columns 1 to 4.
            Range range = WorkSheet.Cells.CreateRange(StartX, StartY, EndX - StartX + 1, EndY - StartY + 1);
            // StartX and EndX are row indexes, and StartY and EndY are column indexes. The
            // top-left cell's style is the template, but only its lock is spread over the range.
            Style style = WorkSheet.Cells[StartX, StartY].Style;
            style.IsLocked = true;
            StyleFlag sf = new StyleFlag();
            sf.Locked = true;
            range.ApplyStyle(style, sf);
        }
        /// <summary>
        /// 设置保护
        /// </summary>
        public static void ProtectWork(Workbook WorkBook)
        {
            // Structure protection stops sheets from being added, deleted, moved or renamed. It
            // does not lock cell contents.
            WorkBook.Protect(ProtectionType.Structure, "<protection-password>");
        }

        /// <summary>
        /// 设置判断是否为整型方法
        /// </summary>
        public static void SetColumnInt32(Worksheet WorkSheet, int ColumnIndex, int MinNum, int MaxNum)
        {

            // Add returns the new validation's index, which is then used to fetch it for setup.
            int index = WorkSheet.Validations.Add();
            Validation validation = WorkSheet.Validations[index];
            validation.Type = ValidationType.WholeNumber;
            // Between is inclusive, so with MinNum 1 and MaxNum 100, both 1 and 100 are accepted.
            validation.Operator = OperatorType.Between;
            validation.Formula1 = MinNum.ToString();
            validation.Formula2 = MaxNum.ToString();
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入整型";
            // The area runs from row 0, header included, to the last row counted now. With
            // Rows.Count of 50 and ColumnIndex 3, it covers D1:D50, and rows added later are not
            // covered.
            CellArea area = new CellArea();
            area.StartRow = 0;
            area.EndRow = WorkSheet.Cells.Rows.Count - 1;
            area.StartColumn = ColumnIndex;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }
        /// <summary>
        /// 设置浮点型方法
        /// </summary>
        public static void SetColumnFloat(Worksheet WorkSheet, int ColumnIndex)
        {
            int index = WorkSheet.Validations.Add();
            Validation validation = WorkSheet.Validations[index];
            validation.Type = ValidationType.Decimal;
            validation.Operator = OperatorType.Between;
            //不限大小（Excel 数值的范围），只校验是否为数
            validation.Formula1 = "-9.99999999999999E+307";
            validation.Formula2 = "9.99999999999999E+307";
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入浮点型";
            // This uses the same single-column area as the integer check, header row included.
            CellArea area = new CellArea();
            area.StartRow = 0;
            area.EndRow = WorkSheet.Cells.Rows.Count - 1;
            area.StartColumn = ColumnIndex;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }
        /// <summary>
        /// 设置判断是否为日期格式方法
        /// </summary>
        public static void SetColumnDate(Worksheet WorkSheet, int ColumnIndex)
        {
            int index = WorkSheet.Validations.Add();
            Validation validation = WorkSheet.Validations[index];
            validation.Type = ValidationType.Date;
            //Excel 日期的范围
            validation.Operator = OperatorType.Between;
            // The leading equals sign makes these bounds DATE formulas rather than text, spanning
            // the first to the last day of that range, both included.
            validation.Formula1 = "=DATE(1900,1,1)";
            validation.Formula2 = "=DATE(9999,12,31)";
            validation.ErrorTitle = "系统提示";
            validation.ErrorMessage = "请输入日期格式";
            CellArea area = new CellArea();
            area.StartRow = 0;
            area.EndRow = WorkSheet.Cells.Rows.Count - 1;
            area.StartColumn = ColumnIndex;
            area.EndColumn = ColumnIndex;
            validation.AreaList.Add(area);
        }
    }
}
