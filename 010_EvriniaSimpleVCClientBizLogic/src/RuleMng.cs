using System;
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic {
    using System.Linq;

    /// <summary>
    /// 规则分组（基础数据分组）
    /// </summary>
    public class RuleGroupMng {
        private ClientBizLogicImpl Owner;
        private IList<VcGroupMemberBag<EnVCRuleGroupMember>> Groups = new List<VcGroupMemberBag<EnVCRuleGroupMember>>();

        internal RuleGroupMng(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        internal void Load(DataContainerRuleGroup data) {
            Groups = data.GroupList ?? new List<VcGroupMemberBag<EnVCRuleGroupMember>>();
        }

        /// <summary>
        /// 成员类型为 memberType 的分组
        /// </summary>
        internal IEnumerable<EnVCRuleGroup> ListGroup(Type memberType) {
            return Groups.Select(x => x.Group).Where(x => x.MemberTypeName == memberType.Name).ToList();
        }

        public IList<EnVCRuleGroupMember> GetMembers(EnVCRuleGroup group) {
            var bag = Groups.FirstOrDefault(x => x.Group.AutoId == group.AutoId);
            return bag == null || bag.MemberList == null ? new List<EnVCRuleGroupMember>() : bag.MemberList.ToList();
        }
    }

    /// <summary>
    /// 实体（班级、教师、科目、场地、课节）的时间规则。
    /// 没有保存规则值的服务（见 RuleValueMngAdapter），设置的值保存在本次打开的方案中
    /// </summary>
    public class RuleValueMng {
        private ClientBizLogicImpl Owner;
        private Dictionary<string, IList<VcTimeValue<AbsRule>>> Values = new Dictionary<string, IList<VcTimeValue<AbsRule>>>();

        internal RuleValueMng(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        internal void Load(DataContainerRuleValue data) {
            Values = data.EntityRuleDict ?? new Dictionary<string, IList<VcTimeValue<AbsRule>>>();
        }

        /// <summary>
        /// 规则值的键：实体的 Model 类型名.AutoId（派生的显示类型按其 Model 基类）
        /// </summary>
        internal static string GetKey(Type type, long id) {
            while (type.BaseType != typeof(object)) type = type.BaseType;
            return type.Name + "." + id;
        }

        public IList<VcTimeValue<AbsRule>> GetEntityRule(ISlnEntity entity) {
            IList<VcTimeValue<AbsRule>> values;
            return Values.TryGetValue(GetKey(entity.GetType(), entity.AutoId), out values) ? values.ToList() : new List<VcTimeValue<AbsRule>>();
        }

        public void SetEntityRule(ISlnEntity entity, IList<VcTimeValue<AbsRule>> values) {
            Values[GetKey(entity.GetType(), entity.AutoId)] = values.Where(x => x.Value != AbsRule.Empty).ToList();
            Owner.Raise(Message_ToSurface.RuleValueChanged);
        }

        /// <summary>
        /// 实体在该时间的规则，没有时为 Empty
        /// </summary>
        internal AbsRule GetRule(Type type, long id, VcTime time) {
            IList<VcTimeValue<AbsRule>> values;
            if (!Values.TryGetValue(GetKey(type, id), out values)) return AbsRule.Empty;
            var v = values.FirstOrDefault(x => x.Time == time);
            return v == null ? AbsRule.Empty : v.Value;
        }
    }
}
