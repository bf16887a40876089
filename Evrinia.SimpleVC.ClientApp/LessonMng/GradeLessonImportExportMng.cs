/*
 * Builds a two-sheet DataSet for export or as an empty template, and reads the same two sheets
 * from an Excel file back into grade lesson counts, squad course teachers and homeroom teachers.
 * Build lays out matching course columns in both tables; BuildExportData then fills one row per
 * grade and one per squad. Import is a stateful sequence on an instance: LoadData fills
 * SourceDataSet, CheckSourceData parses both sheets into item lists and resolves them against
 * existing base data through MatchSourceData, and Import writes only after a successful check.
 * Entities not yet in the system collect in ImportBaseDataList and are created first by
 * ImportBaseData, after which ids still 0 are resolved by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.ClientApp.BaseDataMng;
using TorsaRen.Extend;
using TorsaRen.Extend.DB;

using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 年级科目课时与班级科目教师的导入与导出
    /// </summary>
    public class GradeLessonImportExportMng
    {

        /// <summary>
        /// 年级科目课时表单名
        /// </summary>
        public const string GradeCorseActCount = "年级_年级专业科目课时";

        /// <summary>
        /// 班级科目教师表单名
        /// </summary>
        public const string SquadCorseTeacher = "班级科目教师";




        /// <summary>
        /// 生成导出数据文件
        /// </summary>
        public static System.Data.DataSet BuildExportData()
        {
            // courseList fixes the order of the course columns. Build and both fill loops index it
            // the same way, so column 2 + i of the first table and column 5 + i of the second both
            // belong to courseList[i].
            var courseList = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.ListCourse();

            // 步骤1：生成表结构
            System.Data.DataSet ds = Build(courseList);
            // The indexes follow the order in which Build adds the tables: grade counts first,
            // squad teachers second.
            System.Data.DataTable tbGCA = ds.Tables[0];
            System.Data.DataTable tbSCT = ds.Tables[1];


            // 生成数据 
            var gradeLessonList = ClientApp.WinFmApp.ClientBizLogic.LessonMng.ListGradeLesson();

            // Every grade gets a row, even one with no stored lessons, whose course cells are then
            // all 0.
            foreach (var grade in ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachGrade())
            {
                DataRow row = tbGCA.NewRow();
                // Columns 0 and 1 are the fixed grade name and sequence headers; the course
                // columns start at index 2.
                row[0] = grade.Name;
                row[1] = grade.Sequence;

                // Each grade-course pair is found by a linear search of gradeLessonList, so the
                // work grows with grades times courses times stored lessons.
                for (int i = 0; i < courseList.Count; i++)
                {
                    var course = courseList[i];
                    // Only the first stored lesson for the pair is read, so a second record for
                    // the same grade and course would not show.
                    var gl = gradeLessonList.FirstOrDefault(x=>x.GradeId == grade.AutoId && x.CourseId == course.AutoId);
                    // A grade-course pair with no stored lesson is exported as 0.
                    row[2 + i] = gl== null? 0 : gl.LessonActCount;
                }

                tbGCA.Rows.Add(row);
            }


            //----------------------
            var squadList = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachSquad().Where(x=>x.GradeId !=0);
            // Only Squad1Id, Course1Id and Teacher1Id of these lessons are read here.
            var lsnList = ClientApp.WinFmApp.ClientBizLogic.LessonMng.ListCommonLsn();
            // Grades form the outer loop, so squad rows come out grouped by grade in the order
            // EachGrade returns. Squads with GradeId 0 were filtered out above and get no row.
            foreach (var grade in ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachGrade())
                foreach (var squad in squadList.Where(x => x.GradeId == grade.AutoId))
                {
                    // Columns 0 to 4 are grade name, grade sequence, squad name, squad sequence
                    // and homeroom teacher; course columns start at index 5.
                    DataRow row = tbSCT.NewRow();
                    row[0] = grade.Name;
                    row[1] = grade.Sequence;
                    row[2] = squad.Name;
                    row[3] = squad.Sequence;
                    // The homeroom teacher is fetched once per squad, before the course loop.
                    var tch = ClientApp.WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(squad);
                    // A squad with no homeroom teacher gets an empty cell.
                    row[4] = tch == null ? null : tch.Name;

                    // Same course order as the first table, so a course header sits over the same
                    // course in both sheets.
                    for (int i = 0; i < courseList.Count; i++)
                    {
                        var course = courseList[i];
                        var lsn = lsnList.FirstOrDefault(x => x.Squad1Id == squad.AutoId && x.Course1Id == course.AutoId);
                        // The cell stays empty when no lesson exists for the squad and course or
                        // its Teacher1Id is 0 or below; on import such a cell is read back as a
                        // blank teacher name.
                        if (lsn != null && lsn.Teacher1Id > 0)
                            row[5 + i] = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(lsn.Teacher1Id).Name; 
                    }

                    // Rows are added only after every course cell is set.
                    tbSCT.Rows.Add(row);
                }


            // The tables carry the two constant names, the same prefixes LoadData searches for
            // among the sheets.
            return ds;
        }


        /// <summary>
        /// Both tables begin with the grade columns. Course columns follow in the same order: int
        /// counts in the first table, teacher names as strings in the second.
        /// </summary>
        private static System.Data.DataSet Build(IList<EnVCCourse> courseList)
        {
            // The DataSet is new on every call, so export and template output share no state.
            System.Data.DataSet ds = new System.Data.DataSet();


            // 第一级数据
            System.Data.DataTable tbGCA = new System.Data.DataTable();
            // The table names are the constants that LoadData and CheckSourceData look for when
            // reading a file back.
            tbGCA.TableName = GradeCorseActCount;
            ds.Tables.Add(tbGCA);

            // 第二级数据
            System.Data.DataTable tbSCT = new System.Data.DataTable();
            tbSCT.TableName = SquadCorseTeacher;
            // Adding the grade table first makes it Tables[0] and the squad table Tables[1], which
            // BuildExportData relies on.
            ds.Tables.Add(tbSCT);


            // These header strings must match the ones BuildGradeCorseActCountData and
            // BuildSquadCorseTeacherData search for; changing one side alone breaks import.
            tbGCA.Columns.Add(new System.Data.DataColumn("年级_年级专业", typeof(string)));
            // The sequence column is typed as string even though grade Sequence values are written
            // into it.
            tbGCA.Columns.Add(new System.Data.DataColumn("年级次序", typeof(string)));

            // The squad table repeats the two grade headers so each squad row names its grade on
            // its own.
            tbSCT.Columns.Add(new System.Data.DataColumn("年级_年级专业", typeof(string)));
            tbSCT.Columns.Add(new System.Data.DataColumn("年级次序", typeof(string)));
            tbSCT.Columns.Add(new System.Data.DataColumn("班级全称", typeof(string)));
            tbSCT.Columns.Add(new System.Data.DataColumn("班级次序", typeof(string)));
            tbSCT.Columns.Add(new System.Data.DataColumn("班主任", typeof(string)));


            // The set starts with every fixed header from both tables, so a course named like one
            // of them, such as "班主任", gets renamed below.
            HashSet20<string> set = new HashSet20<string>();
            foreach (System.Data.DataColumn item in tbGCA.Columns)
            {
                set.Add(item.ColumnName);
            }
            // Both tables share the grade headers, so the same names are offered to the set twice.
            foreach (System.Data.DataColumn item in tbSCT.Columns)
            {
                set.Add(item.ColumnName);
            }


            for (int i = 0; i < courseList.Count; i++)
            {
                // Course column names must be unique across both tables and must not clash with
                // the fixed headers. A clashing name gets its list index appended: a second "数学"
                // at index 3 becomes "数学3". On import, the header text is read back as the course
                // name.
                string colName = set.Contains(courseList[i].Name) ? courseList[i].Name + i : courseList[i].Name;
                // The chosen name is added too, so a later course with the same name is also
                // renamed with its own index.
                set.Add(colName);

                // Counts get an int column and teacher names a string column, under the same
                // header in both tables.
                tbGCA.Columns.Add(new System.Data.DataColumn(colName, typeof(int)));
                tbSCT.Columns.Add(new System.Data.DataColumn(colName, typeof(string)));
            }

            return ds;
        }

        /// <summary>
        /// Returns the same two tables as the export, with course columns for the stored courses
        /// and no rows.
        /// </summary>
        public static System.Data.DataSet BuildTempletData()
        {
            // The list from Query is filled in place below before Build reads it.
            var courseList = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.Query(null);
            // With no courses defined, the template uses a default course list.
            if (courseList.Count == 0)
            {
                // Only Name is set on these courses, which is all Build reads to name the columns.
                courseList.Add(new EnVCCourse() { Name = "语文" });
                courseList.Add(new EnVCCourse() { Name = "数学" });
                courseList.Add(new EnVCCourse() { Name = "物理" });
                courseList.Add(new EnVCCourse() { Name = "化学" });
                courseList.Add(new EnVCCourse() { Name = "外语" });
                courseList.Add(new EnVCCourse() { Name = "音乐" });
                courseList.Add(new EnVCCourse() { Name = "体育" });
                courseList.Add(new EnVCCourse() { Name = "美术" });
            }
            return Build(courseList);
        }


        #region 导入

        /// <summary>
        /// 导入数据所在表单
        /// </summary>
        public System.Data.DataSet SourceDataSet { get; private set; }

        /// <summary>
        /// 要导入的第一级数据： 年级科目课时
        /// </summary>
        public IList<ViewGradeLesson_ImportExport> GradeCorseActCountDataList { get; private set; }

        /// <summary>
        /// 要导入的第二级数据： 班级科目教师
        /// </summary>
        public IList<ViewGradeLesson_ImportExportAptTcher> SquadCorseTeacherDataList { get; private set; }

        /// <summary>
        /// 要导入的第二级数据： 年级_专业 班级 教师 科目 数据集合
        /// </summary>
        public IList<ViewEntityCommon> ImportBaseDataList { get; set; }

        /// <summary>
        /// 标志是否通过数据检验
        /// </summary>
        public bool SourceDataIsChecked { get; private set; }

        /// <summary>
        /// 加载数据
        /// </summary>
        public KeyText<bool> LoadData(string fileName)
        {
            // All state is cleared first, so a failed load leaves nothing from an earlier file.
            this.SourceDataSet = null;
            this.SourceDataIsChecked = false;
            this.GradeCorseActCountDataList = null;
            this.SquadCorseTeacherDataList = null;
            this.ImportBaseDataList = null;

            //------------------------
            var excelInfo = MicrosoftOledbXls.ListExcelSheets_Jet(fileName);
            if (excelInfo.Key == null)
                return new KeyText<bool>(false, excelInfo.Text);

            // Sheets are matched by name prefix, since Jet reports sheet names with a trailing
            // "$".
            var sheetInfoA = excelInfo.Key.FirstOrDefault(x => x.TABLE_NAME.StartsWith(GradeCorseActCount));
            // FirstOrDefault takes the first sheet whose name starts with the constant, so a sheet
            // whose name only begins with it may also match.
            var sheetInfoB = excelInfo.Key.FirstOrDefault(x => x.TABLE_NAME.StartsWith(SquadCorseTeacher));
            // Both sheets are required before any data is read.
            if (sheetInfoA == null || sheetInfoB == null)
                return new KeyText<bool>(false, "文件必须包含：年级_年级专业科目课时, 班级科目教师 两个Sheet");

            System.Data.DataTable tableA, tableB;
            // Each sheet is loaded separately, and a failure on either returns its message with
            // SourceDataSet still null.
            var tbT = MicrosoftOledbXls.LoadExcelData_Jet(fileName, sheetInfoA.TABLE_NAME);
            if (tbT.Key == null)
                return new KeyText<bool>(false, tbT.Text);
            tableA = tbT.Key;
            // tbT is reused for the second sheet once the first result has been taken into tableA.
            tbT = MicrosoftOledbXls.LoadExcelData_Jet(fileName, sheetInfoB.TABLE_NAME);
            if (tbT.Key == null)
                return new KeyText<bool>(false, tbT.Text);
            tableB = tbT.Key;


            // A fresh DataSet holds the copies, so the tables are not shared with what the loader
            // returned.
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dtTmp;
            // The tables are copied and renamed to the exact constants, so CheckSourceData can
            // find them by name.
            dtTmp = tableA.Copy();
            dtTmp.TableName = GradeCorseActCount;
            ds.Tables.Add(dtTmp);
            dtTmp = tableB.Copy();
            dtTmp.TableName = SquadCorseTeacher;
            ds.Tables.Add(dtTmp);
            
            // SourceDataSet is set only here, so every early return above leaves it null and
            // CheckSourceData then refuses to run.
            this.SourceDataSet = ds;
            return new KeyText<bool>(true);
        }


        /// <summary>
        /// Parses the grade sheet, then the squad sheet, then matches both; the order matters
        /// because MatchSourceData reads both lists and gives squad rows the counts of the grade
        /// rows. The first failure is returned as is.
        /// </summary>
        public KeyText<bool> CheckSourceData()
        {
            if (this.SourceDataSet == null)
                return new KeyText<bool>(false, "请先装载数据");

            // The check flag and results are reset, so a failed check leaves Import refusing to
            // run.
            this.SourceDataIsChecked = false;
            this.GradeCorseActCountDataList = null;
            this.SquadCorseTeacherDataList = null;
            this.ImportBaseDataList = null;

            //-----------------------

            System.Data.DataTable tableA = this.SourceDataSet.Tables.IndexOf(GradeCorseActCount) >= 0 ? this.SourceDataSet.Tables[GradeCorseActCount] : null;
            System.Data.DataTable tableB = this.SourceDataSet.Tables.IndexOf(SquadCorseTeacher) >= 0 ? this.SourceDataSet.Tables[SquadCorseTeacher] : null;

            if (tableA == null || tableB == null)
                return new KeyText<bool>(false, "导入文件必须包含两页：年级_年级专业科目课时，班级科目教师。请检查页名称是否正确");

            // A failure here returns before the squad sheet is read, leaving
            // SquadCorseTeacherDataList null.
            var kt = this.BuildGradeCorseActCountData(tableA);
            if (!kt.Key)
                return kt;

            kt = this.BuildSquadCorseTeacherData(tableB);
            if (!kt.Key)
                return kt;

            // MatchSourceData fills ids, reasons and ImportBaseDataList on the items that the two
            // build steps just created.
            var ktMatch = this.MatchSourceData();

            // Import checks this flag; it is true only when matching reported success.
            this.SourceDataIsChecked = ktMatch.Key;
            return ktMatch;
        }



        /// <summary>
        /// Flattens the squad sheet into one item per squad row and course column, carrying a grade
        /// name down over blank grade cells. The grade sequence column is found only to keep it out
        /// of the course columns; its values are not read here.
        /// </summary>
        private KeyText<bool> BuildSquadCorseTeacherData(System.Data.DataTable table)
        {
            System.Data.DataColumn colGradeName = table.Columns.IndexOf("年级_年级专业") >= 0 ? table.Columns["年级_年级专业"] : null;
            System.Data.DataColumn colGradeSequence = table.Columns.IndexOf("年级次序") >= 0 ? table.Columns["年级次序"] : null;
            System.Data.DataColumn colSquadName = table.Columns.IndexOf("班级全称") >= 0 ? table.Columns["班级全称"] : null;
            System.Data.DataColumn colSquadSequence = table.Columns.IndexOf("班级次序") >= 0 ? table.Columns["班级次序"] : null;
            System.Data.DataColumn colSquadHeadTeacher = table.Columns.IndexOf("班主任") >= 0 ? table.Columns["班主任"] : null;



            // Only the grade and squad name columns are required. When the sequence or homeroom
            // teacher column is absent, those values are null for every row.
            if (colGradeName == null || colSquadName == null)
                return new KeyText<bool>(false, "年级_年级专业科目课时必须包含列 <年级_年级专业>、<班级全称>");


            // Every column other than the known headers is a course. The header is the course name
            // and each cell holds a teacher name.
            List<System.Data.DataColumn> colCourseList = new List<System.Data.DataColumn>();
            foreach (System.Data.DataColumn dc in table.Columns)
            {
                // Columns are compared as objects; an absent fixed column is null and never equals
                // a real column, so nothing extra is dropped.
                if (dc != colGradeName && dc != colGradeSequence && dc != colSquadName && dc != colSquadSequence && dc != colSquadHeadTeacher)
                    colCourseList.Add(dc);
            }



            // 构造数据项
            HashSet20<string> set_SquadName = new HashSet20<string>();

            // The list is replaced on every call, so items from an earlier check do not remain.
            this.SquadCorseTeacherDataList = new List<ViewGradeLesson_ImportExportAptTcher>();
            // Starts empty, so rows above the first filled grade cell keep an empty grade name.
            string lastGradeFullName = "";

            foreach (System.Data.DataRow row in table.Rows)
            {
                var squadName = row[colSquadName] == DBNull.Value ? null : row[colSquadName].ToString();
                squadName = squadName.SafeTrim();
                // A row with a blank squad name is skipped whole, including its teacher cells, and
                // does not break the grade carry-down.
                if (string.IsNullOrEmpty(squadName))
                    continue;



                // A repeated squad name aborts the whole check. Rows with a blank squad name are
                // skipped before this test.
                if (set_SquadName.Contains(squadName))
                    return new KeyText<bool>(false, "年级_年级专业科目课时 发现重复的班级全称: " + squadName);


                // Names are compared after trimming, so "高一3班 " and "高一3班" count as the same
                // squad.
                set_SquadName.Add(squadName);




                var gradeName = row[colGradeName] == DBNull.Value ? null : row[colGradeName].ToString();
                // The optional columns are tested for null before the cell is read.
                var squadSequence = (colSquadSequence == null || row[colSquadSequence] == DBNull.Value) ? null : row[colSquadSequence].ToString();
                var squadHeadTeacher = (colSquadHeadTeacher == null || row[colSquadHeadTeacher] == DBNull.Value) ? null : row[colSquadHeadTeacher].ToString();
                gradeName = gradeName.SafeTrim();
                squadSequence = squadSequence.SafeTrim();
                squadHeadTeacher = squadHeadTeacher.SafeTrim();


                // A sequence that parses to a non-zero number and is shorter than three characters
                // is filled with '0' to width 3, e.g. "7" becomes "007". Other values are kept as
                // written.
                if (squadSequence.TryToInt32(0) != 0 && squadSequence.Length < 3)
                    squadSequence = squadSequence.ToUniform_LFill(3, '0');

                // A blank grade cell carries down the last non-blank grade name above it. A blank
                // before any grade stays "" and is resolved in MatchSourceData.
                if (string.IsNullOrEmpty(gradeName))
                    gradeName = lastGradeFullName;
                else
                    lastGradeFullName = gradeName;



                // Course columns keep the sheet's column order, so items of one squad appear in
                // that order.
                foreach (var col in colCourseList)
                {
                    // Each squad row expands to one item per course column, even when the teacher
                    // cell is blank.
                    var teacherName = row[col] == DBNull.Value ? null : row[col].ToString();
                    teacherName = teacherName.SafeTrim();


                    // GradeSequence, the ids and the count are left unset here; MatchSourceData
                    // fills them from the grade sheet and the stored data.
                    ViewGradeLesson_ImportExportAptTcher newItem = new ViewGradeLesson_ImportExportAptTcher()
                    {
                        GradeName = gradeName,
                        SquadName = squadName,
                        SquadSequence = squadSequence,
                        SquadHeadTeacher = squadHeadTeacher,
                        CourseName = col.ColumnName,
                        TeacherName = teacherName
                    };


                    SquadCorseTeacherDataList.Add(newItem);
                }

            }
            // Success here only means the sheet had the required columns and no repeated squad
            // name.
            return new KeyText<bool>(true);
        }

        /// <summary>
        /// Flattens the grade sheet into one item per grade row and course column. Rows with a
        /// blank grade name are skipped, and there is no carry-down here, unlike the squad sheet.
        /// </summary>
        private KeyText<bool> BuildGradeCorseActCountData(System.Data.DataTable table)
        {

            System.Data.DataColumn colGradeName = table.Columns.IndexOf("年级_年级专业") >= 0 ? table.Columns["年级_年级专业"] : null;
            System.Data.DataColumn colGradeSequence = table.Columns.IndexOf("年级次序") >= 0 ? table.Columns["年级次序"] : null;

            // Only the grade name column is required; without a sequence column every
            // GradeSequence is null.
            if (colGradeName == null)
                return new KeyText<bool>(false, "年级_年级专业科目课时必须包含列 <年级_年级专业>");


            List<System.Data.DataColumn> colCourseList = new List<System.Data.DataColumn>();
            foreach (System.Data.DataColumn dc in table.Columns)
            {
                // Every other column, such as each course column of an exported file, is taken as
                // a course whose header is the name.
                if (dc != colGradeName && dc != colGradeSequence)
                    colCourseList.Add(dc);
            }



            // 构造数据项
            HashSet20<string> set_rowValue = new HashSet20<string>();
            // Replaced on every call, like the squad list.
            this.GradeCorseActCountDataList = new List<ViewGradeLesson_ImportExport>();
            foreach (System.Data.DataRow row in table.Rows)
            {
                var gradeName = row[colGradeName] == DBNull.Value ? null : row[colGradeName].ToString();

                gradeName = gradeName.SafeTrim();

                // A blank grade name skips the whole row, so its counts are never read.
                if (string.IsNullOrEmpty(gradeName))
                    continue;


                var gradeSequence = (colGradeSequence == null || row[colGradeSequence] == DBNull.Value) ? null : row[colGradeSequence].ToString();

                // Same three-digit fill as for squad sequences: "12" becomes "012".
                if (gradeSequence.TryToInt32(0) != 0 && gradeSequence.Length < 3)
                    gradeSequence = gradeSequence.ToUniform_LFill(3, '0');



                // A repeated grade name aborts the whole check.
                if (set_rowValue.Contains(gradeName))
                    return new KeyText<bool>(false, "年级_年级专业科目课时 发现重复的年级_年级专业: " + gradeName);


                // Grade names are compared after trimming, so names differing only in surrounding
                // spaces count as repeats.
                set_rowValue.Add(gradeName);



                foreach (var col in colCourseList)
                {
                    // Blank or non-numeric cells count as 0. Counts above 30 are also set to 0.
                    var actCount = row[col].TryToInt32(0);
                    // The limit is inclusive: a cell holding 30 keeps 30, one holding 31 becomes
                    // 0.
                    if (actCount > 30)
                        actCount = 0;


                    // GradeId and CourseId stay 0 here; MatchSourceData sets them for grades and
                    // courses that already exist.
                    ViewGradeLesson_ImportExport newItem = new ViewGradeLesson_ImportExport()
                    {
                        GradeName = gradeName,
                        GradeSequence = gradeSequence,

                        CourseName = col.ColumnName,
                        LessonActCount = actCount
                    };


                    // A grade with five course columns yields five items sharing GradeName and
                    // GradeSequence.
                    GradeCorseActCountDataList.Add(newItem);
                }

            }
            // Success means the grade column was present and no grade name repeated.
            return new KeyText<bool>(true);
        }

        /// <summary>
        /// 合并两个表的信息，2级导入数据生成到一级
        /// </summary>
        private KeyText<bool> MatchSourceData()
        {
            // Grades, courses, squads and teachers are all looked up by name through this
            // provider.
            IDataProviderBaseData dataProvider = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;

            // Rebuilt on each check, so pending creations from an earlier file do not carry over.
            this.ImportBaseDataList = new List<ViewEntityCommon>();
            HashSet20<string> set = new HashSet20<string>();

            //------------------
            foreach (ViewGradeLesson_ImportExport item in this.GradeCorseActCountDataList)
            {
                // This collects the course names found in the grade sheet. Rows of the squad sheet
                // whose course is missing from it are flagged below.
                set.Add(item.CourseName);

                // An existing grade gives its id to the item; otherwise a pending grade is queued
                // once, with the sequence of the first row naming it.
                var grade = dataProvider.TryGetGrade(item.GradeName);
                if (grade == null)
                {
                    // Pending creations are deduplicated by type and name.
                    if (!this.ImportBaseDataList.Any(x => x.SourceEntity is EnVCGrade && x.Name == item.GradeName))
                        this.ImportBaseDataList.Add(new ViewEntityCommon()
                        {
                            TheTypeText = "年级_年级专业",
                            Name = item.GradeName,

                            ShortName = item.GradeName,
                            Sequence = item.GradeSequence,

                            SourceEntity = new EnVCGrade()
                            {
                                Name = item.GradeName,
                                Sequence = item.GradeSequence,

                                SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                            }
                        });
                }
                else
                    item.GradeId = grade.AutoId;

                // Courses are resolved the same way, by header text.
                var course = dataProvider.TryGetCourse(item.CourseName);
                if (course == null)
                {
                    if (!this.ImportBaseDataList.Any(x => x.SourceEntity is EnVCCourse && x.Name == item.CourseName))
                        this.ImportBaseDataList.Add(new ViewEntityCommon()
                        {
                            TheTypeText = "科目",
                            Name = item.CourseName,

                            ShortName = item.CourseName,

                            SourceEntity = new EnVCCourse()
                            {
                                Name = item.CourseName,

                                ShortName = item.CourseName,

                                SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                            }
                        });
                }
                else
                    item.CourseId = course.AutoId;


                // Every grade item is enabled, whether or not its grade or course exists yet;
                // Import later resolves the ids still 0 by name.
                item.IsEnabled = true;
            }

            //-------------------
            for (int indexRow = 0; indexRow < this.SquadCorseTeacherDataList.Count; indexRow++)
            {
                // item is the list entry itself, so setting GradeName below changes the list.
                ViewGradeLesson_ImportExportAptTcher item = this.SquadCorseTeacherDataList[indexRow];

                // Rows with a blank grade name look for a grade in two places. First, another row
                // for the same squad that has a grade. Failing that, the first grade whose name is
                // a prefix of the squad name: squad "高一3班" gets grade "高一".
                if (!string.IsNullOrEmpty(item.GradeName))
                    continue;

                // All items of one squad come from one sheet row, since repeated squad names are
                // rejected, and so share the same blank grade. This lookup therefore finds a
                // sibling already filled by an earlier turn of this loop, and the prefix match
                // runs once per squad.
                var itemSameSquadWithGradeName = this.SquadCorseTeacherDataList.FirstOrDefault(x => x.SquadName == item.SquadName && !string.IsNullOrEmpty(x.GradeName));
                if (itemSameSquadWithGradeName != null)
                {
                    item.GradeName = itemSameSquadWithGradeName.GradeName;
                }
                else
                {
                    // The first grade item in list order whose name prefixes the squad name wins:
                    // with "高一" listed before "高一实验", squad "高一实验3班" gets "高一".
                    var itemMatchSquadName = this.GradeCorseActCountDataList.FirstOrDefault(x => item.SquadName.StartsWith(x.GradeName));
                    if (itemMatchSquadName != null)
                    {
                        item.GradeName = itemMatchSquadName.GradeName;
                    }
                }
            }


            //--------------
            foreach (ViewGradeLesson_ImportExportAptTcher item in this.SquadCorseTeacherDataList)
            {
                // These rows also find no grade-course match in the next loop. They stay disabled,
                // and Changing holds the reason.
                if (string.IsNullOrEmpty(item.GradeName))
                {
                    item.Changing = "年级_年级专业不可为空";
                }
                else if (!set.Contains(item.CourseName))
                {
                    // set holds the grade sheet's course headers, so a squad sheet course column
                    // has to be spelled the same there.
                    item.Changing = "科目在<年级_年级专业科目课时>中不存在";
                }
            }

            foreach (ViewGradeLesson_ImportExportAptTcher item in this.SquadCorseTeacherDataList)
            {
                // Matching is by grade name and course header text, not by ids, so it also works
                // for grades and courses still to be created.
                var itemMatchCGCourse = this.GradeCorseActCountDataList.FirstOrDefault(x => x.GradeName == item.GradeName && x.CourseName == item.CourseName);
                if (itemMatchCGCourse == null)
                {
                    item.Changing = "在<年级_年级专业科目课时>中不存在对应的年级科目";
                    continue;
                }

                // The count, sequence and CourseId come from the matching grade row. CourseId is 0
                // when the course is still to be created.
                item.GradeSequence = itemMatchCGCourse.GradeSequence;
                item.CourseId = itemMatchCGCourse.CourseId;
                item.LessonActCount = itemMatchCGCourse.LessonActCount;

                // Squads are looked up by their full name from the sheet.
                var squad = dataProvider.TryGetSquad(item.SquadName);
                if (squad == null)
                {
                    // A new squad carries its GradeName as well as its GradeId. The GradeId is 0
                    // when the grade is itself being created.
                    if (!this.ImportBaseDataList.Any(x => x.SourceEntity is EnVCSquadExView && x.Name == item.SquadName))
                        this.ImportBaseDataList.Add(new ViewEntityCommon()
                        {
                            TheTypeText = "班级全称",
                            Name = item.SquadName,

                            ShortName = item.SquadName,
                            Sequence = item.SquadSequence,

                            SourceEntity = new EnVCSquadExView()
                            {
                                Name = item.SquadName,

                                ShortName = item.SquadName,
                                Sequence = item.SquadSequence,

                                GradeId = itemMatchCGCourse.GradeId,
                                GradeName = itemMatchCGCourse.GradeName,

                                SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                            }
                        });
                }
                else
                {
                    // An existing squad listed under a different grade is rejected and left
                    // disabled. When the grade is new, its GradeId is still 0, so any existing
                    // squad is rejected here.
                    if (squad.GradeId != itemMatchCGCourse.GradeId)
                    {
                        item.Changing = "班级的年级_年级专业与前面的数据行或系统当前数据不一致";
                        continue;
                    }

                    // SquadId is set only for an existing squad in the right grade; new squads
                    // keep 0 until Import looks them up by name.
                    item.SquadId = squad.AutoId;

                }

                // A blank teacher cell triggers no lookup and queues no teacher.
                if (!string.IsNullOrEmpty(item.TeacherName))
                {
                    // A teacher found by name gives its id; otherwise one pending teacher is
                    // queued per distinct name.
                    EnVCTeacher teacher = dataProvider.TryGetTeacher(item.TeacherName);
                    if (teacher == null)
                    {
                        if (!this.ImportBaseDataList.Any(x => x.SourceEntity is EnVCTeacher && x.Name == item.TeacherName))
                            this.ImportBaseDataList.Add(new ViewEntityCommon()
                        {
                            TheTypeText = "教师",
                            Name = item.TeacherName,

                            ShortName = item.TeacherName,

                            SourceEntity = new EnVCTeacher()
                            {
                                Name = item.TeacherName,

                                SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                            }
                        });
                    }
                    else
                        item.TeacherId = teacher.AutoId;

                }


                // Only rows that pass the grade-course match and the squad grade check reach this
                // line and become enabled.
                item.IsEnabled = true;
            }




            // tchSet holds homeroom teacher names. New teachers among them get MainCourse "班主任".
            // The next loop appends the courses each new teacher teaches, comma separated, e.g.
            // "班主任,数学,物理". The Contains test is a substring match.
            HashSet20<string> tchSet = new HashSet20<string>();
            // Every item is scanned, disabled ones included, and since each squad row yields one
            // item per course, the same homeroom teacher is seen once per course column; the Any
            // test keeps one pending entry per name.
            foreach (ViewGradeLesson_ImportExportAptTcher item in this.SquadCorseTeacherDataList)
            {
                if (!string.IsNullOrEmpty(item.SquadHeadTeacher))
                {
                    tchSet.Add(item.SquadHeadTeacher);

                    var teacher = dataProvider.TryGetTeacher(item.SquadHeadTeacher);
                    if (teacher == null)
                    {
                        if (!this.ImportBaseDataList.Any(x => x.SourceEntity is EnVCTeacher && x.Name == item.SquadHeadTeacher))
                            this.ImportBaseDataList.Add(new ViewEntityCommon()
                            {
                                TheTypeText = "教师",
                                Name = item.SquadHeadTeacher,

                                ShortName = item.SquadHeadTeacher,

                                SourceEntity = new EnVCTeacher()
                                {
                                    Name = item.SquadHeadTeacher,

                                    SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                                }
                            });
                    }
                    else
                        item.SquadHeadTeacherId = teacher.AutoId;
                }
            }

            // This runs before the course loop below, so a new homeroom teacher's MainCourse
            // starts with "班主任".
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCTeacher && tchSet.Contains(itemView.Name))
                    (itemView.SourceEntity as EnVCTeacher).MainCourse = "班主任";
            }
            // Only teachers pending creation get a MainCourse here; existing teachers are left as
            // they are.
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCTeacher)
                {
                    EnVCTeacher tch = itemView.SourceEntity as EnVCTeacher;
                    // Every squad item is scanned, disabled ones included, so courses of rejected
                    // rows are also listed.
                    foreach (var item2 in this.SquadCorseTeacherDataList)
                        if (item2.TeacherName == tch.Name && !string.IsNullOrEmpty(item2.CourseName))
                        {
                            if (tch.MainCourse == null)
                                tch.MainCourse = item2.CourseName;
                            else if (!tch.MainCourse.Contains(item2.CourseName))
                                tch.MainCourse = tch.MainCourse + "," + item2.CourseName;
                        }
                }
            }

            // Pending creations are reordered: grades, then squads, courses, teachers.
            List<ViewEntityCommon> newImportRoot = new List<ViewEntityCommon>();
            // Each type is gathered in its own pass, keeping the original order within a type.
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCGrade)
                    newImportRoot.Add(itemView);
            }
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCSquad)
                    newImportRoot.Add(itemView);
            }
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCCourse)
                    newImportRoot.Add(itemView);
            }
            foreach (ViewEntityCommon itemView in this.ImportBaseDataList)
            {
                if (itemView.SourceEntity is EnVCTeacher)
                    newImportRoot.Add(itemView);
            }


            // Entries of any other type are not carried into the reordered list.
            this.ImportBaseDataList = newImportRoot;




            // Rows with problems do not fail the check; they stay disabled with a reason in
            // Changing.
            return new KeyText<bool>(true);
        }

        /// <summary>
        /// 导入基本信息
        /// </summary>
        public static KeyText<bool> ImportBaseData(IList<ViewEntityCommon> values)
        {
            // Grades are imported first, then squads, courses, teachers and classrooms. The first
            // failure stops the rest.
            List<EnVCGrade> gradeList = new List<EnVCGrade>();
            // values may come from MatchSourceData or any other caller, since this method is
            // public and static.
            foreach (ViewEntityCommon item in values)
            {
                if (item.SourceEntity is EnVCGrade)
                    gradeList.Add(item.SourceEntity as EnVCGrade);
            }
            // Grades go first, so squads imported next can find a grade created in this same call.
            KeyText<bool> kt = BaseDataComm.ImportGrade(gradeList);
            if (!kt.Key)
                return kt;
            //----------------

            List<EtpSquad> squadList = new List<EtpSquad>();
            foreach (ViewEntityCommon item in values)
            {
                // A squad view keeps its GradeName, since its GradeId is 0 when the grade was new
                // at check time.
                if (item.SourceEntity is EnVCSquadExView)
                    squadList.Add(new EtpSquad() { Value = item.SourceEntity as EnVCSquadExView, GradeName = (item.SourceEntity as EnVCSquadExView).GradeName });
                else if (item.SourceEntity is EnVCSquad)
                    squadList.Add(new EtpSquad() { Value = new EnVCSquadExView(item.SourceEntity as EnVCSquad) });
            }
            // Each step returns on failure, so entities of later types are not created after an
            // earlier error.
            kt = BaseDataComm.ImportSquad(squadList);

            if (!kt.Key)
                return kt;

            //----------------

            List<EtpCourse> courseList = new List<EtpCourse>();
            foreach (ViewEntityCommon item in values)
            {
                if (item.SourceEntity is EnVCCourse)
                    courseList.Add(new EtpCourse() { Value = item.SourceEntity as EnVCCourse });
            }
            // Courses are imported before teachers; the order among these later steps is fixed by
            // the code, not by any dependency shown here.
            kt = BaseDataComm.ImportCourse(courseList);

            if (!kt.Key)
                return kt;

            //----------------

            List<EtpTeacher> tchList = new List<EtpTeacher>();
            foreach (ViewEntityCommon item in values)
            {
                if (item.SourceEntity is EnVCTeacher)
                    tchList.Add(new EtpTeacher() { Value = item.SourceEntity as EnVCTeacher });
            }
            kt = BaseDataComm.ImportTeacher(tchList);

            if (!kt.Key)
                return kt;

            //----------------

            List<EtpClassroom> roomList = new List<EtpClassroom>();
            foreach (ViewEntityCommon item in values)
            {
                if (item.SourceEntity is EnVCClassroom)
                    roomList.Add(new EtpClassroom() { Value = item.SourceEntity as EnVCClassroom });
            }
            return BaseDataComm.ImportClassroom(roomList);
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        public KeyText<bool> Import()
        {
            // Import runs only after CheckSourceData has succeeded.
            if (!this.SourceDataIsChecked)
                return new KeyText<bool>(false, "请先装载数据");

            // Missing entities are created first, so the name lookups below can find their new
            // ids.
            var kt = ImportBaseData(this.ImportBaseDataList);
            if (!kt.Key)
                return kt;
            //----------------
            IDataProviderBaseData dataProvider = ClientApp.WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;

            //--------------

            IList<EnVCGradeLesson> currentCGLessonList = ClientApp.WinFmApp.ClientBizLogic.LessonMng.ListGradeLesson();
            // Only grade-course pairs whose count differs from what is stored are collected.
            List<EnVCGradeLesson> toImportAsNewList = new List<EnVCGradeLesson>();
            foreach (ViewGradeLesson_ImportExport item in this.GradeCorseActCountDataList)
            {
                if (!item.IsEnabled)
                    continue;

                // Stored 4 and sheet 4: skipped. Stored 4 and sheet 0: written as 0. Not stored
                // and sheet 0: skipped. Not stored and sheet 3: written.
                var oldLsn = currentCGLessonList.FirstOrDefault(x => x.GradeId == item.GradeId && x.CourseId == item.CourseId);
                // Only changed counts are written. A pair not yet stored needs a count above 0; a
                // stored pair needs a different count. Ids that are still 0 belong to grades or
                // courses just created, so they are looked up by name.
                if ((oldLsn == null && item.LessonActCount > 0) || (oldLsn != null && item.LessonActCount != oldLsn.LessonActCount) )
                {
                    // A new record is built for each change, with ids taken from the lookups when
                    // the check left them at 0.
                    toImportAsNewList.Add(new EnVCGradeLesson()
                    {
                        CourseId = item.CourseId == 0 ? dataProvider.TryGetCourse(item.CourseName).AutoId : item.CourseId,
                        GradeId = item.GradeId == 0 ? dataProvider.TryGetGrade(item.GradeName).AutoId : item.GradeId,
                        LessonActCount = item.LessonActCount,
                        SolutionId = ClientApp.WinFmApp.ClientBizLogic.NowSolution.AutoId
                    });

                }
            }
            // A null Key signals failure; Text carries the message.
            KeyText<IList<EnVCGradeLesson>> ktSetGL = ClientApp.WinFmApp.ClientBizLogic.LessonMng.SetGradeLesson(toImportAsNewList, true);
            // The squad teacher and homeroom steps run only if the grade counts were saved.
            if(ktSetGL.Key == null)
                return new KeyText<bool>(false, ktSetGL.Text);




            // 全局ID赋值
            foreach (ViewGradeLesson_ImportExportAptTcher item in this.SquadCorseTeacherDataList)
            {
                // Disabled rows keep their ids unresolved and are ignored by both steps below.
                if (!item.IsEnabled)
                    continue;

                // Ids still 0 are looked up by name, after ImportBaseData has created the missing
                // entities.
                if (item.SquadId == 0)
                    item.SquadId = dataProvider.TryGetSquad(item.SquadName).AutoId;
                if (item.CourseId == 0)
                    item.CourseId = dataProvider.TryGetCourse(item.CourseName).AutoId;

                if (item.TeacherId == 0 && !string.IsNullOrEmpty(item.TeacherName))
                {
                    // A teacher not found leaves TeacherId at 0.
                    var tch = dataProvider.TryGetTeacher(item.TeacherName);
                    if (tch != null)
                        item.TeacherId = tch.AutoId;
                }
                if (item.SquadHeadTeacherId == 0 && !string.IsNullOrEmpty(item.SquadHeadTeacher))
                {
                    var tch = dataProvider.TryGetTeacher(item.SquadHeadTeacher);
                    if (tch != null)
                        item.SquadHeadTeacherId = tch.AutoId;
                }
            }


            //-----------
            IList<EnVCLesson> sqdLsnListAll = ClientApp.WinFmApp.ClientBizLogic.LessonMng.ListCommonLsn();
            List<EnVCLesson> sqdLsnListChanged = new List<EnVCLesson>();
            // Only lessons that already exist are updated; no lesson is created here. An enabled
            // row with a blank teacher cell has TeacherId 0, so it replaces the current teacher
            // with 0.
            foreach (EnVCLesson sqdLsn in sqdLsnListAll)
            {
                // The first enabled row for the squad and course is used; stored lessons with no
                // matching row are left alone.
                var itemSource = this.SquadCorseTeacherDataList.FirstOrDefault(x=>x.IsEnabled && x.CourseId == sqdLsn.Course1Id && x.SquadId == sqdLsn.Squad1Id);
                if (itemSource == null)
                    continue;
                // Unchanged teachers are skipped, so only real changes are sent.
                if (itemSource.TeacherId == sqdLsn.Teacher1Id)
                    continue;
                
                //-------------
                sqdLsn.Teacher1Id = itemSource.TeacherId;

                sqdLsnListChanged.Add(sqdLsn);
            }

            // The changed lessons carry their new Teacher1Id in place.
            kt = ClientApp.WinFmApp.ClientBizLogic.LessonMng.AppointLessonTeacher(sqdLsnListChanged);
            if (!kt.Key)
                return kt;


            //---------   班主任
            List<VcSquadHeadTch> shtList = new List<VcSquadHeadTch>();
            // Only the first homeroom teacher found for each squad is used.
            HashSet20<long> squadIDSet = new HashSet20<long>();
            foreach (ViewGradeLesson_ImportExportAptTcher item in this.SquadCorseTeacherDataList)
            {
                // A squad row with no homeroom teacher, or one not found, has SquadHeadTeacherId 0
                // and is skipped.
                if (item.IsEnabled && item.SquadHeadTeacherId > 0)
                {
                    if (!squadIDSet.Contains(item.SquadId))
                    {
                        // Squad and teacher are fetched by id, now that the loop above has
                        // resolved the ids.
                        shtList.Add(new VcSquadHeadTch() { Squad = dataProvider.TryGetSquad(item.SquadId),  Teacher = dataProvider.TryGetTeacher(item.SquadHeadTeacherId) });
                        squadIDSet.Add(item.SquadId);
                    }
                }
            }
            // The result of this last step is what Import returns.
            return ClientApp.WinFmApp.ClientBizLogic.LessonMng.SetHeadTch(shtList);
        }

        #endregion
    }

}
