namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 排课需要的参数的种类。
    /// </summary>
    public enum RuleValueItemKind
    {
        /// <summary>
        /// Invalid is pinned to zero, so a default-initialised value reads as invalid.
        /// </summary>
        Invalid=0,  //无效
        AbsRule,    //绝对规则
        TimeSet,    //时间设置
        DblLsnStartTime,  // 双连堂课设置起始时间
    }
}
