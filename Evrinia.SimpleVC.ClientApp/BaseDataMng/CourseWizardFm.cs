/*
 * Adds several courses at once from a multi-line text box, one name per line, all under the
 * current solution, through the shared BaseDataComm.AddNames helper.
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
    /// 一次新增多个科目：每行一个名称
    /// </summary>
    public partial class CourseWizardFm : Form
    {
        public CourseWizardFm()
        {
            InitializeComponent();
        }

        private void CourseWizardFm_Load(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// 逐行新增；某行失败时提示并留在窗体，已新增的名称再次确定时跳过
        /// </summary>
        private void CourseWizardFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            var mng = WinFmApp.ClientBizLogic.BaseDataMng.CourseMng;
            // The current course names are passed in as the existing list. Each new name becomes a
            // course with only SolutionId and Name set, and a false result from AddNames cancels
            // the close.
            e.Cancel = !BaseDataComm.AddNames(NamesTb.Lines, SGLinq.Select(mng.ListCourse(), (EnVCCourse x) => x.Name),
                name => mng.AddCourse(new EnVCCourse { SolutionId = WinFmApp.ClientBizLogic.NowSolution.AutoId, Name = name }));
        }
    }
}
