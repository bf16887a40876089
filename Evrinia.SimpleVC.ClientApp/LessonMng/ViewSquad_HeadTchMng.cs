/*
 * Flattens a squad and its optional teacher into one row object, whose attributed read-only string
 * properties supply the grid columns: squad columns read straight from Squad, and teacher columns
 * read as null when no teacher is set.
 */
using TorsaRen.Framework.GridBind;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 班级班主任视图类
    /// </summary>
    public class ViewSquad_HeadTchMng
    {
        /// <summary>
        /// Must be assigned before any squad column is read, since those getters dereference it
        /// with no null check.
        /// </summary>
        private EnVCSquadExView squad;
        public EnVCSquadExView Squad { get { return squad; } set { squad = value; } }

        private EnVCTeacher teacher;
        public EnVCTeacher Teacher { get { return teacher; } set { teacher = value; } }

        [GridBindColumn(Title = "年级_年级专业")]
        public string GradeName { get { return Squad.GradeName; } }

        [GridBindColumn(Title = "班级名称")]
        public string SquadName { get { return Squad.Name; } }
        [GridBindColumn(Title = "班级简称")]
        public string SquadShortName { get { return Squad.ShortName; } }
        [GridBindColumn(Title = "班级次序")]
        public string SquadSequence { get { return Squad.Sequence; } }

        /// <summary>
        /// Teacher may stay unset for a squad without one, and each teacher column then yields null
        /// instead of throwing.
        /// </summary>
        [GridBindColumn(Title = "教师主授科目")]
        public string TeacherMainCourse { get { return Teacher == null ? null : Teacher.MainCourse; } }
        [GridBindColumn(Title = "教师名称")]
        public string TeacherName { get { return Teacher == null ? null : Teacher.Name; } }
        [GridBindColumn(Title = "教师次序")]
        public string TeacherSequence { get { return Teacher == null ? null : Teacher.Sequence; } }


    }
}
