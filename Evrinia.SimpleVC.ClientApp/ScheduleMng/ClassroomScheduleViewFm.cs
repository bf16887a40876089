/*
 * Shows one classroom's timetable as a grid of time cells, with two lesson lists above it: every
 * lesson returned for the classroom on the left, and the lessons of the last clicked cell on the
 * right. Load creates both list binds and then calls ReLoadSchedule, which draws the cells, hooks
 * their mouse events and fills lessons, rules and acts through ReLoadScheduleData.
 * ToSurfaceMessageHandler chooses between a full redraw, a data-only refresh or moving the focus.
 * Double-clicks open squad schedule forms through WinFmApp.OpenScheduleFm, and the toolbar locks
 * or unlocks the acts shown in the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;
using ToolStripButton = System.Windows.Forms.ToolStripButton;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public partial class ClassroomScheduleViewFm : Form, IEntityScheduleFm, IUIModule, IMemoryForm
    {
        /// <summary>
        /// Both binds are created in the Load handler, so the handlers that use them depend on Load
        /// having run first.
        /// </summary>
        private TorsaRen.Framework.GridBind.WinForm.IGridViewBind<ViewEntityCommon> LessonGridBind;
        private TorsaRen.Framework.GridBind.WinForm.IGridViewBind<ViewEntityCommon> NowCellSquadLsnGridBind;
        public ClassroomScheduleViewFm()
        {
            InitializeComponent();
        }
        #region IMemoryForm
        public string GetIdentify()
        {
            IMemoryForm form = new DefMemoryFormImpl(this);
            return form.GetIdentify();
        }
        /// <summary>
        /// Returns null when ScheduleFmComm.IsLastThisScheduleFm returns false. Otherwise the
        /// splitter distance is written in hex in front of the default memory value, and
        /// SetRemValue reads it back from that same position.
        /// </summary>
        public string GetRemValue()
        {
            if (ScheduleFmComm.IsLastThisScheduleFm(this) == false)
                return null;
            IMemoryForm form = new DefMemoryFormImpl(this);
            string value = form.GetRemValue();
            value = ExConvertHex.GetHexStr(this.MainSplit.SplitterDistance) + value;
            return value;
        }
        public void SetRemValue(string Value)
        {
            // Cuts the leading splitter distance off Value by ref, with Panel1MinSize as the
            // second argument, so only the remainder goes to DefMemoryFormImpl; the distance is
            // applied last, after the rest of the stored state.
            int iH = ExConvertHex.TryCutInt32(ref Value, this.MainSplit.Panel1MinSize);
            DefMemoryFormImpl form = new DefMemoryFormImpl(this);
            form.SetRemValue(Value, true);
            this.MainSplit.SplitterDistance = iH;
        }
        #endregion

        EnVCClassroom _classroom;
        public EnVCClassroom Classroom
        {
            get { return _classroom; }
            set
            {
                _classroom = value;
            }
        }
        /// <summary>
        /// Exposes the classroom as ISlnEntity; ReLoadScheduleData casts it back to EnVCClassroom
        /// for GetScheduleBag.
        /// </summary>
        public ISlnEntity Entity { get { return this.Classroom; } }

        private void ClassroomScheduleViewFm_Load(object sender, EventArgs e)
        {
            LessonGridBind = new TorsaRen.Framework.GridBind.WinForm.GridViewBind<ViewEntityCommon>
                (this.SquadLsnGrid
                , WinFmApp.UserConfig
                , WinFmApp.BindToExcel
                );
            NowCellSquadLsnGridBind = new TorsaRen.Framework.GridBind.WinForm.GridViewBind<ViewEntityCommon>
                (this.NowCellSquadLsnGrid
                , WinFmApp.UserConfig
                , WinFmApp.BindToExcel
                );
            // The binds must exist before this call, because ReLoadScheduleData calls
            // LessonGridBind.Binding.
            this.ReLoadSchedule();
        }

        /// <summary>
        /// Attaches click handlers to every cell that EachCell yields; it is called straight after
        /// each DrawGridCells call.
        /// </summary>
        private void BindEvent()
        {
            foreach (var cell in this.classroomDataGrid1.EachCell())
            {
                cell.MouseClick += CellClickHandler;
                cell.MouseDoubleClick += CellDoubleClickHandler;
            }
        }
        /// <summary>
        /// Rebinds the right-hand list with one view entity per act in the clicked cell; when
        /// ViewActs is null or empty, an empty list is bound, which clears the list.
        /// </summary>
        private void CellClickHandler(object sender, MouseEventArgs e)
        {
            ClassroomScheduleViewCell cell = sender as ClassroomScheduleViewCell;
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            if (cell.ViewActs != null && cell.ViewActs.Count > 0)
            {
                foreach (ViewLessonAct item in cell.ViewActs)
                    list.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, item.Value.Lesson));
            }
            this.NowCellSquadLsnGridBind.Binding(list);
        }
        /// <summary>
        /// Opens one schedule form for each squad id of the selected lesson; the TryGetSquad result
        /// is passed on without a check.
        /// </summary>
        private void NowCellSquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            ViewEntityCommon view = this.NowCellSquadLsnGridBind.Current;
            if (view == null)
                return;
            EnVCLesson lesson = view.SourceEntity as EnVCLesson;
            EnVCSquad squad;
            foreach (long squadId in lesson.EachSquadId())
            {
                squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                //打开班级课表
                WinFmApp.OpenScheduleFm.Invoke(null, new EventArgs<ISlnEntity>(squad));
            }

        }

        /// <summary>
        /// Does nothing for a shared classroom. Unlike the list double-clicks, it opens only the
        /// lesson's Squad1Id for each act, so a cell holding two acts invokes OpenScheduleFm twice.
        /// </summary>
        private void CellDoubleClickHandler(object sender, MouseEventArgs e)
        {
            if (this.Classroom.IsShare)
                return;
            ClassroomScheduleViewCell cell = sender as ClassroomScheduleViewCell;
            if (cell.ViewActs == null)
                return;
            long squadId;
            EnVCSquad squad;
            foreach (var item in cell.ViewActs)
            {
                squadId = WinFmApp.ClientBizLogic.LessonMng.LessonProvider.TryGetLesson(item.Value.LessonId).Squad1Id;
                squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                //打开班级课表
                WinFmApp.OpenScheduleFm.Invoke(null, new EventArgs<ISlnEntity>(squad));
            }
        }
        /// <summary>
        /// Same as the right-hand list double-click, but it uses the left-hand list of all the
        /// classroom's lessons.
        /// </summary>
        private void SquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            ViewEntityCommon view = this.LessonGridBind.Current;
            if (view == null)
                return;
            EnVCLesson lesson = view.SourceEntity as EnVCLesson;
            EnVCSquad squad;
            foreach (long squadId in lesson.EachSquadId())
            {
                squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                //打开班级课表
                WinFmApp.OpenScheduleFm.Invoke(null, new EventArgs<ISlnEntity>(squad));
            }
        }

        /// <summary>
        /// Collects free acts from every cell, and the Time comparison keeps an act only from the
        /// cell at its own time. For example, an act found in two cells but timed at only one of
        /// them is added once. The engine is called and the form refreshed only when at least one
        /// act was found.
        /// </summary>
        private void LockTs_Click(object sender, EventArgs e)
        {
            List<EnVCLessonActEgn> lockActs = new List<EnVCLessonActEgn>();
            foreach (ClassroomScheduleViewCell cell in this.classroomDataGrid1.EachCell())
                if (cell.ViewActs != null && cell.ViewActs.Count > 0)
                {
                    foreach (ViewLessonAct item in cell.ViewActs)
                        if (item.Value.IsFree && cell.Time == item.Value.Time)
                            lockActs.Add(item.Value);
                }
            if (lockActs.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(lockActs);
                this.Refresh();
            }
        }

        /// <summary>
        /// Mirror of LockTs_Click: it gathers locked acts at their own cell time and passes them to
        /// UnLockActs.
        /// </summary>
        private void unLockTs_Click(object sender, EventArgs e)
        {
            List<EnVCLessonActEgn> unLockActs = new List<EnVCLessonActEgn>();
            foreach (ClassroomScheduleViewCell cell in this.classroomDataGrid1.EachCell())
                if (cell.ViewActs != null && cell.ViewActs.Count > 0)
                {
                    foreach (ViewLessonAct item in cell.ViewActs)
                        if (item.Value.IsLocked && cell.Time == item.Value.Time)
                            unLockActs.Add(item.Value);
                }

            if (unLockActs.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.UnLockActs(unLockActs);
                this.Refresh();
            }
        }

        /// <summary>
        /// Shows the rule editor modally for this classroom, titled with its name.
        /// </summary>
        private void RuleTs_Click(object sender, EventArgs e)
        {
            Evrinia.SimpleVC.ClientApp.RuleMng.EntityRuleFm fm = new Evrinia.SimpleVC.ClientApp.RuleMng.EntityRuleFm();
            fm.Entity = this.Entity;
            fm.Text = this.Classroom.Name;
            fm.ShowDialog();
        }

        /// <summary>
        /// Full rebuild: redraws the cells (the last argument is true for a non-shared classroom),
        /// rehooks the mouse handlers on the drawn cells, then loads the data.
        /// </summary>
        private void ReLoadSchedule()
        {
            this.classroomDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution
                , DrawComm.ViewStyle
                , WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider
                , WinFmApp.ClientBizLogic.LessonMng.LessonProvider
                , !this.Classroom.IsShare
                );
            this.BindEvent();
            this.ReLoadScheduleData();
        }
        /// <summary>
        /// Data-only refresh. When no schedule bag is returned for the classroom, the form closes
        /// itself.
        /// </summary>
        private void ReLoadScheduleData()
        {
            ScheduleFmComm.ViewScheduleBag bag = ScheduleFmComm.GetScheduleBag(this.Entity as EnVCClassroom);
            if (bag == null)
            {
                Close();
                return;
            }
            bool enabled = !Classroom.IsShare;
            this.LockTs.Enabled = enabled;
            this.unLockTs.Enabled = this.LockTs.Enabled;
            // Redraws and rehooks the cells only when the grid's IsProfessionalClassroom differs
            // from the current non-shared state, for example after a classroom becomes shared.
            if (this.classroomDataGrid1.IsProfessionalClassroom != enabled)
            {
                this.classroomDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution
                , DrawComm.ViewStyle
                , WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider
                , WinFmApp.ClientBizLogic.LessonMng.LessonProvider
                , enabled
                );
                this.BindEvent();
            }
            this.LockTs.Enabled = enabled;
            this.unLockTs.Enabled = enabled;

            this.Text = Classroom.Name;
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            // Rebinds the left-hand list with the lessons that ListSquadLesson returns for this
            // entity.
            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.ScheduleEngine.ListSquadLesson(Entity))
                list.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, lesson));

            LessonGridBind.Binding(list);

            // Each cell gets its rule and its acts from the bag by the cell's own Time.
            foreach (ClassroomScheduleViewCell item in this.classroomDataGrid1.EachCell())
            {
                item.Rule = WinFmApp.ClientBizLogic.ScheduleEngine.GetRule(Entity, item.Time);
                item.ViewActs = bag.Schedule[item.Time];
            }
        }

        /// <summary>
        /// Focuses the cells whose Time equals the given time and clears focus on all the others.
        /// </summary>
        private void SetFocuseTime(VcTime time)
        {
            foreach (var cell in this.classroomDataGrid1.EachCell())
                cell.IsFocuse = cell.Time == time;
        }

        private void CloseOtherScheduleFmTs_Click(object sender, EventArgs e)
        {
            ScheduleFmComm.CloseOtherScheduleFm(this);
        }

        #region IUIModule 成员

        /// <summary>
        /// Closes the form when no solution is loaded. Solution, view-style and lesson changes need
        /// new cells, so they take the full rebuild; schedule and rule changes only refill data;
        /// FocuseActChanged expects data to be a VcTime.
        /// </summary>
        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                this.Close();
                return;
            }
            switch (message)
            {
                case Message_ToSurface.NowSolutionChanged:
                case Message_ToSurface.ViewStyleChanged:
                case Message_ToSurface.LessonChanged:
                    this.ReLoadSchedule();
                    break;
                case Message_ToSurface.ScheduleChanged:
                case Message_ToSurface.RuleValueChanged:
                case Message_ToSurface.RuleGroupChanged:
                    this.ReLoadScheduleData();
                    break;
                case Message_ToSurface.FocuseActChanged:
                    {
                        VcTime time = (VcTime)data;
                        this.SetFocuseTime(time);
                    }
                    break;
                default:
                    break;
            }

        }

        #endregion

        /// <summary>
        /// Creates the form-memory helper with the client config and the key "FormRem"; the
        /// instance is not stored.
        /// </summary>
        private void ClassroomScheduleViewFm_Shown(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }
    }
}
