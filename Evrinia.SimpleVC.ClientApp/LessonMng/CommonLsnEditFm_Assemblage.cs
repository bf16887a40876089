/*
 * Dialog that adds a combined lesson when Value is null, or edits Value otherwise. Load fills the
 * course combo and three checked lists from base data, checking the ids found on the lesson. An OK
 * close builds a fresh EnVCLesson from the form and checks course, counts and limits. It then
 * saves through SetSpecialLsn. Success raises AfterAddValue or AfterModityValue with the returned
 * lesson. Any error is shown and the close is cancelled, so the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 新增或编辑组合课：一个科目，至多6个班级、6个教师、6个场地；Value 为 null 时新增
    /// </summary>
    public partial class CommonLsnEditFm_Assemblage : Form
    {
        public CommonLsnEditFm_Assemblage()
        {
            InitializeComponent();
            // Kind drives both the title text and the CombinedKind stamped on each lesson saved on
            // OK.
            Kind = LessonCombinedKind.Assemblage;
        }

        public EnVCLesson Value { get; set; }

        /// <summary>
        /// 新增课务的合课种类
        /// </summary>
        protected LessonCombinedKind Kind { get; set; }

        public event EventHandler<EventArgs<EnVCLesson>> AfterAddValue;
        public event EventHandler<EventArgs<EnVCLesson>> AfterModityValue;

        private void CommonLsnEditFm_Assemblage_Load(object sender, EventArgs e)
        {
            var mng = WinFmApp.ClientBizLogic.BaseDataMng;
            // When adding, an empty lesson supplies the course id and id lists used for
            // preselection.
            EnVCLesson v = Value ?? new EnVCLesson();
            Text = (Value == null ? "新增" : "编辑") + Kind.GetDescription() + "课";
            foreach (EnVCCourse x in mng.CourseMng.ListCourse())
            {
                CourseCb.Items.Add(x);
                // If no course matches, the combo stays unselected and an OK close fails with the
                // empty-course error.
                if (x.AutoId == v.Course1Id)
                    CourseCb.SelectedItem = x;
            }
            Fill(SquadClb, mng.SquadMng.ListSquad(), v.SquadIdList);
            Fill(TeacherClb, mng.TeacherMng.ListTeacher(), v.TeacherIdList);
            Fill(ClassroomClb, mng.ClassroomMng.ListClassroom(), v.ClassroomIdList);
            // Counts are copied only when editing; a new lesson keeps the designer defaults of 1
            // and 0.
            if (Value != null)
            {
                ActCountNud.Value = Value.LessonActCount;
                DblActCountNud.Value = Value.DblLessonActCount;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// Adds every entity, checked only when its AutoId appears in ids.
        /// </summary>
        private static void Fill<T>(CheckedListBox clb, IList<T> list, IList<long> ids) where T : ISlnEntity
        {
            foreach (T x in list)
                clb.Items.Add(x, ids.Contains(x.AutoId));
        }

        /// <summary>
        /// Returns an empty list when nothing is checked, which the squad validation treats as
        /// missing.
        /// </summary>
        private static List<long> CheckedIds(CheckedListBox clb)
        {
            List<long> ids = new List<long>();
            foreach (ISlnEntity x in clb.CheckedItems)
                ids.Add(x.AutoId);
            return ids;
        }

        private void CommonLsnEditFm_Assemblage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK closes without validation or saving.
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCLesson { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, CombinedKind = Kind };
            // When editing, CopyProperty runs before the form fields are assigned, so course,
            // lists and counts on v always come from the form.
            if (Value != null)
                Value.CopyProperty(v);
            EnVCCourse course = CourseCb.SelectedItem as EnVCCourse;
            v.Course1Id = course == null ? 0 : course.AutoId;
            List<long> squads = CheckedIds(SquadClb), teachers = CheckedIds(TeacherClb), classrooms = CheckedIds(ClassroomClb);
            v.SquadIdList = squads;
            v.TeacherIdList = teachers;
            v.ClassroomIdList = classrooms;
            v.LessonActCount = (int)ActCountNud.Value;
            v.DblLessonActCount = (int)DblActCountNud.Value;
            string err = null;
            // Checks run in order and the first failure wins. Example: 7 squads gives the limit
            // error. 5 lessons with 3 doubles gives 5 < 6, the doubles error, since each double
            // uses two lessons.
            if (v.Course1Id == 0 || squads.Count == 0)
                err = "科目与班级不可为空";
            else if (squads.Count > 6 || teachers.Count > 6 || classrooms.Count > 6)
                err = "班级、教师、场地各至多6个";
            else if (v.LessonActCount < v.DblLessonActCount * 2)
                err = "连堂次数大于课节数的一半";
            if (err == null)
            {
                // A null Key marks failure with Text as the message; otherwise Key[0] is the saved
                // lesson passed to listeners.
                var kt = WinFmApp.ClientBizLogic.LessonMng.SetSpecialLsn(new List<EnVCLesson> { v }, false, false);
                if (kt.Key == null)
                    err = "保存失败，信息：" + kt.Text;
                else if (Value == null && AfterAddValue != null)
                    AfterAddValue(this, new EventArgs<EnVCLesson>(kt.Key[0]));
                else if (Value != null && AfterModityValue != null)
                    AfterModityValue(this, new EventArgs<EnVCLesson>(kt.Key[0]));
            }
            if (err != null)
            {
                ExUI.ShowErrInfo(err);
                // Cancelling the close keeps the dialog and its inputs so the user can correct
                // them.
                e.Cancel = true;
            }
        }
    }
}
