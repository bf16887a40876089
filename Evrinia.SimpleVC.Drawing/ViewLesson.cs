/*
 * Wraps lessons and lesson acts for display and grid binding, resolving their referenced ids
 * through the base data once at construction. Name properties join the resolved names with commas
 * through Join, which skips null or empty text, and ViewLessonAct forwards most columns to the
 * ViewLesson built from its act's lesson. EntitySchedule bundles one entity's lessons by time for
 * printing.
 */
using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.Framework.GridBind;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 显示用的课务：构造时由基础数据取出科目、班级、教师、场地
    /// </summary>
    public class ViewLesson {
        public ViewLesson(IDataProviderBaseData baseData, EnVCLesson lesson) {
            Value = lesson;
            // References are resolved here and held; later changes to the base data are not seen
            // by this object.
            Course = baseData.TryGetCourse(lesson.Course1Id);
            Squads = new List<EnVCSquad>();
            Teachers = new List<EnVCTeacher>();
            Classrooms = new List<EnVCClassroom>();
            foreach (long id in lesson.SquadIdList)
                if (id > 0) Squads.Add(baseData.TryGetSquad(id));
            foreach (long id in lesson.TeacherIdList)
                if (id > 0) Teachers.Add(baseData.TryGetTeacher(id));
            foreach (long id in lesson.ClassroomIdList)
                if (id > 0) Classrooms.Add(baseData.TryGetClassroom(id));
        }

        public EnVCLesson Value { get; private set; }
        public EnVCCourse Course { get; private set; }
        public IList<EnVCSquad> Squads { get; private set; }
        public IList<EnVCTeacher> Teachers { get; private set; }
        public IList<EnVCClassroom> Classrooms { get; private set; }

        [GridBindColumn(Title = "类别", Sequence = 1)]
        public string KindText {
            get { return Value.CombinedKind.GetDescription(); }
        }
        [GridBindColumn(Title = "科目", Sequence = 2)]
        public string CourseName {
            get { return Course == null ? null : Course.Name; }
        }
        [GridBindColumn(Title = "班级", Sequence = 3, Width = 150)]
        public string SquadNames {
            get { return Join(SGLinq.Select(Squads, x => x == null ? null : x.Name), ","); }
        }
        [GridBindColumn(Title = "教师", Sequence = 4)]
        public string TeacherNames {
            get { return Join(SGLinq.Select(Teachers, x => x == null ? null : x.Name), ","); }
        }
        [GridBindColumn(Title = "场地", Sequence = 5)]
        public string ClassroomNames {
            get { return Join(SGLinq.Select(Classrooms, x => x == null ? null : x.Name), ","); }
        }
        [GridBindColumn(Title = "课节数", Sequence = 6)]
        public int LessonActCount {
            get { return Value.LessonActCount; }
        }
        [GridBindColumn(Title = "连堂数", Sequence = 7)]
        public int DblLessonActCount {
            get { return Value.DblLessonActCount; }
        }

        public override string ToString() {
            // Course, classes and teachers separated by spaces, with missing parts left out.
            return Join(new string[] { CourseName, SquadNames, TeacherNames }, " ");
        }

        /// <summary>
        /// 以分隔符连接非空的文字
        /// </summary>
        internal static string Join(IEnumerable<string> texts, string separator) {
            var list = new List<string>();
            // Example: {null, "A", "", "B"} with "," gives "A,B"; if every entry is null or empty
            // the result is an empty string.
            foreach (string s in texts)
                if (!string.IsNullOrEmpty(s)) list.Add(s);
            return string.Join(separator, list.ToArray());
        }
    }

    /// <summary>
    /// 显示用的课节活动
    /// </summary>
    public class ViewLessonAct {
        public ViewLessonAct(IDataProviderBaseData baseData, EnVCLessonActEgn act) {
            Value = act;
            // The act's lesson is wrapped in a new ViewLesson, so each act resolves its own
            // references.
            SquadLesson = new ViewLesson(baseData, act.Lesson);
        }

        public EnVCLessonActEgn Value { get; private set; }
        public ViewLesson SquadLesson { get; private set; }

        [GridBindColumn(Title = "课时", Sequence = 1, Width = 120)]
        public string TimeText {
            // Acts not placed in the schedule show 待排 instead of a time.
            get { return Value.IsInSchedule ? Value.Time.ToString() : "待排"; }
        }
        [GridBindColumn(Title = "科目", Sequence = 2)]
        public string CourseName {
            get { return SquadLesson.CourseName; }
        }
        [GridBindColumn(Title = "班级", Sequence = 3, Width = 150)]
        public string SquadNames {
            get { return SquadLesson.SquadNames; }
        }
        [GridBindColumn(Title = "教师", Sequence = 4)]
        public string TeacherNames {
            get { return SquadLesson.TeacherNames; }
        }
        [GridBindColumn(Title = "场地", Sequence = 5)]
        public string ClassroomNames {
            get { return SquadLesson.ClassroomNames; }
        }
        [GridBindColumn(Title = "状态", Sequence = 6)]
        public string StateText {
            // Fixed takes precedence over locked; an act that is neither has null state text.
            get { return Value.IsFixed ? "固定" : Value.IsLocked ? "锁定" : null; }
        }
    }

    /// <summary>
    /// 一个实体（班级、教师等）的课表，用于打印
    /// </summary>
    public class EntitySchedule<T> {
        public T Entity { get; set; }
        public VcSolution Solution { get; set; }
        /// <summary>
        /// 班主任（教师课表为其所带班级）
        /// </summary>
        public List<VcSquadHeadTch> HeadTeacherList { get; set; }
        /// <summary>
        /// 每课时的课务
        /// </summary>
        public VcTimeMatrix<ViewLesson> Schedule { get; set; }
    }
}
