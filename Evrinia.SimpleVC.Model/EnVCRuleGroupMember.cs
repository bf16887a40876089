using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 规则集的成员
    /// </summary>
    [Serializable]
    public class EnVCRuleGroupMember {
        /// <summary>
        /// 成员实体的 AutoId
        /// </summary>
        public long MemberId { get; set; }
    }
}
