/*
 * Groups lesson activities that failed to be scheduled into five lists, one for each failure
 * reason, and reports their combined size. Each list starts empty, and callers add to the public
 * fields directly.
 */
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 失败排课问题容器定义
    /// 2018-03-10
    /// </summary>
    public class VcFailLsnActContainer
    {
        /// <summary>
        /// 失败排课数
        /// </summary>
        public int FailedActCount
        {
            get
            {
                // Sums the five list counts on every read, so the total follows later changes to
                // the lists. An activity placed in two lists counts twice: one in both
                // EstopActList and TchClashActList gives 2.
                return EstopActList.Count + TimeIsVoidActList.Count
                    + DblLsnStartTimeVoidActList.Count + TchClashActList.Count + ClsrmClashActList.Count;
            }
        }
        /// <summary>
        /// 老师当前班级没课
        /// </summary>
        public IList<EnVCLessonActEgn> TimeIsVoidActList = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 双连排的另一节课当前班级没课
        /// </summary>
        public IList<EnVCLessonActEgn> DblLsnStartTimeVoidActList = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 不能排的限制区
        /// </summary>
        public IList<EnVCLessonActEgn> EstopActList = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 老师当前课时冲突
        /// </summary>
        public IList<EnVCLessonActEgn> TchClashActList = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 老师教室冲突
        /// </summary>
        public IList<EnVCLessonActEgn> ClsrmClashActList = new List<EnVCLessonActEgn>();
    }
}
