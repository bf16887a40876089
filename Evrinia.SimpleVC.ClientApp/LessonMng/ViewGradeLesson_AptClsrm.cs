/*
 * Wraps one lesson record as a grid row, resolving its first class, course, teacher and classroom
 * through the provider into names and ids; only the four name properties are grid columns.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 安排场地、安排教师的一行：班级的一门课及其场地、教师(ClassroomId、TeacherId 为 0 表示未安排)
    /// </summary>
    public class ViewGradeLesson_AptClsrm
    {
        public ViewGradeLesson_AptClsrm(IDataProviderBaseData provider, EnVCLesson value)
        {
            Value = value;
            var squad = provider.TryGetSquad(value.Squad1Id);
            var course = provider.TryGetCourse(value.Course1Id);
            // Teacher and classroom are looked up only for ids above 0; a lookup that returns null
            // leaves the id at 0 and the name null, shown as unassigned.
            var teacher = value.Teacher1Id > 0 ? provider.TryGetTeacher(value.Teacher1Id) : null;
            var room = value.Classroom1Id > 0 ? provider.TryGetClassroom(value.Classroom1Id) : null;
            // A class that is not found gives GradeId 0.
            GradeId = squad == null ? 0 : squad.GradeId;
            SquadName = squad == null ? null : squad.Name;
            CourseName = course == null ? null : course.Name;
            TeacherName = teacher == null ? null : teacher.Name;
            TeacherId = teacher == null ? 0 : teacher.AutoId;
            ClassroomId = room == null ? 0 : room.AutoId;
            ClassroomName = room == null ? null : room.Name;
        }

        /// <summary>
        /// Keeps the lesson record the row was built from.
        /// </summary>
        public EnVCLesson Value { get; set; }
        public long GradeId { get; set; }
        public long ClassroomId { get; set; }
        public long TeacherId { get; set; }

        [GridBindColumn(Title = "班级", Sequence = 1)]
        public string SquadName { get; set; }
        [GridBindColumn(Title = "科目", Sequence = 2)]
        public string CourseName { get; set; }
        [GridBindColumn(Title = "教师", Sequence = 3)]
        public string TeacherName { get; set; }
        [GridBindColumn(Title = "场地", Sequence = 4)]
        public string ClassroomName { get; set; }
    }
}
