/*
 * Each value is cast to int and sent as the event number of a solution business log.
 */
namespace Evrinia.SimpleVC.BizCommon {
    /// <summary>
    /// 写入方案业务日志的功能项（值即日志的事件号）
    /// </summary>
    public enum VcSolutionFnItemDef {
        GradeLesson_数据导出 = 3105,
        GradeLesson_数据导入 = 3106,
    }
}
