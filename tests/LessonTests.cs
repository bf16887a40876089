/*
 * Drives the lesson-arrangement features through the client business logic, its managers and its
 * forms against the server from the shared fixture. The features covered are grade lesson counts,
 * grade-wide fixed periods, appointed teachers and rooms, Excel export and import of grade
 * lessons, squad special lessons, and head teachers. Each test calls Open, which registers a new
 * customer and builds a new solution, so tests never see each other's data. Open stores the logic
 * object in WinFmApp.ClientBizLogic, and the managers and forms are created only after that, since
 * none of them is handed a logic object. The constructor resets WinFmApp's UI and user config
 * before every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.LessonMng;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.PubApp;
using Xunit;

namespace SimpleVC.Tests {
    /// <summary>
    /// 课务安排的任务：各窗体所用的管理类与业务逻辑，对服务端替身
    /// </summary>
    public class LessonTests : IClassFixture<ClientServerFixture> {
        /// <summary>
        /// Base URL of the fixture's server, shared by every test through the class fixture.
        /// </summary>
        readonly string url;

        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one: it
        /// initializes WinFmApp and clears UI and UserConfig so settings from an earlier test do
        /// not carry over.
        /// </summary>
        public LessonTests(ClientServerFixture fixture) {
            url = fixture.Url;
            WinFmApp.WinFmAppInit();
            WinFmApp.UI = null;
            WinFmApp.UserConfig = null;
        }

        /// <summary>
        /// 新用户打开一个新方案（高一：一班、二班；语文、数学；张老师；101室），作为客户端的业务逻辑
        /// </summary>
        ClientBizLogicImpl Open(out EnVCGrade grade) {
            // Each call gets a new logic object aimed at the fixture URL.
            var biz = new ClientBizLogicImpl(url);
            // The login id is "l" followed by the first eight hex digits of a new GUID, for
            // example l3f2a9c1b, so each call registers a customer that does not exist yet.
            string id = "l" + Guid.NewGuid().ToString("N").Substring(0, 8);
            biz.Adapter.UserMng.RegisterNewCustomer(new WSCustomerRegEntity { CustomerName = "单位" + id, LoginId = id, Password = "p" }, new WSLoginParams());
            // Login must return a user before any solution call is made.
            Assert.NotNull(biz.Login(new ClientAppInfo(), id, "p").User);
            // The Key of the result is the stored solution together with its AutoId. Opening it
            // makes it NowSolution, the solution that every later manager works on.
            var solution = biz.SolutionMng.AddSolution(new EnVCSolution { Name = "方案" + id }).Key;
            Assert.True(biz.OpenSolution(solution).Key);
            long sln = solution.AutoId;
            var bd = biz.BaseDataMng;
            // The grade is created first because each squad takes the grade's AutoId as its
            // GradeId.
            grade = bd.GradeMng.AddGrade(new EnVCGrade { SolutionId = sln, Name = "高一" }).Key;
            foreach (string n in new[] { "一班", "二班" })
                bd.SquadMng.AddSquad(new EnVCSquad { SolutionId = sln, GradeId = grade.AutoId, Name = n });
            foreach (string n in new[] { "语文", "数学" })
                bd.CourseMng.AddCourse(new EnVCCourse { SolutionId = sln, Name = n });
            bd.TeacherMng.AddTeacher(new EnVCTeacher { SolutionId = sln, Name = "张老师" });
            bd.ClassroomMng.AddClassroom(new EnVCClassroom { SolutionId = sln, Name = "101室" });
            // Publishes the logic object for the managers and forms the test creates afterwards.
            WinFmApp.ClientBizLogic = biz;
            return biz;
        }

        /// <summary>
        /// Sets a single grade/course lesson count directly through the logic, without the form.
        /// The course is looked up by name in the current solution, count becomes LessonActCount
        /// and dbl becomes DblLessonActCount. The call must return a non-null key.
        /// </summary>
        static void SetGradeLesson(ClientBizLogicImpl biz, EnVCGrade grade, string course, int count, int dbl = 0) {
            var value = new EnVCGradeLesson { SolutionId = biz.NowSolution.AutoId, GradeId = grade.AutoId, CourseId = biz.BaseDataMng.BaseDataProvider.TryGetCourse(course).AutoId, LessonActCount = count, DblLessonActCount = dbl };
            Assert.NotNull(biz.LessonMng.SetGradeLesson(new List<EnVCGradeLesson> { value }, false).Key);
        }

        [Fact]
        public void GradeLessonCountsGiveEverySquadOfTheGradeThatManyActs() {
            EnVCGrade grade;
            var biz = Open(out grade);
            // Opens the grade lesson form through its function entry, edits the 语文 and 数学 counts
            // on the bound row objects and presses OK. Drive must report no message boxes, which
            // means the save raised no error.
            Action<int, int> save = (chinese, maths) => Assert.Empty(ClientAppTests.Drive(() => FunctionResponse.Response((int)FunctionTree.Lesson.GradeLesson),
                ClientAppTests.On<GradeLessonMngFm>(fm => {
                    // Rows are read through their bound view objects, so the edit goes to the data
                    // behind the grid rather than to the cell text.
                    var rows = ClientAppTests.Find<DataGridView>(fm, "LessonGrid").Rows.Cast<DataGridViewRow>().Select(r => (ViewGradeLesson_LsnMng)r.DataBoundItem).ToList();
                    rows.Single(x => x.CourseName == "语文").LessonActCount = chinese;
                    rows.Single(x => x.CourseName == "数学").LessonActCount = maths;
                    ClientAppTests.Find<Button>(fm, "OkBtn").PerformClick();
                })));
            // With 3 + 2, each of the two squads gets five acts in its schedule.
            save(3, 2);
            foreach (var squad in biz.BaseDataMng.SquadMng.ListSquad())
                Assert.Equal(5, biz.ScheduleEngine.GetEntitySchedule(squad).Count);
            // 课节数改为 0：年级不再有该科目
            save(4, 0);
            // Now 4 + 0 = 4 acts per squad, and only the 语文 grade lesson is left, with its count
            // of 4.
            foreach (var squad in biz.BaseDataMng.SquadMng.ListSquad())
                Assert.Equal(4, biz.ScheduleEngine.GetEntitySchedule(squad).Count);
            Assert.Equal(4, biz.LessonMng.ListGradeLesson().Single().LessonActCount);
        }

        [Fact]
        public void FixedPeriodsOfTwoGradesSurviveAReopen() {
            EnVCGrade grade;
            var biz = Open(out grade);
            // 高二 has no squads, yet it still gets a grade fixed entry below.
            var grade2 = biz.BaseDataMng.GradeMng.AddGrade(new EnVCGrade { SolutionId = biz.NowSolution.AutoId, Name = "高二" }).Key;
            // Three 语文 acts with one double give two grade fixed entries, the double one first and
            // then a single one, as the next assertion checks.
            SetGradeLesson(biz, grade, "语文", 3, 1);
            SetGradeLesson(biz, grade2, "数学", 1);
            var mng = new GradeFixedLsnMng();
            var acts = mng.GetGradeFixedLesson(grade);
            Assert.Equal(new[] { true, false }, acts.Select(x => x.IsDblLessonAct));
            // Day 1, forenoon, period 2; the entries store the time as its Int32Value.
            var time = new VcTime(1, VcTimeDaysSection.Forenoon, 2);
            // Only the single entry of 高一 is fixed; its double entry stays unset.
            acts[1].TimeValue = time.Int32Value;
            mng.GetGradeFixedLesson(grade2)[0].TimeValue = time.Int32Value;
            // Edits made on the returned entries mark the manager as changed, and Save writes them
            // out.
            Assert.True(mng.IsChanged);
            Assert.True(mng.Save().Key);
            // Reopening reloads the solution from the server, so the new manager reads only what
            // was saved.
            Assert.True(biz.OpenSolution(biz.NowSolution).Key);
            var again = new GradeFixedLsnMng();
            // The unset double entry reads back with a null Time, and the fixed one compares equal
            // to the VcTime by value.
            Assert.Equal(new[] { null, time }, again.GetGradeFixedLesson(grade).Select(x => x.Time));
            Assert.Equal(time, again.GetGradeFixedLesson(grade2).Single().Time);
        }

        [Fact]
        public void GradeFixedDoubleActFixesEachSquadsActsThereUntilCleared() {
            EnVCGrade grade;
            var biz = Open(out grade);
            // Two acts with one double give a single grade fixed entry, which the Single() call
            // below relies on.
            SetGradeLesson(biz, grade, "语文", 2, 1);
            var mng = new GradeFixedLsnMng();
            var time = new VcTime(1, VcTimeDaysSection.Forenoon, 2);
            mng.GetGradeFixedLesson(grade).Single().TimeValue = time.Int32Value;
            Assert.True(mng.Save().Key);
            // Fixing the double entry fixes each squad's two acts at that value and at the value
            // one above it.
            foreach (var squad in biz.BaseDataMng.SquadMng.ListSquad())
                Assert.Equal(new[] { time.Int32Value, time.Int32Value + 1 }, biz.ScheduleEngine.GetEntitySchedule(squad).Where(x => x.IsFixed).Select(x => x.TimeValue).OrderBy(x => x));
            // A TimeValue of 0 clears the fixed period. After saving, no act in any squad may stay
            // fixed or stay in the schedule.
            mng.GetGradeFixedLesson(grade).Single().TimeValue = 0;
            Assert.True(mng.Save().Key);
            Assert.DoesNotContain(biz.BaseDataMng.SquadMng.ListSquad().SelectMany(biz.ScheduleEngine.GetEntitySchedule), x => x.IsFixed || x.IsInSchedule);
        }

        [Fact]
        public void GradeFixedPeriodHoldsOneFixedActOfEachSquad() {
            EnVCGrade grade;
            var biz = Open(out grade);
            // Each squad gets three 语文 acts and one 数学 act.
            SetGradeLesson(biz, grade, "语文", 3);
            SetGradeLesson(biz, grade, "数学", 1);
            long chinese = biz.BaseDataMng.BaseDataProvider.TryGetCourse("语文").AutoId;
            // 各班：语文在第1、2节(第3个待排)，数学在第3节
            foreach (var squad in biz.BaseDataMng.SquadMng.ListSquad()) {
                var acts = biz.ScheduleEngine.GetEntitySchedule(squad);
                var chineseActs = acts.Where(x => x.Lesson.Course1Id == chinese).ToList();
                chineseActs[0].TimeValue = 11;
                chineseActs[1].TimeValue = 12;
                acts.Single(x => x.Lesson.Course1Id != chinese).TimeValue = 13;
            }
            // The manual placement is saved first so the grade fixed manager starts from it.
            Assert.Equal(WSAdapterResultKind.Successful, biz.ScheduleEngine.Save().Key);
            var mng = new GradeFixedLsnMng();
            // Only the entries of the 语文 grade lesson are kept, which means three single entries.
            var fixedActs = mng.GetGradeFixedLesson(grade).Where(x => x.GradeLessonId == biz.LessonMng.ListGradeLesson().Single(y => y.CourseId == chinese).AutoId).ToList();
            // Two of them are fixed at 12 and 13. In every squad, 12 already holds 语文 and 13 holds
            // 数学.
            fixedActs[0].TimeValue = 12;
            fixedActs[1].TimeValue = 13;
            Assert.True(mng.Save().Key);
            foreach (var squad in biz.BaseDataMng.SquadMng.ListSquad()) {
                var acts = biz.ScheduleEngine.GetEntitySchedule(squad);
                // Each squad ends with 语文 at 11, 12 and 13, with the fixed acts at 12 and 13. 数学
                // is pushed out of 13 and left unplaced, with a time of 0.
                Assert.Equal(new[] { 11, 12, 13 }, acts.Where(x => x.Lesson.Course1Id == chinese).Select(x => x.TimeValue).OrderBy(x => x));
                Assert.Equal(new[] { 12, 13 }, acts.Where(x => x.IsFixed).Select(x => x.TimeValue).OrderBy(x => x));
                Assert.Equal(0, acts.Single(x => x.Lesson.Course1Id != chinese).TimeValue);
            }
        }

        [Fact]
        public void AppointedTeacherAndRoomAreOnTheLessonAfterReopen() {
            EnVCGrade grade;
            var biz = Open(out grade);
            SetGradeLesson(biz, grade, "语文", 2);
            var provider = biz.BaseDataMng.BaseDataProvider;
            long teacher = provider.TryGetTeacher("张老师").AutoId, room = provider.TryGetClassroom("101室").AutoId, squad = provider.TryGetSquad("一班").AutoId;
            // The manager offers one view row per squad lesson, and only 一班's row gets the teacher
            // and the room.
            var mng = new AppointClassroomMng();
            var row = mng.ViewValues.Single(x => x.SquadName == "一班");
            row.TeacherId = teacher;
            row.ClassroomId = room;
            Assert.True(mng.Save().Key);
            // Reopening proves that the appointment was stored on the server.
            Assert.True(biz.OpenSolution(biz.NowSolution).Key);
            var lessons = biz.LessonMng.ListCommonLsn();
            // 一班's lesson carries both ids, while the other squad's lesson keeps 0 for each.
            Assert.Equal(new[] { teacher, room }, lessons.Where(x => x.Squad1Id == squad).Select(x => new[] { x.Teacher1Id, x.Classroom1Id }).Single());
            Assert.Equal(new long[] { 0, 0 }, lessons.Where(x => x.Squad1Id != squad).Select(x => new[] { x.Teacher1Id, x.Classroom1Id }).Single());
        }

        [Fact]
        public void ExportedGradeLessonsImportIntoAnEmptySolutionAsTheSame() {
            EnVCGrade grade;
            var biz = Open(out grade);
            SetGradeLesson(biz, grade, "语文", 3);
            SetGradeLesson(biz, grade, "数学", 2);
            var provider = biz.BaseDataMng.BaseDataProvider;
            // One lesson gets 张老师, so the export also carries a teacher appointment.
            var lesson = biz.LessonMng.ListCommonLsn().First();
            lesson.Teacher1Id = provider.TryGetTeacher("张老师").AutoId;
            Assert.True(biz.LessonMng.AppointLessonTeacher(new List<EnVCLesson> { lesson }).Key);
            // Builds a name-based summary: sorted grade + course + count entries (such as 高一语文3),
            // followed by squad + teacher for each appointed lesson. Names are used because the
            // imported entities get new ids in the new solution.
            Func<string> summary = () => string.Join(",", biz.LessonMng.ListGradeLesson().Select(x => biz.BaseDataMng.GradeMng.Get(x.GradeId).Name
                + biz.BaseDataMng.CourseMng.Get(x.CourseId).Name + x.LessonActCount).OrderBy(x => x))
                + string.Join(",", biz.LessonMng.ListCommonLsn().Where(x => x.Teacher1Id > 0).Select(x => biz.BaseDataMng.SquadMng.Get(x.Squad1Id).Name + biz.BaseDataMng.TeacherMng.Get(x.Teacher1Id).Name));
            string before = summary();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // Writes the current solution's grade lesson export data to an Excel file.
            Assert.True(WinFmApp.BindToExcel.DataSetToExcel(GradeLessonImportExportMng.BuildExportData(), file).Key);

            // Opening a new solution with no base data makes it the target of the import.
            var empty = biz.SolutionMng.AddSolution(new EnVCSolution { Name = "空方案" + biz.NowSolution.Name }).Key;
            Assert.True(biz.OpenSolution(empty).Key);
            var mng = new GradeLessonImportExportMng();
            // Load, check, then import, in that order. The check lists the base data to be
            // created, in this order: the grade, both squads, both courses and the teacher.
            Assert.True(mng.LoadData(file).Key);
            Assert.True(mng.CheckSourceData().Key);
            Assert.Equal(new[] { "高一", "一班", "二班", "语文", "数学", "张老师" }, mng.ImportBaseDataList.Select(x => x.Name));
            Assert.True(mng.Import().Key);
            // An identical summary shows that the counts and the teacher appointment came across.
            Assert.Equal(before, summary());
            File.Delete(file);
        }

        [Fact]
        public void SquadSpecialLessonIsListedAfterAFreshQueryAndGradeLessonsAreNot() {
            EnVCGrade grade;
            var biz = Open(out grade);
            SetGradeLesson(biz, grade, "语文", 2);
            var provider = biz.BaseDataMng.BaseDataProvider;
            // A one-act 数学 lesson for 一班 only, kept separate from the grade lessons.
            var special = new EnVCLesson { CombinedKind = LessonCombinedKind.Standard, Squad1Id = provider.TryGetSquad("一班").AutoId, Course1Id = provider.TryGetCourse("数学").AutoId, LessonActCount = 1 };
            Assert.NotNull(biz.LessonMng.SetSpecialLsn(new List<EnVCLesson> { special }, false, false).Key);
            // Reopening makes the lists below come from a new query.
            Assert.True(biz.OpenSolution(biz.NowSolution).Key);
            Assert.Equal("数学", biz.BaseDataMng.CourseMng.Get(biz.LessonMng.ListSpecialLsnLsn().Single().Course1Id).Name);
            // The common lessons are still just the two squads' 语文 grade lessons, and the special
            // lesson is not among them.
            Assert.Equal(new[] { "语文", "语文" }, biz.LessonMng.ListCommonLsn().Select(x => biz.BaseDataMng.CourseMng.Get(x.Course1Id).Name));
        }

        [Fact]
        public void HeadTeacherSetIsReadBackAndClearedWithNoTeacher() {
            EnVCGrade grade;
            var biz = Open(out grade);
            var messages = new List<Message_ToSurface>();
            // Records every message sent to the surface; the two SetHeadTch calls are expected to
            // raise exactly two LessonChanged messages.
            biz.ToSurfaceMessage += (s, m, d) => messages.Add(m);
            var squad = biz.BaseDataMng.SquadMng.ListSquad().First();
            var teacher = biz.BaseDataMng.TeacherMng.ListTeacher().Single();
            Assert.True(biz.LessonMng.SetHeadTch(new List<VcSquadHeadTch> { new VcSquadHeadTch { Squad = squad, Teacher = teacher } }).Key);
            Assert.Equal(teacher.AutoId, biz.LessonMng.GetHeadTch(squad).AutoId);
            // The reverse lookup returns the squads whose head teacher is this teacher.
            Assert.Equal(squad.AutoId, biz.LessonMng.GetHeadTchTo(teacher).Single().AutoId);
            // An entry with no Teacher clears the head teacher, so GetHeadTch then returns null.
            Assert.True(biz.LessonMng.SetHeadTch(new List<VcSquadHeadTch> { new VcSquadHeadTch { Squad = squad } }).Key);
            Assert.Null(biz.LessonMng.GetHeadTch(squad));
            Assert.Equal("LessonChanged,LessonChanged", string.Join(",", messages));
        }
    }
}
