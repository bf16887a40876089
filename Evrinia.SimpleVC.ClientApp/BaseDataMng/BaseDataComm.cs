/*
 * Static helpers move base data (classrooms, courses, squads, teachers and grades) between .xls
 * workbooks and the client business logic, and add names typed in by the user. Exports wrap each
 * entity in its row type and hand the list to WinFmApp.ExcelImportExport. Imports read rows, trim
 * names and upsert each row by name against the list the matching manager returns, stamping new
 * records with the current solution's AutoId. The Import and Export methods return null when the
 * user cancels the file dialog, and a false KeyText carrying the error text when reading or
 * writing fails.
 */
using System.Collections.Generic;
using Evrinia.SimpleVC.WSAdapter;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using Evrinia.SimpleVC.ClientApp;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 处理基础数据的通用功能。
    /// </summary>
    static class BaseDataComm
    {
        /// <summary>
        /// 向导：逐行新增，跳过空行与已有的名称；某行失败时提示并返回 false，已新增的名称再次确定时跳过
        /// </summary>
        internal static bool AddNames<T>(string[] lines, IEnumerable<string> existing, System.Func<string, KeyText<T>> add) where T : class
        {
            // The set is seeded with the existing names and grows as lines are added, so it skips
            // names already present and also duplicates within the input itself.
            var names = new HashSet<string>(existing);
            int n = 0;
            foreach (string line in lines)
            {
                // Each line is trimmed first, so whitespace-only lines become empty and " A" and
                // "A" count as the same name.
                string name = line.Trim();
                // Skipped lines are not counted. For example, with lines {" A", "A", ""} and no
                // existing names, the callback runs once and n ends at 1.
                if (name.Length == 0 || names.Contains(name))
                    continue;
                var kt = add(name);
                // The callback signals failure with a null Key and puts the message in Text. The
                // loop stops at the first failure, so later lines are not tried, records added
                // before it stay added, and the success count is not shown.
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新增 " + name + " 失败，信息：" + kt.Text);
                    return false;
                }
                names.Add(name);
                n += 1;
            }
            // n counts only the names this call actually added, not the skipped lines.
            ExUI.ShowInfo("成功新增：" + n);
            return true;
        }

        #region 导入导出班级、课程、班级分组、老师

        internal static KeyText<bool> ImportClassroom()
        {
            // An empty or null path means the user cancelled. Returning null rather than a false
            // KeyText lets callers tell a cancel apart from a failed import.
            string fileName = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Empty, string.Empty);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            // A null Key means the workbook could not be read into EtpClassroom rows, and Text
            // holds the reason.
            var result = WinFmApp.ExcelImportExport.ImportPlane<EtpClassroom>(fileName);
            if (result.Key == null) { return new KeyText<bool>(false, result.Text); }

            // The list overload below does the actual upsert against the current classroom list.
            return ImportClassroom(result.Key);
        }
        internal static KeyText<bool> ExportClassroom(IList<EnVCClassroom> values, string defaultFileName)
        {
            // defaultFileName is offered as the suggested name in the save dialog.
            var fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", defaultFileName, null);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            var list = new List<EtpClassroom>();
            // Each entity is exposed to the exporter through the row type's Value property, so the
            // column layout comes from EtpClassroom.
            foreach (var value in values) { list.Add(new EtpClassroom { Value = value }); }

            var result = WinFmApp.ExcelImportExport.ExportPlane(fileName, list);
            // The success message reports values.Count, the number of entities passed in.
            if (result.Key) { return new KeyText<bool>(true, "导出数据 " + values.Count + "行到文件：" + fileName); }

            return new KeyText<bool>(false, result.Text);
        }

        internal static KeyText<bool> ImportCourse()
        {
            string fileName = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Empty, string.Empty);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            // This uses the same flow as the classroom import, with EtpCourse as the row type and
            // the course manager doing the upsert.
            var result = WinFmApp.ExcelImportExport.ImportPlane<EtpCourse>(fileName);
            if (result.Key == null) { return new KeyText<bool>(false, result.Text); }

            return ImportCourse(result.Key);
        }
        internal static KeyText<bool> ExportCourse(IList<EnVCCourse> values, string defaultFileName)
        {
            var fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", defaultFileName, null);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            var list = new List<EtpCourse>();
            foreach (var value in values) { list.Add(new EtpCourse { Value = value }); }

            var result = WinFmApp.ExcelImportExport.ExportPlane(fileName, list);
            if (result.Key) { return new KeyText<bool>(true, "导出数据 " + values.Count + "行到文件：" + fileName); }

            return new KeyText<bool>(false, result.Text);
        }

        internal static KeyText<bool> ImportSquad()
        {
            string fileName = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Empty, string.Empty);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            // Squad rows also carry a grade name. The list overload creates any missing grades
            // before it writes the squads.
            var result = WinFmApp.ExcelImportExport.ImportPlane<EtpSquad>(fileName);
            if (result.Key == null) { return new KeyText<bool>(false, result.Text); }

            return ImportSquad(result.Key);
        }
        internal static KeyText<bool> ExportSquad(IList<EnVCSquadExView> values, string defaultFileName)
        {
            var fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", defaultFileName, null);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            var list = new List<EtpSquad>();
            foreach (var value in values) { list.Add(new EtpSquad { Value = value }); }

            var result = WinFmApp.ExcelImportExport.ExportPlane(fileName, list);
            if (result.Key) { return new KeyText<bool>(true, "导出数据 " + values.Count + "行到文件：" + fileName); }

            return new KeyText<bool>(false, result.Text);
        }

        internal static KeyText<bool> ImportTeacher()
        {
            string fileName = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Empty, string.Empty);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            // This uses the same read-then-upsert flow, with teacher rows matched to existing
            // teachers by name.
            var result = WinFmApp.ExcelImportExport.ImportPlane<EtpTeacher>(fileName);
            if (result.Key == null) { return new KeyText<bool>(false, result.Text); }

            return ImportTeacher(result.Key);
        }
        internal static KeyText<bool> ExportTeacher(IList<EnVCTeacher> values, string defaultFileName)
        {
            var fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", defaultFileName, null);
            if (string.IsNullOrEmpty(fileName)) { return null; }

            var list = new List<EtpTeacher>();
            foreach (var value in values) { list.Add(new EtpTeacher { Value = value }); }

            var result = WinFmApp.ExcelImportExport.ExportPlane(fileName, list);
            if (result.Key) { return new KeyText<bool>(true, "导出数据 " + values.Count + "行到文件：" + fileName); }

            return new KeyText<bool>(false, result.Text);
        }

        internal static KeyText<bool> ImportClassroom(IList<EtpClassroom> values)
        {
            // Existing classrooms are keyed by Name, and the name is the only key used to decide
            // between adding and modifying.
            var dict = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.ListClassroom(), x => x.Name);
            var n = 0;
            foreach (var etp in values)
            {
                // The row's name is trimmed in place. Rows whose name is empty after trimming are
                // skipped silently but still count toward the total in the result text.
                etp.Name = etp.Name.SafeTrim();
                if (!string.IsNullOrEmpty(etp.Name))
                {
                    #region 可以导入
                    // IsShare is true only when the type text is exactly "共享场地". Any other text,
                    // including null, gives false.
                    var value = new EnVCClassroom
                    {
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                        Name = etp.Name,
                        Sequence = etp.Sequence,
                        IsShare = (etp.TheTypeText == "共享场地")
                    };
                    // A name that already exists is modified with the existing AutoId and is not
                    // counted in n. For example, 5 rows with 2 existing names and 1 blank give
                    // "总数据行：5, 成功导入：2".
                    if (dict.ContainsKey(value.Name))
                    {
                        value.AutoId = dict[value.Name].AutoId;
                        WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.ModifyClassroom(value);
                    }
                    else
                    {
                        // The new record goes into the dictionary, so a later row in the same file
                        // with the same name modifies the record just added instead of adding a
                        // second one.
                        dict.Add(value.Name, WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.AddClassroom(value).Key);
                        n += 1;
                    }
                    #endregion
                }
            }
            // The method always returns true. Failures reported by AddClassroom or ModifyClassroom
            // are not reflected in this result.
            return new KeyText<bool>(true, "总数据行：" + values.Count + ", 成功导入：" + n);
        }
        internal static KeyText<bool> ImportCourse(IList<EtpCourse> values)
        {
            // Courses are matched by trimmed name in the same way as classrooms, and only newly
            // added courses are counted.
            var dict = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.ListCourse(), x => x.Name);
            var n = 0;
            foreach (var etp in values)
            {
                etp.Name = etp.Name.SafeTrim();
                if (!string.IsNullOrEmpty(etp.Name))
                {
                    #region 可以导入
                    var value = new EnVCCourse
                    {
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                        Name = etp.Name,
                        ShortName = etp.ShortName,
                        Sequence = etp.Sequence
                    };
                    if (dict.ContainsKey(value.Name))
                    {
                        value.AutoId = dict[value.Name].AutoId;
                        WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.ModifyCourse(value);
                    }
                    else
                    {
                        dict.Add(value.Name, WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.AddCourse(value).Key);
                        n += 1;
                    }
                    #endregion
                }
            }
            return new KeyText<bool>(true, "总数据行：" + values.Count + ", 成功导入：" + n);
        }

        internal static KeyText<bool> ImportGrade(IList<EnVCGrade> values)
        {
            // Grades are only ensured to exist. A grade that is already present is neither
            // modified nor counted.
            var dict = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade(), x => x.Name);
            foreach (var value in values)
            {
                value.Name = value.Name.SafeTrim();
                value.Sequence = value.Sequence.SafeTrim();
                if (!string.IsNullOrEmpty(value.Name))
                {
                    //确保年级存在
                    if (!dict.ContainsKey(value.Name))
                    {
                        var grade = WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.AddGrade(new EnVCGrade { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, Name = value.Name }).Key;
                        // The key is the name of the grade that AddGrade returned, so further rows
                        // with the same name are skipped.
                        dict.Add(grade.Name, grade);
                    }
                }
            }
            // The result is always true and has no message text.
            return new KeyText<bool>(true);
        }
        internal static KeyText<bool> ImportSquad(IList<EtpSquad> values)
        {
            #region 确保让年级先存在
            // This loop trims each squad name and grade name in place. It is the only place
            // etp.Name is trimmed, and the loop below relies on that.
            var grades = new List<EnVCGrade>();
            foreach (var etp in values)
            {
                etp.Name = etp.Name.SafeTrim();
                etp.GradeName = etp.GradeName.SafeTrim();
                // Rows with an empty grade name are passed along too, and ImportGrade skips them.
                grades.Add(new EnVCGrade { Name = etp.GradeName });
            }
            // A false grade result is returned before any squad is written.
            var gradeResult = ImportGrade(grades);
            if (!gradeResult.Key) { return gradeResult; }
            #endregion

            var dict = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.ListSquad(), x => x.Name);
            // The grade list is read again after ImportGrade, so grades created just now can be
            // found by name at the GradeId lookup below.
            var dictGrade = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade(), x => x.Name);
            var n = 0;
            foreach (var etp in values)
            {
                if (!string.IsNullOrEmpty(etp.Name))
                {
                    #region 可以导入
                    var value = new EnVCSquad
                    {
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                        Name = etp.Name,
                        ShortName = etp.ShortName,
                        Sequence = etp.Sequence
                    };
                    // Squads with no grade name keep the default GradeId.
                    if (!string.IsNullOrEmpty(etp.GradeName))
                    {
                        // Every non-empty grade name is expected to be present here, because
                        // ImportGrade created any grade that was missing.
                        value.GradeId = dictGrade[etp.GradeName].AutoId;
                    }

                    // Squads are matched to existing squads by trimmed name: an existing name is
                    // modified, and a new one is added and counted.
                    if (dict.ContainsKey(value.Name))
                    {
                        value.AutoId = dict[value.Name].AutoId;
                        WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.ModifySquad(value);
                    }
                    else
                    {
                        dict.Add(value.Name, WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.AddSquad(value).Key);
                        n += 1;
                    }
                    #endregion
                }
            }
            return new KeyText<bool>(true, "总数据行：" + values.Count + ", 成功导入：" + n);
        }

        internal static KeyText<bool> ImportTeacher(IList<EtpTeacher> values)
        {
            // Teachers are upserted by trimmed name in the same way. MainCourse is copied as it
            // is, without any check against existing courses.
            var dict = SGLinq.ToDictionary(WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.ListTeacher(), x => x.Name);
            var n = 0;
            foreach (var etp in values)
            {
                etp.Name = etp.Name.SafeTrim();
                if (!string.IsNullOrEmpty(etp.Name))
                {
                    #region 可以导入
                    var value = new EnVCTeacher
                    {
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                        Name = etp.Name,
                        MainCourse = etp.MainCourse,
                        Sequence = etp.Sequence
                    };
                    if (dict.ContainsKey(value.Name))
                    {
                        value.AutoId = dict[value.Name].AutoId;
                        WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.ModifyTeacher(value);
                    }
                    else
                    {
                        dict.Add(value.Name, WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.AddTeacher(value).Key);
                        n += 1;
                    }
                    #endregion
                }
            }
            return new KeyText<bool>(true, "总数据行：" + values.Count + ", 成功导入：" + n);
        }

        /// <summary>
        /// 基础数据导入：读基础数据导出那样的工作簿（班级、教师、科目、场地四页），各页按名称新增或修改，班级连同其年级；提示各页的行数
        /// </summary>
        internal static void ImportBaseData()
        {
            string fileName = ExIO.GetOpenFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", string.Empty, string.Empty);
            if (string.IsNullOrEmpty(fileName)) { return; }

            var excel = WinFmApp.ExcelImportExport;
            // The type list tells the importer which row types to read from the workbook.
            // FindTList later picks out the rows of each type from result.Key.
            var result = excel.ImportHeterogeneity(fileName, new List<System.Type> { typeof(EtpSquad), typeof(EtpTeacher), typeof(EtpCourse), typeof(EtpClassroom) });
            if (result.Key == null)
            {
                ExUI.ShowErrInfo("导入基础数据失败，信息：" + result.Text);
                return;
            }
            // The four imports run in order: squads, teachers, courses, classrooms. Each one's
            // Text, with its row total and number of new records, is joined into a single message.
            ExUI.ShowInfo("导入基础数据成功，信息：\r\n班级 " + ImportSquad(excel.FindTList<EtpSquad>(result.Key)).Text
                + "\r\n教师 " + ImportTeacher(excel.FindTList<EtpTeacher>(result.Key)).Text
                + "\r\n科目 " + ImportCourse(excel.FindTList<EtpCourse>(result.Key)).Text
                + "\r\n场地 " + ImportClassroom(excel.FindTList<EtpClassroom>(result.Key)).Text);
        }

        /// <summary>
        /// The method builds a short display list of names. Null or empty input gives null.
        /// </summary>
        public static string GetBaseDataNameList<T>(IList<T> values) where T : IViewEntity
        {
            if (values == null || values.Count == 0) { return null; }
            string result = values[0].Name;
            for (int i = 1; i < values.Count; i++)
            {
                // Only the first three names are joined. From the fourth on, the total count is
                // appended instead. For example, A, B, C, D gives "A, B, C,...等(4)", while exactly
                // three names give "A, B, C".
                if (i >= 3)
                {
                    result = result + ",...等(" + values.Count + ")";
                    break;
                }
                else
                {
                    result = result + ", " + values[i].Name;
                }
            }
            return result;
        }

        #endregion 导入导出班级、课程、班级分组、老师
    }
}
