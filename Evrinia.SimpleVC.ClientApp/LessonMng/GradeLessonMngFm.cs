/*
 * Edits, for every grade and course, a lesson count and a double-lesson count, and saves only the
 * rows that differ. LoadValues builds the full grade-by-course list in Values and rebinds it
 * through GradeWc_WhereChanged, which shows either all rows or one grade's rows. Values keeps
 * every row, so switching the grade filter keeps unsaved edits. Save validates all rows, writes
 * ErrInfo, sends the changed ones and reloads on success.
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
    /// 年级统一课务安排：各年级每个科目的课节数、连堂次数，年级各班级得到同样的课
    /// </summary>
    public partial class GradeLessonMngFm : Form
    {
        private IGridViewBind<ViewGradeLesson_LsnMng> Bind;

        /// <summary>
        /// 全部年级、全部科目的行
        /// </summary>
        private IList<ViewGradeLesson_LsnMng> Values;

        public GradeLessonMngFm()
        {
            InitializeComponent();
        }

        private void GradeLessonMngFm_Load(object sender, EventArgs e)
        {
            // Bind must exist before LoadValues, because LoadValues ends by calling
            // GradeWc_WhereChanged, which binds through it.
            Bind = new GridViewBind<ViewGradeLesson_LsnMng>(LessonGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            // ErrInfo is filled only by Save's validation, so the user cannot type into it.
            LessonGrid.Columns["ErrInfo"].ReadOnly = true;
            LoadValues();
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void LoadValues()
        {
            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            var gradeLessons = WinFmApp.ClientBizLogic.LessonMng.ListGradeLesson();
            Values = new List<ViewGradeLesson_LsnMng>();
            // There is one row per grade and course pair, even where no record exists yet; such a
            // row has OldValue null and both counts 0.
            foreach (var grade in provider.EachGrade())
                foreach (var course in provider.ListCourse())
                {
                    var old = gradeLessons.FirstOrDefault(x => x.GradeId == grade.AutoId && x.CourseId == course.AutoId);
                    Values.Add(new ViewGradeLesson_LsnMng()
                    {
                        Grade = grade,
                        Course = course,
                        OldValue = old,
                        LessonActCount = old == null ? 0 : old.LessonActCount,
                        DblLessonActCount = old == null ? 0 : old.DblLessonActCount
                    });
                }
            GradeWc_WhereChanged(null, null);
        }

        private void GradeWc_LoadItems(object sender, TorsaRen.Framework.Criterion.WhereCodeEventArgsInt e)
        {
            LessonFmComm.LoadGradeItems(e);
        }

        private void GradeWc_WhereChanged(object sender, TorsaRen.Framework.Criterion.WhereNodeEventArgs e)
        {
            var gradeItem = GradeWc.WhereAtom;
            // When the grade condition is disabled every row is shown; otherwise only rows whose
            // grade AutoId equals the chosen value are shown.
            Bind.Binding(Values.Where(x => !gradeItem.Enabled || x.Grade.AutoId == gradeItem.CompareValue).ToList(),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_年级统一课务安排");
        }

        /// <summary>
        /// 保存改动的行：新的课节数大于 0 为年级增加该科目，改为 0 为取消；有错误信息时不保存
        /// </summary>
        private KeyText<bool> Save()
        {
            // Commits a cell that is still being edited, so its value is in Values before
            // checking.
            LessonGrid.EndEdit();
            var list = new List<EnVCGradeLesson>();
            bool hasErr = false;
            foreach (var item in Values)
            {
                // Negative counts are checked first. Then every double lesson must have two
                // lessons: 5 lessons with 3 doubles gives 5 < 6 and an error, while 6 with 3
                // passes.
                item.ErrInfo = item.LessonActCount < 0 || item.DblLessonActCount < 0 ? "课节数、连堂次数不可小于0"
                    : item.LessonActCount < item.DblLessonActCount * 2 ? "连堂次数大于课节数的一半" : null;
                hasErr = hasErr || item.ErrInfo != null;
                if (item.IsChanged)
                    list.Add(new EnVCGradeLesson()
                    {
                        AutoId = item.OldValue == null ? 0 : item.OldValue.AutoId,
                        SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                        GradeId = item.Grade.AutoId,
                        CourseId = item.Course.AutoId,
                        LessonActCount = item.LessonActCount,
                        DblLessonActCount = item.DblLessonActCount
                    });
            }
            Bind.Refresh();
            // Every row is validated, changed or not, so any error blocks the whole save, even one
            // in an unchanged row.
            if (hasErr)
                return new KeyText<bool>(false, "请改正<错误信息>列中的错误");
            if (list.Count == 0)
                return new KeyText<bool>(true);

            var kt = WinFmApp.ClientBizLogic.LessonMng.SetGradeLesson(list, false);
            // A null Key means the call failed and Text carries the message. Success reloads, so
            // OldValue and AutoId reflect the stored records.
            if (kt.Key == null)
                return new KeyText<bool>(false, kt.Text);
            LoadValues();
            return new KeyText<bool>(true);
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            LessonFmComm.Save("年级课务安排", Save);
        }

        private void GradeLessonMngFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            LessonGrid.EndEdit();
            LessonFmComm.FormClosing(this, e, Values.Any(x => x.IsChanged), "年级课务安排", Save);
        }
    }
}
