/*
 * Edits one rule value per lesson time: a ScheduleGrid lays out header cells and one clickable
 * label per time, and each click moves that time to the next AbsRule value. Setting Solution
 * rebuilds the grid, so ScheduleCfg must be set before it to affect section orientation, and
 * Solution must be set before Values. Values reads back only non-empty rules; writing it resets
 * every cell and clears IsModified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 课时规则的编辑面板：每课时一格，单击格子依次切换规则值（ReadOnly 时不可改）
    /// </summary>
    public class RuleValueEditPanel : UserControl {
        ScheduleGrid<RuleValueCell> Grid;
        VcSolution solution;

        public bool ReadOnly { get; set; }
        public ColorConfig ColorCfg { get; set; }
        public ScheduleViewCfg ScheduleCfg { get; set; }
        /// <summary>
        /// 自设置 Values 后是否改过
        /// </summary>
        public bool IsModified { get; private set; }

        /// <summary>
        /// 设置时按方案重建格子
        /// </summary>
        public VcSolution Solution {
            get { return solution; }
            set {
                if (Grid != null) Grid.Dispose();
                solution = value;
                // Orientation is read only here; with ScheduleCfg null, SectionsOrderIsColumn
                // counts as false. OnResize then sizes the new grid.
                Grid = new ScheduleGrid<RuleValueCell>(solution, ScheduleCfg != null && ScheduleCfg.SectionsOrderIsColumn,
                    () => new ScheduleBorderCell() { Parent = this }, NewCell);
                OnResize(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 非空（不是 AbsRule.Empty）的规则值；设置为 null 时清空
        /// </summary>
        public IList<VcTimeValue<AbsRule>> Values {
            get {
                if (Grid == null) return null;
                var list = new List<VcTimeValue<AbsRule>>();
                foreach (RuleValueCell cell in Grid.EachCell())
                    if (cell.Value != AbsRule.Empty) list.Add(new VcTimeValue<AbsRule>() { Time = cell.Time, Value = cell.Value });
                return list;
            }
            set {
                // Every cell is reset to Empty first, so times missing from the new list lose
                // their old rule; entries for times the grid does not enable are ignored.
                foreach (RuleValueCell cell in Grid.EachCell())
                    SetValue(cell, AbsRule.Empty);
                if (value != null)
                    foreach (VcTimeValue<AbsRule> v in value)
                        if (Grid.TimeIsEnabled(v.Time)) SetValue(Grid[v.Time], v.Value);
                IsModified = false;
            }
        }

        private IScheduleCell NewCell(VcTime time) {
            var cell = new RuleValueCell() { Time = time, Parent = this };
            cell.MouseClick += (s, e) => {
                if (ReadOnly) return;
                // 格子不能得到焦点，由面板得到，离开面板时调用方的 Leave 才会发生（在其中保存改动）
                Select();
                // Values come in ascending order, so with Empty=0 and Estop the clicks cycle
                // Empty, Estop, Empty: from Estop, (1+1) % 2 wraps to index 0.
                var all = (AbsRule[])Enum.GetValues(typeof(AbsRule));
                SetValue(cell, all[(Array.IndexOf(all, cell.Value) + 1) % all.Length]);
                IsModified = true;
            };
            return cell;
        }

        private void SetValue(RuleValueCell cell, AbsRule value) {
            cell.Value = value;
            cell.Text = value == AbsRule.Empty ? null : value.GetDescription();
            // Empty cells take the shared default background; any other rule takes the focused
            // color, from a default ColorConfig when ColorCfg is null.
            cell.BackColor = value == AbsRule.Empty ? ColorConfig.DefaultBackColor : (ColorCfg ?? new ColorConfig()).FocusedBackColor;
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            if (Grid != null)
                Grid.Rect = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && Grid != null) Grid.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// 规则格
        /// </summary>
        private class RuleValueCell : Label, IScheduleCell {
            public RuleValueCell() {
                AutoSize = false;
                TextAlign = ContentAlignment.MiddleCenter;
            }

            public VcTime Time { get; set; }
            public AbsRule Value { get; set; }

            protected override void OnPaint(PaintEventArgs e) {
                DrawComm.DrawBorder_3D(this, e.Graphics, RectBorder.SingleRectBorder);
                base.OnPaint(e);
            }

            protected override void OnSizeChanged(EventArgs e) {
                base.OnSizeChanged(e);
                // The font is recomputed on every size change to fit one line in the new height.
                Font = new Font(Font.FontFamily, DrawComm.SuitFontSize(Height, 1));
            }
        }
    }
}
