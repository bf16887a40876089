/*
 * A serializable report row for one teacher: main-course text, name, a sequence string, and counts
 * of normal and self-study lessons.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 教师课时统计的一行
    /// </summary>
    [Serializable]
    public class VcTchLsnCountItem {
        public string TeacherMainCourse { get; set; }
        public string TeacherName { get; set; }
        public string SquadSequence { get; set; }
        public int NormalLessonCount { get; set; }
        public int SelfStudyLessonCount { get; set; }
    }
}
