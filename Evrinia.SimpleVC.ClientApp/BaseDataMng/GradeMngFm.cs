/*
 * Lists the grades of the current solution in a grid and lets the user add, edit and delete them.
 * Load builds the grid binding and starts a query, and the query handler rebinds the grid from
 * GradeMng.Query. Add and edit open GradeEditFm and hook its two events, so a saved grade is added
 * to the grid, or replaces its current row, without querying again. The edit and delete buttons
 * follow the selection through SetControlEnabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 年级维护：查询、新增、编辑、删除（年级没有 Excel 行，不导入导出）
    /// </summary>
    public partial class GradeMngFm : Form
    {
        /// <summary>
        /// Created in Load; the other handlers all dereference it.
        /// </summary>
        private IGridViewBind<EnVCGrade> Bind;

        public GradeMngFm()
        {
            InitializeComponent();
        }

        private void GradeMngFm_Load(object sender, EventArgs e)
        {
            Bind = new GridViewBind<EnVCGrade>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0);
            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
            QueryUc.DoQuery();
            SetControlEnabled();
        }

        private void QueryUc_Query(object sender, QueryEventArgs e)
        {
            // The second argument joins the current solution's name with a fixed grade suffix.
            Bind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.Query(e.Value),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_年级");
            SetControlEnabled();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            var em = new GradeEditFm();
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var em = new GradeEditFm();
            // Unlike AddTs_Click, the current row is handed to the dialog as its Value.
            em.Value = this.Bind.Current;
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            string mName = BaseDataComm.GetBaseDataNameList<EnVCGrade>(Bind.SelectedObjects);
            if (!WinFmApp.Confirm("试图删除: " + mName + WinFmApp.ConfirmInfo)) return;
            // Each selected grade is removed on its own. A failure shows its message and the loop
            // goes on with the rest, so only the grades that were removed leave the grid.
            foreach (var bd in this.Bind.SelectedObjects)
            {
                var kt = WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.RemoveGrade(bd);
                if (kt.Key) Bind.Remove(new[] { bd });
                else ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
            }
            SetControlEnabled();
        }

        protected void SetControlEnabled()
        {
            // Edit needs exactly one selected row; delete needs at least one.
            EditTs.Enabled = this.Bind.IsOnlyOneSelect;
            DeleteTs.Enabled = this.Bind.HasSelected;
        }

        private void AfterAddValue(object sender, EventArgs<EnVCGrade> e)
        {
            Bind.Add(e.Value);
        }

        private void AfterModityValue(object sender, EventArgs<EnVCGrade> e)
        {
            // Replacing Current refreshes the edited row with the value the dialog reports.
            Bind.Current = e.Value;
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no current row does nothing; otherwise it goes through the edit
            // button.
            if (Bind.Current == null) return;
            ExWinFm.ControlClick(EditTs);
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }
    }
}
