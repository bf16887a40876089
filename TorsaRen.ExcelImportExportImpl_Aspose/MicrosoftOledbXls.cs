/*
 * Reads Excel files the way Jet OLE DB would, but through Aspose.Cells: sheet names carry a
 * trailing "$", row 0 supplies column names and every value comes back as text. Both methods open
 * the workbook from the file on each call and wrap the result in a KeyText, returning a null Key
 * with the exception message on any failure. A name returned by ListExcelSheets_Jet can be passed
 * straight to LoadExcelData_Jet, which strips the "$" again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TorsaRen.Extend.DB {
    /// <summary>
    /// 按 Jet OLE DB（Excel 8.0;HDR=YES;IMEX=1）的方式读 Excel：表名带 "$"，首行为列名，值为文本，
    /// 空列名为 F1、F2…。Jet 在此不可用，经 Aspose.Cells 的工作簿读取。
    /// </summary>
    public static class MicrosoftOledbXls {
        /// <summary>
        /// 列出 Sheet，TABLE_NAME 如 "Sheet1$"；失败时 Key 为 null
        /// </summary>
        public static KeyText<IList<SheetInfo>> ListExcelSheets_Jet(string fileName) {
            try {
                List<SheetInfo> result = new List<SheetInfo>();
                foreach (Aspose.Cells.Worksheet worksheet in new Aspose.Cells.Workbook(fileName).Worksheets)
                    result.Add(new SheetInfo { TABLE_NAME = worksheet.Name + "$" });
                return new KeyText<IList<SheetInfo>>(result);
            } catch (Exception e) {
                return new KeyText<IList<SheetInfo>>(null, e.Message);
            }
        }

        /// <summary>
        /// 读一个 Sheet（sheetName 如 "Sheet1$"）；失败时 Key 为 null
        /// </summary>
        public static KeyText<DataTable> LoadExcelData_Jet(string fileName, string sheetName) {
            try {
                // TrimEnd removes every trailing '$', so "Sheet1$" and "Sheet1$$" both look up
                // "Sheet1".
                string name = sheetName.TrimEnd('$');
                Aspose.Cells.Worksheet worksheet = new Aspose.Cells.Workbook(fileName).Worksheets[name];
                if (worksheet == null)
                    return new KeyText<DataTable>(null, "找不到Sheet：" + sheetName);
                Aspose.Cells.Cells cells = worksheet.Cells;
                // MaxDataRow is the zero-based last row holding data and row 0 is the header, so a
                // sheet with only a header row yields columns but no rows.
                int maxRow = cells.MaxDataRow;
                // 空表也有一列 F1；重复的列名同 ADO.NET 加序号：A, A1
                int columnCount = Math.Max(cells.MaxDataColumn + 1, 1);
                DataTable table = new DataTable(name);
                for (int c = 0; c < columnCount; c++) {
                    string title = cells[0, c].StringValue;
                    if (title == "")
                        title = "F" + (c + 1);
                    string columnName = title;
                    // Trace: headers "A", "A", "A" become "A", then "A1", then "A2", since "A1" is
                    // already taken on the third pass.
                    for (int n = 1; table.Columns.Contains(columnName); n++)
                        columnName = title + n;
                    table.Columns.Add(columnName, typeof(string));
                }
                for (int r = 1; r <= maxRow; r++) {
                    DataRow row = table.NewRow();
                    for (int c = 0; c < columnCount; c++) {
                        string value = cells[r, c].StringValue;
                        // Empty cells are left unset, so they read as DBNull rather than an empty
                        // string.
                        if (value != "")
                            row[c] = value;
                    }
                    table.Rows.Add(row);
                }
                return new KeyText<DataTable>(table);
            } catch (Exception e) {
                return new KeyText<DataTable>(null, e.Message);
            }
        }
    }

    /// <summary>
    /// Sheet 信息，同 Jet 架构表的一行
    /// </summary>
    public class SheetInfo {
        public string TABLE_NAME { get; set; }
    }
}
