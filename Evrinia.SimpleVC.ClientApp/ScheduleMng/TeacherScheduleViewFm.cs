/*
 * A window showing one teacher's timetable: an upper table lists the squads this teacher heads and
 * the lessons tied to the entity, and a lower grid shows one cell per time slot. Load creates the
 * table binding and then calls ReLoadSchedule, which rebuilds the cells, reattaches their
 * double-click handlers and fills them through ReLoadScheduleData. Incoming surface messages
 * choose between that full rebuild, a data-only refresh, or moving the focus. The toolbar locks or
 * unlocks the acts shown, opens squad schedules, and opens the rule dialog. Saved layout puts the
 * splitter position, in hex, in front of the standard form state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public partial class TeacherScheduleViewFm : Form, IEntityScheduleFm, IUIModule, IMemoryForm
    {
        public TeacherScheduleViewFm()
        {
            InitializeComponent();
        }

        #region IScheduleFm 成员

        public string GetIdentify()
        {
            DefMemoryFormImpl form = new DefMemoryFormImpl(this);
            return form.GetIdentify();
        }

        /// <summary>
        /// Only the last open form of this kind saves its state; every other one returns null. The
        /// result is the hex splitter distance followed by the default form string.
        /// </summary>
        public string GetRemValue()
        {
            if (ScheduleFmComm.IsLastThisScheduleFm(this))
            {
                DefMemoryFormImpl form = new DefMemoryFormImpl(this);
                string value = form.GetRemValue();

                value = ExConvertHex.GetHexStr(MainSplit.SplitterDistance) + value;

                return value;
            }

            return null;
        }

        /// <summary>
        /// Value is passed by ref so the splitter prefix written by GetRemValue is cut off before
        /// the rest reaches the default form restore.
        /// </summary>
        public void SetRemValue(string Value)
        {
            int splitterPos = ExConvertHex.TryCutInt32(ref Value, MainSplit.Panel1MinSize);

            DefMemoryFormImpl form = new DefMemoryFormImpl(this);
            form.SetRemValue(Value, true);

            MainSplit.SplitterDistance = splitterPos;
        }

        #endregion

        /// <summary>
        /// Backing field for Teacher; Entity returns the same object as ISlnEntity.
        /// </summary>
        private EnVCTeacher teacher;

        public EnVCTeacher Teacher
        {
            get
            {
                return this.teacher;
            }
            set
            {
                this.teacher = value;
            }
        }

        public ISlnEntity Entity
        {
            get { return Teacher; }
        }

        // 课程容量表Bind
        IGridViewBind<ViewEntityCommon> LessonGridBind;

        private void TchScheduleFm_Load(object sender, EventArgs e)
        {
            // Created before ReLoadSchedule because ReLoadScheduleData binds rows into it.
            this.LessonGridBind = new GridViewBind<ViewEntityCommon>(
               this.SquadLsnGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);

            this.ReLoadSchedule();
        }

        /// <summary>
        /// Needed after every DrawGridCells call, since that call builds a new set of cells without
        /// these handlers.
        /// </summary>
        private void BindEvent()
        {
            foreach (TeacherScheduleViewCell cell in this.techerDataGrid1.EachCell())
            {
                cell.MouseDoubleClick += new MouseEventHandler(this.CellDoubleClickHandler);
            }
        }

        /// <summary>
        /// Opens a schedule form for every squad of every lesson in the clicked cell; for example,
        /// two acts whose lessons each have two squads lead to four open calls.
        /// </summary>
        private void CellDoubleClickHandler(object sender, MouseEventArgs e)
        {
            TeacherScheduleViewCell cell = sender as TeacherScheduleViewCell;

            EnVCLesson lesson;
            EnVCSquad squad;
            foreach (ViewLessonAct viewAct in cell.ViewActs)
            {
                lesson = WinFmApp.ClientBizLogic.LessonMng.LessonProvider.TryGetLesson(viewAct.Value.LessonId);
                foreach (Int64 squadId in lesson.EachSquadId())
                {
                    squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                    WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(squad));
                }
            }
        }

        /// <summary>
        /// Squad rows hold an EnVCSquad, so the cast gives null and a double-click on them does
        /// nothing.
        /// </summary>
        private void SquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
            ViewEntityCommon viewEntityCommon = this.LessonGridBind.Current;

            if (viewEntityCommon == null)
            {
                return;
            }

            EnVCLesson lesson = viewEntityCommon.SourceEntity as EnVCLesson;
            if (lesson == null)
            {
                return;
            }

            EnVCSquad squad;
            foreach (Int64 squadId in lesson.EachSquadId())
            {
                squad = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId);
                WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(squad));
            }
        }

        /// <summary>
        /// Collects only free acts whose own time equals the cell's time, so an act listed under
        /// several cells is taken once, from its own slot. If nothing qualifies, the engine is not
        /// called and the form is not repainted.
        /// </summary>
        private void LockTs_Click(object sender, EventArgs e)
        {
            List<EnVCLessonActEgn> selActEgns = new List<EnVCLessonActEgn>();
            foreach (TeacherScheduleViewCell cell in this.techerDataGrid1.EachCell())
            {
                if (cell.ViewActs != null && cell.ViewActs.Count > 0)
                {
                    foreach (ViewLessonAct viewAct in cell.ViewActs)
                    {
                        if (viewAct.Value.IsFree && cell.Time == viewAct.Value.Time)
                            selActEgns.Add(viewAct.Value);
                    }
                }
            }

            if (selActEgns.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(selActEgns);
                this.Refresh();
            }
        }

        /// <summary>
        /// Same as locking but picks locked acts, and releases them through UnLockActs.
        /// </summary>
        private void unLockTs_Click(object sender, EventArgs e)
        {
            List<EnVCLessonActEgn> selActEgns = new List<EnVCLessonActEgn>();
            foreach (TeacherScheduleViewCell cell in this.techerDataGrid1.EachCell())
            {
                if (cell.ViewActs != null && cell.ViewActs.Count > 0)
                {
                    foreach (ViewLessonAct viewAct in cell.ViewActs)
                    {
                        if (viewAct.Value.IsLocked && cell.Time == viewAct.Value.Time)
                            selActEgns.Add(viewAct.Value);
                    }
                }
            }

            if (selActEgns.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.UnLockActs(selActEgns);
                this.Refresh();
            }
        }

        /// <summary>
        /// Modal rule editor for this teacher, titled with the teacher's name and disposed once
        /// closed.
        /// </summary>
        private void RuleTs_Click(object sender, EventArgs e)
        {
            RuleMng.EntityRuleFm f = new Evrinia.SimpleVC.ClientApp.RuleMng.EntityRuleFm();
            f.Entity = this.Entity;
            f.Text = Teacher.Name;

            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Full rebuild: redraw the cells from the current solution and view style, rewire their
        /// events, then load data into them.
        /// </summary>
        private void ReLoadSchedule()
        {
            this.techerDataGrid1.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution,
                DrawComm.ViewStyle,
                WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider,
                WinFmApp.ClientBizLogic.LessonMng.LessonProvider);

            this.BindEvent();
            this.ReLoadScheduleData();
        }

        /// <summary>
        /// 重新加载课表活动数据
        /// </summary>
        private void ReLoadScheduleData()
        {
            // With no schedule for this teacher, the form closes instead of showing an empty grid.
            ScheduleFmComm.ViewScheduleBag schedule = ScheduleFmComm.GetScheduleBag(Entity as EnVCTeacher);
            if (schedule == null)
            {
                this.Close();
                return;
            }

            // 显示窗体的标题。
            this.Text = Teacher.Name;

            // Squads this teacher heads come first in the table, followed by the entity's lessons.
            List<ViewEntityCommon> SquadAndLessons = new List<ViewEntityCommon>();
            foreach (EnVCSquad squad in WinFmApp.ClientBizLogic.LessonMng.GetHeadTchTo(Teacher))
            {
                SquadAndLessons.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, squad));
            }

            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.ScheduleEngine.ListSquadLesson(Entity))
            {
                SquadAndLessons.Add(ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, lesson));
            }
            LessonGridBind.Binding(SquadAndLessons);

            // Each cell gets the rule and the acts for its own time slot.
            foreach (TeacherScheduleViewCell cell in this.techerDataGrid1.EachCell())
            {
                cell.Rule = WinFmApp.ClientBizLogic.ScheduleEngine.GetRule(Entity, cell.Time);
                cell.ViewActs = schedule.Schedule[cell.Time];
            }
        }

        /// <summary>
        /// Focuses exactly the cells whose time matches and clears the focus on all the others.
        /// </summary>
        private void SetFocuseTime(VcTime time)
        {
            foreach (TeacherScheduleViewCell cell in this.techerDataGrid1.EachCell())
            {
                cell.IsFocuse = (cell.Time == time);
            }
        }

        private void CloseOtherScheduleFmTs_Click(object sender, EventArgs e)
        {
            ScheduleFmComm.CloseOtherScheduleFm(this);
        }

        /// <summary>
        /// Any message arriving while there is no current solution closes the form. Solution or
        /// view-style changes rebuild the cells. Lesson, schedule and rule changes only reload
        /// data. FocuseActChanged expects data to be a VcTime.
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
                    this.ReLoadSchedule();
                    break;
                case Message_ToSurface.LessonChanged:
                case Message_ToSurface.ScheduleChanged:
                case Message_ToSurface.RuleValueChanged:
                case Message_ToSurface.RuleGroupChanged:
                    this.ReLoadScheduleData();
                    break;
                case Message_ToSurface.FocuseActChanged:
                    this.SetFocuseTime((VcTime)data);
                    break;
            }
        }

        private void TeacherScheduleViewFm_Shown(object sender, EventArgs e)
        {
            // Built on Shown; the instance is not stored in any field.
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }
    }
}
