/*
 * Lists course records in a read-only grid and lets the user add, edit, delete, import and export
 * them. On load the form builds the grid binding and then runs the name query itself, since the
 * query panel is set not to query on its own load. Every query result is rebound into the grid.
 * Edit dialogs report back through AfterAddValue and AfterModityValue, which update the binding in
 * place, while the wizard and the Excel import reload by rerunning the query. SetControlEnabled
 * enables Edit only for exactly one selected row and Delete for any selection.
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
    public partial class CourseMngFm : Form
    {
        /// <summary>
        /// Created in Load, not in the constructor, so every handler that reads it relies on the
        /// form having loaded first.
        /// </summary>
        private IGridViewBind<EnVCCourse> Bind;

        public CourseMngFm()
        {
            InitializeComponent();
        }

        private void CourseMngFm_Load(object sender, EventArgs e)
        {
            // Must come before DoQuery, because the Query handler it triggers writes into Bind.
            Bind = new GridViewBind<EnVCCourse>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0);
            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
            QueryUc.DoQuery();
            SetControlEnabled();
        }

        private void QueryUc_Query(object sender, QueryEventArgs e)
        {
            // The second argument names the data source, and ExportTs_Click later passes that name
            // on; for example, a solution named "S1" gives "S1_科目".
            Bind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.Query(e.Value),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_科目");
            SetControlEnabled();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            var em = new CourseEditFm();
            // Both events are wired even for a new record, so the dialog's outcome decides whether
            // a row is appended or the current row is replaced.
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var em = new CourseEditFm();
            em.Value = this.Bind.Current;
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            string mName = BaseDataComm.GetBaseDataNameList<EnVCCourse>(Bind.SelectedObjects);
            if (!WinFmApp.Confirm("试图删除: " + mName + WinFmApp.ConfirmInfo)) return;
            // Each selected record is removed on its own. A failure shows its message and the loop
            // continues, so only records the business layer accepted leave the grid.
            foreach (var bd in this.Bind.SelectedObjects)
            {
                var kt = WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.RemoveCourse(bd);
                if (kt.Key) Bind.Remove(new[] { bd });
                else ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
            }
            SetControlEnabled();
        }

        protected void SetControlEnabled()
        {
            EditTs.Enabled = this.Bind.IsOnlyOneSelect;
            DeleteTs.Enabled = this.Bind.HasSelected;
        }

        private void AfterAddValue(object sender, EventArgs<EnVCCourse> e)
        {
            Bind.Add(e.Value);
        }

        private void AfterModityValue(object sender, EventArgs<EnVCCourse> e)
        {
            Bind.Current = e.Value;
        }

        private void WizardTs_Click(object sender, EventArgs e)
        {
            if (new CourseWizardFm().ShowDialog() == DialogResult.OK)
                QueryUc.DoQuery();
        }

        private void ImportTs_Click(object sender, EventArgs e)
        {
            var kt = BaseDataComm.ImportCourse();
            // A null result ends the click without showing any message.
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
            var kt = BaseDataComm.ExportCourse(Bind.DataSource, this.Bind.DataSourceName);
            if (kt == null) return;
            if (kt.Key)
                ExUI.ShowInfo("导出数据成功，信息：" + kt.Text);
            else
                ExUI.ShowErrInfo("导出数据失败，信息：" + kt.Text);
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks that leave no current row are ignored; otherwise the edit path is
            // reached through the edit button via ExWinFm.ControlClick.
            if (Bind.Current == null) return;
            ExWinFm.ControlClick(EditTs);
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }
    }
}
