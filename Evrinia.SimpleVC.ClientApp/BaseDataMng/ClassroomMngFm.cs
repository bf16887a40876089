/*
 * Maintains the venue list of the current solution in a grid. The query panel loads rows from
 * ClassroomMng, and the toolbar adds, edits and deletes rows and moves them to and from Excel.
 * Each change is copied into the grid through Bind instead of re-querying, except after an import.
 * ClassroomEditFm does the saving and reports back through AfterAddValue and AfterModityValue,
 * which append the new row or replace the current one. SetControlEnabled keeps the edit and delete
 * buttons in step with the selection.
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
    /// 场地维护：查询、新增、编辑、删除，Excel 导入导出（类型列为“共享场地”的是共享场地）
    /// </summary>
    public partial class ClassroomMngFm : Form
    {
        /// <summary>
        /// Assigned in ClassroomMngFm_Load; the other handlers dereference it and would throw if
        /// they ran while it is still null.
        /// </summary>
        private IGridViewBind<EnVCClassroom> Bind;

        public ClassroomMngFm()
        {
            InitializeComponent();
        }

        private void ClassroomMngFm_Load(object sender, EventArgs e)
        {
            // Bind has to be assigned before SetControlEnabled below and before any query result
            // is bound into it.
            Bind = new GridViewBind<EnVCClassroom>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0);
            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
            QueryUc.DoQuery();
            SetControlEnabled();
        }

        private void QueryUc_Query(object sender, QueryEventArgs e)
        {
            // The bound data is named after the solution plus a fixed suffix, so a solution named
            // "SolutionA" gives "SolutionA_场地"; the export later passes Bind.DataSourceName.
            Bind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.Query(e.Value),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_场地");
            SetControlEnabled();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            var em = new ClassroomEditFm();
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var em = new ClassroomEditFm();
            em.Value = this.Bind.Current;
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            string mName = BaseDataComm.GetBaseDataNameList<EnVCClassroom>(Bind.SelectedObjects);
            if (!WinFmApp.Confirm("试图删除: " + mName + WinFmApp.ConfirmInfo)) return;
            // Each selected venue is removed on its own. A failed removal shows its message and
            // the loop moves on to the next one without undoing the earlier ones.
            foreach (var bd in this.Bind.SelectedObjects)
            {
                var kt = WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.RemoveClassroom(bd);
                if (kt.Key) Bind.Remove(new[] { bd });
                else ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
            }
            SetControlEnabled();
        }

        protected void SetControlEnabled()
        {
            // Edit needs exactly one selected row, and delete needs at least one.
            EditTs.Enabled = this.Bind.IsOnlyOneSelect;
            DeleteTs.Enabled = this.Bind.HasSelected;
        }

        private void AfterAddValue(object sender, EventArgs<EnVCClassroom> e)
        {
            Bind.Add(e.Value);
        }

        private void AfterModityValue(object sender, EventArgs<EnVCClassroom> e)
        {
            Bind.Current = e.Value;
        }

        private void ImportTs_Click(object sender, EventArgs e)
        {
            var kt = BaseDataComm.ImportClassroom();
            // A null result from ImportClassroom ends without any message. After a successful
            // import the grid is reloaded by re-querying, because the imported rows are not added
            // to Bind directly.
            if (kt == null) return;
            if (kt.Key)
            {
                ExUI.ShowInfo("导入数据成功，信息：" + kt.Text);
                QueryUc.DoQuery();
            }
            else
                ExUI.ShowErrInfo("导入数据失败，信息：" + kt.Text);
        }

        private void ExportTs_Click(object sender, EventArgs e)
        {
            var kt = BaseDataComm.ExportClassroom(Bind.DataSource, this.Bind.DataSourceName);
            if (kt == null) return;
            if (kt.Key)
                ExUI.ShowInfo("导出数据成功，信息：" + kt.Text);
            else
                ExUI.ShowErrInfo("导出数据失败，信息：" + kt.Text);
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the edit button, so it takes the same path as
            // EditTs_Click. It is ignored when no row is current.
            if (Bind.Current == null) return;
            ExWinFm.ControlClick(EditTs);
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }
    }
}
