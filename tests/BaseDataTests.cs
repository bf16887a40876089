/*
 * Tests the base-data screens (grades, classrooms, squads, courses, teachers, and export/import)
 * by opening each screen through FunctionResponse with its function number. Each screen is driven
 * by a sequence of Steps that click toolbar items and fill dialogs. The messages that Drive
 * collects are compared with the expected texts, and the data is read back through the BaseDataMng
 * managers. xUnit builds a new instance for every test while sharing one ClientServerFixture. So
 * the constructor gives each test its own freshly registered account and its own open solution,
 * and Dispose clears the WinFmApp globals it set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.BaseDataMng;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.PubApp;
using Xunit;
using static SimpleVC.Tests.ClientAppTests;

namespace SimpleVC.Tests {
    /// <summary>
    /// 基础数据的任务：以功能号打开各界面，按工具栏与对话框操作，对照服务端（经管理类）的数据
    /// </summary>
    public class BaseDataTests : IClassFixture<ClientServerFixture>, IDisposable {
        /// <summary>
        /// Logged in as the account registered in the constructor. The tests seed data and check
        /// results through its managers, which work on the currently open solution.
        /// </summary>
        readonly ClientBizLogicImpl biz;

        public BaseDataTests(ClientServerFixture fixture) {
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = fixture.Url };
            WinFmApp.WinFmAppInit();
            // 界面消息不转给别的测试留下的主窗体
            WinFmApp.UI = null;
            // The login id is "b" plus the first 8 hex digits of a new GUID, so it has 9
            // characters. This keeps accounts distinct across tests on the shared server.
            string id = "b" + Guid.NewGuid().ToString("N").Substring(0, 8);
            biz = Register(fixture.Url, id);
            Assert.NotNull(biz.Login(new ClientAppInfo(), id, "p").User);
            // Opening a solution here sets biz.NowSolution, whose AutoId the tests use as
            // SolutionId when they add entities directly.
            Open("春季");
            // 如主窗体登录后那样
            WinFmApp.ClientBizLogic = biz;
            // Read only after a solution is opened, taking the user settings from the same
            // logged-in logic.
            WinFmApp.UserConfig = biz.GetUserConfig();
        }

        /// <summary>
        /// 本类的服务端停止后，不留下指向它的业务逻辑与用户设置
        /// </summary>
        public void Dispose() {
            WinFmApp.ClientBizLogic = null;
            WinFmApp.UserConfig = null;
        }

        /// <summary>
        /// AddSolution's Key is the saved solution with its new AutoId. The assert stops the test
        /// if OpenSolution reports false.
        /// </summary>
        EnVCSolution Open(string name) {
            var sln = biz.SolutionMng.AddSolution(new EnVCSolution { Name = name }).Key;
            Assert.True(biz.OpenSolution(sln).Key);
            return sln;
        }

        /// <summary>
        /// Clicks the named item of the form's "MainTs" toolbar. PerformClick raises the item's
        /// Click as a user click would.
        /// </summary>
        static void Click(Form fm, string item) {
            Find<ToolStrip>(fm, "MainTs").Items[item].PerformClick();
        }

        /// <summary>
        /// Returns the "Name" cell of every "MainGrid" row, in the grid's current row order.
        /// </summary>
        static List<string> Names(Form fm) {
            return Find<DataGridView>(fm, "MainGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Name"].Value).ToList();
        }

        /// <summary>
        /// 当前行为 first，并选中 first 与 second 两行
        /// </summary>
        static void SelectRows(Form fm, int first, int second) {
            // If first and second are equal, as in SelectRows(fm, 0, 0), only that one row is
            // targeted.
            var grid = Find<DataGridView>(fm, "MainGrid");
            grid.CurrentCell = grid.Rows[first].Cells[0];
            grid.Rows[second].Selected = true;
        }

        static void DoubleClickGrid(Form fm, int row) {
            var grid = Find<DataGridView>(fm, "MainGrid");
            grid.CurrentCell = grid.Rows[row].Cells[0];
            // DoubleClick has no public trigger, so the protected Control.OnDoubleClick is invoked
            // by reflection. CurrentCell is set first so the handler acts on the chosen row.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// One Step serves both adding and editing: it fills NameTb and SequenceTb, then lets more
        /// set extra fields, and then presses OkBtn.
        /// </summary>
        static Step Edit<T>(string name, string sequence, Action<T> more = null) where T : Form {
            return On<T>(fm => {
                Find<TextBox>(fm, "NameTb").Text = name;
                Find<TextBox>(fm, "SequenceTb").Text = sequence;
                if (more != null) more(fm);
                Find<Button>(fm, "OkBtn").PerformClick();
            });
        }

        /// <summary>
        /// 在打开或保存文件对话框里填入文件名并确定
        /// </summary>
        static Step FileDialog(string file) {
            // Reaches private members of the WinForms implementation in use. The step matches the
            // dialog's form by the nested type DialogForm and gets its FileDialog through the
            // form's "owner" field. It then types the path into the file-name box and presses the
            // open/save button.
            Type dialogForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            return new Step {
                Form = dialogForm, Act = f => {
                    var dlg = (FileDialog)dialogForm.GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dlg)).PerformClick();
                }
            };
        }

        /// <summary>
        /// ready 成立（对话框之后的导入导出已做完）才执行的步骤
        /// </summary>
        static Step When<T>(Func<bool> ready, Action<T> act) where T : Form {
            // Ready holds this step back until the export or import that follows the file dialog
            // has finished, for example until the file exists.
            Step step = On(act);
            step.Ready = ready;
            return step;
        }

        static string TempXls() {
            // A GUID name gives each test its own workbook path in the temp folder.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
        }

        [Fact]
        public void GradeScreenAddsEditsAndRemovesSeveralGrades() {
            var mng = biz.BaseDataMng.GradeMng;
            List<string> shown = null;
            // Adds 高一/1, 高二/2 and 高三/3, then double-clicks row 0 to rename 高一 to 初一 with sequence
            // 0.
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Grade),
                On<GradeMngFm>(fm => Click(fm, "AddTs")), Edit<GradeEditFm>("高一", "1"),
                On<GradeMngFm>(fm => Click(fm, "AddTs")), Edit<GradeEditFm>("高二", "2"),
                On<GradeMngFm>(fm => Click(fm, "AddTs")), Edit<GradeEditFm>("高三", "3"),
                On<GradeMngFm>(fm => DoubleClickGrid(fm, 0)), Edit<GradeEditFm>("初一", "0"),
                On<GradeMngFm>(fm => {
                    // 有班级的年级不能删除
                    biz.BaseDataMng.SquadMng.AddSquad(new EnVCSquad { SolutionId = biz.NowSolution.AutoId, Name = "一班", GradeId = mng.ListGrade()[2].AutoId });
                    // The grid's rows 0 and 1 here are 初一 and 高二, as the first expected message
                    // shows. 高三, ListGrade()[2], has just been given a squad.
                    SelectRows(fm, 0, 1);
                    Click(fm, "DeleteTs");
                }),
                On<GradeMngFm>(fm => {
                    // After the first delete only 高三 is left at row 0. Its squad makes this delete
                    // fail, which produces the second and third messages.
                    SelectRows(fm, 0, 0);
                    Click(fm, "DeleteTs");
                }),
                On<GradeMngFm>(fm => {
                    shown = Names(fm);
                    fm.Close();
                }));
            // The first deletion's confirmation leads to the removal, since the final grid shows
            // only 高三. The failed deletion adds an error message after its confirmation.
            Assert.Equal(new[] { "试图删除: 初一, 高二，确定吗？", "试图删除: 高三，确定吗？", "删除失败，信息: 年级下有班级，不能删除：高三" }, boxes);
            Assert.Equal(new[] { "高三" }, shown);
            Assert.Equal("高三:3", string.Join(",", mng.ListGrade().Select(x => x.Name + ":" + x.Sequence)));
        }

        [Fact]
        public void ClassroomScreenAddsSharedEditsAndRemovesSeveral() {
            List<string> shown = null;
            // Adds the shared 操场/1, then 101/2 and 102/3, and then edits row 2 (102) into the
            // shared 实验室/9.
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Classroom),
                On<ClassroomMngFm>(fm => Click(fm, "AddTs")), Edit<ClassroomEditFm>("操场", "1", fm => Find<CheckBox>(fm, "IsShareCb").Checked = true),
                On<ClassroomMngFm>(fm => Click(fm, "AddTs")), Edit<ClassroomEditFm>("101", "2"),
                On<ClassroomMngFm>(fm => Click(fm, "AddTs")), Edit<ClassroomEditFm>("102", "3"),
                On<ClassroomMngFm>(fm => DoubleClickGrid(fm, 2)), Edit<ClassroomEditFm>("实验室", "9", fm => Find<CheckBox>(fm, "IsShareCb").Checked = true),
                On<ClassroomMngFm>(fm => {
                    SelectRows(fm, 0, 1);
                    Click(fm, "DeleteTs");
                }),
                On<ClassroomMngFm>(fm => {
                    shown = Names(fm);
                    fm.Close();
                }));
            // A delete that succeeds adds only its confirmation text, so there is a single
            // message.
            Assert.Equal(new[] { "试图删除: 操场, 101，确定吗？" }, boxes);
            Assert.Equal(new[] { "实验室" }, shown);
            var room = biz.BaseDataMng.ClassroomMng.ListClassroom().Single();
            Assert.Equal("实验室:9:True", room.Name + ":" + room.Sequence + ":" + room.IsShare);
        }

        [Fact]
        public void SquadCourseAndTeacherScreensRemoveJustTheDeletedRows() {
            long sln = biz.NowSolution.AutoId;
            long grade = biz.BaseDataMng.GradeMng.AddGrade(new EnVCGrade { SolutionId = sln, Name = "高一" }).Key.AutoId;
            foreach (var name in new[] { "1", "2", "3" }) {
                biz.BaseDataMng.SquadMng.AddSquad(new EnVCSquad { SolutionId = sln, Name = name + "班", GradeId = grade });
                biz.BaseDataMng.CourseMng.AddCourse(new EnVCCourse { SolutionId = sln, Name = name + "课" });
                biz.BaseDataMng.TeacherMng.AddTeacher(new EnVCTeacher { SolutionId = sln, Name = name + "师" });
            }
            // The expected remainder is taken from the grid before the delete, so the check
            // follows whatever order the screen sorts rows in. The assert runs inside the step,
            // right after the click, against the refreshed grid.
            Action<Form> deleteFirstTwo = fm => {
                var left = Names(fm).Skip(2).ToList();
                SelectRows(fm, 0, 1);
                Click(fm, "DeleteTs");
                Assert.Equal(left, Names(fm));
                fm.Close();
            };
            Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Squad), On<SquadMngFm>(deleteFirstTwo));
            Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Course), On<CourseMngFm>(deleteFirstTwo));
            Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Teacher), On<TeacherMngFm>(deleteFirstTwo));
            // Only "3班", "3课" and "3师" remain, so on each screen rows 0 and 1 held the entries
            // named 1 and 2.
            Assert.Equal("3班,3课,3师", string.Join(",", new[] { biz.BaseDataMng.SquadMng.ListSquad().Single().Name, biz.BaseDataMng.CourseMng.ListCourse().Single().Name, biz.BaseDataMng.TeacherMng.ListTeacher().Single().Name }));
        }

        [Fact]
        public void SquadWizardAddsTheNamedSquadsToTheChosenGrade() {
            var grade = biz.BaseDataMng.GradeMng.AddGrade(new EnVCGrade { SolutionId = biz.NowSolution.AutoId, Name = "高一" }).Key;
            List<string> shown = null;
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Squad),
                On<SquadMngFm>(fm => Click(fm, "WizardTs")),
                On<SquadWizardFm>(fm => {
                    var cb = Find<ComboBox>(fm, "GradeCb");
                    // The combo holds exactly one grade, 高一, so Single picks it.
                    cb.SelectedItem = cb.Items.Cast<EnVCGrade>().Single();
                    // The text has a surrounding-space name, a blank line and a repeated 一班. The
                    // expected "成功新增：2" and the grid rows show that names are trimmed, the blank
                    // is skipped and the duplicate is not added.
                    Find<TextBox>(fm, "NamesTb").Text = "一班\r\n 二班 \r\n\r\n一班";
                    Find<Button>(fm, "OkBtn").PerformClick();
                }),
                On<SquadMngFm>(fm => {
                    // Each row reads as grade name followed by squad name, for example "高一" + "一班"
                    // gives "高一一班".
                    shown = Find<DataGridView>(fm, "MainGrid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["GradeName"].Value + r.Cells["Name"].Value).ToList();
                    fm.Close();
                }));
            Assert.Equal(new[] { "成功新增：2" }, boxes);
            Assert.Equal(new[] { "高一一班", "高一二班" }, shown);
            Assert.All(biz.BaseDataMng.SquadMng.ListSquad(), x => Assert.Equal(grade.AutoId, x.GradeId));
        }

        [Fact]
        public void TeacherExportThenImportUpdatesOneAndAddsOne() {
            var mng = biz.BaseDataMng.TeacherMng;
            foreach (var name in new[] { "张老师", "李老师" })
                mng.AddTeacher(new EnVCTeacher { SolutionId = biz.NowSolution.AutoId, Name = name });
            string file = TempXls();
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Teacher),
                On<TeacherMngFm>(fm => Click(fm, "ExportTs")), FileDialog(file),
                When<TeacherMngFm>(() => File.Exists(file), fm => {
                    // 在工作簿里改李老师的主授课程，再加一行
                    var book = new Aspose.Cells.Workbook();
                    book.Open(file);
                    book.Worksheets[0].Cells[2, 1].PutValue("数学");
                    book.Worksheets[0].Cells[3, 0].PutValue("赵老师");
                    book.Save(file);
                    Click(fm, "ImportTs");
                }), FileDialog(file),
                When<TeacherMngFm>(() => mng.ListTeacher().Count == 3, fm => fm.Close()));
            // The export message counts 2 rows and the import message counts 3 data rows, matching
            // the workbook after the edit.
            Assert.Equal(new[] { "导出数据成功，信息：导出数据 2行到文件：" + file, "导入数据成功，信息：总数据行：3, 成功导入：1" }, boxes);
            Assert.Equal("张老师:,李老师:数学,赵老师:", string.Join(",", mng.ListTeacher().Select(x => x.Name + ":" + x.MainCourse)));
        }

        /// <summary>
        /// Flattens squads (with their grade's name, looked up by GradeId), teachers, courses and
        /// classrooms into one ";"-joined string. Grades appear only through their squads. An empty
        /// solution gives "", and a squad whose GradeId is not among the listed grades makes the
        /// lookup throw.
        /// </summary>
        static string BaseData(BaseDataMng m) {
            var grades = m.GradeMng.ListGrade().ToDictionary(x => x.AutoId, x => x.Name);
            return string.Join(";", m.SquadMng.ListSquad().Select(x => grades[x.GradeId] + "/" + x.Name + "/" + x.ShortName + "/" + x.Sequence)
                .Concat(m.TeacherMng.ListTeacher().Select(x => x.Name + "/" + x.MainCourse + "/" + x.Sequence))
                .Concat(m.CourseMng.ListCourse().Select(x => x.Name + "/" + x.ShortName + "/" + x.Sequence))
                .Concat(m.ClassroomMng.ListClassroom().Select(x => x.Name + "/" + x.Sequence + "/" + x.IsShare)));
        }

        [Fact]
        public void BaseDataWorkbookReadBackIntoAnEmptySolutionGivesTheSameBaseData() {
            var m = biz.BaseDataMng;
            long sln = biz.NowSolution.AutoId;
            foreach (var grade in new[] { "高一", "高二" })
                m.GradeMng.AddGrade(new EnVCGrade { SolutionId = sln, Name = grade });
            m.SquadMng.AddSquad(new EnVCSquad { SolutionId = sln, Name = "高一1班", ShortName = "1班", Sequence = "1", GradeId = m.GradeMng.ListGrade()[0].AutoId });
            m.SquadMng.AddSquad(new EnVCSquad { SolutionId = sln, Name = "高二1班", GradeId = m.GradeMng.ListGrade()[1].AutoId });
            m.TeacherMng.AddTeacher(new EnVCTeacher { SolutionId = sln, Name = "张老师", MainCourse = "语文", Sequence = "2" });
            m.CourseMng.AddCourse(new EnVCCourse { SolutionId = sln, Name = "语文", ShortName = "语", Sequence = "1" });
            m.ClassroomMng.AddClassroom(new EnVCClassroom { SolutionId = sln, Name = "操场", IsShare = true });
            m.ClassroomMng.AddClassroom(new EnVCClassroom { SolutionId = sln, Name = "101", Sequence = "3" });
            string before = BaseData(m), file = TempXls();
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Export),
                On<BaseDataExportFm>(fm => Click(fm, "ExportTs")), FileDialog(file),
                When<BaseDataExportFm>(() => File.Exists(file), fm => fm.Close()));
            // m is the same manager object, yet BaseData(m) is "" afterwards. This shows the
            // managers follow the newly opened solution.
            Open("空方案");
            Assert.Equal("", BaseData(m));
            // The import function goes straight to the file dialog, so no form step comes before
            // FileDialog. Its messages are appended after the export's, giving the two expected
            // texts.
            boxes.AddRange(Drive(() => FunctionResponse.Response((int)FunctionTree.BaseData.Import), FileDialog(file)));
            Assert.Equal(new[] { "成功导出基础数据到文件：" + file,
                "导入基础数据成功，信息：\r\n班级 总数据行：2, 成功导入：2\r\n教师 总数据行：1, 成功导入：1\r\n科目 总数据行：1, 成功导入：1\r\n场地 总数据行：2, 成功导入：2" }, boxes);
            Assert.Equal(before, BaseData(m));
        }
    }
}
