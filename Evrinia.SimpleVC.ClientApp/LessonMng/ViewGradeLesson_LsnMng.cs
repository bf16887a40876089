/*
 * Builds a grid row that pairs a grade with a course, so the lesson count and consecutive-lesson
 * count for that pair can be edited. The grade and course supply read-only name columns. The two
 * counts and an error text are settable fields. OldValue holds the saved EnVCGradeLesson, if there
 * is one, so IsChanged can compare the edits against it.
 */
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 年级设置编辑界面用到的年级科目关系类
    /// </summary>
    public class ViewGradeLesson_LsnMng
    {
        EnVCGradeLesson oldValue;
        EnVCGrade grade;
        EnVCCourse course;

        public EnVCGradeLesson OldValue
        {
            get { return oldValue; }
            set { oldValue = value; }
        } 
        
        public EnVCGrade Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        public EnVCCourse Course
        {
            get { return course; }
            set { course = value; }
        }

        /// <summary>
        /// Grade and Course must be set before the grid reads these columns, because the getters
        /// dereference them without a null check.
        /// </summary>
        [GridBindColumn(Title = "年级_年级专业")]
        public string GradeName 
        {
            get { return Grade.Name; }
        }
        [GridBindColumn(Title = "科目名称")]
        public string CourseName
        {
            get { return Course.Name; }
        }
        [GridBindColumn(Title = "科目简称")]
        public string CourseShortName
        {
            get { return Course.ShortName; }
        }
        [GridBindColumn(Title = "科目次序")]
        public string CourseSequence
        {
            get { return Course.Sequence; }
        }

        int lessonActCount;
        [GridBindColumn(Title = "课节数")]
        public int LessonActCount
        {
            get { return lessonActCount; }
            set { lessonActCount = value; }
        }

        int dblLessonActCount;
        [GridBindColumn(Title = "连堂次数")]
        public int DblLessonActCount
        {
            get { return dblLessonActCount; }
            set { dblLessonActCount = value; }
        }
        
        string errInfo;
        [GridBindColumn(Title = "错误信息")]
        public string ErrInfo
        {
            get { return errInfo; }
            set { errInfo = value; }
        }

        public bool IsChanged
        {
            get
            {
                // With no saved record, a row counts as changed only when it now has at least one
                // lesson: a count of 0 stays unchanged, while 3 marks a new entry.
                if (OldValue == null)
                    return LessonActCount > 0;

                // Against a saved record, a difference in either count marks the row as changed,
                // but ErrInfo is never compared.
                return ((this.OldValue.LessonActCount != this.LessonActCount) ||
                   (this.OldValue.DblLessonActCount != this.DblLessonActCount));
            }
        }
    }
}
