/*
 * One import row giving a grade's lesson count for a course; GradeId and CourseId are kept but not
 * shown, and IsEnabled marks rows that passed the checks.
 */
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 年级课务导入的一行：年级_年级专业的某科目课节数；Id 为 0 表示尚待创建
    /// </summary>
    public class ViewGradeLesson_ImportExport
    {
        public long GradeId { get; set; }
        public long CourseId { get; set; }

        /// <summary>
        /// The column sequences leave 3, 4, 7, 8 and 10 free for the subclass's columns.
        /// </summary>
        [GridBindColumn(Title = "年级_年级专业", Sequence = 1)]
        public string GradeName { get; set; }
        [GridBindColumn(Title = "年级次序", Sequence = 2)]
        public string GradeSequence { get; set; }
        [GridBindColumn(Title = "科目", Sequence = 5)]
        public string CourseName { get; set; }
        [GridBindColumn(Title = "课节数", Sequence = 6)]
        public int LessonActCount { get; set; }
        /// <summary>
        /// 通过检查、可以导入
        /// </summary>
        [GridBindColumn(Title = "可导入", Sequence = 9)]
        public bool IsEnabled { get; set; }
    }
}
