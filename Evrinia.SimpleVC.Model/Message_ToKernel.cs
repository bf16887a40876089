namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// Kernel要接受的消息
    /// </summary>
    public enum Message_ToKernel
    {
        /// <summary>
        /// Only this member has no counterpart in Message_ToSurface.
        /// </summary>
        NowSlnScheduleChanged,// 排课方案对应的课表已经改变。

        BaseDataChanged,       //面板上的基础数据的修改
        LessonChanged,          //面板上的课节的内部属性的修改
        RuleGroupChanged,            //增加/删除/启用/禁用的排课规则集
        /// <summary>
        /// One message of this kind may target several solutions.
        /// </summary>
        RuleValueChanged,       //规则的修改（绝对规则，时间设置，双联课的起始时间）消息可以发向不同的方案多个方案.
    }
}
