// Stand-in for the SimpleVC server's RuleGroupMngSvc.asmx: a solution's rule groups and their members.
using System;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class RuleGroupMngSvc : SvcBase {
        private VcGroupMemberBag<EnVCRuleGroupMember> Bag(EnVCRuleGroup group) {
            VcGroupMemberBag<EnVCRuleGroupMember> bag = Sln(group.SolutionId).RuleGroup.GroupList.FirstOrDefault(x => x.Group.AutoId == group.AutoId);
            if (bag == null) throw new Exception("分组不存在：" + group.Name);
            return bag;
        }

        /// <summary>
        /// 新建分组，Key 为保存的分组（含新 AutoId），失败时 null；同成员类型的分组不重名
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<EnVCRuleGroup> AddGroup(EnVCRuleGroup value) {
            return Do(() => {
                var list = Sln(value.SolutionId).RuleGroup.GroupList;
                if (string.IsNullOrWhiteSpace(value.Name)) return new KeyText<EnVCRuleGroup>(null, "分组名称不能为空");
                if (list.Any(x => x.Group.MemberTypeName == value.MemberTypeName && x.Group.Name == value.Name)) return new KeyText<EnVCRuleGroup>(null, "分组名称已存在：" + value.Name);
                value.AutoId = Store.NewId();
                list.Add(new VcGroupMemberBag<EnVCRuleGroupMember> { Group = value, MemberList = new EnVCRuleGroupMember[0].ToList() });
                return new KeyText<EnVCRuleGroup>(value);
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveGroup(EnVCRuleGroup value) {
            return Do(() => {
                Sln(value.SolutionId).RuleGroup.GroupList.Remove(Bag(value));
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyGroup(EnVCRuleGroup value) {
            return Do(() => {
                Bag(value).Group = value;
                return Ok();
            });
        }

        /// <summary>
        /// 以 values 替换分组的全部成员
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SetMembers(EnVCRuleGroup group, EnVCRuleGroupMember[] values) {
            return Do(() => {
                Bag(group).MemberList = values.ToList();
                return Ok();
            });
        }
    }
}
