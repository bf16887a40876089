/*
 * Mode passed to IScheduleEngine.Schedule; implicit values start with OnlyFailedAct at 0, so
 * reordering members changes their integers.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 排课的种类
    /// </summary>
    public enum ScheduleKind
    {
        [Description("仅排待安排课节")]
        OnlyFailedAct,
        [Description("清除当前课表，重新排课")]
        ReSchedule,
        [Description("继续排课")]
        ContinueSchedule,
        [Description("优化课表")]
        Perfect,
    }
}
