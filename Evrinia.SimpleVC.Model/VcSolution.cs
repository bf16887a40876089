/*
 * Holds a solution's time layout, copied from EnVCSolution, and enumerates or checks the lesson
 * times that the layout allows. Both the constructor and Clone copy the two arrays, so later
 * changes to the source entity's arrays or to a clone's arrays do not reach this object. EachDay
 * picks the active days according to the recycle mode, EachTime expands those days into day,
 * section and order, and TimeIsEnabled checks a single time against the same rules.
 */
using System;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 排课方案的时间设置（上课日与各段节数）
    /// </summary>
    [Serializable]
    public class VcSolution {
        /// <summary>
        /// Used by Clone, which fills in the properties itself.
        /// </summary>
        private VcSolution() {
        }
        public VcSolution(EnVCSolution solution) {
            RecycleMode = solution.RecycleMode;
            ActiveDayArr = (bool[])solution.ActiveDayArr.Clone();
            SectionSizeArr = (int[])solution.SectionSizeArr.Clone();
        }

        public VcTimeRecycleMode RecycleMode { get; private set; }
        /// <summary>
        /// 上课日，14天
        /// </summary>
        public bool[] ActiveDayArr { get; private set; }
        /// <summary>
        /// 各段（VcTimeDaysSection）的节数
        /// </summary>
        public int[] SectionSizeArr { get; private set; }

        public VcSolution Clone() {
            return new VcSolution() {
                RecycleMode = RecycleMode,
                ActiveDayArr = (bool[])ActiveDayArr.Clone(),
                SectionSizeArr = (int[])SectionSizeArr.Clone()
            };
        }

        /// <summary>
        /// 遍历方案的上课日。单双周循环时第 i 天启用即同时启用单周 i 与双周 i+7。
        /// </summary>
        private IEnumerable<int> EachDay() {
            // In SDWeeks mode only slots 0 to 6 are read, and each active day yields both i and
            // i+7, so Monday to Friday give 0 to 4 and then 7 to 11. In any other mode all 14
            // slots are read directly.
            if (RecycleMode == VcTimeRecycleMode.SDWeeks) {
                for (int i = 0; i < 7; i++)
                    if (ActiveDayArr[i]) yield return i;
                for (int i = 0; i < 7; i++)
                    if (ActiveDayArr[i]) yield return i + 7;
            } else {
                for (int i = 0; i < 14; i++)
                    if (ActiveDayArr[i]) yield return i;
            }
        }

        /// <summary>
        /// 遍历所有课时（按天、段、节次）
        /// </summary>
        public IEnumerable<VcTime> EachTime() {
            // Sections are walked in array order and orders start at 1. With the default sizes
            // {0,4,0,4,0}, sections 1 and 3 each yield orders 1 to 4, which makes eight times per
            // active day.
            foreach (int day in EachDay())
                for (int s = 0; s < SectionSizeArr.Length; s++)
                    for (int order = 1; order <= SectionSizeArr[s]; order++)
                        yield return new VcTime(day, (VcTimeDaysSection)s, order);
        }

        /// <summary>
        /// 课时是否在方案内；ignoreDay 为 true 时不检查上课日
        /// </summary>
        public bool TimeIsEnabled(VcTime time, bool ignoreDay) {
            // Null times and sections past the end of the array are rejected first, so the array
            // index on the next line stays in range.
            if (time == null || (int)time.Section >= SectionSizeArr.Length) return false;
            if (time.SectionsOrder < 1 || time.SectionsOrder > SectionSizeArr[(int)time.Section]) return false;
            // The day list is rebuilt on every call; in SDWeeks mode, day 8 passes only if slot 1
            // is active.
            return ignoreDay || new List<int>(EachDay()).Contains(time.Day);
        }
    }
}
