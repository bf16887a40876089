/*
 * Extends the grade import row with a class, its head teacher and the course teacher; its columns
 * fill the sequence gaps left by the base row.
 */
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 班级科目教师导入的一行：班级、班主任与某科目的任课教师
    /// </summary>
    public class ViewGradeLesson_ImportExportAptTcher : ViewGradeLesson_ImportExport
    {
        /// <summary>
        /// These ids are not grid columns; only the name and text properties are shown.
        /// </summary>
        public long SquadId { get; set; }
        public long TeacherId { get; set; }
        public long SquadHeadTeacherId { get; set; }

        [GridBindColumn(Title = "班级全称", Sequence = 3)]
        public string SquadName { get; set; }
        [GridBindColumn(Title = "班级次序", Sequence = 4)]
        public string SquadSequence { get; set; }
        [GridBindColumn(Title = "教师", Sequence = 7)]
        public string TeacherName { get; set; }
        [GridBindColumn(Title = "班主任", Sequence = 8)]
        public string SquadHeadTeacher { get; set; }
        /// <summary>
        /// 不能导入的原因
        /// </summary>
        [GridBindColumn(Title = "说明", Sequence = 10)]
        public string Changing { get; set; }
    }
}
