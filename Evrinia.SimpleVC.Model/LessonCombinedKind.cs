/*
 * How a lesson takes part in combined teaching; members have explicit values 0 to 5, so their
 * integers do not depend on declaration order.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 课节的合课种类
    /// </summary>
    public enum LessonCombinedKind
    {
        [Description("标准")]
        Standard=0,          // 标准课节,不参与任何合课关系。
        [Description("组合")]
        Assemblage=1,        //组合课。采用或逻辑；只要有一个课目可以直接上课，组合全体就可以上课。 
        [Description("选修")]
        Selective=2,        //选修课的课节，例如：选修课A，选修课B。
        [Description("分层")]
        Delamination=3,      //分层课的课节，例如：逻辑分层课。
        [Description("半周")]
        HalfWeek=4,  // 半周复式课的一个班的课节，例如：（政治，语文）的政治。 
        [Description("特殊")]
        Self=5,      // 特殊课务（多班级、多教师、多场地）的课节。
    }
}
