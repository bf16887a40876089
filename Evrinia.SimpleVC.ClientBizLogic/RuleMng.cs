/*
 * Two managers keep local copies of the rule data loaded at OpenSolution: RuleGroupMng holds
 * groups with their members, and RuleValueMng holds time rules keyed by entity. Writes go to the
 * server adapter first. The local copy changes and the UI is notified only when the server reports
 * success. Rule keys use the class just below object, so a derived type shares its base class's
 * rules.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic {
    using System.Linq;

    /// <summary>
    /// 规则分组（基础数据分组）
    /// </summary>
    public class RuleGroupMng {
        private ClientBizLogicImpl Owner;
        /// <summary>
        /// Starts empty, so queries before Load return nothing. Load then points it at the
        /// container's own list.
        /// </summary>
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
        public IList<EnVCRuleGroup> ListGroup(Type memberType) {
            // Compares only the short type name and does not normalise it through ModelType,
            // unlike rule keys.
            return Groups.Select(x => x.Group).Where(x => x.MemberTypeName == memberType.Name).ToList();
        }

        /// <summary>
        /// 成员类型为 memberType、含成员 memberId 的分组
        /// </summary>
        internal IEnumerable<EnVCRuleGroup> ListGroupOf(Type memberType, long memberId) {
            // Lazy: it reads Groups when enumerated, not when called.
            return Groups.Where(x => x.Group.MemberTypeName == memberType.Name && x.MemberList != null && x.MemberList.Any(m => m.MemberId == memberId)).Select(x => x.Group);
        }

        public IList<EnVCRuleGroupMember> GetMembers(EnVCRuleGroup group) {
            var bag = Bag(group);
            // Returns a copy; an unknown group or null member list gives an empty list.
            return bag == null || bag.MemberList == null ? new List<EnVCRuleGroupMember>() : bag.MemberList.ToList();
        }

        private VcGroupMemberBag<EnVCRuleGroupMember> Bag(EnVCRuleGroup group) {
            // Matches by AutoId, so another instance with the same id finds the bag.
            return Groups.FirstOrDefault(x => x.Group.AutoId == group.AutoId);
        }

        /// <summary>
        /// 经服务端新建分组，Key 为保存的分组（含 AutoId）
        /// </summary>
        public KeyText<EnVCRuleGroup> AddGroup(EnVCRuleGroup value) {
            var ret = Owner.Adapter.RuleGroupMng.AddGroup(value);
            if (ret.Key != null) {
                // The group the server returned, with its AutoId, gets a new bag with no members.
                Groups.Add(new VcGroupMemberBag<EnVCRuleGroupMember>() { Group = ret.Key, MemberList = new List<EnVCRuleGroupMember>() });
                Owner.Raise(Message_ToSurface.RuleGroupChanged);
            }
            return ret;
        }

        public KeyText<bool> ModifyGroup(EnVCRuleGroup value) {
            // The group must already be loaded; its stored object is replaced by the one passed
            // in.
            return Changed(Owner.Adapter.RuleGroupMng.ModifyGroup(value), () => Bag(value).Group = value);
        }

        public KeyText<bool> RemoveGroup(EnVCRuleGroup value) {
            return Changed(Owner.Adapter.RuleGroupMng.RemoveGroup(value), () => Groups.Remove(Bag(value)));
        }

        /// <summary>
        /// 以 values 替换分组的全部成员
        /// </summary>
        public KeyText<bool> SetMembers(EnVCRuleGroup group, IList<EnVCRuleGroupMember> values) {
            // values is copied, so later changes to the caller's list do not reach the local copy.
            return Changed(Owner.Adapter.RuleGroupMng.SetMembers(group, values), () => Bag(group).MemberList = values.ToList());
        }

        /// <summary>
        /// 服务端成功后改本地副本并通知界面
        /// </summary>
        private KeyText<bool> Changed(KeyText<bool> ret, Action local) {
            if (ret.Key) {
                local();
                Owner.Raise(Message_ToSurface.RuleGroupChanged);
            }
            return ret;
        }
    }

    /// <summary>
    /// 实体（班级、教师、科目、场地、课节、分组）的时间规则，经 RuleValueMngAdapter 保存
    /// </summary>
    public class RuleValueMng {
        private ClientBizLogicImpl Owner;
        private Dictionary<string, IList<VcTimeValue<AbsRule>>> Values = new Dictionary<string, IList<VcTimeValue<AbsRule>>>();

        internal RuleValueMng(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        internal void Load(DataContainerRuleValue data) {
            // The container's dictionary is used directly, not copied.
            Values = data.EntityRuleDict ?? new Dictionary<string, IList<VcTimeValue<AbsRule>>>();
        }

        /// <summary>
        /// 规则值的键：实体的 Model 类型名.AutoId（派生的显示类型按其 Model 基类）
        /// </summary>
        internal static string GetKey(Type type, long id) {
            // Example: for a class derived from EnVCTeacher, where EnVCTeacher derives from
            // object, id 12 gives "EnVCTeacher.12".
            return ModelType(type).Name + "." + id;
        }

        internal static Type ModelType(Type type) {
            while (type.BaseType != typeof(object)) type = type.BaseType;
            return type;
        }

        public IList<VcTimeValue<AbsRule>> GetEntityRule(ISlnEntity entity) {
            IList<VcTimeValue<AbsRule>> values;
            // Returns a copy; an entity without rules gets a new empty list.
            return Values.TryGetValue(GetKey(entity.GetType(), entity.AutoId), out values) ? values.ToList() : new List<VcTimeValue<AbsRule>>();
        }

        /// <summary>
        /// 经服务端保存实体的规则值（替换原有的），成功后改本地副本并通知界面
        /// </summary>
        public KeyText<bool> SetEntityRule(ISlnEntity entity, IList<VcTimeValue<AbsRule>> values) {
            string key = GetKey(entity.GetType(), entity.AutoId);
            // Empty values are dropped before sending, so an all-Empty input stores an empty list
            // and clears the entity's rules.
            var list = values.Where(x => x.Value != AbsRule.Empty).ToList();
            var ret = Owner.Adapter.RuleValueMng.SetEntityRule(Owner.NowSolution, key, list);
            if (ret.Key) {
                // The whole list for the key is replaced.
                Values[key] = list;
                Owner.Raise(Message_ToSurface.RuleValueChanged);
            }
            return ret;
        }

        /// <summary>
        /// 实体在该时间的规则，没有时为 Empty
        /// </summary>
        internal AbsRule GetRule(Type type, long id, VcTime time) {
            IList<VcTimeValue<AbsRule>> values;
            if (!Values.TryGetValue(GetKey(type, id), out values)) return AbsRule.Empty;
            // The first value whose Time equals the requested time.
            var v = values.FirstOrDefault(x => x.Time == time);
            return v == null ? AbsRule.Empty : v.Value;
        }
    }
}
