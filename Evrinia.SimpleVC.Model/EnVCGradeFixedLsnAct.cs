/*
 * A serializable activity of a grade's fixed lesson, with its scheduled time stored as an encoded
 * integer.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 年级固定课的一个活动
    /// </summary>
    [Serializable]
    public class EnVCGradeFixedLsnAct : ISlnEntity {
        public long AutoId { get; set; }
        public long GradeLessonId { get; set; }
        public bool IsDblLessonAct { get; set; }
        /// <summary>
        /// 课时的整数形式（VcTime.Int32Value），0 为未排
        /// </summary>
        public int TimeValue { get; set; }
        /// <summary>
        /// 课时（连堂时为第一节），未排时为 null
        /// </summary>
        public VcTime Time {
            // Each read builds a new VcTime, and a TimeValue of 0 or below gives null.
            get { return TimeValue > 0 ? new VcTime(TimeValue) : null; }
        }

        public EnVCGradeFixedLsnAct Clone() {
            // MemberwiseClone makes a shallow copy; every field here is a value type, so the copy
            // shares no state with the original.
            return (EnVCGradeFixedLsnAct)MemberwiseClone();
        }
    }
}
