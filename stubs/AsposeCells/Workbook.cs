// Stand-in for the Aspose.Cells library (a paid library not used here), built on NPOI.
// Only the members that TorsaRen.ExcelImportExportImpl_Aspose calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.Record;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.Crypt;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    /// <summary>
    /// 工作簿。新建的是 Excel 97-2003（.xls）工作簿，带一张默认工作表。
    /// </summary>
    public class Workbook
    {
        internal IWorkbook Book;
        readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        public Workbook() {
            Book = new HSSFWorkbook();
            Worksheets = new WorksheetCollection(this);
            Worksheets.Add();
        }

        /// <summary>
        /// 打开文件，同 Open
        /// </summary>
        public Workbook(string fileName) {
            Open(fileName);
        }

        public WorksheetCollection Worksheets { get; private set; }

        public void Save(string fileName) {
            // Writes in the workbook's own format whatever the file extension; Aspose picks the
            // save format from the extension.
            using (FileStream stream = File.Create(fileName))
                Book.Write(stream, false);
        }

        public MemoryStream SaveToStream() {
            MemoryStream stream = new MemoryStream();
            Book.Write(stream, true);
            stream.Position = 0;
            return stream;
        }

        public void LoadData(string fileName) {
            Open(fileName);
        }

        /// <summary>
        /// 打开 .xls 或 .xlsx 文件（按文件内容判断）
        /// </summary>
        public void Open(string fileName) {
            using (FileStream stream = File.OpenRead(fileName))
                Book = WorkbookFactory.Create(stream);
            styles.Clear();
            Worksheets = new WorksheetCollection(this);
            for (int i = 0; i < Book.NumberOfSheets; i++)
                Worksheets.Wrap(Book.GetSheetAt(i));
        }

        /// <summary>
        /// 保护工作簿结构（不能增删、改名工作表）
        /// </summary>
        public void Protect(ProtectionType type, string password) {
            HSSFWorkbook hssf = Book as HSSFWorkbook;
            if (hssf == null) {
                ((XSSFWorkbook)Book).LockStructure();
                return;
            }
            ((ProtectRecord)hssf.InternalWorkbook.FindFirstRecordBySid(ProtectRecord.sid)).Protect = true;
            ((PasswordRecord)hssf.InternalWorkbook.FindFirstRecordBySid(PasswordRecord.sid)).Password =
                CryptoFunctions.CreateXorVerifier1(password);
        }

        /// <summary>
        /// 取与样式相同的 NPOI 单元格样式，没有则新建（.xls 样式数有上限，故复用）
        /// </summary>
        internal ICellStyle GetStyle(Style style) {
            short format = style.CustomFormat == null ? style.Format : Book.CreateDataFormat().GetFormat(style.CustomFormat);
            string key = format + "|" + style.Locked + "|" + style.VAlign + "|" + string.Join(",", style.Lines);
            ICellStyle cellStyle;
            if (!styles.TryGetValue(key, out cellStyle)) {
                cellStyle = Book.CreateCellStyle();
                cellStyle.DataFormat = format;
                cellStyle.IsLocked = style.Locked;
                cellStyle.VerticalAlignment = style.VAlign;
                cellStyle.BorderLeft = (BorderStyle)style.Lines[(int)BorderType.LeftBorder];
                cellStyle.BorderRight = (BorderStyle)style.Lines[(int)BorderType.RightBorder];
                cellStyle.BorderTop = (BorderStyle)style.Lines[(int)BorderType.TopBorder];
                cellStyle.BorderBottom = (BorderStyle)style.Lines[(int)BorderType.BottomBorder];
                styles.Add(key, cellStyle);
            }
            return cellStyle;
        }
    }

    /// <summary>
    /// 工作表集合
    /// </summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        readonly Workbook book;
        readonly List<Worksheet> list = new List<Worksheet>();

        internal WorksheetCollection(Workbook book) {
            this.book = book;
        }

        internal Worksheet Wrap(ISheet sheet) {
            Worksheet worksheet = new Worksheet(book, sheet);
            list.Add(worksheet);
            return worksheet;
        }

        public Worksheet this[int index] {
            get { return list[index]; }
        }

        /// <summary>
        /// 按表名（不分大小写）取工作表，没有则为 null
        /// </summary>
        public Worksheet this[string name] {
            get { return list.Find(w => string.Equals(w.Name, name, System.StringComparison.OrdinalIgnoreCase)); }
        }

        public void Clear() {
            while (book.Book.NumberOfSheets > 0)
                book.Book.RemoveSheetAt(0);
            list.Clear();
        }

        /// <summary>
        /// 加一张名为 SheetN 的工作表，返回它的索引
        /// </summary>
        public int Add() {
            int n = list.Count + 1;
            while (book.Book.GetSheet("Sheet" + n) != null)
                n++;
            Add("Sheet" + n);
            return list.Count - 1;
        }

        public Worksheet Add(string name) {
            return Wrap(book.Book.CreateSheet(name));
        }

        public IEnumerator<Worksheet> GetEnumerator() {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return list.GetEnumerator();
        }
    }
}
