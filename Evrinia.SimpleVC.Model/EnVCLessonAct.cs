using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 课节活动：课务的一节课及其时间和状态
    /// </summary>
    [Serializable]
    public class EnVCLessonAct {
        public long AutoId { get; set; }
        public long LessonId { get; set; }
        /// <summary>
        /// 课时的整数形式（VcTime.Int32Value），0 为未排
        /// </summary>
        public int TimeValue { get; set; }
        /// <summary>
        /// 固定（不可移动）
        /// </summary>
        public bool IsFixed { get; set; }
        /// <summary>
        /// 锁定
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// 课时，未排时为 null
        /// </summary>
        public VcTime Time {
            get { return TimeValue > 0 ? new VcTime(TimeValue) : null; }
        }
    }
}
