/*
 * A serializable report row for one class: grade name, class name, short name and sequence, with
 * counts of normal and self-study lessons.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 班级课时统计的一行
    /// </summary>
    [Serializable]
    public class VcSqdLsnCountItem {
        public string GradeName { get; set; }
        public string SquadName { get; set; }
        public string SquadShortName { get; set; }
        public string SquadSequence { get; set; }
        public int NormalLessonCount { get; set; }
        public int SelfStudyLessonCount { get; set; }
    }
}
