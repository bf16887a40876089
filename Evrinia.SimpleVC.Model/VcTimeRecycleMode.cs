/*
 * How the timetable repeats: every week, every two weeks, or alternating odd and even weeks.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 时间模式的枚举
    /// </summary>
    public enum VcTimeRecycleMode
    {
        [Description("单周循环")]
        SingleWeek,
        [Description("两周循环")]
        DoubleWeeks,
        [Description("单双周循环")]
        SDWeeks,
    }
}
