/*
 * Shows the solutions returned by SolutionMng in a single-selection grid and opens or deletes the
 * selected one. Open is internal static and needs no form instance. It asks to save the current
 * solution first and reports failure, and the form closes only after a successful open. A delete
 * refreshes the list whether it succeeds or fails.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 本客户的排课方案：打开或删除选中的方案
    /// </summary>
    public partial class SolutionOpenFm : Form
    {
        public SolutionOpenFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开方案：当前方案的课表已经改变时先提示保存（同“关闭当前方案”）；失败时显示信息
        /// </summary>
        internal static bool Open(EnVCSolution value)
        {
            // Returns false when the save prompt is not confirmed, so the current solution stays
            // open.
            if (!ScheduleFmComm.ConfirmSaveSolution())
                return false;
            // Key carries success and Text carries the message shown on failure.
            var kt = WinFmApp.ClientBizLogic.OpenSolution(value);
            if (!kt.Key)
                ExUI.ShowErrInfo("打开排课方案失败，信息：" + kt.Text);
            return kt.Key;
        }

        private void SolutionOpenFm_Load(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
            RefreshList();
        }

        private void RefreshList()
        {
            MainGrid.DataSource = WinFmApp.ClientBizLogic.SolutionMng.QuerySolution(new WhereList());
            // An empty list leaves no current row, so both buttons are disabled.
            OpenTs.Enabled = DeleteTs.Enabled = MainGrid.CurrentRow != null;
        }

        private void OpenTs_Click(object sender, EventArgs e)
        {
            if (MainGrid.CurrentRow != null && Open((EnVCSolution)MainGrid.CurrentRow.DataBoundItem))
                Close();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            if (MainGrid.CurrentRow == null)
                return;
            var value = (EnVCSolution)MainGrid.CurrentRow.DataBoundItem;
            if (!WinFmApp.Confirm("试图删除: " + value.Name + WinFmApp.ConfirmInfo)) return;
            // 删除的是当前方案时 DeleteSolution 先关闭它
            var kt = WinFmApp.ClientBizLogic.SolutionMng.DeleteSolution(value);
            if (!kt.Key)
                ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
            // Runs even after a failed delete, so the grid and the button states match the stored
            // list.
            RefreshList();
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // A double-click goes through the Open button's handler, so it takes the same checks
            // and closes the form only on success.
            ExControl.ControlClick(OpenTs);
        }
    }
}
