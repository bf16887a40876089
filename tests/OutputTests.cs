/*
 * Drives timetable output against the fixture's server: batch print preview, preview of a teacher
 * deleted while their timetable is open, Excel export, Word template filling, web publishing and
 * lesson counts. Open builds on ClientBizLogicTests.LoginAndOpen, adds 二班 with a three-act 数学
 * lesson, places some acts and saves them. It then sets WinFmApp.ClientBizLogic and
 * DrawComm.ViewStyle, which the forms and exporters read. The constructor points WinFmApp.WSUrl at
 * the fixture before WinFmAppInit runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.BaseDataSelect;
using Evrinia.SimpleVC.ClientApp.LessonMng;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.Extractor;
using NPOI.XWPF.UserModel;
using TorsaRen.Extend;
using TorsaRen.Extend.DB;
using Xunit;

namespace SimpleVC.Tests {
    using System.Linq;

    /// <summary>
    /// 课表输出：打印预览、Excel 与模版输出、网上发布与总课表、课时统计
    /// </summary>
    public class OutputTests : IClassFixture<ClientServerFixture> {
        /// <summary>
        /// Only the fixture's port is kept, since LoginAndOpen takes a port.
        /// </summary>
        readonly int port;

        public OutputTests(ClientServerFixture fixture) {
            port = new Uri(fixture.Url).Port;
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = fixture.Url };
            WinFmApp.WinFmAppInit();
        }

        /// <summary>
        /// 一班：辅导课 语文（张老师）2 节，排在星期一第1、2节；二班：正课 数学（张老师）3 节，一节排在星期二第3节
        /// </summary>
        ClientBizLogicImpl Open(out EnVCSolution sln, out EnVCTeacher teacher) {
            var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
            var squad2 = biz.BaseDataMng.SquadMng.AddSquad(new EnVCSquad { SolutionId = sln.AutoId, Name = "二班" }).Key;
            var math = biz.BaseDataMng.CourseMng.AddCourse(new EnVCCourse { SolutionId = sln.AutoId, Name = "数学" }).Key;
            var lesson = new EnVCLesson { CombinedKind = LessonCombinedKind.Standard, Squad1Id = squad2.AutoId, Course1Id = math.AutoId, Teacher1Id = teacher.AutoId, LessonActCount = 3 };
            Assert.NotNull(biz.LessonMng.SetSpecialLsn(new List<EnVCLesson> { lesson }, false, false).Key);
            // ListSquad()[0] is 一班. Its first two acts go to 11 and 12, and 二班's first 数学 act goes
            // to 113, as the doc comment above describes.
            var first = biz.ScheduleEngine.GetEntitySchedule(biz.BaseDataMng.SquadMng.ListSquad()[0]);
            first[0].TimeValue = 11;
            first[1].TimeValue = 12;
            biz.ScheduleEngine.GetEntitySchedule(squad2)[0].TimeValue = 113;
            // Saving before the logic is published means every output sees the placed acts.
            Assert.Equal(WSAdapterResultKind.Successful, biz.ScheduleEngine.Save().Key);
            WinFmApp.ClientBizLogic = biz;
            // Previews and exports draw with the style taken from this user's config.
            DrawComm.ViewStyle = new ViewStyleMng(biz.GetUserConfig());
            return biz;
        }

        [Fact]
        public void BatchPrintPreviewsAPageForEachChosenSquadAndPrintingWithoutAPrinterEndsInTheMessage() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            Open(out sln, out teacher);
            int pages = 0;
            // Opens the squad print function, ticks every squad in every group under the tree's
            // root and confirms. The preview then prints, which the test expects to fail without a
            // printer.
            var boxes = ClientAppTests.Drive(() => FunctionResponse.Response((int)FunctionTree.ScheduleMng.PrintSquadSchedule),
                ClientAppTests.On<TreeMultiSltFm_Squad>(fm => {
                    foreach (TreeNode group in ClientAppTests.Find<TreeView>(fm, "treeView1").Nodes[0].Nodes)
                        foreach (TreeNode squad in group.Nodes) squad.Checked = true;
                    ClientAppTests.Find<Button>(fm, "OkBtn").PerformClick();
                }),
                ClientAppTests.On<PrintPreviewFm>(fm => {
                    // There is one preview page per chosen squad, so two.
                    pages = ClientAppTests.Find<FlowLayoutPanel>(fm, "PagesPnl").Controls.Count;
                    ClientAppTests.Find<ToolStrip>(fm, "MainTs").Items["PrintTs"].PerformClick();
                    fm.Close();
                }));
            Assert.Equal(2, pages);
            // The only message box shown is the print error.
            Assert.StartsWith("打印出错", boxes.Single());
        }

        [Fact]
        public void PreviewOfATeacherRemovedWhileTheirTimetableIsOpenIsAnEmptyPage() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher, "o9");
            biz.BaseDataMng.TeacherMng.AddTeacher(new EnVCTeacher { SolutionId = sln.AutoId, Name = "李老师" });
            int pages = 0;
            // The main form opens the solution and 李老师's timetable. That form then deletes its own
            // teacher and requests a print preview through the main menu before the app exits.
            ClientAppTests.RunMainFm("o9",
                ClientAppTests.On<MainFm>(fm => {
                    Assert.True(WinFmApp.ClientBizLogic.OpenSolution(WinFmApp.ClientBizLogic.SolutionMng.GetSolution(sln.AutoId)).Key);
                    WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher("李老师")));
                }),
                ClientAppTests.On<TeacherScheduleViewFm>(fm => {
                    Assert.True(WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.RemoveTeacher(fm.Teacher).Key);
                    ClientAppTests.ClickMenu((MainFm)fm.MdiParent, "PrintPreviewMMItem");
                }),
                ClientAppTests.On<PrintPreviewFm>(fm => {
                    pages = ClientAppTests.Find<FlowLayoutPanel>(fm, "PagesPnl").Controls.Count;
                    fm.Close();
                }),
                ClientAppTests.On<MainFm>(fm => ClientAppTests.ClickMenu(fm, "ExitMMItem")));
            // The preview still renders a single page.
            Assert.Equal(1, pages);
        }

        [Fact]
        public void ExcelWorkbookHasARowPerSquadWithTheCourseInItsPeriodColumn() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            Open(out sln, out teacher);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            Assert.True(ScheduleFmComm.ExportScheduleExcel(file).Key);
            // Reads the 班级课表 sheet back through Jet OLE DB.
            DataTable squads = MicrosoftOledbXls.LoadExcelData_Jet(file, "班级课表$").Key;
            Assert.Equal(new[] { "一班", "二班" }, squads.Rows.Cast<DataRow>().Select(x => x["班级"]));
            // Row 0 is 一班, whose 语文 lands in the 星期一第2节 column.
            Assert.StartsWith("语文", (string)squads.Rows[0]["星期一第2节"]);
            Assert.StartsWith("数学", (string)squads.Rows[1]["星期二第3节"]);
            // Cells with no act come back as DBNull.
            Assert.Equal(DBNull.Value, squads.Rows[1]["星期一第1节"]);
            // One 班级 column plus 40 period columns, 41 in total.
            Assert.Equal(1 + 5 * 8, squads.Columns.Count);
            Assert.Equal("张老师", MicrosoftOledbXls.LoadExcelData_Jet(file, "教师课表$").Key.Rows[0]["教师"]);
            File.Delete(file);
        }

        [Fact]
        public void TemplateIsFilledOncePerChosenSquadAndAnUnreadableTemplateGivesTheReason() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = Open(out sln, out teacher);
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Builds a minimal docx template. It has a simple MERGEFIELD 班级 paragraph and a table
            // cell holding a complex field (begin run, instruction, end run) for 星期一第1节, so both
            // kinds of field get filled.
            var template = new XWPFDocument();
            template.CreateParagraph().GetCTP().AddNewFldSimple().instr = " MERGEFIELD 班级 ";
            CT_P cell = template.CreateTable(1, 1).GetRow(0).GetCell(0).Paragraphs[0].GetCTP();
            cell.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.begin;
            cell.AddNewR().AddNewInstrText().Value = " MERGEFIELD 星期一第1节 \\* MERGEFORMAT ";
            cell.AddNewR().AddNewFldChar().fldCharType = ST_FldCharType.end;
            using (var f = File.Create(Path.Combine(dir, "tpl.docx"))) template.Write(f);
            var ids = new HashSet20<long>(biz.BaseDataMng.SquadMng.ListSquad().Select(x => x.AutoId));

            // Both squads' ids are passed in, so the template is filled twice.
            var ret = biz.SolutionMng.ExportSolution_WordSqd(Path.Combine(dir, "out.docx"), Path.Combine(dir, "tpl.docx"), ids);
            Assert.True(ret.Key, ret.Text);
            string text = new XWPFWordExtractor(new XWPFDocument(File.OpenRead(Path.Combine(dir, "out.docx")))).Text;
            // 一班 fills the cell with 语文 张老师. 二班's cell is empty because its only placed act is on
            // Tuesday.
            Assert.Matches("^一班\\s+语文\\s+张老师\\s+二班\\s*$", text);

            // A .doc file holding plain text must make the export return false with a non-empty
            // reason.
            File.WriteAllText(Path.Combine(dir, "tpl.doc"), "not a docx");
            ret = biz.SolutionMng.ExportSolution_WordSqd(Path.Combine(dir, "out2.docx"), Path.Combine(dir, "tpl.doc"), ids);
            Assert.False(ret.Key);
            Assert.False(string.IsNullOrEmpty(ret.Text));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PublishedSolutionIsViewedAtItsUrlAndAWithdrawnOneIsNot() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = Open(out sln, out teacher);
            // Opens the publish dialog, sets PublishCb, presses OK and returns the message boxes
            // shown.
            Func<bool, List<string>> publish = isPublished => ClientAppTests.Drive(() => new SolutionPublishFm().ShowDialog(),
                ClientAppTests.On<SolutionPublishFm>(fm => {
                    ClientAppTests.Find<CheckBox>(fm, "PublishCb").Checked = isPublished;
                    ClientAppTests.Find<Button>(fm, "OkBtn").PerformClick();
                }));

            Assert.StartsWith("课表已在网上发布", publish(true).Single());
            // The view service for the solution reports the page URL, whether it is enabled and an
            // error text.
            EnService view = biz.GetService_View(sln.AutoId);
            Assert.True(view.IsEnabled, view.ErrorInfo);
            // Downloads the page as UTF-8 so the Chinese text compares correctly.
            string page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(view.Url);
            Assert.Contains("语文 张老师", page);
            Assert.Contains(sln.Name, page);

            Assert.StartsWith("已撤销", publish(false).Single());
            view = biz.GetService_View(sln.AutoId);
            // Once withdrawn, the service is disabled with the not-published reason.
            Assert.False(view.IsEnabled);
            Assert.Equal("排课方案未发布", view.ErrorInfo);
        }

        [Fact]
        public void PublishedPageShowsAMovedActOnceSaved() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = Open(out sln, out teacher);
            // Publishes directly through the solution manager instead of the dialog.
            sln.IsWebPublished = true;
            Assert.True(biz.SolutionMng.ModifySolution_WebPublish(sln).Key);
            string url = biz.GetService_View(sln.AutoId).Url;
            var web = new WebClient { Encoding = Encoding.UTF8 };
            // 一班's row shows 语文 in its first two cells and an empty third cell.
            Assert.Contains("<th>一班</th><td>语文 张老师</td><td>语文 张老师</td><td></td>", web.DownloadString(url));
            // Moving the first act to 13 and saving changes the page with no republish: the first
            // cell is now empty and the next two show 语文.
            biz.ScheduleEngine.GetEntitySchedule(biz.BaseDataMng.SquadMng.ListSquad()[0])[0].TimeValue = 13;
            Assert.Equal(WSAdapterResultKind.Successful, biz.ScheduleEngine.Save().Key);
            Assert.Contains("<th>一班</th><td></td><td>语文 张老师</td><td>语文 张老师</td>", web.DownloadString(url));
        }

        [Fact]
        public void LessonCountsAreTheLessonsActCounts() {
            EnVCSolution sln;
            EnVCTeacher teacher;
            var biz = Open(out sln, out teacher);
            // 张老师 has 3 normal acts from 二班's 数学 and 2 self-study acts from 一班's 语文.
            var tch = new EtpTchLsnCountItem(biz.LessonMng.ListTchLsnCount().Single());
            Assert.Equal(new object[] { "张老师", 3, 2 }, new object[] { tch.TeacherName, tch.NormalLessonCount, tch.SelfStudyLessonCount });
            var sqd = biz.LessonMng.ListSqdLsnCount().Select(x => new EtpSqdLsnCountItem(x)).ToList();
            // Squad counts as name, normal count and self-study count: 一班 has only the two 语文
            // acts, and 二班 has only the three 数学 acts.
            Assert.Equal(new[] { "一班 0 2", "二班 3 0" }, sqd.Select(x => x.SquadName + " " + x.NormalLessonCount + " " + x.SelfStudyLessonCount));
        }
    }
}
