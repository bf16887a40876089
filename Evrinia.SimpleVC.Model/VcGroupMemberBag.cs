using System;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 规则集及其成员；Group 为 null 表示未分组的成员
    /// </summary>
    [Serializable]
    public class VcGroupMemberBag<T> {
        public EnVCRuleGroup Group { get; set; }
        public IList<T> MemberList { get; set; }
    }
}
