using System;
using System.Collections.Generic;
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
    /// 班级课表：上方为班主任与班级的课务，下方为课表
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
            if (!ScheduleFmComm.IsLastThisScheduleFm(this))
                return null;
            return ExConvertHex.GetHexStr(MainSplit.SplitterDistance) + new DefMemoryFormImpl(this).GetRemValue();
        }

        public void SetRemValue(string Value)
        {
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

        private void SquadScheduleEditFm_Load(object sender, EventArgs e)
        {
            this.LessonGridBind = new GridViewBind<ViewEntityCommon>(this.SquadLsnGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            this.ReLoadSchedule();
        }

        /// <summary>
        /// 每次 DrawGridCells 之后为新的格子挂上事件
        /// </summary>
        private void BindEvent()
        {
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                cell.IsSquadSchedule = true;
                cell.MouseClick += new MouseEventHandler(this.CellClickHandler);
                cell.MouseDoubleClick += new MouseEventHandler(this.CellDoubleClickHandler);
            }
        }

        /// <summary>
        /// 单击格子：浮动课表显示该课节第一个教师的课表
        /// </summary>
        private void CellClickHandler(object sender, MouseEventArgs e)
        {
            TeacherScheduleViewCell cell = sender as TeacherScheduleViewCell;
            if (cell.ViewActs == null || cell.ViewActs.Count == 0 || WinFmApp.UI == null)
                return;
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
            foreach (ViewLessonAct viewAct in cell.ViewActs)
                OpenTeachers(viewAct.Value.Lesson);
        }

        private void OpenTeachers(EnVCLesson lesson)
        {
            foreach (long teacherId in lesson.TeacherIdList)
            {
                if (teacherId <= 0)
                    continue;
                EnVCTeacher teacher = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(teacherId);
                if (teacher != null)
                    WinFmApp.OpenScheduleFm(null, new EventArgs<ISlnEntity>(teacher));
            }
        }

        private void SquadLsnGrid_DoubleClick(object sender, EventArgs e)
        {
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
            List<EnVCLessonActEgn> acts = ListCellActs(x => x.IsFree);
            if (acts.Count > 0)
            {
                WinFmApp.ClientBizLogic.ScheduleEngine.LockActs(acts);
                this.Refresh();
            }
        }

        private void unLockTs_Click(object sender, EventArgs e)
        {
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
                    if (match(viewAct.Value) && cell.Time == viewAct.Value.Time)
                        acts.Add(viewAct.Value);
                }
            }
            return acts;
        }

        private void RuleTs_Click(object sender, EventArgs e)
        {
            RuleMng.EntityRuleFm f = new RuleMng.EntityRuleFm();
            f.Entity = this.Entity;
            f.Text = Squad.Name;
            f.ShowDialog();
        }

        private void ReLoadSchedule()
        {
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
            ScheduleFmComm.ViewScheduleBag schedule = ScheduleFmComm.GetScheduleBag(Squad);
            if (schedule == null)
            {
                this.Close();
                return;
            }
            this.Text = Squad.Name;

            IDataProviderBaseData provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            List<ViewEntityCommon> list = new List<ViewEntityCommon>();
            EnVCTeacher headTeacher = WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(Squad);
            if (headTeacher != null)
                list.Add(ViewEntityBuilder.GetViewEntity(provider, headTeacher));
            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.ScheduleEngine.ListSquadLesson(Squad))
                list.Add(ViewEntityBuilder.GetViewEntity(provider, lesson));
            LessonGridBind.Binding(list);

            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
            {
                cell.Rule = WinFmApp.ClientBizLogic.ScheduleEngine.GetRule(Squad, cell.Time);
                cell.ViewActs = schedule.Schedule[cell.Time];
            }
        }

        private void SetFocuseTime(VcTime time)
        {
            foreach (TeacherScheduleViewCell cell in this.squadDataGrid1.EachCell())
                cell.IsFocuse = (cell.Time == time);
        }

        private void CloseOtherScheduleFmTs_Click(object sender, EventArgs e)
        {
            ScheduleFmComm.CloseOtherScheduleFm(this);
        }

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
                case Message_ToSurface.BaseDataChanged:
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

        private void SquadScheduleEditFm_Shown(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig, "FormRem");
        }
    }
}
