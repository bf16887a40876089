/*
 * Rule values per lesson time; RuleValueEditPanel cycles clicks through them in value order and
 * leaves Empty out when reading back.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 绝对规则（课时上的规则值）
    /// </summary>
    public enum AbsRule {
        [Description("无")]
        Empty = 0,
        /// <summary>
        /// 不能排的限制区：排在此时间的课节违反规则（VcFailLsnActContainer.EstopActList）
        /// </summary>
        [Description("不能排")]
        Estop,
    }
}
