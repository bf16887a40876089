/*
 * Groups the state of the schedule edit grid: its display state, the focused time, the rule and
 * clash matrices, and for drag and drop the source act with its own rule and allow matrices.
 */
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;
namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    internal class ScheduleEditDataBag
    {
        /// <summary>
        /// 显示网格状态
        /// </summary>
        public ScheduleEditGridState Value { get; set; }

        public VcTime FocuseTime { get; set; }

        public VcTimeMatrix<AbsRule> RuleMatrix { get; set; }

        public VcTimeMatrix<bool> ClashMatrix { get; set; }

        public EnVCLessonActEgn DropSourceAct { get; set; }

        public VcTimeMatrix<AbsRule> DropRuleMatrix { get; set; }

        public VcTimeMatrix<bool> DropAllowMatrix { get; set; }
    }
}
