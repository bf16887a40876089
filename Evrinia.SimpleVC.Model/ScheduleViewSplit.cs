/*
 * Separator placed between items when a schedule is displayed; Invalid comes first, so it is the
 * default value 0.
 */
using System.ComponentModel;
namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 课表显示的分隔符
    /// </summary>
    public enum ScheduleViewSplit
    {
        [Description("未定义")]
        Invalid,        //未知
        [Description("换行")]
        NewLine,        //换行
        [Description("空格")]
        Blank,          //空格
        [Description("分号 + 空格")]
        Semicolon,      //分号
        [Description("逗号 + 空格")]
        Comma,          //逗号
        /// <summary>
        /// The Description is the dash character itself, not a label.
        /// </summary>
        [Description("-")]
        ShortHorizontal, //短横线
    }
}
