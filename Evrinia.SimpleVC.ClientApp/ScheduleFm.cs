/*
 * Shows how many lessons currently break rules, clash or are unscheduled, lists every ScheduleKind
 * by description, runs the schedule engine with the chosen kind and then closes with OK.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 自动排课：显示当前课表待处理的课节数，选择排课的种类（ScheduleKind），排课后以确定关闭
    /// </summary>
    public partial class ScheduleFm : Form
    {
        public ScheduleFm()
        {
            InitializeComponent();
        }

        private void ScheduleFm_Load(object sender, EventArgs e)
        {
            int count = WinFmApp.ClientBizLogic.ScheduleEngine.GetFailedActList().FailedActCount;
            InfoLab.Text = "当前课表违反规则、冲突与待排的课节数：" + count;
            foreach (ScheduleKind kind in Enum.GetValues(typeof(ScheduleKind)))
                KindCb.Items.Add(kind.GetDescription());
            // Preselecting the first kind means the index is never -1 when OK is clicked.
            KindCb.SelectedIndex = 0;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The list index is cast straight to ScheduleKind, so item order must match enum
            // values in GetValues order.
            WinFmApp.ClientBizLogic.ScheduleEngine.Schedule((ScheduleKind)KindCb.SelectedIndex);
            // Schedule returns before this line, and setting DialogResult closes the dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
