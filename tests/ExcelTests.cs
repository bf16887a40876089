/*
 * Round-trip tests for the Excel import/export layer. Classes marked with ExcelSheet and
 * ExcelColumn attributes are exported to temporary .xls files and read back through the same
 * IExcelImportExport, through the OLE DB Jet reader, or through NPOI. Sheet names come from
 * ExcelSheet unless a custom IExcelColumnMng supplies them. The later tests write workbooks
 * directly with Aspose.Cells to check header borders, cell locking, data validations and how a
 * blank header cell reads back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using TorsaRen.ExcelImportExport;
using TorsaRen.ExcelImportExportImpl_Aspose;
using TorsaRen.Extend.DB;
using Xunit;

namespace SimpleVC.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Sequence fixes the export column order. The boolean column writes the text 是 or 否 rather
        /// than a bool.
        /// </summary>
        [ExcelSheet("学生")]
        public class Student
        {
            [ExcelColumn(Title = "姓名", Sequence = 1)]
            public string Name { get; set; }
            [ExcelColumn(Title = "编号", Sequence = 2)]
            public long Id { get; set; }
            [ExcelColumn(Title = "成绩", Sequence = 3)]
            public double Score { get; set; }
            [ExcelColumn(Title = "入学", Sequence = 4)]
            public DateTime Enrolled { get; set; }
            [ExcelColumnBoolean(Title = "住校", Sequence = 5, TrueString = "是", FalseString = "否")]
            public bool Boarder { get; set; }
        }

        // Same sheet, columns in another order: import maps by title, not by position.
        [ExcelSheet("学生")]
        public class StudentByTitle
        {
            /// <summary>
            /// Boarder is a string here, so the 是/否 text written for the bool column comes back as
            /// raw text.
            /// </summary>
            [ExcelColumn(Title = "住校")]
            public string Boarder { get; set; }
            [ExcelColumn(Title = "编号")]
            public long Id { get; set; }
            [ExcelColumn(Title = "姓名")]
            public string Name { get; set; }
        }

        [ExcelSheet("教师")]
        public class Teacher
        {
            [ExcelColumn(Title = "姓名")]
            public string Name { get; set; }
        }

        public enum Term { 上学期, 下学期 }

        [ExcelSheet("名单")]
        public class Roll
        {
            /// <summary>
            /// Nullable, so a row with no value in this column can read back as null.
            /// </summary>
            [ExcelColumn(Title = "班号")]
            public int? SquadNo { get; set; }
            [ExcelColumn(Title = "座号")]
            public short Seat { get; set; }
            [ExcelColumn(Title = "学期")]
            public Term Term { get; set; }
        }

        // Names each type's sheet with a prefix, as a column manager other than the attribute's may.
        class PrefixColumnMng : IExcelColumnMng
        {
            readonly IExcelColumnMng inner = new ExcelColumnMngImpl();
            /// <summary>
            /// Prefixes the attribute's sheet name. The missing-sheet test expects this prefixed
            /// name in its error text.
            /// </summary>
            public string GetSheetName(Type type) { return "2024" + inner.GetSheetName(type); }
            public IList<ExcelColumnAndPropertyMap> ListClmPropertyMap(Type type) { return inner.ListClmPropertyMap(type); }
            public string GetClmTitle<T>(string propertyName) { return inner.GetClmTitle<T>(propertyName); }
        }

        static string TempFile() {
            // A fresh name per call keeps tests from sharing a workbook.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
        }

        [Fact]
        public void ExportPlane_ImportPlane_RoundTrip() {
            string file = TempFile();
            IExcelImportExport excel = new ExcelImportExportImpl();
            // Includes seconds, so the Enrolled check shows that the time of day survives as well
            // as the date.
            DateTime when = new DateTime(2024, 3, 5, 8, 9, 10);
            // The 13-digit Id is beyond int range, and 92.5 has a fraction, so both must come back
            // without loss.
            var rows = new List<Student> {
                new Student { Name = "张三", Id = 1234567890123, Score = 92.5, Enrolled = when, Boarder = true },
                new Student { Name = "李四", Id = 2, Score = 60, Enrolled = when.AddDays(1), Boarder = false },
            };
            // Key carries the success flag here. The imports put their data in Key and a message
            // in Text.
            Assert.True(excel.ExportPlane(file, rows).Key);

            var back = excel.ImportPlane<Student>(file);
            Assert.Equal(2, back.Key.Count);
            Assert.Equal("张三", back.Key[0].Name);
            Assert.Equal(1234567890123, back.Key[0].Id);
            Assert.Equal(92.5, back.Key[0].Score);
            Assert.Equal(when, back.Key[0].Enrolled);
            Assert.True(back.Key[0].Boarder);
            Assert.False(back.Key[1].Boarder);

            // Reads the same file through the class whose columns are in another order, with
            // Boarder typed as string.
            var byTitle = excel.ImportPlane<StudentByTitle>(file).Key;
            Assert.Equal("李四", byTitle[1].Name);
            Assert.Equal(2, byTitle[1].Id);
            Assert.Equal("否", byTitle[1].Boarder);
        }

        [Fact]
        public void ExportHeterogeneity_WritesOneSheetPerType() {
            string file = TempFile();
            IExcelImportExport excel = new ExcelImportExportImpl();
            var lists = new List<IList> {
                new List<Student> { new Student { Name = "张三", Id = 1 } },
                new List<Teacher> { new Teacher { Name = "王老师" }, new Teacher { Name = "赵老师" } },
            };
            Assert.True(excel.ExportHeterogeneity(file, lists).Key);

            // Jet reports sheet names with a trailing $, and they appear in the order the lists
            // were given.
            var sheets = MicrosoftOledbXls.ListExcelSheets_Jet(file).Key;
            Assert.Equal(new[] { "学生$", "教师$" }, new[] { sheets[0].TABLE_NAME, sheets[1].TABLE_NAME });
            // Results come back in the order of the requested types, not the sheet order, so
            // Teacher is at index 0.
            var back = excel.ImportHeterogeneity(file, new List<Type> { typeof(Teacher), typeof(Student) }).Key;
            Assert.Equal("赵老师", ((IList<Teacher>)back[0])[1].Name);
            Assert.Equal("张三", ((IList<Student>)back[1])[0].Name);
        }

        [Fact]
        public void ImportPlane_ConvertsNullableShortAndEnumProperties() {
            string file = TempFile();
            IExcelImportExport excel = new ExcelImportExportImpl();
            // The second row leaves SquadNo unset and Term at its default.
            Assert.True(excel.ExportPlane(file, new List<Roll> {
                new Roll { SquadNo = 3, Seat = 12, Term = Term.下学期 }, new Roll { Seat = 1 } }).Key);

            var back = excel.ImportPlane<Roll>(file).Key;
            Assert.Equal(3, back[0].SquadNo);
            Assert.Equal((short)12, back[0].Seat);
            Assert.Equal(Term.下学期, back[0].Term);
            // The unset nullable cell reads back as null rather than 0.
            Assert.Null(back[1].SquadNo);
        }

        [Fact]
        public void ImportHeterogeneity_ReadsColumnMngSheetNames_ReportsMissingSheet() {
            string file = TempFile();
            // The same column manager names the sheet on export and finds it on import.
            IExcelImportExport excel = new ExcelImportExportImpl(new PrefixColumnMng());
            Assert.True(excel.ExportPlane(file, new List<Teacher> { new Teacher { Name = "王老师" } }).Key);

            var back = excel.ImportHeterogeneity(file, new List<Type> { typeof(Teacher) }).Key;
            Assert.Equal("王老师", ((IList<Teacher>)back[0])[0].Name);
            // No sheet was written for Student, so the whole import fails: Key is null and Text
            // names the missing sheet.
            var missing = excel.ImportHeterogeneity(file, new List<Type> { typeof(Teacher), typeof(Student) });
            Assert.Null(missing.Key);
            Assert.Contains("2024学生", missing.Text);
        }

        [Fact]
        public void CreateTempletPlane_WritesHeaderRow() {
            string file = TempFile();
            // A template holds the header row only.
            Assert.True(new ExcelImportExportImpl().CreateTempletPlane<Student>(file).Key);

            DataTable table = MicrosoftOledbXls.LoadExcelData_Jet(file, "学生$").Key;
            Assert.Equal(0, table.Rows.Count);
            // The titles come out in Sequence order.
            Assert.Equal(new[] { "姓名", "编号", "成绩", "入学", "住校" },
                new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName,
                    table.Columns[3].ColumnName, table.Columns[4].ColumnName });
        }

        [Fact]
        public void BindToExcel_DataSetToExcel_WritesEachTable() {
            string file = TempFile();
            DataSet data = new DataSet();
            foreach (string name in new[] { "年级", "班级" }) {
                DataTable table = data.Tables.Add(name);
                table.Columns.Add("名称");
                table.Columns.Add("人数", typeof(int));
                table.Rows.Add(name + "一", 40);
            }
            // Each DataTable becomes a sheet named after the table.
            Assert.True(new BindToExcelImpl().DataSetToExcel(data, file).Key);

            foreach (string name in new[] { "年级", "班级" }) {
                DataTable table = MicrosoftOledbXls.LoadExcelData_Jet(file, name + "$").Key;
                Assert.Equal(name + "一", table.Rows[0]["名称"]);
                // The int column reads back as the text "40" through the Jet reader.
                Assert.Equal("40", table.Rows[0]["人数"]);
            }
        }

        [Fact]
        public void BindToExcel_ArrayToExcel_WritesGridToSheet1() {
            string file = TempFile();
            // The array's first row becomes the header row, on a sheet named Sheet1.
            Assert.True(new BindToExcelImpl().ArrayToExcel(new[,] { { "名称", "人数" }, { "一班", "40" } }, file).Key);

            DataTable table = MicrosoftOledbXls.LoadExcelData_Jet(file, "Sheet1$").Key;
            Assert.Equal("40", table.Rows[0]["人数"]);
        }

        [Fact]
        public void ExcelOperate_BordersHeader_LocksColumnAndRange_BoundsValidations() {
            string file = TempFile();
            Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
            // Both sheets get the same calls, one through the static ExcelOperate helpers and one
            // through ExcelOperateImpl, so a single loop checks both.
            Aspose.Cells.Worksheet byStatic = book.Worksheets[0], byImpl = book.Worksheets[book.Worksheets.Add()];
            // Row 0 holds headers 列0 to 列4 and rows 1 to 5 hold the row number, which gives a 6 ×
            // 5 block.
            foreach (Aspose.Cells.Worksheet sheet in book.Worksheets)
                for (int r = 0; r <= 5; r++)
                    for (int c = 0; c < 5; c++)
                        sheet.Cells[r, c].PutValue(r == 0 ? "列" + c : (object)r);
            // Only the static sheet gets SetStyle, yet the loop below expects the same thin header
            // border on both sheets.
            ExcelOperate.SetStyle(byStatic);
            ExcelOperate.LockRange(byStatic, 2, 1, 3, 2);
            // Produces the 1..100 whole-number rule that the loop reads back first.
            ExcelOperate.SetColumnInt32(byStatic, 1, 1, 100);
            ExcelOperate.SetColumnFloat(byStatic, 2);
            ExcelOperate.SetColumnDate(byStatic, 3);
            ExcelOperateImpl operate = new ExcelOperateImpl(byImpl, 5, 5);
            operate.LockColumn(byImpl, 4);
            operate.LockRange(byImpl, 2, 1, 3, 2);
            operate.SetColumnInt32(byImpl, 1, 1, 100);
            operate.SetColumnFloat(byImpl, 2);
            operate.SetColumnDate(byImpl, 3);
            book.Save(file);

            // NPOI reads the saved file independently of the library that wrote it.
            NPOI.HSSF.UserModel.HSSFWorkbook saved;
            using (FileStream stream = File.OpenRead(file))
                saved = new NPOI.HSSF.UserModel.HSSFWorkbook(stream);
            for (int i = 0; i < 2; i++) {
                NPOI.SS.UserModel.ISheet sheet = saved.GetSheetAt(i);
                Assert.Equal(NPOI.SS.UserModel.BorderStyle.Thin, sheet.GetRow(0).GetCell(4).CellStyle.BorderBottom);
                // LockRange(2, 1, 3, 2) locks rows 2-3 of columns 1-2 only
                Assert.True(sheet.GetRow(3).GetCell(2).CellStyle.IsLocked);
                Assert.False(sheet.GetRow(4).GetCell(1).CellStyle.IsLocked);
                // each rule has both bounds; the float rule spans Excel's whole range (about ±1E+308)
                var rules = new List<string>();
                foreach (NPOI.SS.UserModel.IDataValidation rule in sheet.GetDataValidations()) {
                    // The date rule's bounds are formulas and the numeric rules' bounds are
                    // values, so each side is formatted from whichever is set. G3 keeps the
                    // numbers short enough to compare as text.
                    var bounds = (NPOI.HSSF.UserModel.DVConstraint)rule.ValidationConstraint;
                    rules.Add((bounds.Formula1 ?? bounds.Value1.ToString("G3")) + ".." + (bounds.Formula2 ?? bounds.Value2.ToString("G3")));
                }
                Assert.Equal(new[] { "1..100", "-1E+308..1E+308",
                    "DATE(1900,1,1)..DATE(9999,12,31)" }, rules);
            }
            // LockColumn(4) locks column 4, not column 0
            Assert.True(saved.GetSheetAt(1).GetRow(5).GetCell(4).CellStyle.IsLocked);
            Assert.False(saved.GetSheetAt(1).GetRow(5).GetCell(0).CellStyle.IsLocked);
        }

        [Fact]
        public void BlankHeaderCell_ReadsAsFNamed() {
            string file = TempFile();
            Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
            Aspose.Cells.Worksheet sheet = book.Worksheets[0];
            sheet.Cells[0, 0].PutValue("A");
            sheet.Cells[0, 2].PutValue("C");
            // Column 1 has no header text, so Jet names it F2 from its 1-based position. Column 0
            // has no data under A, which reads as DBNull.
            sheet.Cells[1, 1].PutValue(7);
            sheet.Cells[1, 2].PutValue("x");
            book.Save(file);

            DataTable table = MicrosoftOledbXls.LoadExcelData_Jet(file, sheet.Name + "$").Key;
            Assert.Equal(new[] { "A", "F2", "C" },
                new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
            Assert.Equal(DBNull.Value, table.Rows[0]["A"]);
            Assert.Equal("7", table.Rows[0]["F2"]);
            // A missing sheet, or a file that does not exist, yields a null Key.
            Assert.Null(MicrosoftOledbXls.LoadExcelData_Jet(file, "无此表$").Key);
            Assert.Null(MicrosoftOledbXls.ListExcelSheets_Jet(file + ".none").Key);
        }
    }
}
