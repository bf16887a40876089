/*
 * Lists teacher records in a read-only grid with add, edit, delete, wizard, Excel import and Excel
 * export actions. Load creates the grid binding and then triggers the name query by hand, because
 * the query panel does not query on its own load. Each query result replaces the grid contents.
 * Edit dialogs push their results back through AfterAddValue and AfterModityValue, and the wizard
 * and import paths refresh by querying again. A status label tells the user where teacher grouping
 * is maintained.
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
    public partial class TeacherMngFm : Form
    {
        /// <summary>
        /// Assigned in Load; handlers that use it assume Load has already run.
        /// </summary>
        private IGridViewBind<EnVCTeacher> Bind;

        public TeacherMngFm()
        {
            InitializeComponent();
        }

        private void TeacherMngFm_Load(object sender, EventArgs e)
        {
            // Bind has to exist before DoQuery fires QueryUc_Query, which rebinds through it.
            Bind = new GridViewBind<EnVCTeacher>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0);
            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
            QueryUc.DoQuery();
            SetControlEnabled();
        }

        private void QueryUc_Query(object sender, QueryEventArgs e)
        {
            // The name filter comes from the panel and the second Query argument is left null. The
            // binding name joins the solution name and "_教师"; for example, "S1" gives "S1_教师".
            Bind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.Query(e.Value, null),
                WinFmApp.ClientBizLogic.NowSolution.Name + "_教师");
            SetControlEnabled();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            var em = new TeacherEditFm();
            // Subscribing to both add and modify events lets the dialog decide which update the
            // grid receives.
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var em = new TeacherEditFm();
            em.Value = this.Bind.Current;
            em.AfterAddValue += this.AfterAddValue;
            em.AfterModityValue += this.AfterModityValue;
            em.ShowDialog();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            string mName = BaseDataComm.GetBaseDataNameList<EnVCTeacher>(Bind.SelectedObjects);
            // Nothing is removed unless the user confirms the listed names.
            if (!WinFmApp.Confirm("试图删除: " + mName + WinFmApp.ConfirmInfo)) return;
            // Records are removed one at a time. A rejected one shows its error while the rest are
            // still attempted, and only accepted ones are taken out of the grid.
            foreach (var bd in this.Bind.SelectedObjects)
            {
                var kt = WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.RemoveTeacher(bd);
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

        private void AfterAddValue(object sender, EventArgs<EnVCTeacher> e)
        {
            Bind.Add(e.Value);
        }

        private void AfterModityValue(object sender, EventArgs<EnVCTeacher> e)
        {
            // Replaces the selected row's object with the edited one returned by the dialog.
            Bind.Current = e.Value;
        }

        private void WizardTs_Click(object sender, EventArgs e)
        {
            if (new TeacherWizardFm().ShowDialog() == DialogResult.OK)
                QueryUc.DoQuery();
        }

        private void ImportTs_Click(object sender, EventArgs e)
        {
            var kt = BaseDataComm.ImportTeacher();
            // A null result returns silently, with neither a success nor an error message.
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
            // Exports whatever the grid is currently bound to, under the name set in
            // QueryUc_Query.
            var kt = BaseDataComm.ExportTeacher(Bind.DataSource, this.Bind.DataSourceName);
            if (kt == null) return;
            if (kt.Key)
                ExUI.ShowInfo("导出数据成功，信息：" + kt.Text);
            else
                ExUI.ShowErrInfo("导出数据失败，信息：" + kt.Text);
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // With no current row the double-click does nothing; otherwise the edit button's
            // action is used through ExWinFm.ControlClick.
            if (Bind.Current == null) return;
            ExWinFm.ControlClick(EditTs);
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }
    }
}
