/*
 * Where a schedule is rendered; here the Description texts repeat the member names instead of
 * giving Chinese labels.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 课表的显示种类
    /// </summary>
    public enum ScheduleViewKind
    {
        [Description("UI")]
        UI,         // 用户界面浏览。
        [Description("Print")]
        Print,      // 打印输出。
        [Description("Export")]
        Export,     // 导出文件
        [Description("Publish")]
        Publish,    // 发布到网站。
    }
}
