/*
 * Manages rule groups for the member type chosen in TypeCb: it lists them, adds, renames and
 * removes them, sets their members and edits their time rules. Changing TypeCb picks the type from
 * MemberTypes by index and loads that type's groups into GroupBind. A selection change then fills
 * the name box, member grid and rule editor from CurrentGroup, which wraps the selected row's
 * SourceEntity. Rule edits are saved when the editor loses focus and again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.RuleMng {
    /// <summary>
    /// 基础数据分组及组规则：班级、科目、教师、场地的分组及其成员，分组的时间规则作用于各成员
    /// </summary>
    public partial class GroupMngFm : Form {

        /// <summary>
        /// Each row wraps one EnVCRuleGroup in SourceEntity, which CurrentGroup casts back.
        /// </summary>
        IGridViewBind<ViewEntityCommon> GroupBind;
        IGridViewBind<IViewEntity> MemberBind;

        /// <summary>
        /// 与 TypeCb 的各项对应的成员类型
        /// </summary>
        static readonly Type[] MemberTypes = { typeof(EnVCSquad), typeof(EnVCCourse), typeof(EnVCTeacher), typeof(EnVCClassroom) };

        public GroupMngFm() {
            InitializeComponent();
            ruleEdit1.ColorCfg = DrawComm.ViewStyle.ColorCfg;
            ruleEdit1.ScheduleCfg = DrawComm.ViewStyle.UICfg;
            // The rule editor gets the shared colour and layout settings and a VcSolution built
            // from the current solution.
            ruleEdit1.Solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);
        }

        private void GroupMngFm_Load(object sender, EventArgs e) {
            GroupBind = new GridViewBind<ViewEntityCommon>(GroupGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            MemberBind = new GridViewBind<IViewEntity>(MemberGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 1);
            // Setting the index fires TypeCb_SelectedIndexChanged, which uses GroupBind, so both
            // binds must exist before this line.
            TypeCb.SelectedIndex = 0;
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        EnVCRuleGroup CurrentGroup {
            get { return GroupBind.Current == null ? null : (EnVCRuleGroup)GroupBind.Current.SourceEntity; }
        }

        ViewEntityCommon GetViewGroup(EnVCRuleGroup group) {
            // TheTypeText is read from TypeCb when the row is built, so it reflects the category
            // selected at that moment.
            return new ViewEntityCommon() { SourceEntity = group, TheTypeText = TypeCb.Text, Name = group.Name };
        }

        private void TypeCb_SelectedIndexChanged(object sender, EventArgs e) {
            List<ViewEntityCommon> ls = new List<ViewEntityCommon>();
            foreach (EnVCRuleGroup group in WinFmApp.ClientBizLogic.RuleGroupMng.ListGroup(MemberTypes[TypeCb.SelectedIndex]))
                ls.Add(GetViewGroup(group));
            GroupBind.Binding(ls);
            // With no groups, the handler is called directly so the details are cleared and the
            // buttons disabled without waiting for a selection event.
            if (ls.Count == 0) GroupGrid_SelectionChanged(null, null);
        }

        /// <summary>
        /// 显示当前分组的名称、成员和规则
        /// </summary>
        private void GroupGrid_SelectionChanged(object sender, EventArgs e) {
            EnVCRuleGroup group = CurrentGroup;
            NameTb.Text = group == null ? "" : group.Name;
            MemberBind.Binding(group == null ? null : GroupMngCommon.GetViewMembers(group));
            ruleEdit1.Values = group == null ? null : WinFmApp.ClientBizLogic.RuleValueMng.GetEntityRule(group);
            // The rename, remove and members handlers read CurrentGroup without a null check, so
            // they rely on these buttons being disabled when no group is current.
            RenameBtn.Enabled = RemoveBtn.Enabled = MembersBtn.Enabled = group != null;
        }

        private void AddBtn_Click(object sender, EventArgs e) {
            EnVCRuleGroup group = new EnVCRuleGroup() {
                SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId,
                Name = NameTb.Text.Trim(),
                MemberTypeName = MemberTypes[TypeCb.SelectedIndex].Name
            };
            var kt = WinFmApp.ClientBizLogic.RuleGroupMng.AddGroup(group);
            // On success kt.Key is the stored group returned by AddGroup, and that object, not the
            // local one, is added to the grid.
            if (kt.Key != null) GroupBind.Add(GetViewGroup(kt.Key));
            else ExUI.ShowErrInfo("新建分组失败，信息: " + kt.Text);
        }

        private void RenameBtn_Click(object sender, EventArgs e) {
            EnVCRuleGroup old = CurrentGroup;
            // A new entity copies the id, solution and member type, so only the name changes; the
            // current row is replaced only after ModifyGroup succeeds.
            EnVCRuleGroup group = new EnVCRuleGroup() { AutoId = old.AutoId, SolutionId = old.SolutionId, Name = NameTb.Text.Trim(), MemberTypeName = old.MemberTypeName };
            var kt = WinFmApp.ClientBizLogic.RuleGroupMng.ModifyGroup(group);
            if (kt.Key) GroupBind.Current = GetViewGroup(group);
            else ExUI.ShowErrInfo("改名失败，信息: " + kt.Text);
        }

        private void RemoveBtn_Click(object sender, EventArgs e) {
            EnVCRuleGroup group = CurrentGroup;
            if (!WinFmApp.Confirm("试图删除分组: " + group.Name + WinFmApp.ConfirmInfo)) return;
            var kt = WinFmApp.ClientBizLogic.RuleGroupMng.RemoveGroup(group);
            if (kt.Key) {
                GroupBind.Remove(new List<ViewEntityCommon>() { GroupBind.Current });
                // The selection handler is called directly after the row is removed so the details
                // reflect the new selection or are cleared.
                GroupGrid_SelectionChanged(null, null);
            } else ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
        }

        private void MembersBtn_Click(object sender, EventArgs e) {
            EnVCRuleGroup group = CurrentGroup;
            // The members already shown are passed in; a null result ends the method with nothing
            // changed.
            IList<IViewEntity> members = GroupMngCommon.SelectViewMembers(group, MemberBind.DataSource);
            if (members == null) return;
            List<EnVCRuleGroupMember> values = new List<EnVCRuleGroupMember>();
            foreach (IViewEntity member in members)
                values.Add(new EnVCRuleGroupMember() { MemberId = member.SourceEntity.AutoId });
            var kt = WinFmApp.ClientBizLogic.RuleGroupMng.SetMembers(group, values);
            // On success the member grid is reloaded from the group.
            if (kt.Key) MemberBind.Binding(GroupMngCommon.GetViewMembers(group));
            else ExUI.ShowErrInfo("设置成员失败，信息: " + kt.Text);
        }

        /// <summary>
        /// 同 BaseDataRuleFm：离开规则编辑时保存当前分组改过的规则
        /// </summary>
        private void ruleEdit1_Leave(object sender, EventArgs e) {
            EnVCRuleGroup group = CurrentGroup;
            // Saves only when a group is current and the editor reports changes.
            if (group != null && ruleEdit1.IsModified) WinFmApp.ClientBizLogic.RuleValueMng.SetEntityRule(group, ruleEdit1.Values);
        }

        private void GroupMngFm_FormClosing(object sender, FormClosingEventArgs e) {
            // Saves pending rule edits even if focus never left the editor before closing.
            ruleEdit1_Leave(null, null);
        }
    }
}
