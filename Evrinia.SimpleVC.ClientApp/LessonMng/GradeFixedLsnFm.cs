/*
 * Fixes a grade's lessons to timetable slots. On load it binds the list grid, draws the timetable
 * cells for the current solution, wires each cell's Click, and loads the selected grade's acts
 * from Mng. ShowActs repaints the cells from each act's Time. A cell click changes the selected
 * act's TimeValue in memory and repaints. Changes are stored only by Mng.Save, called from the
 * Save button or from the closing handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 年级固定课：把年级的课固定到课时上
    /// </summary>
    public partial class GradeFixedLsnFm : Form
    {
        /// <summary>
        /// Stays null until Load; SelectionChanged can fire before then, hence the null check in
        /// ActGrid_SelectionChanged.
        /// </summary>
        private IGridViewBind<ViewEntityCommon> ActBind;

        /// <summary>
        /// Holds the acts being edited; cell clicks change its entities, and IsChanged and Save are
        /// read from it.
        /// </summary>
        private GradeFixedLsnMng Mng = new GradeFixedLsnMng();

        public GradeFixedLsnFm()
        {
            InitializeComponent();
        }

        private void GradeFixedLsnFm_Load(object sender, EventArgs e)
        {
            ActBind = new GridViewBind<ViewEntityCommon>(ActGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            FixedLsnGrid.DrawGridCells(WinFmApp.ClientBizLogic.NowSolution, DrawComm.ViewStyle);
            foreach (GradeFixedLsnEditCell cell in FixedLsnGrid.EachCell())
                cell.Click += Cell_Click;
            // Called with nulls to load the initial grade; the handler ignores its arguments.
            GradeWc_WhereChanged(null, null);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void GradeWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            LessonFmComm.LoadGradeItems(e);
        }

        private void GradeWc_WhereChanged(object sender, TorsaRen.Framework.Criterion.WhereNodeEventArgs e)
        {
            var gradeItem = GradeWc.WhereAtom;
            // If the grade filter is disabled or no grade matches, grade is null when passed to
            // GetGradeFixedLesson.
            var grade = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.EachGrade().FirstOrDefault(x => gradeItem.Enabled && x.AutoId == gradeItem.CompareValue);
            ActBind.Binding(Mng.ConvertToView(Mng.GetGradeFixedLesson(grade)), WinFmApp.ClientBizLogic.NowSolution.Name + "_年级固定课");
            ShowActs();
        }

        private void ActGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (ActBind != null)
                ShowActs();
        }

        /// <summary>
        /// 课表格子显示各课的课时(连堂占本节与下一节)，选中的课的格子突出显示
        /// </summary>
        private void ShowActs()
        {
            // Listed once and reused across the three passes below.
            var cells = FixedLsnGrid.EachCell().ToList();
            // Clearing first keeps no stale act in a cell whose act has moved or been unfixed.
            foreach (var cell in cells)
                cell.Act = null;
            foreach (ViewEntityCommon view in ActBind.DataSource)
            {
                var act = (EnVCGradeFixedLsnAct)view.SourceEntity;
                if (act.Time == null)
                    continue;
                var second = NextTime(act.Time);
                foreach (var cell in cells)
                    if (cell.Time == act.Time || (act.IsDblLessonAct && cell.Time == second))
                        cell.Act = view;
            }
            foreach (var cell in cells)
                cell.IsFocused = cell.Act != null && cell.Act == ActBind.Current;
        }

        /// <summary>
        /// 同一天同一时段的下一节
        /// </summary>
        private static VcTime NextTime(VcTime time)
        {
            // For example, section order 3 yields order 4 on the same day and section; whether
            // that slot exists is checked only in Cell_Click.
            return new VcTime(time.Day, time.Section, time.SectionsOrder + 1);
        }

        /// <summary>
        /// 单击有课的格子取消该课的固定，单击空格子把选中的课固定到该课时(连堂课只在下一节也是课表格子时)
        /// </summary>
        private void Cell_Click(object sender, EventArgs e)
        {
            var cell = (GradeFixedLsnEditCell)sender;
            if (cell.Act != null)
                ((EnVCGradeFixedLsnAct)cell.Act.SourceEntity).TimeValue = 0;
            else if (ActBind.Current != null)
            {
                var act = (EnVCGradeFixedLsnAct)ActBind.Current.SourceEntity;
                var second = NextTime(cell.Time);
                // A double act is fixed only if the next-order cell exists; otherwise the click
                // changes nothing.
                if (!act.IsDblLessonAct || FixedLsnGrid.EachCell().Any(x => x.Time == second))
                    act.TimeValue = cell.Time.Int32Value;
            }
            ShowActs();
        }

        /// <summary>
        /// 保存后重读当前年级
        /// </summary>
        private KeyText<bool> Save()
        {
            var st = Mng.Save();
            // The grade is reloaded so the grid shows the state after saving; st is returned for
            // LessonFmComm.Save to report.
            GradeWc_WhereChanged(null, null);
            return st;
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            LessonFmComm.Save("年级固定课", Save);
        }

        private void GradeFixedLsnFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Passes Mng.Save directly rather than Save, so no reload happens while the form
            // closes.
            LessonFmComm.FormClosing(this, e, Mng.IsChanged, "年级固定课", Mng.Save);
        }
    }
}
