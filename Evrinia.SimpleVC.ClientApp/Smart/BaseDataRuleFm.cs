/*
 * Shows the base data of one kind (grades, squads, courses, teachers or classrooms, chosen by
 * DataType) in a grid and edits the rule values of the selected entity. On load it sets the title,
 * binds the grid and runs the name query once. Each query refills the grid with view entities, and
 * each selection change loads that entity's rules into the edit panel. Edits are written back only
 * when the panel loses focus or the form closes, and only if the panel reports a change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Evrinia.SimpleVC.ClientApp.Smart;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;


using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;


namespace Evrinia.SimpleVC.ClientApp.Smart {
    public partial class BaseDataRuleFm : Form {

        /// <summary>
        /// Assigned in Load rather than in the constructor, so the query and selection handlers
        /// need Load to have run first.
        /// </summary>
        IGridViewBind<ViewEntityCommon> Bind;

        public BaseDataRuleFm() {
            InitializeComponent();
            ruleEdit1.ColorCfg = DrawComm.ViewStyle.ColorCfg;
            ruleEdit1.ScheduleCfg = DrawComm.ViewStyle.UICfg;
            ruleEdit1.Solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);
        }

        Type dataType;

        /// <summary>
        /// Must be set before the form loads; any other type keeps the default title and yields an
        /// empty grid.
        /// </summary>
        public Type DataType {
            get { return dataType; }
            set { dataType = value; }
        }

        private void BaseDataRuleEditFm_Load(object sender, EventArgs e) {

            if ( DataType == typeof(EnVCGrade)) this.Text = "年级规则";
            else if ( DataType == typeof(EnVCSquad)) this.Text = "班级规则";
            else if ( DataType == typeof(EnVCCourse)) this.Text = "科目规则";
            else if ( DataType == typeof(EnVCTeacher)) this.Text = "教师规则";
            else if ( DataType == typeof(EnVCClassroom)) this.Text = "场地规则";

            Bind = new GridViewBind<ViewEntityCommon>(RuleGroupGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);

            // Comes after Bind is assigned because the Query handler calls Bind.Binding.
            nameQueryPanel1.DoQuery();

            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void nameQueryPanel1_Query(object sender, QueryEventArgs e) {

            IDataProviderBaseData provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;

            List<ViewEntityCommon> ls = new List<ViewEntityCommon>();
            // These are separate checks, but only one can match because DataType is a single type;
            // the teacher query takes an extra null argument.
            if ( DataType == typeof(EnVCGrade)) {
                foreach ( EnVCGrade a in WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.Query(e.Value))
                    ls.Add(ViewEntityBuilder.GetViewEntity( provider, a));
            }
            if ( DataType == typeof(EnVCSquad)) {
                foreach ( EnVCSquad a in WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.Query(e.Value))
                    ls.Add(ViewEntityBuilder.GetViewEntity(provider, a));
            }
            if ( DataType == typeof(EnVCCourse)) {
                foreach ( EnVCCourse a in WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.Query(e.Value))
                    ls.Add(ViewEntityBuilder.GetViewEntity(provider, a));
            }
            if ( DataType == typeof(EnVCTeacher)) {
                foreach ( EnVCTeacher a in WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.Query(e.Value,null))
                    ls.Add(ViewEntityBuilder.GetViewEntity(provider, a));
            }
            if ( DataType == typeof(EnVCClassroom)) {
                foreach ( EnVCClassroom a in WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.Query(e.Value))
                    ls.Add(ViewEntityBuilder.GetViewEntity(provider, a));
            }

            Bind.Binding(ls);
            // Called directly so an empty result clears the edit panel instead of leaving the
            // previous entity's rules in it.
            if ( ls.Count == 0) RuleGroupGrid_SelectionChanged(null,null);
        }

        private void RuleGroupGrid_SelectionChanged(object sender, EventArgs e) {

            ViewEntityCommon current = Bind.Current;
            if ( current == null) {
                ruleEdit1.Values = null;
            } else {
                ruleEdit1.Values = WinFmApp.ClientBizLogic.RuleValueMng.GetEntityRule(current.SourceEntity);
            }
        }

        private void ruleEdit1_Leave(object sender, EventArgs e) {
            ViewEntityCommon current = Bind.Current;
            if ( current == null) return;
            // Bind.Current is read when focus leaves, so the save goes to whichever row is current
            // at that moment.
            if ( ruleEdit1.IsModified) WinFmApp.ClientBizLogic.RuleValueMng.SetEntityRule(current.SourceEntity, ruleEdit1.Values);
         }

        private void BaseDataRuleEditFm_FormClosing(object sender, FormClosingEventArgs e) {
            // Reuses the Leave handler so edits are still saved if the window closes while focus
            // is in the panel.
            ruleEdit1_Leave(null,null);
        }
    }
}
