/*
 * Shows squad records in a grid and manages them. Each query from the top panel reloads all grades
 * into a dictionary keyed by AutoId, fetches squads matching the query value, wraps each in a view
 * carrying its grade name, and binds the list to the grid. Add and edit open a dialog whose events
 * add or replace grid rows, looking up grade names in the dictionary built by the last query. The
 * Edit and Delete buttons follow the grid selection.
 */
namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Evrinia.SimpleVC.Model;
	using TorsaRen.Framework.GridBind.WinForm;
	using Evrinia.SimpleVC.Drawing;
	using TorsaRen.Extend;
	using TorsaRen.Extend.ControlEx;

	public partial class SquadMngFm : Form {
		private IGridViewBind<EnVCSquadExView> Bind;
		/// <summary>
		/// Rebuilt on every query; the add and modify handlers read it, so a query must have run
		/// first, which Load triggers.
		/// </summary>
		private IDictionary<long, EnVCGrade> GradeDict {
			get; set;
		}

		public SquadMngFm() {
			InitializeComponent();
		}

		private void SquadMngFm_Load(object sender, EventArgs e) {
			// Bind must exist before the query runs, since the Query handler and SetControlEnabled
			// both use it.
			Bind = new GridViewBind<EnVCSquadExView>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);


			new FormMemoryImpl(this, WinFmApp.ClientConfig);
			QueryUc.DoQuery();
			SetControlEnabled();
		}

		private void QueryUc_Query(object sender, QueryEventArgs e) {
			IList<EnVCGrade> listGrade = WinFmApp.ClientBizLogic.BaseDataMng.GradeMng.ListGrade();
			GradeDict = SGLinq.ToDictionary<long, EnVCGrade>(listGrade, x => x.AutoId);
			IList<EnVCSquad> list = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.Query(e.Value);
			List<EnVCSquadExView> ls = new List<EnVCSquadExView>();
			EnVCSquadExView ex;
			foreach (EnVCSquad squad in list) {
				ex = new EnVCSquadExView(squad);
				// A GradeId of zero or less means no grade and leaves GradeName unset; a positive
				// id absent from the dictionary throws KeyNotFoundException.
				if (squad.GradeId > 0)
					ex.GradeName = GradeDict[squad.GradeId].Name;
				ls.Add(ex);
			}
			Bind.Binding(ls, WinFmApp.ClientBizLogic.NowSolution.Name + "_班级");
			SetControlEnabled();
		}

		private void AddTs_Click(object sender, EventArgs e) {
			SquadEditFm fm = new SquadEditFm();
			fm.AfterAddValue += AfterAddValue;
			fm.AfterModityValue += AfterModityValue;
			fm.ShowDialog();
			fm.Dispose();
			// Only Add refreshes the button states after its dialog closes; Edit does not.
			SetControlEnabled();
		}

		private void EditTs_Click(object sender, EventArgs e) {
			SquadEditFm fm = new SquadEditFm();
			fm.AfterAddValue += AfterAddValue;
			fm.AfterModityValue += AfterModityValue;
			fm.Value = Bind.Current;
			fm.ShowDialog();
			fm.Dispose();
		}

		private void DeleteTs_Click(object sender, EventArgs e) {
			string NameList = BaseDataComm.GetBaseDataNameList(Bind.SelectedObjects);
			if (!WinFmApp.Confirm("试图删除: " + NameList + WinFmApp.ConfirmInfo))
				return;
			KeyText<bool> kt;
			// Squads are removed one at a time: a success drops that row from the grid, while a
			// failure shows its message and moves on to the next.
			foreach (EnVCSquadExView d in Bind.SelectedObjects) {
				kt = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.RemoveSquad(d);
				if (kt.Key) {
					Bind.Remove(new[] { d });
				}
				else {
					ExUI.ShowErrInfo("删除失败，信息: " + kt.Text);
				}
			}
			SetControlEnabled();
		}

		protected void SetControlEnabled() {
			EditTs.Enabled = Bind.IsOnlyOneSelect;
			DeleteTs.Enabled = Bind.HasSelected;
		}

		private void AfterAddValue(object sender, EventArgs<EnVCSquadExView> e) {
			EnVCSquadExView squad = e.Value;
			if ((squad != null) && (squad.GradeId > 0))
				squad.GradeName = GradeDict[squad.GradeId].Name;
			Bind.Add(squad);
		}

		private void AfterModityValue(object sender, EventArgs<EnVCSquadExView> e) {
			EnVCSquadExView squad = e.Value;
			if ((squad != null) && (squad.GradeId > 0))
				squad.GradeName = GradeDict[squad.GradeId].Name;
			// Replaces the current grid row with the edited object.
			Bind.Current = squad;
		}

		private void WizardTs_Click(object sender, EventArgs e) {
			SquadWizardFm fm = new SquadWizardFm();
			// The grid reloads only when the wizard closes with OK.
			if (fm.ShowDialog() == DialogResult.OK)
				QueryUc.DoQuery();
			fm.Dispose();
		}

		private void ImportTs_Click(object sender, EventArgs e) {
			KeyText<bool> kt = BaseDataComm.ImportSquad();
			// A null result returns without any message.
			if (kt == null)
				return;
			if (kt.Key) {
				ExUI.ShowInfo("导入数据成功，信息：" + kt.Text);
				QueryUc.DoQuery();
			}
			else
				ExUI.ShowErrInfo("导入数据失败，信息：" + kt.Text);
		}

		private void ExportTs_Click(object sender, EventArgs e) {
			KeyText<bool> kt = BaseDataComm.ExportSquad(Bind.DataSource, Bind.DataSourceName);
			if (kt == null)
				return;
			if (kt.Key)
				ExUI.ShowInfo("导出数据成功，信息：" + kt.Text);
			else
				ExUI.ShowErrInfo("导出数据失败，信息：" + kt.Text);
		}

		private void MainGrid_DoubleClick(object sender, EventArgs e) {
			if (Bind.Current == null)
				return;
			// Reuses the Edit button's handler, and only when a row is current.
			ExWinFm.ControlClick(EditTs);
		}

		private void MainGrid_SelectionChanged(object sender, EventArgs e) {
			SetControlEnabled();
		}
	}
}
