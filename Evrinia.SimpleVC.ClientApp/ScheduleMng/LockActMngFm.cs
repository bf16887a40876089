/*
 * Lists the scheduled acts of lessons that match the query control's filter, and locks or unlocks
 * the selected rows. The constructor gives the query control its base data, and Load creates the
 * grid binding before running the first query, whose handler fills that binding. A query joins the
 * common and special lessons, filters them, and expands each lesson into its acts from the
 * schedule engine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    /// <summary>
    /// 锁定课管理：当前方案按条件（科目、班级、教师、场地）查出的课节及其锁定状态，锁定或解锁选中的课节
    /// </summary>
    public partial class LockActMngFm : Form
    {
        /// <summary>
        /// Bind is created in Load before DoQuery, because QueryUc_Query binds into it.
        /// </summary>
        IGridViewBind<ViewLessonAct> Bind;

        public LockActMngFm()
        {
            InitializeComponent();
            // Set in the constructor, so the query control has base data before the first query
            // runs.
            QueryUc.BaseDataProvider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
        }

        private void LockActMngFm_Load(object sender, EventArgs e)
        {
            Bind = new GridViewBind<ViewLessonAct>(this.ActGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            QueryUc.DoQuery();
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// 满足条件的课务的全部课节
        /// </summary>
        private void QueryUc_Query(object sender, WhereEventArgs e)
        {
            var lessons = WinFmApp.ClientBizLogic.LessonMng.ListCommonLsn().Concat(WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn());
            List<ViewLessonAct> list = new List<ViewLessonAct>();
            foreach (EnVCLesson lesson in QueryUc.Filtrate(lessons, e.Value))
                foreach (EnVCLessonActEgn act in WinFmApp.ClientBizLogic.ScheduleEngine.GetEntitySchedule(lesson))
                    list.Add(new ViewLessonAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, act));
            // NowSolution is dereferenced here, so a solution must be loaded. Its name becomes
            // part of the binding key.
            Bind.Binding(list, WinFmApp.ClientBizLogic.NowSolution.Name + "_锁定课管理");
        }

        /// <summary>
        /// 锁定选中的已排、未锁定的课节
        /// </summary>
        private void LockBtn_Click(object sender, EventArgs e)
        {
            // Keeps only free acts that are placed in the schedule. For example, selecting three
            // rows, one locked and one unplaced, locks one act.
            List<EnVCLessonActEgn> acts = Bind.SelectedObjects.Select(x => x.Value).Where(x => x.IsFree && x.IsInSchedule).ToList();
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(acts);
                // Refresh redraws the rows so they show the new lock state.
                Bind.Refresh();
            }
        }

        private void UnLockBtn_Click(object sender, EventArgs e)
        {
            // Only locked acts among the selected rows are unlocked.
            List<EnVCLessonActEgn> acts = Bind.SelectedObjects.Select(x => x.Value).Where(x => x.IsLocked).ToList();
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.UnLockActs(acts);
                Bind.Refresh();
            }
        }
    }
}
