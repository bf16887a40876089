/*
 * Adds several squads at once under one chosen grade, one name per line of the text box. On OK,
 * the closing handler passes BaseDataComm.AddNames the lines, the names SquadMng already holds and
 * a callback that adds one squad. The form stays open when AddNames reports failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 一次新增多个班级：每行一个名称，都属于所选的年级
    /// </summary>
    public partial class SquadWizardFm : Form
    {
        public SquadWizardFm()
        {
            InitializeComponent();
        }

        private void SquadWizardFm_Load(object sender, EventArgs e)
        {
            foreach (EnVCGrade grade in WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade())
                GradeCb.Items.Add(grade);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// 逐行新增；某行失败时提示并留在窗体，已新增的名称再次确定时跳过
        /// </summary>
        private void SquadWizardFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng;
            // When no grade is picked, every new squad gets GradeId 0.
            long gradeId = GradeCb.SelectedItem == null ? 0 : ((EnVCGrade)GradeCb.SelectedItem).AutoId;
            // Existing names are listed again on each OK, so names added by an earlier failed
            // attempt are among them.
            e.Cancel = !BaseDataComm.AddNames(NamesTb.Lines, SGLinq.Select(mng.ListSquad(), (EnVCSquad x) => x.Name),
                name => mng.AddSquad(new EnVCSquad { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, Name = name, GradeId = gradeId }));
        }
    }
}
