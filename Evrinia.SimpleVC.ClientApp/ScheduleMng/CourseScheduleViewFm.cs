/*
 * Shows one course's timetable as a grid of time cells, with a list of the course's lessons above
 * it and a second list of the lessons in the last clicked cell. Load creates both list bindings,
 * then ReLoadSchedule draws the cells, hooks mouse handlers onto every cell and calls
 * ReLoadScheduleData to fill the lesson list and each cell's acts. Double-clicking a cell or a
 * list row asks the application to open the timetable of every squad the lesson has. Application
 * messages drive the refreshes: layout-level changes redraw the grid, data-level changes only
 * refill it, and a focus change highlights one time. The splitter position and window state are
 * stored through IMemoryForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    /// <summary>
    /// 科目课表：同一时间可有多个班级上该科目，不算冲突
    /// </summary>
    public partial class CourseScheduleViewFm : Form, IEntityScheduleFm, IUIModule, IMemoryForm
    {
        /// <summary>
        /// Binds the course's lessons to SquadLsnGrid. It is created in Load, and
        /// ReLoadScheduleData binds into it, so it must exist before the first reload.
        /// </summary>
        private IGridViewBind<ViewEntityCommon> LessonGridBind;
        /// <summary>
        /// Binds the lessons of the most recently clicked cell to NowCellSquadLsnGrid.
        /// </summary>
        private IGridViewBind<ViewEntityCommon> NowCellSquadLsnGridBind;

        public CourseScheduleViewFm()
        {
            InitializeComponent();
        }

        #region IMemoryForm
        public string GetIdentify()
        {
            return new DefMemoryFormImpl(this).GetIdentify();
        }

        public string GetRemValue()
        {
            // 只有最后一个科目课表记忆位置，分隔条位置以十六进制放在最前
            if (ScheduleFmComm.IsLastThisScheduleFm(this) == false)
                return null;
            // The splitter distance goes in front as hex, and the default memory string follows
            // it. SetRemValue reads the two parts back in that same order.
            return ExConvertHex.GetHexStr(this.MainSplit.SplitterDistance) + new DefMemoryFormImpl(this).GetRemValue();
        }

        public void SetRemValue(string Value)
        {
            // Value is passed by ref, so the hex prefix is cut off and only the rest reaches
            // DefMemoryFormImpl. If the prefix cannot be read, Panel1MinSize is used.
            int iH = ExConvertHex.TryCutInt32(ref Value, this.MainSplit.Panel1MinSize);
            new DefMemoryFormImpl(this).SetRemValue(Value, true);
            // The splitter is set last, after the rest of the stored value has been applied.
            this.MainSplit.SplitterDistance = iH;
        }
        #endregion

        public EnVCCourse Course { get; set; }

        /// <summary>
        /// The course is exposed as the ISlnEntity that the rule dialog and ListSquadLesson use.
        /// </summary>
        public ISlnEntity Entity { get { return this.Course; } }

        private void CourseScheduleViewFm_Load(object sender, EventArgs e)
        {
            // Both bindings are made before ReLoadSchedule, because the reload binds into
            // LessonGridBind.
            LessonGridBind = new GridViewBind<ViewEntityCommon>(this.SquadLsnGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            NowCellSquadLsnGridBind = new GridViewBind<ViewEntityCommon>(this.NowCellSquadLsnGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            this.ReLoadSchedule();
        }

        private void BindEvent()
        {
            // This runs after every DrawGridCells call, so that the cells just drawn get the click
            // and double-click handlers.
            foreach (var cell in this.courseDataGrid1.EachCell())
            {
                cell.MouseClick += CellClickHandler;
                cell.MouseDoubleClick += CellDoubleClickHandler;
            }
        }

        private void CellClickHandler(object sender, MouseEventArgs e)
        {
            ClassroomScheduleViewCell cell = sender as ClassroomScheduleViewCell;
            // A cell with no acts binds an empty list. This clears the lower grid instead of
            // leaving the previous cell's lessons in it.
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            if (cell.ViewActs != null)
            {
                foreach (ViewLessonAct item in cell.ViewActs)
                    list.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, item.Value.Lesson));
            }
            this.NowCellSquadLsnGridBind.Binding(list);
        }

        /// <summary>
        /// 打开课务各班级的课表
        /// </summary>
        private void OpenSquads(EnVCLesson lesson)
        {
            // Each squad id of the lesson is looked up with TryGetSquad, and a separate open
            // request is raised for each one.
            foreach (long squadId in lesson.EachSquadId())
            {
                EnVCSquad squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                // Opening the form is left to WinFmApp.OpenScheduleFm, called with a null sender.
                WinFmApp.OpenScheduleFm.Invoke(null, new EventArgs<ISlnEntity>(squad));
            }
        }

        private void CellDoubleClickHandler(object sender, MouseEventArgs e)
        {
            ClassroomScheduleViewCell cell = sender as ClassroomScheduleViewCell;
            if (cell.ViewActs == null)
                return;
            // When a cell holds several acts, the squads of each act's lesson are opened in turn.
            foreach (var item in cell.ViewActs)
                OpenSquads(item.Value.Lesson);
        }

        private void NowCellSquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            // Current is null when no row is selected, and then nothing is opened.
            ViewEntityCommon view = this.NowCellSquadLsnGridBind.Current;
            if (view != null)
                OpenSquads(view.SourceEntity as EnVCLesson);
        }

        private void SquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            ViewEntityCommon view = this.LessonGridBind.Current;
            if (view != null)
                OpenSquads(view.SourceEntity as EnVCLesson);
        }

        private void LockTs_Click(object sender, EventArgs e)
        {
            // Collects only the free acts shown in the grid. Already locked ones are left out.
            List<EnVCLessonActEgn> acts = ListCellActs(x => x.IsFree);
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(acts);
                this.Refresh();
            }
        }

        private void unLockTs_Click(object sender, EventArgs e)
        {
            // Collects only the locked acts, so free acts are never passed to UnLockActs.
            List<EnVCLessonActEgn> acts = ListCellActs(x => x.IsLocked);
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.UnLockActs(acts);
                this.Refresh();
            }
        }

        /// <summary>
        /// Walks every cell and keeps the acts that pass match and whose own Time equals the cell's
        /// Time. For example, an act with Time T that is also listed under cell T2 is added only
        /// when cell T is visited.
        /// </summary>
        private List<EnVCLessonActEgn> ListCellActs(Func<EnVCLessonActEgn, bool> match)
        {
            List<EnVCLessonActEgn> acts = new List<EnVCLessonActEgn>();
            foreach (ClassroomScheduleViewCell cell in this.courseDataGrid1.EachCell())
                if (cell.ViewActs != null)
                {
                    foreach (ViewLessonAct item in cell.ViewActs)
                        if (match(item.Value) && cell.Time == item.Value.Time)
                            acts.Add(item.Value);
                }
            return acts;
        }

        private void RuleTs_Click(object sender, EventArgs e)
        {
            RuleMng.EntityRuleFm fm = new RuleMng.EntityRuleFm();
            fm.Entity = this.Entity;
            // The rule dialog is titled with the course name and shown modally.
            fm.Text = this.Course.Name;
            fm.ShowDialog();
        }

        private void ReLoadSchedule()
        {
            this.courseDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution
                , DrawComm.ViewStyle
                , WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider
                , WinFmApp.ClientBizLogic.LessonMng.LessonProvider
                , false
                );
            // Handlers are attached after drawing, so they go onto the current cells.
            this.BindEvent();
            this.ReLoadScheduleData();
        }

        private void ReLoadScheduleData()
        {
            ScheduleFmComm.ViewScheduleBag bag = ScheduleFmComm.GetScheduleBag(this.Course);
            // 科目已不存在时关闭窗体
            if (bag == null)
            {
                Close();
                return;
            }
            this.Text = Course.Name;
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            // The upper list comes from ListSquadLesson for this course. Each lesson is wrapped as
            // a view entity.
            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.ScheduleEngine.ListSquadLesson(Entity))
                list.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, lesson));
            LessonGridBind.Binding(list);

            // Each cell takes the acts stored under its own time in bag.Schedule.
            foreach (ClassroomScheduleViewCell item in this.courseDataGrid1.EachCell())
                item.ViewActs = bag.Schedule[item.Time];
        }

        private void SetFocuseTime(VcTime time)
        {
            // Only cells whose Time equals time get focus, and every other cell's focus is
            // cleared.
            foreach (var cell in this.courseDataGrid1.EachCell())
                cell.IsFocuse = cell.Time == time;
        }

        private void CloseOtherScheduleFmTs_Click(object sender, EventArgs e)
        {
            ScheduleFmComm.CloseOtherScheduleFm(this);
        }

        #region IUIModule 成员

        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            // Whatever the message, the form closes when no solution is loaded.
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                this.Close();
                return;
            }
            // Solution, view-style and lesson changes redraw the cells and rebind their handlers.
            // Base-data and schedule changes only refill the data. A focus change expects data to
            // be a VcTime. Any other message is ignored.
            switch (message)
            {
                case Message_ToSurface.NowSolutionChanged:
                case Message_ToSurface.ViewStyleChanged:
                case Message_ToSurface.LessonChanged:
                    this.ReLoadSchedule();
                    break;
                case Message_ToSurface.BaseDataChanged:
                case Message_ToSurface.ScheduleChanged:
                    this.ReLoadScheduleData();
                    break;
                case Message_ToSurface.FocuseActChanged:
                    this.SetFocuseTime((VcTime)data);
                    break;
            }
        }

        #endregion

        private void CourseScheduleViewFm_Shown(object sender, EventArgs e)
        {
            // Form memory is set up in Shown under the key "FormRem", and the instance is not
            // kept.
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }
    }
}
