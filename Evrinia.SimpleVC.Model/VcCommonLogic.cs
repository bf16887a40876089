/*
 * Groups scheduled lesson activities by lesson time into a VcTimeMatrix of lists and skips the
 * unscheduled ones.
 */
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 排课的公共逻辑
    /// </summary>
    public static class VcCommonLogic {
        /// <summary>
        /// 把已排的课节按课时归组（未排的课节不计入）；solution 为 null 时不限课时
        /// </summary>
        public static VcTimeMatrix<IList<EnVCLessonActEgn>> ActListToSchedule(VcSolution solution, IList<EnVCLessonActEgn> acts) {
            var matrix = new VcTimeMatrix<IList<EnVCLessonActEgn>>(solution);
            foreach (var act in acts) {
                if (!act.IsInSchedule) continue;
                // The first activity at a time creates that time's list, and later activities
                // append to it because VcTime compares by value. The solution is not checked at
                // this point; it only limits what EachEnabled returns later.
                if (matrix[act.Time] == null) matrix[act.Time] = new List<EnVCLessonActEgn>();
                matrix[act.Time].Add(act);
            }
            return matrix;
        }
    }
}
