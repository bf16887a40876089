/*
 * Lets the user create or edit one standard lesson: one class, one subject, an optional teacher
 * and room, and its lesson and double-lesson counts. On load, four combo boxes are filled from the
 * base data lists, and the ids of Value (or of a blank lesson when adding) are preselected. When
 * the dialog closes with OK, a new lesson object is built from the controls, checked, and saved
 * through SetSpecialLsn. The saved entity returned by that call is then raised through
 * AfterAddValue or AfterModityValue. Any check or save error keeps the dialog open.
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
    /// 新增或编辑班级特殊课（标准课务：一个班级、一个科目、至多一个教师与场地）；Value 为 null 时新增
    /// </summary>
    public partial class CommonLsnEditFm_Standar : Form
    {
        public CommonLsnEditFm_Standar()
        {
            InitializeComponent();
        }

        public EnVCLesson Value { get; set; }

        public event EventHandler<EventArgs<EnVCLesson>> AfterAddValue;
        public event EventHandler<EventArgs<EnVCLesson>> AfterModityValue;

        private void CommonLsnEditFm_Standar_Load(object sender, EventArgs e)
        {
            var mng = WinFmApp.ClientBizLogic.BaseDataMng;
            // A blank lesson stands in when adding, so the Fill calls below always have an object
            // to read ids from.
            EnVCLesson v = Value ?? new EnVCLesson();
            // Class and subject get no blank entry, because the closing check requires both;
            // teacher and room get one so they can be cleared.
            Fill(SquadCb, mng.SquadMng.ListSquad(), false, v.Squad1Id);
            Fill(CourseCb, mng.CourseMng.ListCourse(), false, v.Course1Id);
            Fill(TeacherCb, mng.TeacherMng.ListTeacher(), true, v.Teacher1Id);
            Fill(ClassroomCb, mng.ClassroomMng.ListClassroom(), true, v.Classroom1Id);
            if (Value != null)
            {
                Text = "编辑班级特殊课";
                // When adding, the count controls keep whatever values they already hold.
                ActCountNud.Value = Value.LessonActCount;
                DblActCountNud.Value = Value.DblLessonActCount;
            }
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// 下拉框填入实体并选中 id 的那一个；canEmpty 时第一项为空（Id 为 0）
        /// </summary>
        private static void Fill<T>(ComboBox cb, IList<T> list, bool canEmpty, long id) where T : ISlnEntity, new()
        {
            // The blank entry goes first and is never compared with id, so Fill can select only
            // entries from the list.
            if (canEmpty)
                cb.Items.Add(new T());
            foreach (T x in list)
            {
                cb.Items.Add(x);
                // If several entries share the id, the last one stays selected; if none matches,
                // nothing is selected and SelectedId later yields 0.
                if (x.AutoId == id)
                    cb.SelectedItem = x;
            }
        }

        private static long SelectedId(ComboBox cb)
        {
            ISlnEntity x = cb.SelectedItem as ISlnEntity;
            // Returns 0 when nothing is selected or the item is not an ISlnEntity; the closing
            // check treats 0 as missing for class and subject.
            return x == null ? 0 : x.AutoId;
        }

        private void CommonLsnEditFm_Standar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel or any other result closes without checks or saving.
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCLesson { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId };
            if (Value != null)
                Value.CopyProperty(v);
            // These assignments run after CopyProperty, so the control values take precedence over
            // anything copied.
            v.CombinedKind = LessonCombinedKind.Standard;
            v.Squad1Id = SelectedId(SquadCb);
            v.Course1Id = SelectedId(CourseCb);
            v.Teacher1Id = SelectedId(TeacherCb);
            v.Classroom1Id = SelectedId(ClassroomCb);
            v.LessonActCount = (int)ActCountNud.Value;
            v.DblLessonActCount = (int)DblActCountNud.Value;
            string err = null;
            if (v.Squad1Id == 0 || v.Course1Id == 0)
                err = "班级与科目不可为空";
            else if (v.LessonActCount < v.DblLessonActCount * 2)
                err = "连堂次数大于课节数的一半";
            if (err == null)
            {
                // kt.Key is null on failure, with the message in kt.Text; otherwise Key[0] is the
                // saved lesson, and that object is passed to the event instead of v.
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
                // Cancelling the close leaves the user's input in place for correction.
                e.Cancel = true;
            }
        }
    }
}
