/*
 * These tests drive the class timetable and related forms through the real WinForms app against a
 * server shared by the class fixture. TwoSquads first builds and saves data through a separate
 * client: teacher acts in two squads, one placed in each squad and one left unplaced. The UI steps
 * then open forms on WinFmApp.ClientBizLogic. RunMainFm runs the main form, and each On<T> step
 * acts on a form of type T. Mouse presses go to protected Control handlers through reflection. The
 * drop target is taken from the real cursor position, so Release moves the cursor and puts it
 * back. Other tests call the engine directly for locking, automatic scheduling and Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using Xunit;
using static SimpleVC.Tests.ClientAppTests;

namespace SimpleVC.Tests {
    /// <summary>
    /// 课表：班级课表中拖放课节、锁定课管理、自动排课、取消；窗体由主窗体打开，鼠标按下与松开由格子自己的事件处理
    /// </summary>
    public class ScheduleTests : IClassFixture<ClientServerFixture> {
        /// <summary>
        /// The times used in TwoSquads and the tests. Monday1 holds the second squad's act, so the
        /// teacher is busy there. Monday2 holds a placed act of the first squad. Monday3 and
        /// Tuesday1 start free.
        /// </summary>
        static readonly VcTime Monday1 = new VcTime(11), Monday2 = new VcTime(12), Monday3 = new VcTime(13), Tuesday1 = new VcTime(111);
        readonly int port;

        /// <summary>
        /// xUnit builds this class again for each test, so the app URL is set and the app
        /// initialised before every test.
        /// </summary>
        public ScheduleTests(ClientServerFixture fixture) {
            // The port is taken from the fixture URL for the direct client-layer calls made
            // through ClientBizLogicTests.
            port = new Uri(fixture.Url).Port;
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = fixture.Url };
            WinFmApp.WinFmAppInit();
        }

        /// <summary>
        /// 方案：一班的课两节（张老师），一节排在星期一第2节，一节待排；二班一节张老师的课排在星期一第1节；已保存
        /// </summary>
        ClientBizLogicImpl TwoSquads(string loginId, out EnVCSolution sln, out EnVCTeacher teacher) {
            // The given loginId is passed on, and the UI later logs in with the same id to see
            // this solution.
            var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher, loginId);
            var squad2 = biz.BaseDataMng.SquadMng.AddSquad(new EnVCSquad() { SolutionId = sln.AutoId, Name = "二班" }).Key;
            // A one-act lesson for the second squad, using the solution's only course and the same
            // teacher. This gives the teacher an act in each squad.
            var lesson = new EnVCLesson() { CombinedKind = LessonCombinedKind.Self, Squad1Id = squad2.AutoId, Course1Id = biz.BaseDataMng.BaseDataProvider.ListCourse().Single().AutoId, Teacher1Id = teacher.AutoId, LessonActCount = 1 };
            Assert.NotNull(biz.LessonMng.SetSpecialLsn(new List<EnVCLesson> { lesson }, false, false).Key);
            // The null third argument means no other act is passed in.
            // CancelBringsBackTheSavedTimes shows that passing one clears that act's time.
            biz.ScheduleEngine.MoveAct(biz.ScheduleEngine.GetEntitySchedule(squad2).Single(), Monday1, null);
            // Only the first of the first squad's acts is placed. Its other act stays unplaced and
            // becomes the single row of the to-be-arranged list.
            biz.ScheduleEngine.MoveAct(biz.ScheduleEngine.GetEntitySchedule(biz.BaseDataMng.SquadMng.Query("一班").Single())[0], Monday2, null);
            // Saving here gives Cancel a base to return to and leaves IsModified false when the UI
            // opens the solution.
            Assert.Equal(WSAdapterResultKind.Successful, biz.ScheduleEngine.Save().Key);
            return biz;
        }

        /// <summary>
        /// Calls the non-public Control.OnXxx method named by method, with a left-button single
        /// click at the given point. The handler runs synchronously without going through the
        /// message loop.
        /// </summary>
        static void Mouse(Control control, string method, Point at) {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        /// <summary>
        /// 指针移到 over 的中间，在 from 上松开（按下的控件收到松开），指针再回到原处
        /// </summary>
        static void Release(Control from, Control over) {
            // The pointer position is saved so it can be put back once the release has been
            // raised.
            Point was = Cursor.Position;
            Cursor.Position = over.PointToScreen(new Point(over.Width / 2, over.Height / 2));
            // The release goes to from, the control that was pressed, at Point.Empty. Where the
            // drop lands comes from the cursor placed over the target above.
            Mouse(from, "OnMouseUp", Point.Empty);
            Cursor.Position = was;
        }

        /// <summary>
        /// 在 from 的 at 处按下，到 to 的中间松开
        /// </summary>
        static void Drag(Control from, Point at, Control to) {
            Mouse(from, "OnMouseDown", at);
            Release(from, to);
        }

        /// <summary>
        /// 建 TwoSquads 的方案，以 loginId 运行主窗体，打开方案与一班的课表，对它执行 act 后取消改动并退出
        /// </summary>
        void InClassTimetable(string loginId, Action<SquadScheduleEditFm, TeacherScheduleViewGrid, DataGridView> act) {
            EnVCSolution sln;
            EnVCTeacher teacher;
            // The returned client is not used. The UI works through WinFmApp.ClientBizLogic, which
            // logs in with the same loginId.
            TwoSquads(loginId, out sln, out teacher);
            RunMainFm(loginId,
                On<MainFm>(fm => {
                    Assert.True(WinFmApp.ClientBizLogic.OpenSolution(WinFmApp.ClientBizLogic.SolutionMng.GetSolution(sln.AutoId)).Key);
                    // The null sender and the squad wrapped in EventArgs open that squad's
                    // schedule form, which the next step receives.
                    WinFmApp.OpenScheduleFm(null, new TorsaRen.Extend.EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.Query("一班").Single()));
                }),
                On<SquadScheduleEditFm>(fm => {
                    // The timetable grid and the to-be-arranged list are found by their control
                    // names.
                    act(fm, Find<TeacherScheduleViewGrid>(fm, "squadDataGrid1"), Find<DataGridView>(fm, "ToBeArrangedGrid"));
                    // Undoes the unsaved moves made by act before the app exits.
                    WinFmApp.ClientBizLogic.ScheduleEngine.Cancel();
                    ClickMenu((MainFm)fm.MdiParent, "ExitMMItem");
                }));
        }

        [Fact]
        public void MemberFilterKeepsItsWidthListsTheMatchingClassAndItsDoubleClickOpensTheClassTimetable() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            TwoSquads("s0", out sln, out teacher);
            string opened = null;
            RunMainFm("s0",
                On<MainFm>(fm => {
                    Assert.True(WinFmApp.ClientBizLogic.OpenSolution(WinFmApp.ClientBizLogic.SolutionMng.GetSolution(sln.AutoId)).Key);
                    var bar = fm.Controls.Find("toolStrip4", true).OfType<ToolStrip>().Single();
                    // Both filter text boxes on the toolbars are checked for a width of 100.
                    Assert.Equal(100, bar.Items["MemberNameTb"].Width);
                    Assert.Equal(100, fm.Controls.Find("toolStrip2", true).OfType<ToolStrip>().Single().Items["FunctionNameTb"].Width);
                    // Filtering on this text leaves only the second squad in MemberGrid.
                    bar.Items["MemberNameTb"].Text = "二";
                    bar.Items["MemberQueryTs"].PerformClick();
                    var members = Find<DataGridView>(fm, "MemberGrid");
                    Assert.Equal("二班", ((IViewEntity)members.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).Name);
                    // The double-click is raised through reflection and opens the listed squad's
                    // timetable. The next step records that form's title.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(members, new object[] { EventArgs.Empty });
                }),
                On<SquadScheduleEditFm>(fm => {
                    opened = fm.Text;
                    ClickMenu((MainFm)fm.MdiParent, "ExitMMItem");
                }));
            // This is checked after RunMainFm returns, once the form has really been opened.
            Assert.Equal("二班", opened);
        }

        [Fact]
        public void DraggedActIsRefusedOnItsTeachersBusyPeriodAndMovedOntoAFreeOne() {
            InClassTimetable("s1", (fm, grid, list) => {
                var engine = WinFmApp.ClientBizLogic.ScheduleEngine;
                var act = engine.GetEntitySchedule(fm.Squad)[0];
                // Pressing on the act at Monday2 marks the possible drop cells. Monday1 is shown
                // as a clash because the teacher's act for the second squad sits there. Tuesday1
                // is a free target.
                Mouse(grid[Monday2], "OnMouseDown", Point.Empty);
                Assert.Equal(ScheduleEditCellState.dropCommon, grid[Monday1].EditState);
                Assert.True(grid[Monday1].DropClash);
                Assert.Equal(ScheduleEditCellState.dropTarget, grid[Tuesday1].EditState);
                // Releasing over the clash cell refuses the drop: the act keeps its time and the
                // engine is not modified.
                Release(grid[Monday2], grid[Monday1]);
                Assert.Equal(Monday2, act.Time);
                Assert.False(engine.IsModified);
                Drag(grid[Monday2], Point.Empty, grid[Tuesday1]);
                Assert.Equal(Tuesday1, act.Time);
                Assert.True(engine.IsModified);
                // After a drop, cells go back to the common state.
                Assert.Equal(ScheduleEditCellState.common, grid[Monday1].EditState);
            });
        }

        [Fact]
        public void ActDroppedFromTheToBeArrangedListLeavesTimeIsVoidActList() {
            InClassTimetable("s2", (fm, grid, list) => {
                var engine = WinFmApp.ClientBizLogic.ScheduleEngine;
                // The one row is the first squad's unplaced act.
                Assert.Equal(1, list.Rows.Count);
                var act = ((Evrinia.SimpleVC.Drawing.ViewLessonAct)list.Rows[0].DataBoundItem).Value;
                Rectangle row = list.GetRowDisplayRectangle(0, false);
                // The press is made at the centre of the first row, so it lands on that act and
                // not on empty list space.
                Drag(list, new Point(row.X + row.Width / 2, row.Y + row.Height / 2), grid[Monday3]);
                Assert.Equal(Monday3, act.Time);
                // A placed act leaves both the void-time list and the to-be-arranged grid.
                Assert.DoesNotContain(act, engine.GetFailedActList().TimeIsVoidActList);
                Assert.Equal(0, list.Rows.Count);
                // Dragging the act from its cell back onto the list unplaces it again.
                Drag(grid[Monday3], Point.Empty, list);
                Assert.Contains(act, engine.GetFailedActList().TimeIsVoidActList);
            });
        }

        [Fact]
        public void FloatingTimetableStillShowsTheClickedActsTeacherAfterABaseDataChange() {
            InClassTimetable("s4", (fm, grid, list) => {
                ClickMenu((MainFm)fm.MdiParent, "TopmostScheduleMMItem");
                // Single also checks that the menu opened only one floating timetable.
                var top = Application.OpenForms.OfType<TopmostScheduleViewFm>().Single();
                // Clicking the act at Monday2 shows its teacher's timetable in the floating form.
                // That teacher's act for the second squad sits at Monday1.
                Mouse(grid[Monday2], "OnMouseClick", Point.Empty);
                Assert.Single(Find<TeacherScheduleViewGrid>(top, "techerDataGrid1")[Monday1].ViewActs);
                // Adding a course changes base data. The floating grid must still hold the same
                // act afterwards.
                WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.AddCourse(new EnVCCourse { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, Name = "数学" });
                Assert.Single(Find<TeacherScheduleViewGrid>(top, "techerDataGrid1")[Monday1].ViewActs);
                // The floating form is closed before InClassTimetable cancels and exits.
                top.Close();
            });
        }

        [Fact]
        public void LockManagersLockSurvivesSaveAndReopen() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = TwoSquads("s3", out sln, out teacher);
            RunMainFm("s3",
                On<MainFm>(fm => {
                    Assert.True(WinFmApp.ClientBizLogic.OpenSolution(WinFmApp.ClientBizLogic.SolutionMng.GetSolution(sln.AutoId)).Key);
                    ClickMenu(fm, "LockLsnActManageMMItem");
                }),
                On<LockActMngFm>(fm => {
                    var grid = Find<DataGridView>(fm, "ActGrid");
                    // Three rows: the first squad's two acts and the second squad's one.
                    Assert.Equal(3, grid.Rows.Count);
                    grid.SelectAll();
                    Find<Button>(fm, "LockBtn").PerformClick();
                    // All three rows were locked, yet only two of the teacher's acts end up
                    // locked. The saved check below shows that they are the two placed acts.
                    Assert.Equal(2, WinFmApp.ClientBizLogic.ScheduleEngine.GetEntitySchedule(teacher).Count(x => x.IsLocked));
                    fm.Close();
                }),
                On<MainFm>(fm => {
                    ClickMenu(fm, "SaveMMItem");
                    // Saving through the menu clears the modified flag.
                    Assert.False(WinFmApp.ClientBizLogic.ScheduleEngine.IsModified);
                    ClickMenu(fm, "ExitMMItem");
                }));
            // The client from TwoSquads reopens the solution so that the locks are read back from
            // the server.
            Assert.True(biz.OpenSolution(sln).Key);
            var acts = biz.ScheduleEngine.GetEntitySchedule(teacher);
            // Ordering by Int32Value makes the comparison independent of the order of the acts.
            Assert.Equal(new[] { Monday1, Monday2 }, acts.Where(x => x.IsLocked).Select(x => x.Time).OrderBy(x => x.Int32Value));
        }

        [Fact]
        public void EachScheduleKindLeavesTheLockedActAndPlacesTheOtherInTheFirstFreeAllowedPeriod() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
            var engine = biz.ScheduleEngine;
            var acts = engine.GetEntitySchedule(teacher);
            // acts[0] is locked at Monday2 and Monday1 is forbidden. The first free allowed period
            // for acts[1] is therefore Monday3.
            engine.MoveAct(acts[0], Monday2, null);
            engine.LockActs(new List<EnVCLessonActEgn> { acts[0] });
            biz.RuleValueMng.SetEntityRule(teacher, new List<VcTimeValue<AbsRule>> { new VcTimeValue<AbsRule>() { Time = Monday1, Value = AbsRule.Estop } });
            // The dialog is run without the main form, so the app is pointed at this client before
            // ScheduleFm is opened.
            WinFmApp.UI = null;
            WinFmApp.ClientBizLogic = biz;
            foreach (ScheduleKind kind in Enum.GetValues(typeof(ScheduleKind))) {
                DialogResult result = DialogResult.None;
                Drive(() => result = new ScheduleFm().ShowDialog(), On<ScheduleFm>(fm => {
                    // The combo index is the enum value cast to int, so each kind is chosen in
                    // turn.
                    Find<ComboBox>(fm, "KindCb").SelectedIndex = (int)kind;
                    Find<Button>(fm, "OkBtn").PerformClick();
                }));
                Assert.Equal(DialogResult.OK, result);
                Assert.True(acts[0].IsLocked);
                Assert.Equal(Monday2, acts[0].Time);
                // From the second kind on, acts[1] already sits at Monday3, and each run must
                // leave it there.
                Assert.Equal(Monday3, acts[1].Time);
                Assert.Equal(0, engine.GetFailedActList().FailedActCount);
            }
        }

        [Fact]
        public void CancelBringsBackTheSavedTimes() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var engine = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher).ScheduleEngine;
            var acts = engine.GetEntitySchedule(teacher);
            // acts[0] is saved at Monday1, which is the state Cancel must restore.
            engine.MoveAct(acts[0], Monday1, null);
            Assert.Equal(WSAdapterResultKind.Successful, engine.Save().Key);
            // Passing acts[0] as the third argument clears its time when acts[1] takes Monday1.
            engine.MoveAct(acts[1], Monday1, acts[0]);
            Assert.Null(acts[0].Time);
            // Cancel puts both acts back to their saved times and clears the modified flag.
            engine.Cancel();
            Assert.Equal(Monday1, acts[0].Time);
            Assert.Null(acts[1].Time);
            Assert.False(engine.IsModified);
        }
    }
}
