/*
 * Asks for a plan name and whether to open the plan after saving. On OK the trimmed name is
 * validated by CheckName, and a failing name keeps the dialog open. After closing, the caller
 * reads SolutionName, which is null when cancelled, and OpenIt. The OpenIt choice is also written
 * to the client config for next time.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.Criterion;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
	public partial class SolutionNameInputFm : Form
	{
		public SolutionNameInputFm()
		{
			InitializeComponent();
		}

		public string SolutionName { get; set; }

		public bool OpenIt { get; private set; }

		private void SolutionNameInputFm_Load(object sender, EventArgs e)
		{
			NameTb.Text = SolutionName;
			OpenItCb.Checked = WinFmApp.ClientConfig.ReadBoolean("SolutionNameInputFm", "OpenIt", true);

			new FormMemoryImpl(this, WinFmApp.ClientConfig);
		}

		private void NameTb_TextChanged(object sender, EventArgs e)
		{
			// Keeping the initial name unchanged leaves OK disabled.
			OkBtn.Enabled = !String.IsNullOrEmpty(NameTb.Text.Trim()) && NameTb.Text.Trim() != SolutionName;
		}

		private void SolutionNameInputFm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
			{
				SolutionName = null;
				return;
			}

			string name = NameTb.Text.Trim();
			// With exceptId 0, any plan with this name whose AutoId is not 0 rejects it.
			if (!CheckName(name, 0))
			{
				// Cancelling the close keeps the dialog open for correction; CheckName has already
				// shown the error.
				e.Cancel = true;
				return;
			}

			SolutionName = name;
			OpenIt = OpenItCb.Checked;
			WinFmApp.ClientConfig.WriteBoolean("SolutionNameInputFm", "OpenIt", OpenItCb.Checked, null);
		}

		/// <summary>
		/// 名称不可为空且不可与既有排课方案（exceptId 那个除外）重复，否则提示并返回 false
		/// </summary>
		internal static bool CheckName(string name, long exceptId)
		{
			bool ok = false;
			// An empty name leaves ok false, so the error shows without a query.
			if (!String.IsNullOrEmpty(name))
			{
				WhereList where = new WhereList();
				where.Add(new WhereNodeString("SolutionName", name));
				// The name counts as unique only when no existing plan other than exceptId has
				// this exact trimmed name.
				ok = WinFmApp.ClientBizLogic.SolutionMng.QuerySolution(where).All(x => x.AutoId == exceptId);
			}
			if (!ok)
				ExUI.ShowErrInfo("排课方案名称不可为空且不可与既有排课方案重复");
			return ok;
		}


	}
}
