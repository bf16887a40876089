/*
 * Writes tabular data to a new Excel workbook through Aspose.Cells, from a DataSet with one
 * worksheet per table, a single DataTable, or a two-dimensional string array. Each public pair of
 * overloads forwards to a private core method: the file-name overload saves to disk, and the
 * stream-only overload passes a null name so the core saves into a MemoryStream and hands it back
 * through its ref parameter. The table-based cores put column names in row 0 and data from row 1,
 * leave null and DBNull cells empty, and apply DateTimeStyle to cells of DateTime columns.
 */
using System;
using TorsaRen.Extend;
using System.Data;
using System.IO;
using Aspose.Cells;

namespace TorsaRen.ExcelImportExportImpl_Aspose
{
    public class BindToExcelImpl : TorsaRen.Framework.GridBind.IBindToExcel
    {
        /// <summary>
        /// Excel custom number format given to DateTime cells; in Excel format codes, "mm" after
        /// "yyyy" means month and "mm" after "hh" means minutes.
        /// </summary>
        public string DateTimeStyle = "yyyy-mm-dd hh:mm:ss";        
        #region IBindToExcel 成员

        /// <summary>
        /// The ref stream stays null here because a non-empty file name makes the core save to disk
        /// instead.
        /// </summary>
        public KeyText<bool> DataSetToExcel(DataSet data, string excelFileName)
        {
            MemoryStream stream = null;
            return DataSetToExcel(data, excelFileName, ref stream);
        }

        public MemoryStream DataSetToExcel(DataSet data)
        {
            MemoryStream stream = null;
            // A null name forces the core down its SaveToStream branch, which fills the stream
            // returned below.
            DataSetToExcel(data, null, ref stream);
            return stream;
        }

        /// <summary>
        /// DataSet到Excel
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        KeyText<bool> DataSetToExcel(DataSet data, string excelFileName, ref MemoryStream stream)
        {
            Aspose.Cells.Workbook workbook = new Workbook();
            // Removes the default sheet of a new workbook so that only one sheet per DataTable
            // exists, in table order.
            workbook.Worksheets.Clear();

            foreach (DataTable dataTable in data.Tables)
            {
                Worksheet workSheet = workbook.Worksheets[workbook.Worksheets.Add()];
                // The sheet is named after TableName as it stands, with no check on its length,
                // characters or uniqueness.
                workSheet.Name = dataTable.TableName;

                int col = 0;
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    // Row 0 holds the headers; for a table with columns Id and Name, A1 is "Id"
                    // and B1 is "Name".
                    workSheet.Cells[0, col++].PutValue(dataColumn.ColumnName);
                    
                }

                int row = 0;
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Incremented before writing, so the first DataRow lands in row 1 just under
                    // the headers; three data rows fill rows 1 to 3.
                    row++;
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        // Null and DBNull values are skipped, so those cells stay empty and get no
                        // date format.
                        if (dataRow[i] != null && dataRow[i] != DBNull.Value)
                        {
                            workSheet.Cells[row, i].PutValue(dataRow[i]);
                            // The format is chosen by the column's declared type, not by the
                            // runtime type of the value.
                            if (dataTable.Columns[i].DataType == typeof(DateTime))
                                workSheet.Cells[row, i].Style.Custom = DateTimeStyle;
                        }

                    }
                }
            }
            // An empty or null name selects the in-memory path; otherwise the workbook is written
            // to the given path.
            if (string.IsNullOrEmpty(excelFileName))
                stream = workbook.SaveToStream();
            else
                workbook.Save(excelFileName);

            return new KeyText<bool>(true);

        }


        public KeyText<bool> DataTableToExcel(DataTable data, string excelFileName)
        {
            MemoryStream stream = null;
            return DataTableToExcel(data, excelFileName, ref stream);
        }

        public MemoryStream DataTableToExcel(DataTable data)
        {
            MemoryStream stream = null;
            DataTableToExcel(data, null, ref stream);
            return stream;
        }

        

        /// <summary>
        /// Same layout as the DataSet version, but limited to one worksheet named after the table.
        /// </summary>
        KeyText<bool> DataTableToExcel(DataTable dataTable, string excelFileName, ref MemoryStream stream)
        {
            Aspose.Cells.Workbook workbook = new Workbook();
            workbook.Worksheets.Clear();
            Worksheet workSheet = workbook.Worksheets[workbook.Worksheets.Add()];
            workSheet.Name = dataTable.TableName;

            int col = 0;
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                workSheet.Cells[0, col++].PutValue(dataColumn.ColumnName);
            }
            int row = 0;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                row++;
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    if (dataRow[i] != null && dataRow[i] != DBNull.Value)
                    {
                        workSheet.Cells[row, i].PutValue(dataRow[i]);
                        if (dataTable.Columns[i].DataType == typeof(DateTime))
                            workSheet.Cells[row, i].Style.Custom = DateTimeStyle;
                    }

                }
            }
            if (string.IsNullOrEmpty(excelFileName))
                stream = workbook.SaveToStream();
            else
                workbook.Save(excelFileName);

            return new KeyText<bool>(true);

        }

        public KeyText<bool> ArrayToExcel(string[,] data,string excelFileName)
        {
            MemoryStream stream = null;
            return ArrayToExcel(data, excelFileName, ref stream);
        }

        public MemoryStream ArrayToExcel(string[,] data)
        {
            MemoryStream stream = null;
            ArrayToExcel(data, null, ref stream);
            return stream;
        }

        /// <summary>
        /// 数组到Excel
        /// </summary>
        /// <param name="dataArr"></param>
        /// <param name="excelFileName"></param>
        KeyText<bool> ArrayToExcel(string[,] dataArr, string excelFileName, ref MemoryStream stream)
        {
            Aspose.Cells.Workbook workbook = new Workbook();
            workbook.Worksheets.Clear();
            Worksheet workSheet = workbook.Worksheets[workbook.Worksheets.Add()];
            workSheet.Name = "Sheet1";
            // GetLength(1) is the column count and GetLength(0) the row count; a 2×3 array fills
            // A1 to C2.
            int colCount = dataArr.GetLength(1);
            int rowCount = dataArr.GetLength(0);
            
            for (int row = 0; row < rowCount; row++)
            {
                for (int col = 0; col < colCount; col++)
                {
                   var value = dataArr[row, col];
                   workSheet.Cells[row, col].PutValue(value);
                    if(value!=null&&value.GetType()==typeof(DateTime))
                       workSheet.Cells[row, col].Style.Custom = DateTimeStyle;
                }
            }
            //保存
            if (string.IsNullOrEmpty(excelFileName))
                stream = workbook.SaveToStream();
            else
                workbook.Save(excelFileName);
           
            return new KeyText<bool>(true);

        }

        #endregion
    }
}
