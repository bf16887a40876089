/*
 * A serializable row that links a grade to a course within a solution and holds the counts of
 * lesson activities and double-lesson activities.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 年级课程（年级的一门科目及其课时数）
    /// </summary>
    [Serializable]
    public class EnVCGradeLesson {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public long GradeId { get; set; }
        public long CourseId { get; set; }
        public int LessonActCount { get; set; }
        /// <summary>
        /// 连堂数（每个连堂占两节）
        /// </summary>
        public int DblLessonActCount { get; set; }
    }
}
