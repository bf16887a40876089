/*
 * These tests drive the solution commands of the main form's File menu through the real app
 * against a server shared by the class fixture. Setup for a test goes through a separate client,
 * either Register or ClientBizLogicTests.LoginAndOpen. RunMainFm then walks the forms in order
 * through On<T> steps and returns the texts of the message boxes shown. The tests compare those
 * texts once the app has exited. OpenThenClick bundles the common start: build a solution, open it
 * in the app, change the timetable if asked, then click a menu item. Now reads the app's currently
 * open solution, which is null when none is open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.Criterion;
using Xunit;
using static SimpleVC.Tests.ClientAppTests;

namespace SimpleVC.Tests {
    /// <summary>
    /// 排课方案的任务（文件菜单）：新建、打开与删除、关闭、另存为、属性，以及启动时重开上次的方案
    /// </summary>
    public class SolutionTests : IClassFixture<ClientServerFixture> {
        readonly string url;

        public SolutionTests(ClientServerFixture fixture) {
            url = fixture.Url;
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = url };
            WinFmApp.WinFmAppInit();
        }

        /// <summary>
        /// The expected message text when a solution name is refused. The same text appears for a
        /// blank name and for a duplicate name.
        /// </summary>
        const string NameRefused = "排课方案名称不可为空且不可与既有排课方案重复";

        static EnVCSolution Now {
            get { return WinFmApp.ClientBizLogic.NowSolution; }
        }

        /// <summary>
        /// Fills NameTb and presses OkBtn. It serves both the property form and the name-input
        /// form.
        /// </summary>
        static void Ok(Form fm, string name) {
            Find<TextBox>(fm, "NameTb").Text = name;
            Find<Button>(fm, "OkBtn").PerformClick();
        }

        /// <summary>
        /// 在打开方案的列表中选中名为 name 的方案，再点 button
        /// </summary>
        static void Choose(SolutionOpenFm fm, string name, string button) {
            var grid = Find<DataGridView>(fm, "MainGrid");
            // Setting CurrentCell selects the row. Single fails unless exactly one solution has
            // that name.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((EnVCSolution)r.DataBoundItem).Name == name).Cells[0];
            Find<ToolStrip>(fm, "MainTs").Items[button].PerformClick();
        }

        /// <summary>
        /// 锁定教师的课节：课表改变而未保存
        /// </summary>
        static void Modify(EnVCTeacher teacher) {
            var engine = WinFmApp.ClientBizLogic.ScheduleEngine;
            // Locking the teacher's acts changes the timetable without saving, which triggers the
            // save prompts that the tests expect.
            engine.LockActs(engine.GetEntitySchedule(teacher));
        }

        /// <summary>
        /// 为 loginId 建一个方案（一位教师的两节课）；返回的步骤在主窗体中打开它，modify 时再改变课表，然后点菜单 menu
        /// </summary>
        Step OpenThenClick(string loginId, bool modify, string menu, out EnVCSolution sln) {
            EnVCSolution first;
            EnVCTeacher teacher;
            // Logs in with loginId in a separate client, which creates the solution and its
            // teacher before the app starts.
            ClientBizLogicTests.LoginAndOpen(new Uri(url).Port, out first, out teacher, loginId);
            // The lambda below uses the local first because a lambda cannot capture an out
            // parameter.
            sln = first;
            return On<MainFm>(fm => {
                Assert.True(WinFmApp.ClientBizLogic.OpenSolution(first).Key);
                if (modify)
                    Modify(teacher);
                ClickMenu(fm, menu);
            });
        }

        [Fact]
        public void NewSolutionIsAddedWithItsTimeSettingsAndOpened() {
            // Registers a fresh user with no solution, so exactly one solution exists after the
            // new one is added.
            Register(url, "s1");
            RunMainFm("s1",
                On<MainFm>(fm => ClickMenu(fm, "NewSolutionMMItem")),
                On<SolutionPropertyFm>(fm => {
                    // With double weeks chosen, the day list covers 14 days, and index 7 is
                    // ticked.
                    Find<ComboBox>(fm, "RecycleModeCb").SelectedIndex = (int)VcTimeRecycleMode.DoubleWeeks;
                    Find<CheckedListBox>(fm, "DayClb").SetItemChecked(7, true);
                    Find<NumericUpDown>(fm, "EveningNud").Value = 2;
                    Ok(fm, "甲");
                }),
                On<MainFm>(fm => {
                    var sln = WinFmApp.ClientBizLogic.SolutionMng.QuerySolution(new WhereList()).Single();
                    Assert.Equal("甲", sln.Name);
                    Assert.Equal(VcTimeRecycleMode.DoubleWeeks, sln.RecycleMode);
                    // The default active days 0 to 4, plus the ticked day 7, are stored in the
                    // 14-entry array.
                    Assert.Equal(new[] { 0, 1, 2, 3, 4, 7 }, Enumerable.Range(0, 14).Where(i => sln.ActiveDayArr[i]));
                    // The evening count of 2 set above ends up as the last section size.
                    Assert.Equal(new[] { 0, 4, 0, 4, 2 }, sln.SectionSizeArr);
                    Assert.Equal(sln.AutoId, Now.AutoId);
                    // The title ends with " -- " and the open solution's name.
                    Assert.EndsWith(" -- 甲", fm.Text);
                    ClickMenu(fm, "ExitMMItem");
                }));
        }

        [Fact]
        public void EmptyOrUsedNameIsRefused() {
            var biz = Register(url, "s0");
            biz.Login(new TorsaRen.PubApp.ClientAppInfo(), "s0", "p");
            // A solution named "甲" already exists, so entering that name again is a duplicate.
            biz.SolutionMng.AddSolution(new EnVCSolution { Name = "甲" });
            var boxes = RunMainFm("s0",
                On<MainFm>(fm => ClickMenu(fm, "NewSolutionMMItem")),
                On<SolutionPropertyFm>(fm => Ok(fm, " ")),
                On<SolutionPropertyFm>(fm => Ok(fm, "甲")),
                On<SolutionPropertyFm>(fm => fm.Close()),
                On<MainFm>(fm => {
                    // No solution was created or opened by the refused form.
                    Assert.Null(Now);
                    Assert.Single(WinFmApp.ClientBizLogic.SolutionMng.QuerySolution(new WhereList()));
                    ClickMenu(fm, "ExitMMItem");
                }));
            Assert.Equal(new[] { NameRefused, NameRefused }, boxes);
        }

        [Fact]
        public void OpenListOpensTheChosenOneAfterTheSavePromptAndDeletesOne() {
            EnVCSolution first;
            EnVCTeacher teacher;
            var biz = ClientBizLogicTests.LoginAndOpen(new Uri(url).Port, out first, out teacher, "s2");
            biz.SolutionMng.AddSolution(new EnVCSolution { Name = "乙" });
            biz.SolutionMng.AddSolution(new EnVCSolution { Name = "丙" });
            var boxes = RunMainFm("s2",
                On<MainFm>(fm => ClickMenu(fm, "OpenSolutionMMItem")),
                On<SolutionOpenFm>(fm => Choose(fm, first.Name, "OpenTs")),
                On<MainFm>(fm => {
                    Assert.Equal(first.AutoId, Now.AutoId);
                    Assert.EndsWith(" -- " + first.Name, fm.Text);
                    Modify(teacher);
                    ClickMenu(fm, "OpenSolutionMMItem");
                }),
                On<SolutionOpenFm>(fm => {
                    // Deleting asks for confirmation first. Afterwards only the two remaining
                    // solutions are listed.
                    Choose(fm, "丙", "DeleteTs");
                    Assert.Equal(2, Find<DataGridView>(fm, "MainGrid").Rows.Count);
                    Choose(fm, "乙", "OpenTs");
                }),
                On<MainFm>(fm => {
                    Assert.Equal("乙", Now.Name);
                    Assert.EndsWith(" -- 乙", fm.Text);
                    ClickMenu(fm, "ExitMMItem");
                }));
            // The box texts come in order: the delete confirmation, then the save prompt for the
            // modified first solution when "乙" is opened.
            Assert.Equal(new[] { "试图删除: 丙，确定吗？", "方案 " + first.Name + " 的课表已经改变，是否保存？" }, boxes);
        }

        [Fact]
        public void CloseAsksToSaveAModifiedTimetable() {
            EnVCSolution first;
            // The out argument is filled while the argument list is built, before RunMainFm runs,
            // so first is set for the assertion below.
            var boxes = RunMainFm("s3", OpenThenClick("s3", true, "CloseSolutionMMItem", out first),
                On<MainFm>(fm => {
                    Assert.Null(Now);
                    Assert.DoesNotContain(" -- ", fm.Text);
                    ClickMenu(fm, "ExitMMItem");
                }));
            Assert.Equal(new[] { "方案 " + first.Name + " 的课表已经改变，是否保存？" }, boxes);
        }

        [Fact]
        public void SaveAsGivesASecondSolutionHoldingTheUnsavedActs() {
            EnVCSolution first;
            RunMainFm("s4", OpenThenClick("s4", true, "SlnSaveAsMMItem", out first),
                On<SolutionNameInputFm>(fm => {
                    // The name box is prefilled with the current solution's name.
                    Assert.Equal(first.Name, Find<TextBox>(fm, "NameTb").Text);
                    // Ticking this box opens the copy once it is saved.
                    Find<CheckBox>(fm, "OpenItCb").Checked = true;
                    Ok(fm, "副本");
                }),
                On<MainFm>(fm => {
                    Assert.Equal("副本", Now.Name);
                    Assert.NotEqual(first.AutoId, Now.AutoId);
                    var engine = WinFmApp.ClientBizLogic.ScheduleEngine;
                    var acts = engine.GetEntitySchedule(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher("张老师"));
                    Assert.Equal(2, acts.Count);
                    // The copy holds the locks that were never saved in the first solution, and
                    // the copy itself is not marked modified.
                    Assert.All(acts, a => Assert.True(a.IsLocked));
                    Assert.False(engine.IsModified);
                    Assert.Equal(2, WinFmApp.ClientBizLogic.SolutionMng.QuerySolution(new WhereList()).Count);
                    ClickMenu(fm, "ExitMMItem");
                }));
        }

        [Fact]
        public void PropertiesChangeTheNameAndTheTitleFollows() {
            EnVCSolution first;
            RunMainFm("s5", OpenThenClick("s5", false, "SlnPropertyMMItem", out first),
                On<SolutionPropertyFm>(fm => {
                    Assert.Equal(first.Name, Find<TextBox>(fm, "NameTb").Text);
                    Ok(fm, "新名");
                }),
                On<MainFm>(fm => {
                    Assert.EndsWith(" -- 新名", fm.Text);
                    Assert.Equal("新名", WinFmApp.ClientBizLogic.SolutionMng.GetSolution(first.AutoId).Name);
                    ClickMenu(fm, "ExitMMItem");
                }));
        }

        [Fact]
        public void OnlyTheDaysTheChosenModeListsAreSaved() {
            EnVCSolution first;
            RunMainFm("s6", OpenThenClick("s6", false, "SlnPropertyMMItem", out first),
                On<SolutionPropertyFm>(fm => {
                    var mode = Find<ComboBox>(fm, "RecycleModeCb");
                    mode.SelectedIndex = (int)VcTimeRecycleMode.DoubleWeeks;
                    // Day 9 is ticked while the list covers two weeks. Switching back to single
                    // week must drop it.
                    Find<CheckedListBox>(fm, "DayClb").SetItemChecked(9, true);
                    mode.SelectedIndex = (int)VcTimeRecycleMode.SingleWeek;
                    Find<Button>(fm, "OkBtn").PerformClick();
                }),
                On<MainFm>(fm => {
                    // Every entry after the first seven days must be false in what was saved.
                    Assert.DoesNotContain(true, WinFmApp.ClientBizLogic.SolutionMng.GetSolution(first.AutoId).ActiveDayArr.Skip(7));
                    ClickMenu(fm, "ExitMMItem");
                }));
        }

        [Fact]
        public void LastSolutionReopensAtStartOnlyWithTheBoxTicked() {
            EnVCSolution first;
            // Builds the solution once. Running this step opens it and exits, which sets it as the
            // last solution.
            Step openThenExit = OpenThenClick("c7", false, "ExitMMItem", out first);
            // Makes a login step that sets the auto-open box before logging in as the same user.
            Func<bool, Step> login = autoOpen => On<LoginFm>(fm => {
                Find<CheckBox>(fm, "AutoOpenCb").Checked = autoOpen;
                LoginStep("c7", "p").Act(fm);
            });
            long? opened = null;
            Step exit = On<MainFm>(fm => {
                // Records which solution, if any, the app opened at start before exiting.
                opened = Now == null ? (long?)null : Now.AutoId;
                ClickMenu(fm, "ExitMMItem");
            });
            RunMainFm(login(true), openThenExit);
            // With the box ticked, the second start reopens the solution from the first run.
            RunMainFm(login(true), exit);
            Assert.Equal(first.AutoId, opened);
            // With the box unticked, no solution is open at start.
            RunMainFm(login(false), exit);
            Assert.Null(opened);
        }
    }
}
