/*
 * Load seeds the controls from Value, or from a fresh EnVCSolution's defaults, and copies its day
 * flags into days. The day list is rebuilt from days whenever the recycle mode changes, and each
 * check writes back to days. On an OK close the form builds a new solution from the controls,
 * checks its name, then adds or modifies it, and cancels the close on any failure.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 排课方案的属性（名称、时间模式、上课日、每段节数）：Value 为 null 时新建方案并打开它，否则修改 Value
    /// </summary>
    public partial class SolutionPropertyFm : Form
    {
        public SolutionPropertyFm()
        {
            InitializeComponent();
            // Index i here pairs with SectionSizeArr[i] in both Load and FormClosing, so the order
            // of this array must match that array.
            sectionNuds = new[] { MornNud, ForenoonNud, NoonNud, AfternoonNud, EveningNud };
        }

        public EnVCSolution Value { get; set; }

        /// <summary>
        /// 各段（VcTimeDaysSection）的节数
        /// </summary>
        private NumericUpDown[] sectionNuds;

        /// <summary>
        /// 编辑中的 14 个上课日
        /// </summary>
        private bool[] days;

        private void SolutionPropertyFm_Load(object sender, EventArgs e)
        {
            var v = Value ?? new EnVCSolution();
            if (Value != null)
            {
                Text = "排课方案属性";
                NameTb.Text = Value.Name;
            }
            // This is a copy, so unsaved checks never touch Value's own array.
            days = (bool[])v.ActiveDayArr.Clone();
            for (int i = 0; i < sectionNuds.Length; i++)
                sectionNuds[i].Value = v.SectionSizeArr[i];
            // 枚举的值即其序号
            RecycleModeCb.Items.AddRange(ExEnum.ListDescription(new VcTimeRecycleMode()).ToArray());
            // days must be set before this line, because changing SelectedIndex from -1 raises
            // SelectedIndexChanged, which fills DayClb from days.
            RecycleModeCb.SelectedIndex = (int)v.RecycleMode;
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void RecycleModeCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 两周循环列出两周的 14 天；其余列出一周的 7 天，单双周循环的单周与双周都用这 7 天
            var mode = (VcTimeRecycleMode)RecycleModeCb.SelectedIndex;
            if (mode != VcTimeRecycleMode.DoubleWeeks)
                mode = VcTimeRecycleMode.SingleWeek;
            DayClb.Items.Clear();
            // days keeps all 14 flags while only 7 are shown, so switching back to two weeks
            // brings back earlier checks on days 7 to 13.
            for (int i = 0; i < (mode == VcTimeRecycleMode.DoubleWeeks ? 14 : 7); i++)
                DayClb.Items.Add(VcTime.DayToText(i, mode), days[i]);
        }

        private void DayClb_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Items are added in day order from 0, so the item index is the day index; NewValue is
            // used because the check state has not changed yet when ItemCheck fires.
            days[e.Index] = e.NewValue == CheckState.Checked;
        }

        private void SolutionPropertyFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            var v = new EnVCSolution();
            // v is filled from Value instead of editing Value, so Value stays as it was if the
            // save fails.
            if (Value != null)
                Value.CopyProperty(v);
            v.Name = NameTb.Text.Trim();
            v.RecycleMode = (VcTimeRecycleMode)RecycleModeCb.SelectedIndex;
            // The copy is trimmed next: in single-week mode DayClb has 7 items, so flags 7 to 13
            // are cleared in v while days keeps them.
            v.ActiveDayArr = (bool[])days.Clone();
            // 只保存所选循环方式列出的日子
            for (int i = DayClb.Items.Count; i < days.Length; i++)
                v.ActiveDayArr[i] = false;
            v.SectionSizeArr = Array.ConvertAll(sectionNuds, x => (int)x.Value);
            if (!SolutionNameInputFm.CheckName(v.Name, v.AutoId))
            {
                e.Cancel = true;
                return;
            }
            var mng = WinFmApp.ClientBizLogic.SolutionMng;
            if (Value == null)
            {
                // Key is the created solution, or null on failure with the reason in Text; on
                // success the new solution is opened at once.
                var kt = mng.AddSolution(v);
                if (kt.Key == null)
                {
                    ExUI.ShowErrInfo("新建排课方案失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
                else
                    SolutionOpenFm.Open(kt.Key);
            }
            else
            {
                // 成功时 ModifySolution 把属性复制到当前方案并通知界面（主窗体标题随之改变）
                var kt = mng.ModifySolution(v);
                if (!kt.Key)
                {
                    ExUI.ShowErrInfo("修改排课方案属性失败，信息：" + kt.Text);
                    e.Cancel = true;
                }
            }
        }
    }
}
