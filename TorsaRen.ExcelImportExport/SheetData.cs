/*
 * Pairs a list of rows with the name of the sheet they belong to.
 */
using System.Collections.Generic;

namespace TorsaRen.ExcelImportExport
{
    public class SheetData<T>
    {
        public string SheetName { get; set; }

        public IList<T> Data { get; set; }
    }
}
