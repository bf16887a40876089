/*
 * Shared helpers for the MDI schedule forms and the current solution. GetScheduleBag turns the
 * engine's act list for one entity into a bag of unplaced acts and a per-time matrix of view acts.
 * GetPrintSchedule reduces that bag to one lesson per slot plus head teacher pairs, and
 * GetPrintDoc gathers these into a print document. The export helpers write squad and teacher
 * schedules to a workbook. The save helpers decide whether closing may go on, and a failed service
 * save is recorded in CancelAutoSave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public static class ScheduleFmComm
    {
        /// <summary>
        /// Closes every other MDI sibling that implements IEntityScheduleFm, whatever its concrete
        /// type, and leaves the given form open. The form must be an MDI child so that MdiParent is
        /// set.
        /// </summary>
        public static void CloseOtherScheduleFm(IEntityScheduleFm scheduleFm)
        {
            var mdiParent = (scheduleFm as Form).MdiParent;
            foreach (Form childForm in mdiParent.MdiChildren)
            {
                if (childForm is IEntityScheduleFm && childForm != scheduleFm)
                    childForm.Close();
            }
        }

        /// <summary>
        /// Returns false as soon as another MDI sibling has exactly the same runtime type. A
        /// subclass or a different schedule form type does not count.
        /// </summary>
        public static bool IsLastThisScheduleFm(IEntityScheduleFm scheduleFm)
        {
            var mdiParent = (scheduleFm as Form).MdiParent;
            foreach (Form childForm in mdiParent.MdiChildren)
            {
                if (childForm.GetType() == scheduleFm.GetType() &&
                    childForm != scheduleFm)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the print model for one entity: the entity itself, a VcSolution made from the
        /// current solution, the head teacher pairs and the first lesson of each slot.
        /// </summary>
        public static EntitySchedule<IViewEntity> GetPrintSchedule(ISlnEntity entity)
        {
            var schedule = new EntitySchedule<IViewEntity>();
            schedule.Entity = entity as IViewEntity;
            schedule.Solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);

            if (entity is EnVCTeacher)
            {
                // Adds one VcSquadHeadTch for each squad this teacher heads. When the lookup
                // returns null, HeadTeacherList stays unset; an empty result gives an empty list.
                var headedSquads = WinFmApp.ClientBizLogic.LessonMng.GetHeadTchTo(entity as EnVCTeacher);
                if (headedSquads != null)
                {
                    schedule.HeadTeacherList = new List<VcSquadHeadTch>();
                    foreach (var squad in headedSquads)
                        schedule.HeadTeacherList.Add(new VcSquadHeadTch() { Squad = squad, Teacher = entity as EnVCTeacher });
                }
            }
            else if (entity is EnVCSquad)
            {
                // A squad gets at most one pair, and none when it has no head teacher. Any other
                // entity kind gets no head teacher list at all.
                Evrinia.SimpleVC.Model.EnVCTeacher headTeacher = WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(entity as EnVCSquad);
                if (headTeacher != null)
                    schedule.HeadTeacherList = new List<VcSquadHeadTch>()
                    { new VcSquadHeadTch() { Squad = entity as EnVCSquad, Teacher = headTeacher} };
            }

            schedule.Schedule = new VcTimeMatrix<Drawing.ViewLesson>();
            var bag = GetScheduleBag(entity);
            // Only the first act in each time slot is printed. Empty or missing slots stay unset
            // in the printed matrix, as do all slots of an entity that has no schedule bag.
            foreach (VcTime time in schedule.Solution.EachTime())
            {
                var acts = bag == null ? null : bag.Schedule[time];
                if (acts != null && acts.Count > 0)
                    schedule.Schedule[time] = acts[0].SquadLesson;
            }

            return schedule;
        }

        /// <summary>
        /// 实体（班级、教师等）课表的打印文档：每个实体一页，按打印的显示设置
        /// </summary>
        public static PrintDoc GetPrintDoc(IEnumerable<ISlnEntity> entities, string documentName)
        {
            PrintDoc doc = PrintDoc.GetInstance();
            doc.User = WinFmApp.ClientBizLogic.LoginInfo.User;
            doc.BaseDataProvider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            doc.DocumentName = documentName;
            doc.Schedules = new List<EntitySchedule<IViewEntity>>();
            // Schedules keep the order in which entities enumerates them, one entry per entity,
            // including entities that have no schedule.
            foreach (ISlnEntity entity in entities)
                doc.Schedules.Add(GetPrintSchedule(entity));
            doc.Config = DrawComm.ViewStyle.PrintCfg;
            return doc;
        }

        /// <summary>
        /// 班级课表与教师课表写到一个工作簿（各一张表，可作 Word 邮件合并的数据源）
        /// </summary>
        public static KeyText<bool> ExportScheduleExcel(string fileName)
        {
            var data = new DataSet();
            data.Tables.Add(WinFmApp.ClientBizLogic.SolutionMng.GetScheduleTable(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachSquad(), "班级"));
            data.Tables.Add(WinFmApp.ClientBizLogic.SolutionMng.GetScheduleTable(WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.ListTeacher(), "教师"));
            return WinFmApp.BindToExcel.DataSetToExcel(data, fileName);
        }

        /// <summary>
        /// 询问文件名（缺省为 方案名_name）后由 export 写出工作簿，并报告结果
        /// </summary>
        public static void ExportExcel(string name, Func<string, KeyText<bool>> export)
        {
            // The suggested name is the solution name, an underscore, then name; for a solution
            // Term1 and name Schedule it is Term1_Schedule.
            string fileName = ExIO.GetSaveFileName("xls files(*.xls)|*.xls|All files(*.*)|*.*", WinFmApp.ClientBizLogic.NowSolution.Name + "_" + name);
            // A null or empty file name ends the call before export runs, and no message is shown.
            if (string.IsNullOrEmpty(fileName))
                return;
            KeyText<bool> result = export(fileName);
            if (result.Key)
                ExUI.ShowInfo("成功导出" + name + "到文件：" + fileName);
            else
                ExUI.ShowErrInfo("导出" + name + "失败，信息：" + result.Text);
        }

        /// <summary>
        /// Returns null when the engine has no act list for the entity; otherwise it returns a bag,
        /// even when the list is empty.
        /// </summary>
        public static ViewScheduleBag GetScheduleBag<T>(T entity) where T: ISlnEntity
        {
            var actList = WinFmApp.ClientBizLogic.ScheduleEngine.GetEntitySchedule(entity);
            if (actList == null)
                return null;

            var matrix_actList = VcCommonLogic.ActListToSchedule(null, actList);
            var bag = new ViewScheduleBag();

            foreach (var act in actList)
            {
                if (act.IsInSchedule == false)
                {
                    var viewAct = new Drawing.ViewLessonAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, act);
                    bag.ToBeArrangedList.Add(viewAct);
                }
            }

            // Only enabled slots get a list, created fresh each time. Slots that are not enabled
            // stay unset in bag.Schedule.
            foreach (var slot in matrix_actList.EachEnabled())
            {
                bag.Schedule[slot.Time] = new List<Drawing.ViewLessonAct>();
                foreach (var act in slot.Value)
                {
                    var viewAct = new Drawing.ViewLessonAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, act);
                    bag.Schedule[slot.Time].Add(viewAct);
                }
            }

            return bag;
        }

        /// <summary>
        /// Result of GetScheduleBag. Both fields start as empty collections.
        /// </summary>
        public class ViewScheduleBag
        {
            public IList<Drawing.ViewLessonAct> ToBeArrangedList = new List<Drawing.ViewLessonAct>();
            public VcTimeMatrix<IList<Drawing.ViewLessonAct>> Schedule = new VcTimeMatrix<IList<Drawing.ViewLessonAct>>();
        }

        /// <summary>
        /// SaveSolution sets this to true after a ServiceFail and back to false after a successful
        /// save; this class only writes it.
        /// </summary>
        static bool _cancelAutoSave = false;
        public static bool CancelAutoSave
        {
            get { return _cancelAutoSave; }
            set { _cancelAutoSave = value; }
        }

        /// <summary>
        /// 关闭或换开方案前：课表已经改变时提示保存，选“取消”返回 false
        /// </summary>
        public static bool ConfirmSaveSolution()
        {
            if (WinFmApp.ClientBizLogic.NowSolution == null || !WinFmApp.ClientBizLogic.ScheduleEngine.IsModified)
                return true;
            // Yes saves and goes on. No goes on without saving. Cancel keeps the solution open.
            // The result of Save is not checked here.
            DialogResult r = ExUI.ConfirmYesNoCancel("方案 " + WinFmApp.ClientBizLogic.NowSolution.Name + " 的课表已经改变，是否保存？");
            if (r == DialogResult.Yes)
                WinFmApp.ClientBizLogic.ScheduleEngine.Save();
            return r != DialogResult.Cancel;
        }

        /// <summary>
        /// 关闭表单时保存方案
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static bool SaveSolution(FormClosingEventArgs e)
        {
            if (WinFmApp.ClientBizLogic == null ||
                WinFmApp.ClientBizLogic.ScheduleEngine == null ||
                WinFmApp.ClientBizLogic.ScheduleEngine.IsModified == false)
                return true;

            KeyText<WSAdapterResultKind> saveResult = WinFmApp.ClientBizLogic.ScheduleEngine.Save();

            if (saveResult.Key == WSAdapterResultKind.Successful)
            {
                CancelAutoSave = false;
                return true;
            }
            else if (saveResult.Key == WSAdapterResultKind.ServiceFail)
            {
                // After a service failure the changes stay unsaved, and CancelAutoSave is set
                // before the error is shown.
                string info = "自动保存失败，信息：" + saveResult.Text + "\r\n" +
                "不要轻易退出程序";
                CancelAutoSave = true;
                ExUI.ShowErrInfo(info);
            }
            else if (saveResult.Key == WSAdapterResultKind.AdapterFail)
            {
                ExUI.ShowErrInfo("网络错误，信息： " + saveResult.Text + " ，请检查网络连接后点'确定'， 系统将尝试重新连接");

                // After a network failure the client logs in again once, and the save is not
                // retried here. If that works and e is given, the close is cancelled so the form
                // stays open with its changes.
                var reloginResult = WinFmApp.ClientBizLogic.ReLogin();
                if (reloginResult.Key)
                {
                    ExUI.ShowInfo("重新连接服务器成功");
                    if (e != null)
                        e.Cancel = true;
                }
                else
                    ExUI.ShowErrInfo("重新连接服务器失败，信息：" + reloginResult.Text + "\r\n" +
                    "不要轻易退出程序");
            }
            return false;
        }


    }
}
