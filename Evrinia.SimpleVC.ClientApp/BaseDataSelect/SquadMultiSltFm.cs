/*
 * Multi-select dialog for squads, with an optional upper limit on how many may be chosen. Callers
 * set Values to preselect squads and MaxCount to cap the count, show the form, and then read
 * Values. On OK, Values holds the checked squads. On any other close it is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;


namespace Evrinia.SimpleVC.ClientApp.BaseDataSelect
{
    /// <summary>
    /// 班级多选窗体
    /// </summary>
    public partial class SquadMultiSltFm : Form
    {
        private IList<EnVCSquad> values;
        private int maxCount;

        public SquadMultiSltFm()
        {
            InitializeComponent();
        }

        public IList<EnVCSquad> Values
        {
            get { return values; }
            set { values = value; }
        }

        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        private void SquadMultiSltFm_Load(object sender, EventArgs e)
        {
            Bind = new GridCheckBind<EnVCSquad>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            // The comparison is set before Binding and before SelectedObjects are assigned, so it
            // is in place when preselected squads are matched to the bound rows.
            Bind.Comparison = BaseDataSelectCommon.SlnEntityAutoIdComparison<EnVCSquad>;
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
            // The name filter typed the last time any instance closed is restored. The list below
            // is still the full squad list, because the query panel does not run on load.
            QueryUc.NameValue = BaseDataSelectCommon.LastSquadName;
            Bind.Binding(WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.ListSquad(), WinFmApp.ClientBizLogic.NowSolution.Name + "_班级");
            if (Values != null)
                Bind.SelectedObjects = Values;
            // A MaxCount of zero or below means no limit, so the limit label is hidden.
            if (MaxCount > 0)
                MaxCountLab.Text = MaxCountLab.Text + MaxCount;
            else
                MaxCountLab.Visible = false;
            SetControlEnabled();
        }

        /// <summary>
        /// Rebinding would drop squads that are checked but not in the new query result. To prevent
        /// that, checked squads are put first and query hits whose AutoId is already checked are
        /// skipped. For example, with 1 and 3 checked and a query returning 2, 3 and 4, the rows
        /// become 1, 3, 2, 4, with 1 and 3 re-checked.
        /// </summary>
        private void QueryUc_Query(object sender, QueryEventArgs e)
        {
            IList<EnVCSquad> selectedList = Bind.SelectedObjects;
            IEnumerable<long> selectedIdList = selectedList.Select(x => x.AutoId);
            IList<EnVCSquad> list = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.Query(e.Value);
            IEnumerable<EnVCSquad> unselected = list.Where(x => !selectedIdList.Any(y => y == x.AutoId));
            Bind.Binding(selectedList.Union(unselected).ToList(), WinFmApp.ClientBizLogic.NowSolution.Name + "_班级");
            Bind.SelectedObjects = selectedList;
            SetControlEnabled();
        }

        private void SetControlEnabled()
        {

        }

        /// <summary>
        /// On OK with too many squads checked (MaxCount 3 and 4 checked, for example), the close is
        /// cancelled and the dialog stays open. A cancelled close does not update Values or the
        /// remembered filter.
        /// </summary>
        private void SquadMultiSltFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && MaxCount > 0 && Bind.SelectedObjects.Count > MaxCount)
            {
                ExUI.ShowErrInfo("选择数不得大于：" + MaxCount);
                e.Cancel = true;
            }
            else
            {
                Values = DialogResult == DialogResult.OK ? Bind.SelectedObjects : null;
                BaseDataSelectCommon.LastSquadName = QueryUc.NameValue;
            }
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // A double-click toggles the check on the current row.
            Bind.CurrentSelected = !Bind.CurrentSelected;
        }
    }
}
