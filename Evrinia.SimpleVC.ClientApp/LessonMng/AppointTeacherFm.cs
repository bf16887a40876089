/*
 * Lets the user assign teachers to the ViewGradeLesson_AptClsrm rows of Mng, shown in a grid. Load
 * binds the grid to Mng.ViewValues. After that, either filter control rebinds it to Mng.Filtrate
 * using both current criteria. Selecting rows and picking a teacher edits those rows in memory
 * only. Save and form closing both hand Mng.Save to LessonFmComm.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 安排教师：各班级年级课务的任课教师
    /// </summary>
    public partial class AppointTeacherFm : Form
    {
        /// <summary>
        /// Assigned in Load; every handler below dereferences it, so they rely on Load having run
        /// first.
        /// </summary>
        private IGridViewBind<ViewGradeLesson_AptClsrm> SquadLessonBind;

        public AppointTeacherFm()
        {
            InitializeComponent();
            Mng = new AppointClassroomMng();
        }

        private AppointClassroomMng Mng { get; set; }

        private void AppointTeacherFm_Load(object sender, EventArgs e)
        {
            SquadLessonBind = new GridViewBind<ViewGradeLesson_AptClsrm>(
                SquadLessonGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            // The same solution-based string is passed again on each rebind in
            // GradeWc_WhereChanged.
            SquadLessonBind.Binding(Mng.ViewValues, WinFmApp.ClientBizLogic.NowSolution.Name + "_教师安排");
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void GradeWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            LessonFmComm.LoadGradeItems(e);
        }

        private void CourseWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            foreach (var item in Mng.CourseList)
                e.Value.Add(item);
        }

        private void GradeWc_WhereChanged(object sender, TorsaRen.Framework.Criterion.WhereNodeEventArgs e)
        {
            // GradeWc and CourseWc both route WhereChanged here, so the grid is always rebuilt
            // from both criteria, not only the one that changed.
            SquadLessonBind.Binding(Mng.Filtrate(GradeWc.WhereAtom, CourseWc.WhereAtom), WinFmApp.ClientBizLogic.NowSolution.Name + "_教师安排");
        }

        /// <summary>
        /// 选中的课都由所选教师任课；一个都不选为取消
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            var sel = SquadLessonBind.SelectedObjects;
            EnVCTeacher teacher;
            // The picker is seeded with the first selected row's teacher only; nothing changes
            // when no row is selected or the picker returns false.
            if (sel.Count == 0 || !LessonFmComm.SelectTeacher(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(sel[0].TeacherId), out teacher))
                return;
            foreach (ViewGradeLesson_AptClsrm item in sel)
            {
                // A null teacher clears every selected row to id 0 and a null name.
                item.TeacherId = teacher == null ? 0 : teacher.AutoId;
                item.TeacherName = teacher == null ? null : teacher.Name;
            }
            // Rows were edited in place, so the grid needs a refresh to show them.
            SquadLessonBind.Refresh();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            LessonFmComm.Save("教师安排", Mng.Save);
        }

        private void AppointTeacherFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row counts as unsaved when its TeacherId differs from Value.Teacher1Id, e.g. 5
            // cleared to 0.
            LessonFmComm.FormClosing(this, e, Mng.ViewValues.Any(x => x.TeacherId != x.Value.Teacher1Id), "教师安排", Mng.Save);
        }
    }
}
