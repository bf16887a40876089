/*
 * Lets the user type teacher names one per line. When the dialog closes with OK, it passes the
 * lines, the names of the teachers already listed and a per-name add action to
 * BaseDataComm.AddNames, and that result decides whether the close goes ahead.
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
    /// 一次新增多个教师：每行一个名称
    /// </summary>
    public partial class TeacherWizardFm : Form
    {
        public TeacherWizardFm()
        {
            InitializeComponent();
        }

        private void TeacherWizardFm_Load(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// 逐行新增；某行失败时提示并留在窗体，已新增的名称再次确定时跳过
        /// </summary>
        private void TeacherWizardFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK closes the form without adding anything.
            if (DialogResult != DialogResult.OK)
                return;
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng;
            // A false result from AddNames sets e.Cancel, which keeps the dialog open with the
            // typed lines still in place; each new teacher is tied to the current solution's
            // AutoId.
            e.Cancel = !BaseDataComm.AddNames(NamesTb.Lines, SGLinq.Select(mng.ListTeacher(), (EnVCTeacher x) => x.Name),
                name => mng.AddTeacher(new EnVCTeacher { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, Name = name }));
        }
    }
}
