/*
 * Assigns a head teacher to each class and saves the assignments that differ from the stored ones.
 * Load builds one row per class with its grade name and current head teacher, then binds them
 * through GradeWc_WhereChanged. The select button and a grid double-click change the teacher of
 * all selected rows. Save sends only the rows IsChanged reports, through LessonFmComm for both the
 * button and form closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 班主任安排：各班级的班主任，选择或取消
    /// </summary>
    public partial class HeadTchMngFm : Form
    {
        private IGridViewBind<ViewSquad_HeadTchMng> Bind;

        /// <summary>
        /// 全部班级的行
        /// </summary>
        private IList<ViewSquad_HeadTchMng> Values;

        public HeadTchMngFm()
        {
            InitializeComponent();
        }

        private void HeadTchMngFm_Load(object sender, EventArgs e)
        {
            Bind = new GridViewBind<ViewSquad_HeadTchMng>(SquadGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            Values = new List<ViewSquad_HeadTchMng>();
            foreach (var squad in provider.EachSquad())
            {
                // The grade lookup scans all grades for each class; a class whose grade is not
                // found gets a null grade name.
                var grade = provider.EachGrade().FirstOrDefault(x => x.AutoId == squad.GradeId);
                Values.Add(new ViewSquad_HeadTchMng()
                {
                    Squad = new EnVCSquadExView(squad) { GradeName = grade == null ? null : grade.Name },
                    Teacher = WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(squad)
                });
            }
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
            // All rows show when the grade condition is disabled; otherwise only classes of the
            // chosen grade are shown.
            Bind.Binding(Values.Where(x => !gradeItem.Enabled || x.Squad.GradeId == gradeItem.CompareValue).ToList(),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_班主任安排");
        }

        /// <summary>
        /// 选中的班级都以所选教师为班主任；一个都不选为取消
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            var sel = Bind.SelectedObjects;
            EnVCTeacher teacher;
            // The dialog starts from the first selected row's teacher; no selection or a cancelled
            // dialog changes nothing.
            if (sel.Count == 0 || !LessonFmComm.SelectTeacher(sel[0].Teacher, out teacher))
                return;
            // A null teacher, from choosing none, clears the head teacher of every selected row.
            foreach (var item in sel)
                item.Teacher = teacher;
            Bind.Refresh();
        }

        private bool IsChanged(ViewSquad_HeadTchMng item)
        {
            // Compares against the head teacher the lesson logic returns now, with no teacher
            // counted as id 0, so null to null is unchanged.
            var old = WinFmApp.ClientBizLogic.LessonMng.GetHeadTch(item.Squad);
            return (old == null ? 0 : old.AutoId) != (item.Teacher == null ? 0 : item.Teacher.AutoId);
        }

        private KeyText<bool> Save()
        {
            var list = Values.Where(IsChanged).Select(x => new VcSquadHeadTch() { Squad = x.Squad, Teacher = x.Teacher }).ToList();
            // With no changes, success is returned without calling SetHeadTch.
            return list.Count == 0 ? new KeyText<bool>(true) : WinFmApp.ClientBizLogic.LessonMng.SetHeadTch(list);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            LessonFmComm.Save("班主任安排", Save);
        }

        private void HeadTchMngFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            LessonFmComm.FormClosing(this, e, Values.Any(IsChanged), "班主任安排", Save);
        }
    }
}
