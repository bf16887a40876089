/*
 * Edits one class's timetable in a split window: the upper grid lists the head teacher and the
 * class's lessons, and the lower part draws a grid of time cells beside a list of acts still to be
 * arranged. ReLoadSchedule rebuilds the cells and wires their mouse handlers, then
 * ReLoadScheduleData fills the cells and both lists; data-only messages skip the rebuild. A drag
 * starts on left mouse-down in a cell or a list row, where BeginDrop fills the per-time matrices
 * in EditData. It ends in DropMouseUp, which reads those matrices and moves the act through the
 * schedule engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    /// <summary>
    /// 班级课表：上方为班主任与班级的课务，下方为课表与待排的课节。
    /// 按住课表中未固定、未锁定的课节（或待排列表中的一行）拖到另一格放下即移到该时间（与那里可移动的课节对调），拖到待排列表即取出
    /// </summary>
    public partial class SquadScheduleEditFm : Form, IEntityScheduleFm, IUIModule, IMemoryForm
    {
        public SquadScheduleEditFm()
        {
            InitializeComponent();
        }

        #region IMemoryForm 成员

        public string GetIdentify()
        {
            return new DefMemoryFormImpl(this).GetIdentify();
        }

        /// <summary>
        /// 只有最后一个班级课表记忆位置，分隔条位置以十六进制放在最前
        /// </summary>
        public string GetRemValue()
        {
            // Every class timetable except the last one returns null here, so only one position is
            // remembered.
            if (!ScheduleFmComm.IsLastThisScheduleFm(this))
                return null;
            // The splitter distance goes first as hex so that SetRemValue can cut it off before
            // the default form memory reads the rest.
            return ExConvertHex.GetHexStr(MainSplit.SplitterDistance) + new DefMemoryFormImpl(this).GetRemValue();
        }

        public void SetRemValue(string Value)
        {
            // Value is passed by ref, so after the leading splitter value is cut off, only the
            // remainder reaches DefMemoryFormImpl on the next line.
            int splitterPos = ExConvertHex.TryCutInt32(ref Value, MainSplit.Panel1MinSize);
            new DefMemoryFormImpl(this).SetRemValue(Value, true);
            MainSplit.SplitterDistance = splitterPos;
        }

        #endregion

        public EnVCSquad Squad { get; set; }

        public ISlnEntity Entity
        {
            get { return Squad; }
        }

        IGridViewBind<ViewEntityCommon> LessonGridBind;
        IGridViewBind<ViewLessonAct> ToBeArrangedBind;
        /// <summary>
        /// Holds the drag state that BeginDrop writes and DropMouseUp reads: whether a drag is
        /// active, which act is dragged, and per-time rule, clash and allow matrices.
        /// </summary>
        ScheduleEditDataBag EditData = new ScheduleEditDataBag();

        private void SquadScheduleEditFm_Load(object sender, EventArgs e)
        {
            // Both bindings must exist before ReLoadSchedule, because ReLoadScheduleData calls
            // Binding on each of them.
            this.LessonGridBind = new GridViewBind<ViewEntityCommon>(this.SquadLsnGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            this.ToBeArrangedBind = new GridViewBind<ViewLessonAct>(this.ToBeArrangedGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            this.ReLoadSchedule();
        }

        /// <summary>
        /// 每次 DrawGridCells 之后为新的格子挂上事件
        /// </summary>
        private void BindEvent()
        {
            // ReLoadScheduleData does not redraw the cells, so it does not call this; only
            // ReLoadSchedule does, right after DrawGridCells.
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                cell.IsSquadSchedule = true;
                cell.MouseClick += new MouseEventHandler(this.CellClickHandler);
                cell.MouseDoubleClick += new MouseEventHandler(this.CellDoubleClickHandler);
                cell.MouseDown += new MouseEventHandler(this.CellMouseDown);
                cell.MouseUp += new MouseEventHandler(this.DropMouseUp);
            }
        }

        #region 拖放课节

        /// <summary>
        /// 格子中可与拖来的课节对调的课节：本格时间上第一个未固定、未锁定的其它课节
        /// </summary>
        private EnVCLessonActEgn SwapAct(TeacherScheduleViewCell cell, EnVCLessonActEgn act)
        {
            // An act listed in this cell but whose own Time differs from the cell's is never
            // picked. Neither is the dragged act itself or any act that is not free. If nothing
            // qualifies, the result is null and the drop is a plain move.
            if (cell.ViewActs != null)
                foreach (ViewLessonAct viewAct in cell.ViewActs)
                    if (viewAct.Value != act && viewAct.Value.IsFree && viewAct.Value.Time == cell.Time)
                        return viewAct.Value;
            return null;
        }

        /// <summary>
        /// 开始拖放：算出各课时的规则、是否冲突（对调时含对调课节回到原时间）与可否放下（有效课时、规则不禁止、不冲突）
        /// </summary>
        private void BeginDrop(EnVCLessonActEgn act)
        {
            IScheduleEngine engine = WinFmApp.ClientBizLogic.ScheduleEngine;
            VcSolution solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);
            // Marks the drag as active; DropMouseUp ignores every mouse-up while the state is
            // anything else.
            EditData.Value = ScheduleEditGridState.InDrop;
            EditData.DropSourceAct = act;
            EditData.DropRuleMatrix = new VcTimeMatrix<AbsRule>();
            EditData.ClashMatrix = new VcTimeMatrix<bool>();
            EditData.DropAllowMatrix = new VcTimeMatrix<bool>();
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                // The swap partner is found once per cell and used both for the clash test and for
                // the reverse rule check below.
                EnVCLessonActEgn swap = SwapAct(cell, act);
                EditData.DropRuleMatrix[cell.Time] = engine.GetRule(act.Lesson, cell.Time);
                // A clash counts in either direction: the dragged act at this time with the
                // partner displaced, or the partner sent back to the dragged act's old time.
                EditData.ClashMatrix[cell.Time] = engine.IsClash(act, cell.Time, swap) || (swap != null && engine.IsClash(swap, act.Time, act));
                // A time is allowed only when four things hold: the solution enables it, the act's
                // lesson has an Empty rule there, there is no clash, and any swap partner has an
                // Empty rule at the dragged act's old time. When act.Time is null, as for an act
                // dragged from the to-be-arranged list, that last check is skipped.
                EditData.DropAllowMatrix[cell.Time] = solution.TimeIsEnabled(cell.Time, false) && EditData.DropRuleMatrix[cell.Time] == AbsRule.Empty
                    && !EditData.ClashMatrix[cell.Time] && (swap == null || act.Time == null || engine.GetRule(swap.Lesson, act.Time) == AbsRule.Empty);
                // The source cell is shown as dropSource even if its allow flag is true;
                // DropMouseUp also refuses a drop on the act's own time.
                cell.EditState = cell.Time == act.Time ? ScheduleEditCellState.dropSource
                    : EditData.DropAllowMatrix[cell.Time] ? ScheduleEditCellState.dropTarget : ScheduleEditCellState.dropCommon;
                cell.DropClash = EditData.ClashMatrix[cell.Time];
                // Repaints at once, so the target and clash marks are visible during the drag.
                cell.Refresh();
            }
        }

        private void CellMouseDown(object sender, MouseEventArgs e)
        {
            TeacherScheduleViewCell cell = sender as TeacherScheduleViewCell;
            // Only the left button starts a drag, and an empty cell cannot start one.
            if (e.Button != MouseButtons.Left || cell.ViewActs == null)
                return;
            // The first free act whose own Time equals this cell's time is dragged, and only one
            // drag starts per press. Acts that are not free, or that are listed here from another
            // time, cannot start a drag.
            foreach (ViewLessonAct viewAct in cell.ViewActs)
            {
                if (viewAct.Value.IsFree && viewAct.Value.Time == cell.Time)
                {
                    BeginDrop(viewAct.Value);
                    return;
                }
            }
        }

        private void ToBeArrangedGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // On headers or the empty area below the rows, RowIndex is negative, so no drag starts
            // there.
            DataGridView.HitTestInfo hit = ToBeArrangedGrid.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.RowIndex >= 0)
                BeginDrop((ToBeArrangedGrid.Rows[hit.RowIndex].DataBoundItem as ViewLessonAct).Value);
        }

        /// <summary>
        /// 松开鼠标：放在可以放下的格子上则移到该时间，放在待排列表上则取出；其它地方不动
        /// </summary>
        private void DropMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse-ups that do not end a drag, such as a right click or a press on an act that is
            // not free, change nothing.
            if (EditData.Value != ScheduleEditGridState.InDrop)
                return;
            EnVCLessonActEgn act = EditData.DropSourceAct;
            // The state and every cell's look are reset before any move, so the grid returns to
            // normal even if the drop lands nowhere.
            EditData.Value = ScheduleEditGridState.Common;
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                cell.EditState = ScheduleEditCellState.common;
                cell.DropClash = false;
                cell.Refresh();
            }

            // The screen position is used instead of sender because WinForms sends MouseUp to the
            // control that got MouseDown, which is the source cell rather than the cell under the
            // pointer.
            Point point = Control.MousePosition;
            // The result is null when the pointer is outside the grid or over a child that is not
            // a cell.
            TeacherScheduleViewCell target = this.squadDataGrid1.GetChildAtPoint(this.squadDataGrid1.PointToClient(point)) as TeacherScheduleViewCell;
            // The list is checked first, and only an act already in the schedule is taken out.
            // Otherwise, a cell target must be a different time that BeginDrop marked allowed.
            // SwapAct then picks the partner by the same rule used in the clash check.
            if (ToBeArrangedGrid.ClientRectangle.Contains(ToBeArrangedGrid.PointToClient(point)) && act.IsInSchedule)
                WinFmApp.ClientBizLogic.ScheduleEngine.MoveAct(act, null, null);
            else if (target != null && target.Time != act.Time && EditData.DropAllowMatrix[target.Time])
                WinFmApp.ClientBizLogic.ScheduleEngine.MoveAct(act, target.Time, SwapAct(target, act));
        }

        #endregion

        /// <summary>
        /// 单击格子：浮动课表显示该课节第一个教师的课表
        /// </summary>
        private void CellClickHandler(object sender, MouseEventArgs e)
        {
            TeacherScheduleViewCell cell = sender as TeacherScheduleViewCell;
            // Does nothing when the cell is empty or WinFmApp.UI is null.
            if (cell.ViewActs == null || cell.ViewActs.Count == 0 || WinFmApp.UI == null)
                return;
            // Only the first act in the cell is sent, even when the cell holds several.
            ActChangedData data = new ActChangedData { Act = cell.ViewActs[0].Value, CellTime = cell.Time, ScheduleEntity = Squad };
            WinFmApp.UI.ToSurfaceMessageHandler(this, Message_ToSurface.ReferenceActChanged, data);
        }

        /// <summary>
        /// 双击格子：打开格子中各课节的教师课表
        /// </summary>
        private void CellDoubleClickHandler(object sender, MouseEventArgs e)
        {
            TeacherScheduleViewCell cell = sender as TeacherScheduleViewCell;
            if (cell.ViewActs == null)
                return;
            // Every act listed in the cell opens its teachers, including acts whose own Time
            // differs from the cell's.
            foreach (ViewLessonAct viewAct in cell.ViewActs)
                OpenTeachers(viewAct.Value.Lesson);
        }

        private void OpenTeachers(EnVCLesson lesson)
        {
            foreach (long teacherId in lesson.TeacherIdList)
            {
                // Ids of zero or less are skipped, and so are teachers that TryGetTeacher does not
                // return.
                if (teacherId <= 0)
                    continue;
                EnVCTeacher teacher = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(teacherId);
                if (teacher != null)
                    WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(teacher));
            }
        }

        private void SquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            // Current is null when nothing is selected, for example when the grid is empty.
            ViewEntityCommon view = this.LessonGridBind.Current;
            if (view == null)
                return;
            // 班主任行打开该教师的课表，课务行打开其各教师的课表
            if (view.SourceEntity is EnVCTeacher)
                WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(view.SourceEntity));
            else if (view.SourceEntity is EnVCLesson)
                OpenTeachers(view.SourceEntity as EnVCLesson);
        }

        private void LockTs_Click(object sender, EventArgs e)
        {
            // Collects every free act across the whole timetable, not a selection, and locks them
            // together; nothing is sent or repainted when none is found.
            List<EnVCLessonActEgn> acts = ListCellActs(x => x.IsFree);
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(acts);
                this.Refresh();
            }
        }

        private void unLockTs_Click(object sender, EventArgs e)
        {
            // Takes every locked act in the timetable; with none, UnLockActs is not called.
            List<EnVCLessonActEgn> acts = ListCellActs(x => x.IsLocked);
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.UnLockActs(acts);
                this.Refresh();
            }
        }

        /// <summary>
        /// 课表中排在本格时间、满足条件的课节
        /// </summary>
        private List<EnVCLessonActEgn> ListCellActs(Func<EnVCLessonActEgn, bool> match)
        {
            List<EnVCLessonActEgn> acts = new List<EnVCLessonActEgn>();
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                if (cell.ViewActs == null)
                    continue;
                foreach (ViewLessonAct viewAct in cell.ViewActs)
                {
                    // The time check adds an act only from the cell equal to its own Time, so an
                    // act listed in several cells appears once.
                    if (match(viewAct.Value) && cell.Time == viewAct.Value.Time)
                        acts.Add(viewAct.Value);
                }
            }
            return acts;
        }

        private void RuleTs_Click(object sender, EventArgs e)
        {
            // Shown modally, so this timetable stays blocked until the rule dialog closes.
            RuleMng.EntityRuleFm f = new RuleMng.EntityRuleFm();
            f.Entity = this.Entity;
            f.Text = Squad.Name;
            f.ShowDialog();
        }

        private void ReLoadSchedule()
        {
            // The cells are rebuilt from the current solution and view style. The order matters:
            // events are bound to the new cells before ReLoadScheduleData fills them.
            this.squadDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution,
                DrawComm.ViewStyle,
                WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider,
                WinFmApp.ClientBizLogic.LessonMng.LessonProvider);
            this.BindEvent();
            this.ReLoadScheduleData();
        }

        /// <summary>
        /// 重新加载课表活动数据；班级已不存在时关闭窗体
        /// </summary>
        private void ReLoadScheduleData()
        {
            // A null bag means the class no longer exists in the schedule, so the form closes
            // instead of showing stale data.
            ScheduleFmComm.ViewScheduleBag schedule = ScheduleFmComm.GetScheduleBag(Squad);
            if (schedule == null)
            {
                this.Close();
                return;
            }
            this.Text = Squad.Name;

            IDataProviderBaseData provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            // The head teacher, when there is one, becomes the first row, ahead of the class's
            // lessons.
            EnVCTeacher headTeacher = WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(Squad);
            if (headTeacher != null)
                list.Add(ViewEntityBuilder.GetViewEntity(provider, headTeacher));
            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.ScheduleEngine.ListSquadLesson(Squad))
                list.Add(ViewEntityBuilder.GetViewEntity(provider, lesson));
            LessonGridBind.Binding(list);
            ToBeArrangedBind.Binding(schedule.ToBeArrangedList);

            // Each cell gets the class's rule for its time and the acts the bag lists at that
            // time.
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                cell.Rule = WinFmApp.ClientBizLogic.ScheduleEngine.GetRule(Squad, cell.Time);
                cell.ViewActs = schedule.Schedule[cell.Time];
            }
        }

        private void SetFocuseTime(VcTime time)
        {
            // Sets the focus flag on every cell, so focus on any earlier time is cleared.
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
                cell.IsFocuse = (cell.Time == time);
        }

        private void CloseOtherScheduleFmTs_Click(object sender, EventArgs e)
        {
            ScheduleFmComm.CloseOtherScheduleFm(this);
        }

        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            // With no open solution, every message closes the form before the switch is reached.
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                this.Close();
                return;
            }
            // Solution and view-style changes can alter the grid layout, so they need the full
            // rebuild. Data changes only refill the existing cells, and any other message is
            // ignored.
            switch (message)
            {
                case Message_ToSurface.NowSolutionChanged:
                case Message_ToSurface.ViewStyleChanged:
                    this.ReLoadSchedule();
                    break;
                case Message_ToSurface.BaseDataChanged:
                case Message_ToSurface.LessonChanged:
                case Message_ToSurface.ScheduleChanged:
                case Message_ToSurface.RuleValueChanged:
                case Message_ToSurface.RuleGroupChanged:
                    this.ReLoadScheduleData();
                    break;
                case Message_ToSurface.FocuseActChanged:
                    // For this message, data is expected to be the VcTime to focus.
                    this.SetFocuseTime((VcTime)data);
                    break;
            }
        }

        private void SquadScheduleEditFm_Shown(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }

        /// <summary>
        /// 用户设置了自动保存（且上次自动保存没有失败）时，关闭课表即保存；随主窗体关闭时由主窗体询问是否保存
        /// </summary>
        private void SquadScheduleEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DrawComm.ViewStyle.AutoSave && !ScheduleFmComm.CancelAutoSave && e.CloseReason != CloseReason.MdiFormClosing)
                ScheduleFmComm.SaveSolution(e);
        }
    }
}
