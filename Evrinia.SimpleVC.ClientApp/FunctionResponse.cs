/*
 * Turns a FunctionTree number into an action. Most cases only create a form and store it in fm,
 * and the single ShowDialog at the end shows it modally, so Response returns only after that form
 * closes. Some cases run their work directly (save as, import, Excel exports) and leave fm null.
 * The print cases first show a modal picker and build a preview form only when the picker is
 * confirmed. SaveAsSolution carries out the save-as flow, including an optional switch to the new
 * solution.
 */
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp.AppForm;
using Evrinia.SimpleVC.ClientApp.BaseDataMng;
using Evrinia.SimpleVC.ClientApp.BaseDataSelect;
using Evrinia.SimpleVC.ClientApp.LessonMng;
using Evrinia.SimpleVC.ClientApp.RuleMng;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using Evrinia.SimpleVC.ClientApp.Smart;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
    using System.Linq;

    /// <summary>
    /// 按功能号(FunctionTree)打开对应的功能窗体；没有对应窗体的功能号不做任何事
    /// </summary>
    public static class FunctionResponse
    {
        public static void Response(int id)
        {
            // fm staying null is what skips the final ShowDialog, both for direct-action cases and
            // for numbers with no case.
            Form fm = null;
            switch (id)
            {
                case (int)FunctionTree.System.NewVSolution:
                    fm = new SolutionPropertyFm();
                    break;
                case (int)FunctionTree.System.OpenVSolution:
                    fm = new SolutionOpenFm();
                    break;
                case (int)FunctionTree.System.VSolutionSaveAs:
                    SaveAsSolution();
                    break;
                case (int)FunctionTree.System.SolutionProperty:
                    // The same form serves new-solution and properties; only this case fills Value
                    // with the current solution.
                    fm = new SolutionPropertyFm { Value = WinFmApp.ClientBizLogic.NowSolution };
                    break;
                case (int)FunctionTree.BaseData.Grade:
                    fm = new GradeMngFm();
                    break;
                case (int)FunctionTree.BaseData.Squad:
                    fm = new SquadMngFm();
                    break;
                case (int)FunctionTree.BaseData.Course:
                    fm = new CourseMngFm();
                    break;
                case (int)FunctionTree.BaseData.Teacher:
                    fm = new TeacherMngFm();
                    break;
                case (int)FunctionTree.BaseData.Classroom:
                    fm = new ClassroomMngFm();
                    break;
                case (int)FunctionTree.BaseData.Export:
                    fm = new BaseDataExportFm();
                    break;
                case (int)FunctionTree.BaseData.Import:
                    BaseDataComm.ImportBaseData();
                    break;
                case (int)FunctionTree.Lesson.HeadTeacher:
                    fm = new HeadTchMngFm();
                    break;
                case (int)FunctionTree.Lesson.GradeLesson:
                    fm = new GradeLessonMngFm();
                    break;
                case (int)FunctionTree.Lesson.GradeFixedLesson:
                    fm = new GradeFixedLsnFm();
                    break;
                case (int)FunctionTree.Lesson.AppointTeacher:
                    fm = new AppointTeacherFm();
                    break;
                case (int)FunctionTree.Lesson.GradeLessonExport:
                    GradeLessonImportFm.ExportData();
                    break;
                case (int)FunctionTree.Lesson.AppointClassroom:
                    fm = new AppointClassroomFm();
                    break;
                case (int)FunctionTree.Lesson.GradeLessonImport:
                    fm = new GradeLessonImportFm();
                    break;
                case (int)FunctionTree.Lesson.SpecialLesson:
                    fm = new CommonLsnMngFm();
                    break;
                case (int)FunctionTree.Rule.GradeRule:
                    // The five base-data rule cases share BaseDataRuleFm and differ only in
                    // DataType, the entity type whose rules it edits.
                    fm = new BaseDataRuleFm { DataType = typeof(EnVCGrade) };
                    break;
                case (int)FunctionTree.Rule.SquadRule:
                    fm = new BaseDataRuleFm { DataType = typeof(EnVCSquad) };
                    break;
                case (int)FunctionTree.Rule.CourseRule:
                    fm = new BaseDataRuleFm { DataType = typeof(EnVCCourse) };
                    break;
                case (int)FunctionTree.Rule.TeacherRule:
                    fm = new BaseDataRuleFm { DataType = typeof(EnVCTeacher) };
                    break;
                case (int)FunctionTree.Rule.ClassroomRule:
                    fm = new BaseDataRuleFm { DataType = typeof(EnVCClassroom) };
                    break;
                case (int)FunctionTree.Rule.GroupRule:
                    fm = new GroupMngFm();
                    break;
                case (int)FunctionTree.Rule.SpecialLessonRule:
                    fm = new SpecialLsnRuleFm();
                    break;
                case (int)FunctionTree.ScheduleMng.AutoLesson:
                    fm = new ScheduleFm();
                    break;
                case (int)FunctionTree.ScheduleMng.LockActManager:
                    fm = new ScheduleMng.LockActMngFm();
                    break;
                case (int)FunctionTree.ScheduleMng.PrintSquadSchedule:
                    // If the squad picker is cancelled, fm stays null and nothing is printed. On
                    // OK the picked Values and the title go to GetPrintDoc, and the resulting
                    // document is previewed.
                    TreeMultiSltFm_Squad squadFm = new TreeMultiSltFm_Squad { OnlyHasLsn = true };
                    if (squadFm.ShowDialog() == DialogResult.OK)
                        fm = new PrintPreviewFm { Document = ScheduleFmComm.GetPrintDoc(squadFm.Values, "班级课表") };
                    break;
                case (int)FunctionTree.ScheduleMng.PrintTeacherSchedule:
                    // This follows the same picker-then-preview flow as squad printing, with
                    // teachers and a teacher title.
                    TreeMultiSltFm_Teacher teacherFm = new TreeMultiSltFm_Teacher { OnlyHasLsn = true };
                    if (teacherFm.ShowDialog() == DialogResult.OK)
                        fm = new PrintPreviewFm { Document = ScheduleFmComm.GetPrintDoc(teacherFm.Values, "教师课表") };
                    break;
                case (int)FunctionTree.ScheduleMng.ExportExcel:
                    // ExportExcel gets a title and the delegate that writes the schedule into the
                    // chosen file.
                    ScheduleFmComm.ExportExcel("课表", ScheduleFmComm.ExportScheduleExcel);
                    break;
                case (int)FunctionTree.ScheduleMng.Publish:
                    fm = new SolutionPublishFm();
                    break;
                case (int)FunctionTree.ScheduleMng.TchLsnCount:
                    // The lambda receives the file name from ExportExcel, wraps each teacher count
                    // record in EtpTchLsnCountItem, and hands the list to ExportPlane.
                    ScheduleFmComm.ExportExcel("教师课时统计", fileName => WinFmApp.ExcelImportExport.ExportPlane(fileName,
                        WinFmApp.ClientBizLogic.LessonMng.ListTchLsnCount().Select(x => new EtpTchLsnCountItem(x)).ToList()));
                    break;
                case (int)FunctionTree.ScheduleMng.SqdLsnCount:
                    // This is the same pattern for squad counts, using EtpSqdLsnCountItem.
                    ScheduleFmComm.ExportExcel("班级课时统计", fileName => WinFmApp.ExcelImportExport.ExportPlane(fileName,
                        WinFmApp.ClientBizLogic.LessonMng.ListSqdLsnCount().Select(x => new EtpSqdLsnCountItem(x)).ToList()));
                    break;
                case (int)FunctionTree.ScheduleMng.ExportWordSqd:
                    fm = new ExportToWordSqdFm();
                    break;
                case (int)FunctionTree.ScheduleMng.ExportWordTch:
                    fm = new ExportToWordTchFm();
                    break;
                case (int)FunctionTree.misc.ViewConfig:
                    fm = new ConfigFm_Schedule();
                    break;
                case (int)FunctionTree.misc.SetColorConfig:
                    fm = new ConfigFm_Schedule { IsColorConfig = true };
                    break;
                case (int)FunctionTree.misc.VC4ViewUserInfo:
                    fm = new UserInfoFm();
                    break;
                case (int)FunctionTree.misc.UserEdit:
                    // UserInfoFm with IsEdit set is the editing variant of the view-only form
                    // above.
                    fm = new UserInfoFm { IsEdit = true };
                    break;
                case (int)FunctionTree.misc.VC4ModifyPwd:
                    fm = new ModifyPasswordFm();
                    break;
            }
            if (fm != null)
            {
                // The form is shown modally, so Response blocks until the user closes it.
                fm.ShowDialog();
            }
        }

        /// <summary>
        /// 当前方案连同未保存的课表另存为新方案；选了“另存后打开”时打开它
        /// </summary>
        private static void SaveAsSolution()
        {
            // The name box starts with the current solution's name.
            var fm = new SolutionNameInputFm { SolutionName = WinFmApp.ClientBizLogic.NowSolution.Name };
            // Cancelling the name dialog ends the save-as with nothing saved.
            if (fm.ShowDialog() != DialogResult.OK)
                return;
            // The result's Key identifies the new solution. A null Key means failure, and Text
            // carries the message.
            var kt = WinFmApp.ClientBizLogic.SolutionMng.SaveAsSolution(fm.SolutionName);
            if (kt.Key == null)
                ExUI.ShowErrInfo("排课方案另存失败，信息：" + kt.Text);
            else if (fm.OpenIt)
                SolutionOpenFm.Open(kt.Key);
        }
    }
}
