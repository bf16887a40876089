/*
 * A lesson activity extended with its lesson object and two derived flags, computed from IsFixed,
 * IsLocked and TimeValue.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 排课引擎中的课节活动（带课务）
    /// </summary>
    [Serializable]
    public class EnVCLessonActEgn : EnVCLessonAct {
        public EnVCLesson Lesson { get; set; }
        /// <summary>
        /// 既未固定也未锁定，可以移动或锁定
        /// </summary>
        public bool IsFree {
            get { return !IsFixed && !IsLocked; }
        }
        /// <summary>
        /// 已排到课时上
        /// </summary>
        public bool IsInSchedule {
            // Uses the same test as Time, so this is true exactly when Time is not null.
            get { return TimeValue > 0; }
        }
    }
}
