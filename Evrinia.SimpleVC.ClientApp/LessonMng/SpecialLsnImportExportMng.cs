/*
 * Moves special lessons between the lesson manager and spreadsheet rows, in both directions.
 * Export builds one row per lesson and turns course, squad, classroom and teacher ids into names.
 * Import takes three calls on one instance, in this order. LoadData reads the file and trims the
 * rows into SourceDataList. CheckSourceData clones each row into CheckedDataList with an enable
 * flag and a reason, and collects names missing from base data into ImportBaseDataList. Import
 * then creates that base data and turns the enabled rows into lessons by looking the names up
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using TorsaRen.Extend;
using TorsaRen.ExcelImportExport;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// Holds the state of one import across LoadData, CheckSourceData and Import. Each step resets
    /// what the later steps read, so after a new load the check has to run again before Import will
    /// proceed.
    /// </summary>
    public class SpecialLsnImportExportMng
    {
        /// <summary>
        /// Rows as read by LoadData after trimming, numbered from 1 in Order. CheckSourceData reads
        /// them but works on clones, so these values stay as the file gave them.
        /// </summary>
        IList<EtpSpecialLsn> sourceDataList;      //从EP读出的原始数据
        /// <summary>
        /// Becomes true only at the end of a CheckSourceData run that got past its empty-data
        /// guard. LoadData clears it, and Import refuses to run while it is false.
        /// </summary>
        bool sourceDataIsChecked;             //是否已经检查原始数据
        /// <summary>
        /// One clone per source row, in source order, rejected rows included. IsEnabled tells
        /// Import which rows to turn into lessons, and Changing holds the reason a row was
        /// rejected.
        /// </summary>
        IList<EtpSpecialLsn> checkedDataList;     //检查后的数据，禁止导入的IsEnabled为false
        /// <summary>
        /// Courses, squads, teachers and classrooms that enabled rows name but base data lacks.
        /// There is one entry per type and name, grouped by type once checking ends.
        /// </summary>
        IList<ViewEntityCommon> importBaseDataList; //EtpSpecialLsn所涉及的基础数据对象集合

        public IList<EtpSpecialLsn> SourceDataList
        {
            get
            {
                return sourceDataList;
            }
            set
            {
                sourceDataList = value;
            }
        }

        public bool SourceDataIsChecked
        {
            get
            {
                return sourceDataIsChecked;
            }
            set
            {
                sourceDataIsChecked = value;
            }
        }
        /// <summary>
        /// Import iterates this list and skips entries whose IsEnabled is false.
        /// </summary>
        public IList<EtpSpecialLsn> CheckedDataList
        {
            get
            {
                return checkedDataList;
            }
            set
            {
                checkedDataList = value;
            }
        }

        /// <summary>
        /// Import passes this list to GradeLessonImportExportMng.ImportBaseData before it builds
        /// any lesson.
        /// </summary>
        public IList<ViewEntityCommon> ImportBaseDataList
        {
            get
            {
                return importBaseDataList;
            }
            set
            {
                importBaseDataList = value;
            }
        }

        //组织导出数据
        public static IList<EtpSpecialLsn> BuildExportData()
        {
            // Builds one export row per lesson returned by ListSpecialLsnLsn, in the order that
            // call returns them.
            var resultData = new List<EtpSpecialLsn>();
            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;

            int order = 0;
            EtpSpecialLsn etp;
            foreach (var lsn in WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn())
            {
                // Both counts are copied unchanged. The name columns below are filled slot by
                // slot.
                etp = new EtpSpecialLsn() { LessonActCount = lsn.LessonActCount, DblLessonActCount = lsn.DblLessonActCount };
                // An id of 0 or less marks an empty slot and becomes a null cell. A positive id is
                // looked up in base data and its name is written.
                etp.CourseName = lsn.Course1Id > 0 ? provider.TryGetCourse(lsn.Course1Id).Name : null;

                // The six squad slots keep their positions: a lesson with squads only in slots 1
                // and 3 exports a null Squad2Name rather than shifting names left. Classrooms and
                // teachers below follow the same rule.
                etp.Squad1Name = lsn.Squad1Id > 0 ? provider.TryGetSquad(lsn.Squad1Id).Name : null;
                etp.Squad2Name = lsn.Squad2Id > 0 ? provider.TryGetSquad(lsn.Squad2Id).Name : null;
                etp.Squad3Name = lsn.Squad3Id > 0 ? provider.TryGetSquad(lsn.Squad3Id).Name : null;
                etp.Squad4Name = lsn.Squad4Id > 0 ? provider.TryGetSquad(lsn.Squad4Id).Name : null;
                etp.Squad5Name = lsn.Squad5Id > 0 ? provider.TryGetSquad(lsn.Squad5Id).Name : null;
                etp.Squad6Name = lsn.Squad6Id > 0 ? provider.TryGetSquad(lsn.Squad6Id).Name : null;

                etp.Classroom1Name = lsn.Classroom1Id > 0 ? provider.TryGetClassroom(lsn.Classroom1Id).Name : null;
                etp.Classroom2Name = lsn.Classroom2Id > 0 ? provider.TryGetClassroom(lsn.Classroom2Id).Name : null;
                etp.Classroom3Name = lsn.Classroom3Id > 0 ? provider.TryGetClassroom(lsn.Classroom3Id).Name : null;
                etp.Classroom4Name = lsn.Classroom4Id > 0 ? provider.TryGetClassroom(lsn.Classroom4Id).Name : null;
                etp.Classroom5Name = lsn.Classroom5Id > 0 ? provider.TryGetClassroom(lsn.Classroom5Id).Name : null;
                etp.Classroom6Name = lsn.Classroom6Id > 0 ? provider.TryGetClassroom(lsn.Classroom6Id).Name : null;

                etp.Teacher1Name = lsn.Teacher1Id > 0 ? provider.TryGetTeacher(lsn.Teacher1Id).Name : null;
                etp.Teacher2Name = lsn.Teacher2Id > 0 ? provider.TryGetTeacher(lsn.Teacher2Id).Name : null;
                etp.Teacher3Name = lsn.Teacher3Id > 0 ? provider.TryGetTeacher(lsn.Teacher3Id).Name : null;
                etp.Teacher4Name = lsn.Teacher4Id > 0 ? provider.TryGetTeacher(lsn.Teacher4Id).Name : null;
                etp.Teacher5Name = lsn.Teacher5Id > 0 ? provider.TryGetTeacher(lsn.Teacher5Id).Name : null;
                etp.Teacher6Name = lsn.Teacher6Id > 0 ? provider.TryGetTeacher(lsn.Teacher6Id).Name : null;

                // Pre-increment numbers the rows from 1, so the first lesson gets Order 1 and the
                // third gets 3.
                etp.Order = ++order;
                resultData.Add(etp);
            }
            return resultData;
        }

        //装载数据
        public KeyText<bool> LoadData(string fileName)
        {
            // Clears everything left by an earlier load or check before reading. A failed read
            // then leaves no old rows behind, and Import stays blocked until CheckSourceData runs
            // on the new rows.
            SourceDataList = null;
            SourceDataIsChecked = false;
            checkedDataList = null;
            importBaseDataList = null;

            // A null Key means the read failed; its Text is returned to the caller unchanged as
            // the message.
            var result = WinFmApp.ExcelImportExport.ImportPlane<EtpSpecialLsn>(fileName);
            if (result.Key == null)
                return new KeyText<bool>(false, result.Text);
            else
            {
                SourceDataList = new List<EtpSpecialLsn>();
                int count = 1;
                foreach (var etp in result.Key)
                {
                    // Every name column is trimmed here, so that the base-data lookups and
                    // duplicate checks in CheckSourceData and Import compare names without
                    // surrounding spaces.
                    etp.CourseName = etp.CourseName.SafeTrim();
                    etp.Squad1Name = etp.Squad1Name.SafeTrim();
                    etp.Squad2Name = etp.Squad2Name.SafeTrim();
                    etp.Squad3Name = etp.Squad3Name.SafeTrim();
                    etp.Squad4Name = etp.Squad4Name.SafeTrim();
                    etp.Squad5Name = etp.Squad5Name.SafeTrim();
                    etp.Squad6Name = etp.Squad6Name.SafeTrim();
                    etp.Teacher1Name = etp.Teacher1Name.SafeTrim();
                    etp.Teacher2Name = etp.Teacher2Name.SafeTrim();
                    etp.Teacher3Name = etp.Teacher3Name.SafeTrim();
                    etp.Teacher4Name = etp.Teacher4Name.SafeTrim();
                    etp.Teacher5Name = etp.Teacher5Name.SafeTrim();
                    etp.Teacher6Name = etp.Teacher6Name.SafeTrim();
                    etp.Classroom1Name = etp.Classroom1Name.SafeTrim();
                    etp.Classroom2Name = etp.Classroom2Name.SafeTrim();
                    etp.Classroom3Name = etp.Classroom3Name.SafeTrim();
                    etp.Classroom4Name = etp.Classroom4Name.SafeTrim();
                    etp.Classroom5Name = etp.Classroom5Name.SafeTrim();
                    etp.Classroom6Name = etp.Classroom6Name.SafeTrim();

                    // Order becomes the 1-based position of the row in the file's sequence,
                    // replacing any value the file held.
                    etp.Order = count;
                    SourceDataList.Add(etp);
                    // count runs one ahead of the rows added, hence count - 1 in the message:
                    // three rows leave count at 4 and report 3.
                    count = count + 1;
                }
                return new KeyText<bool>(true, "从文件：" + fileName + " 成功导入数据 " + (count - 1) + " 行");
            }
        }

        //检查基础数据是否存在
        public KeyText<bool> CheckSourceData(bool isOverrideLike)
        {
            //参数检查
            if (SourceDataList == null || SourceDataList.Count == 0)
                return new KeyText<bool>(false, "请先装载数据");

            // New lists on every call, so checking twice after one load rebuilds the results
            // instead of appending to them. The flag stays false until the whole pass finishes.
            sourceDataIsChecked = false;
            checkedDataList = new List<EtpSpecialLsn>();
            importBaseDataList = new List<ViewEntityCommon>();

            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            EtpSpecialLsn dataCanImported;
            //创建辅助数据
            foreach (var etp in sourceDataList)
            {
                // The clone keeps SourceDataList untouched, so the check can be rerun with a
                // different isOverrideLike and still start from the file's values.
                dataCanImported = etp.Clone();
                checkedDataList.Add(dataCanImported);
                // Each rule after the first runs only while IsEnabled is still true, so Changing
                // keeps the message of the first rule that failed.
                dataCanImported.IsEnabled = true;      //假设可以导入，下面检查判定
                if (string.IsNullOrEmpty(etp.CourseName))
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "正课必须指定科目";
                }
                // A row must name at least one of its six squads.
                if (dataCanImported.IsEnabled && string.IsNullOrEmpty(etp.Squad1Name) && string.IsNullOrEmpty(etp.Squad2Name) && string.IsNullOrEmpty(etp.Squad3Name)
                    && string.IsNullOrEmpty(etp.Squad4Name) && string.IsNullOrEmpty(etp.Squad5Name) && string.IsNullOrEmpty(etp.Squad6Name))
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "正课必须指定班级";
                }
                if (dataCanImported.IsEnabled && string.IsNullOrEmpty(etp.CourseName) && string.IsNullOrEmpty(etp.Teacher1Name) && string.IsNullOrEmpty(etp.Teacher2Name) 
                    && string.IsNullOrEmpty(etp.Teacher3Name) && string.IsNullOrEmpty(etp.Teacher4Name) && string.IsNullOrEmpty(etp.Teacher5Name) && string.IsNullOrEmpty(etp.Teacher6Name))
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "辅导课未指定科目则必须指定教师";
                }
                // Double periods cannot need more periods than the lesson has. LessonActCount 5
                // with DblLessonActCount 3 gives 5 < 6 and is rejected, while 6 with 3 passes.
                if (dataCanImported.IsEnabled && dataCanImported.LessonActCount < dataCanImported.DblLessonActCount * 2)
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "连堂次数大于课节数的一半";
                }
                // Valid counts run from 0 to 30 inclusive. A negative count with a double count of
                // 0 already fails the rule above, because -1 < 0.
                if (dataCanImported.IsEnabled && (dataCanImported.LessonActCount < 0 || dataCanImported.LessonActCount > 30))
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "课节数错误，正确的为0--" + 30;
                }
                // A count of 0 passes only when isOverrideLike is true; Import later hands the
                // same flag to SetSpecialLsn.
                if (dataCanImported.IsEnabled && !isOverrideLike && dataCanImported.LessonActCount == 0)
                {
                    dataCanImported.IsEnabled = false;
                    dataCanImported.Changing = "课节数为0的无意义数据";
                }

                //下面如果没有把IsEnabled改为false，则要检查基础数据是否存在，如果不存在，则导入基础数据导入集合
                if (!dataCanImported.IsEnabled)
                {
                    // Rejected rows stay in checkedDataList but add nothing to importBaseDataList.
                    continue;   //已经禁用的忽略
                }
                else
                {
                    // A name the provider does not find is queued for creation. The Add helpers
                    // skip a name already queued, so two rows naming the same new course add it
                    // once.
                    if (!string.IsNullOrEmpty(dataCanImported.CourseName) && provider.TryGetCourse(dataCanImported.CourseName) == null)
                        AddCourseToImportBaseDataList(dataCanImported.CourseName);

                    if (!string.IsNullOrEmpty(dataCanImported.Squad1Name) && provider.TryGetSquad(dataCanImported.Squad1Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad1Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Squad2Name) && provider.TryGetSquad(dataCanImported.Squad2Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad2Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Squad3Name) && provider.TryGetSquad(dataCanImported.Squad3Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad3Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Squad4Name) && provider.TryGetSquad(dataCanImported.Squad4Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad4Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Squad5Name) && provider.TryGetSquad(dataCanImported.Squad5Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad5Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Squad6Name) && provider.TryGetSquad(dataCanImported.Squad6Name) == null)
                        AddSquadToImportBaseDataList(dataCanImported.Squad6Name);


                    // Each of the six teacher slots is checked on its own, so one row can queue
                    // several new teachers.
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher1Name) && provider.TryGetTeacher(dataCanImported.Teacher1Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher1Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher2Name) && provider.TryGetTeacher(dataCanImported.Teacher2Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher2Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher3Name) && provider.TryGetTeacher(dataCanImported.Teacher3Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher3Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher4Name) && provider.TryGetTeacher(dataCanImported.Teacher4Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher4Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher5Name) && provider.TryGetTeacher(dataCanImported.Teacher5Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher5Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Teacher6Name) && provider.TryGetTeacher(dataCanImported.Teacher6Name) == null)
                        AddTeacherToImportBaseDataList(dataCanImported.Teacher6Name);

                    if (!string.IsNullOrEmpty(dataCanImported.Classroom1Name) && provider.TryGetClassroom(dataCanImported.Classroom1Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom1Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Classroom2Name) && provider.TryGetClassroom(dataCanImported.Classroom2Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom2Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Classroom3Name) && provider.TryGetClassroom(dataCanImported.Classroom3Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom3Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Classroom4Name) && provider.TryGetClassroom(dataCanImported.Classroom4Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom4Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Classroom5Name) && provider.TryGetClassroom(dataCanImported.Classroom5Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom5Name);
                    if (!string.IsNullOrEmpty(dataCanImported.Classroom6Name) && provider.TryGetClassroom(dataCanImported.Classroom6Name) == null)
                        AddClassroomToImportBaseDataList(dataCanImported.Classroom6Name);
                }
            }

            //格式化importBaseDataList集合，使其先年级再班级再科目
            var newImportBaseDataList = new List<ViewEntityCommon>();
            ViewEntityCommon view;
            // Five passes over the list, one per entity type, in the order grade, squad, course,
            // teacher, classroom. Within a type, entries keep the order in which the rows first
            // named them. For example, [teacher A, course B, squad C] becomes [squad C, course B,
            // teacher A].
            for (int i = 0; i < importBaseDataList.Count; ++i)
            {
                view = importBaseDataList[i];
                if (view.SourceEntity is EnVCGrade)
                    newImportBaseDataList.Add(view);
            }
            for (int i = 0; i < importBaseDataList.Count; ++i)
            {
                view = importBaseDataList[i];
                if (view.SourceEntity is EnVCSquad)
                    newImportBaseDataList.Add(view);
            }
            for (int i = 0; i < importBaseDataList.Count; ++i)
            {
                view = importBaseDataList[i];
                if (view.SourceEntity is EnVCCourse)
                    newImportBaseDataList.Add(view);
            }
            for (int i = 0; i < importBaseDataList.Count; ++i)
            {
                view = importBaseDataList[i];
                if (view.SourceEntity is EnVCTeacher)
                    newImportBaseDataList.Add(view);
            }
            for (int i = 0; i < importBaseDataList.Count; ++i)
            {
                view = importBaseDataList[i];
                if (view.SourceEntity is EnVCClassroom)
                    newImportBaseDataList.Add(view);
            }
            // The regrouped list replaces the collected one, and Import hands it to ImportBaseData
            // in this order.
            importBaseDataList = newImportBaseDataList;

            // Set only after both result lists are complete, which is the point where Import will
            // accept the data.
            sourceDataIsChecked = true;
            return new KeyText<bool>(true);
        }

        //将数据加入到ImportBaseDataList集合中
        void AddCourseToImportBaseDataList(string name)
        {
            // Duplicates are matched by type and exact name, so a course and a squad with the same
            // name are both kept. The new entity is tied to the current solution through its
            // AutoId.
            if (!importBaseDataList.Any(x => (x.SourceEntity is EnVCCourse) && x.Name == name))
                importBaseDataList.Add(new ViewEntityCommon() 
                {
                    TheTypeText = "科目",
                    Name = name,
                    ShortName = name,
                    SourceEntity = new EnVCCourse() 
                    { 
                        Name = name, 
                        ShortName = name,
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId
                    } });
        }
        /// <summary>
        /// Same duplicate rule as for courses, restricted to squad entries.
        /// </summary>
        void AddSquadToImportBaseDataList(string name)
        {
            if (!importBaseDataList.Any(x => (x.SourceEntity is EnVCSquad) && x.Name == name))
                importBaseDataList.Add(new ViewEntityCommon()
                {
                    TheTypeText = "班级",
                    Name = name,
                    ShortName = name,
                    SourceEntity = new EnVCSquad()
                    {
                        Name = name,
                        ShortName = name,
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId
                    }
                });
        }
        /// <summary>
        /// The teacher entity gets only Name and SolutionId; ShortName is set on the view wrapper
        /// alone. The classroom helper below does the same.
        /// </summary>
        void AddTeacherToImportBaseDataList(string name)
        {
            if (!importBaseDataList.Any(x => (x.SourceEntity is EnVCTeacher) && x.Name == name))
                importBaseDataList.Add(new ViewEntityCommon()
                {
                    TheTypeText = "教师",
                    Name = name,
                    ShortName = name,
                    SourceEntity = new EnVCTeacher()
                    {
                        Name = name,
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId
                    }
                });
        }
        void AddClassroomToImportBaseDataList(string name)
        {
            if (!importBaseDataList.Any(x => (x.SourceEntity is EnVCClassroom) && x.Name == name))
                importBaseDataList.Add(new ViewEntityCommon()
                {
                    TheTypeText = "场地",
                    Name = name,
                    ShortName = name,
                    SourceEntity = new EnVCClassroom()
                    {
                        Name = name,
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId
                    }
                });
        }


        //导入数据
        public KeyText<bool> Import(bool isOverrideLike)
        {
            //参数检查
            if (SourceDataIsChecked == false)
                return new KeyText<bool>(false, "请先装载数据");

            //导入基础数据,不设置变化集中处理
            var result = GradeLessonImportExportMng.ImportBaseData(ImportBaseDataList);
            // Base data has to exist before lessons are built, because the name lookups below
            // resolve ids through the provider. If creation fails, its result is returned and no
            // lessons are built.
            if (!result.Key) return result;

            //创建教师讲课对象
            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            var lsnDataList = new List<EnVCLesson>();
            EnVCLesson lsn;
            foreach (var etp in CheckedDataList)
            {
                // Only rows that passed CheckSourceData become lessons.
                if (etp.IsEnabled)
                {
                    // Each imported lesson is created with CombinedKind Self and the row's two
                    // counts.
                    lsn = new EnVCLesson() 
                    { 
                        CombinedKind = LessonCombinedKind.Self, 
                        LessonActCount = etp.LessonActCount, 
                        DblLessonActCount = etp.DblLessonActCount
                    };
                    // An empty course name gives id 0, the same empty-slot marker that
                    // BuildExportData treats as a null cell.
                    lsn.Course1Id = string.IsNullOrEmpty(etp.CourseName) ? 0 : provider.TryGetCourse(etp.CourseName).AutoId;

                    // Each id list always holds six entries in slot order, with 0 for an empty
                    // slot. A row with only Squad2Name set gives [0, id, 0, 0, 0, 0].
                    var squad = new List<long>();
                    squad.Add(string.IsNullOrEmpty(etp.Squad1Name) ? 0 : provider.TryGetSquad(etp.Squad1Name).AutoId);
                    squad.Add(string.IsNullOrEmpty(etp.Squad2Name) ? 0 : provider.TryGetSquad(etp.Squad2Name).AutoId);
                    squad.Add(string.IsNullOrEmpty(etp.Squad3Name) ? 0 : provider.TryGetSquad(etp.Squad3Name).AutoId);
                    squad.Add(string.IsNullOrEmpty(etp.Squad4Name) ? 0 : provider.TryGetSquad(etp.Squad4Name).AutoId);
                    squad.Add(string.IsNullOrEmpty(etp.Squad5Name) ? 0 : provider.TryGetSquad(etp.Squad5Name).AutoId);
                    squad.Add(string.IsNullOrEmpty(etp.Squad6Name) ? 0 : provider.TryGetSquad(etp.Squad6Name).AutoId);

                    var teacher = new List<long>();
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher1Name) ? 0 : provider.TryGetTeacher(etp.Teacher1Name).AutoId);
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher2Name) ? 0 : provider.TryGetTeacher(etp.Teacher2Name).AutoId);
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher3Name) ? 0 : provider.TryGetTeacher(etp.Teacher3Name).AutoId);
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher4Name) ? 0 : provider.TryGetTeacher(etp.Teacher4Name).AutoId);
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher5Name) ? 0 : provider.TryGetTeacher(etp.Teacher5Name).AutoId);
                    teacher.Add(string.IsNullOrEmpty(etp.Teacher6Name) ? 0 : provider.TryGetTeacher(etp.Teacher6Name).AutoId);

                    var classroom = new List<long>();
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom1Name) ? 0 : provider.TryGetClassroom(etp.Classroom1Name).AutoId);
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom2Name) ? 0 : provider.TryGetClassroom(etp.Classroom2Name).AutoId);
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom3Name) ? 0 : provider.TryGetClassroom(etp.Classroom3Name).AutoId);
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom4Name) ? 0 : provider.TryGetClassroom(etp.Classroom4Name).AutoId);
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom5Name) ? 0 : provider.TryGetClassroom(etp.Classroom5Name).AutoId);
                    classroom.Add(string.IsNullOrEmpty(etp.Classroom6Name) ? 0 : provider.TryGetClassroom(etp.Classroom6Name).AutoId);

                    lsn.SquadIdList = squad;
                    lsn.TeacherIdList = teacher;
                    lsn.ClassroomIdList = classroom;
                    lsnDataList.Add(lsn);
                }
            }

            //导入棋盘讲课需要的正课数据
            var lsnResult = WinFmApp.ClientBizLogic.LessonMng.SetSpecialLsn(lsnDataList, true, isOverrideLike);   
            // SetSpecialLsn receives the whole batch in one call, together with true and
            // isOverrideLike. Success is read from lsnResult.Key being non-null, and Text is
            // passed on whatever the outcome.
            return new KeyText<bool>(lsnResult.Key != null, lsnResult.Text);
        }
    }
}
