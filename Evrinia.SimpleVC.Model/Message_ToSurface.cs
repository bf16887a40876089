namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// Surface要接受的消息
    /// </summary>
    public enum Message_ToSurface
    {
        /// <summary>
        /// Members without explicit values follow declaration order. Append new ones at the end to
        /// keep existing values.
        /// </summary>
        NowSolutionChanged,     // 当前方案发生改变
        NowSolutionPropertyChanged,// 当前方案属性发生变化

        BaseDataChanged,        //基础数据发生改变
        LessonChanged,          //课节发生改变
        RuleGroupChanged,           //规则集发生改变
        RuleValueChanged,       //规则值发生改变
        ScheduleChanged,       //课表发生改变

        /// <summary>
        /// This tracks the modified flag, not the schedule contents, which ScheduleChanged covers.
        /// </summary>
        ScheduleIsModifiedChanged, //课表的修改状态发生改变

        ViewStyleChanged,  //课表显示参数发生改变

        FocuseActChanged, //活动焦点发生改变

        ReferenceActChanged,//基准点发生改变

        ShowMessage,        //显示提醒消息
        OnlineUserChanged,  //在线用户发生改变
    }
}
