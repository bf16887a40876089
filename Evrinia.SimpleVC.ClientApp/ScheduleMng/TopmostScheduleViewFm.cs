/*
 * A topmost floating window that shows the timetable of the entity referenced by a focused act,
 * plus a grid of pending failed lesson acts. ToSurfaceMessageHandler routes messages: solution,
 * style, base-data and lesson changes redraw the grid, ReferenceActChanged highlights the matching
 * cell time and loads the referenced schedule, and ScheduleChanged forces a refetch. Data keeps a
 * clone of the last referenced act, and ReLoadScheduleData skips fetching when the new reference
 * resolves to the same entity type and AutoId. A teacher's act shows its lesson's first squad and
 * a squad's act shows the first teacher. Double-clicking a pending row raises OpenScheduleFm for
 * every squad of that lesson.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public partial class TopmostScheduleViewFm : Form
    {
        #region - Init -

        public TopmostScheduleViewFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public so a caller can supply a binding before load; otherwise the load handler creates
        /// one on FailActGrid.
        /// </summary>
        public IGridViewBind<ViewFailLsnAct> FailActBind;

        private void TopmostScheduleFm_Load(object sender, EventArgs e)
        {
            if (FailActBind == null)
                FailActBind = new GridViewBind<ViewFailLsnAct>(this.FailActGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            
            ReLoadSchedule();
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }

        /// <summary>
        /// Resets the caption and empties every cell but leaves Data as it is, so callers that need
        /// a refetch clear Data themselves.
        /// </summary>
        private void ClearScheduleGrid()
        {
            this.Text = "浮动课表";
            foreach (TeacherScheduleViewCell cell in techerDataGrid1.EachCell())
                cell.ViewActs = null;
        }

        #endregion

        #region - Event -

        private void TopmostScheduleFm_TextChanged(object sender, EventArgs e)
        {
            // Keeps the header label matching the caption, which ClearScheduleGrid and
            // ReLoadScheduleData set.
            label1.Text = this.Text;
        }

        public string DutyPageText
        {
            get { return DutyPage.Text; }
            set { DutyPage.Text = value; }
        }

        /// <summary>
        /// 载入当前方案的课表
        /// </summary>
        private void ReLoadSchedule()
        {
            // With no current solution there is nothing to draw; the message handler closes the
            // form in that case.
            if (WinFmApp.ClientBizLogic.NowSolution == null)
                return;
            this.techerDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution, 
                Evrinia.SimpleVC.Drawing.DrawComm.ViewStyle,
                WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider,
                WinFmApp.ClientBizLogic.LessonMng.LessonProvider);
            // The redrawn cells are empty, so the referenced data is fetched again rather than
            // taken as already shown by the same-entity shortcut in ReLoadScheduleData.
            var lastData = Data;
            Data = null;
            ClearScheduleGrid();
            ReLoadScheduleData(lastData);
        }

        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            if (this.IsDisposed) // 已经被关闭
                return;

            // The window closes instead of redrawing once the solution is gone.
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                this.Close();
                return;
            }
            switch (message)
            {
                case Message_ToSurface.NowSolutionChanged:
                case Message_ToSurface.ViewStyleChanged:
                case Message_ToSurface.BaseDataChanged:
                case Message_ToSurface.LessonChanged:
                    ReLoadSchedule();
                    break;
                case Message_ToSurface.ReferenceActChanged:
                    // Focus follows the referenced cell time, and null data clears focus on every
                    // cell; this happens even when ReLoadScheduleData then skips the fetch for the
                    // same entity.
                    foreach (TeacherScheduleViewCell cell in techerDataGrid1.EachCell())
                        cell.IsFocuse = ((ActChangedData)data) != null && cell.Time == ((ActChangedData)data).CellTime;
                    ReLoadScheduleData((ActChangedData)data);
                    break;
                case Message_ToSurface.ScheduleChanged:
                    // Clearing Data first defeats the same-entity shortcut, so the changed
                    // schedule is fetched again for the unchanged reference.
                    var lastData = Data;
                    Data = null;
                    ReLoadScheduleData(lastData);
                    break;
            }
        }

        /// <summary>
        /// 双击待处理任务时打开班级课表
        /// </summary>
        private EventHandler<EventArgs<ISlnEntity>> openScheduleFm = null;
        /// <summary>
        /// Raised once per squad of a double-clicked lesson, with the squad looked up by id.
        /// </summary>
        public EventHandler<EventArgs<ISlnEntity>> OpenScheduleFm
        {
            get { return openScheduleFm; }
            set { openScheduleFm = value; }
        }

        private void FailActGrid_DoubleClick(object sender, EventArgs e)
        {
            ViewFailLsnAct selView = FailActBind.Current;
            // Nothing happens when no row is current.
            if (selView == null) return;
            EnVCLesson selLesson=selView.Value.Lesson;
            foreach (var squadid in selLesson.EachSquadId())
                OpenScheduleFm(sender, new EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadid)));
        }

        /// <summary>
        /// 获得被引用Cell课表的实体
        /// </summary>
        ISlnEntity GetRefEntity(ActChangedData data)
        {
            if (data == null || data.Act == null) return null;
            // The reference crosses over: a teacher schedule's act yields the squad with the
            // lesson's Squad1Id, a squad schedule's act yields the teacher with Teacher1Id, and
            // any other schedule entity yields null.
            if (data.ScheduleEntity is EnVCTeacher)
                return WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(data.Act.Lesson.Squad1Id);
            else if (data.ScheduleEntity is EnVCSquad)
                return WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(data.Act.Lesson.Teacher1Id);
            else
                return null;
        }

        /// <summary>
        /// 当前所引用的数据
        /// </summary>
        private ActChangedData Data;
        /// <summary>
        /// 重载课表数据
        /// </summary>
        private void ReLoadScheduleData(ActChangedData newData)
        {
            // Three outcomes: no reference clears the grid once and does nothing if it is already
            // clear; the same entity as the current Data returns without fetching; otherwise Data
            // is replaced and the entity's schedule fills every cell.
            ISlnEntity newRef = GetRefEntity(newData);
            if (newRef == null)
            {
                if (Data == null)
                    return;
                else
                {
                    Data = null;
                    ClearScheduleGrid();
                }
            }
            else
            {
                if (Data != null)
                {
                    ISlnEntity refEntity = GetRefEntity(Data);
                    // For example, teacher 7 followed by teacher 7 skips the fetch, while squad 7
                    // after teacher 7 reloads because the types differ.
                    if (refEntity != null && refEntity.GetType() == newRef.GetType() && refEntity.AutoId == newRef.AutoId)
                        return;
                }
                // Stored before fetching, so even when no schedule bag is found the same reference
                // is not fetched again on the next call.
                Data = newData.Clone();
                // 获取课表数据
                ScheduleFmComm.ViewScheduleBag scheduleBag;
                if (newRef is EnVCTeacher)
                {
                    scheduleBag = ScheduleFmComm.GetScheduleBag(newRef as EnVCTeacher);
                    // A null bag blanks the cells and caption but keeps Data set.
                    if (scheduleBag == null)
                    { ClearScheduleGrid(); }
                    else
                    {
                        this.Text = "浮动课表 " + (newRef as EnVCTeacher).Name;
                        foreach (TeacherScheduleViewCell cell in techerDataGrid1.EachCell())
                        {
                            cell.ViewActs = scheduleBag.Schedule[cell.Time];
                            // The flag tells each cell whether it shows a teacher's or a squad's
                            // timetable; the squad branch below sets it to true.
                            cell.IsSquadSchedule = false;
                        }
                    }
                }
                else if (newRef is EnVCSquad)
                {
                    scheduleBag = ScheduleFmComm.GetScheduleBag(newRef as EnVCSquad);
                    if (scheduleBag == null)
                    { ClearScheduleGrid(); }
                    else
                    {
                        this.Text = "浮动课表 " + (newRef as EnVCSquad).Name;
                        foreach (TeacherScheduleViewCell cell in techerDataGrid1.EachCell())
                        {
                            cell.ViewActs = scheduleBag.Schedule[cell.Time];
                            cell.IsSquadSchedule = true;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
