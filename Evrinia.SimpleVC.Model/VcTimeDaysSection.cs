/*
 * Five sections of a day, from Morn (0) to Evening (4); implicit values follow declaration order.
 */
using System.ComponentModel;
namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 一天分为几个段：早晨，上午，中午，下午和晚上。
    /// </summary>
    public enum VcTimeDaysSection
    {
        [Description("早晨")]
        Morn,
        [Description("上午")]
        Forenoon,
        [Description("中午")]
        Noon,
        [Description("下午")]
        Afternoon,
        [Description("晚上")]
        Evening,
    }
}
