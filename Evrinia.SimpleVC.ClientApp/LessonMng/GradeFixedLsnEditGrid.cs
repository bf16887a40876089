/*
 * A user control that lays out a schedule grid of GradeFixedLsnEditCell items and lets callers
 * reach them by time, all at once or only the focused ones. Nothing is built until DrawGridCells
 * runs: it disposes any earlier grid, stores the solution and view style, and builds a
 * ScheduleGrid that calls back into the two factory methods for border and content cells. It then
 * sizes the grid through the same handler that runs on Resize. In design mode the grid is skipped,
 * and painting only shows the control's name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    public partial class GradeFixedLsnEditGrid : UserControl
    {
        public GradeFixedLsnEditGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Factory handed to ScheduleGrid for border cells, parented to this control so they draw
        /// on it.
        /// </summary>
        IScheduleBorderCell GetNewBorderCell()
        {
            return new ScheduleBorderCell()
            {
                Parent = this
            };
        }

        /// <summary>
        /// Null until the first DrawGridCells call, so the indexer and both enumerators need that
        /// call first.
        /// </summary>
        ScheduleGrid<GradeFixedLsnEditCell> Grid; //课表格子

        public GradeFixedLsnEditCell this[VcTime time]
        {
            get
            {
                return Grid[time];
            }
        }

        public IEnumerable<GradeFixedLsnEditCell> EachCell()
        {
            foreach (GradeFixedLsnEditCell item in Grid.EachCell())
            {
                yield return item;
            }
            yield break;
        }

        /// <summary>
        /// Walks every cell and yields only those whose IsFocused is set; an empty result means no
        /// cell is focused.
        /// </summary>
        public IEnumerable<GradeFixedLsnEditCell> EachFocusedCell()
        {
            foreach (GradeFixedLsnEditCell item in Grid.EachCell())
            {
                if (item.IsFocused)
                {
                    yield return item;
                }
            }
            yield break;
        }

        /// <summary>
        /// Content-cell factory called by ScheduleGrid during construction; it reads ViewStyleMng,
        /// so that property must already be set.
        /// </summary>
        IScheduleCell GetNewMatterCell(VcTime time)
        {
            return new GradeFixedLsnEditCell(ViewStyleMng, time)
           {
               Parent = this
           };
        }

        VcSolution Solution { get; set; }

        ViewStyleMng ViewStyleMng { get; set; }

        public void DrawGridCells(EnVCSolution solution, ViewStyleMng viewStyleMng)
        {
            if (Grid != null)
                Grid.Dispose();

            Solution = new VcSolution(solution);
            // Set before the grid is constructed because GetNewMatterCell reads it while the grid
            // builds its cells.
            ViewStyleMng = viewStyleMng;
            Grid = new ScheduleGrid<GradeFixedLsnEditCell>(Solution, ViewStyleMng.UICfg.SectionsOrderIsColumn, GetNewBorderCell, GetNewMatterCell);

            // Run directly so the new grid gets its bounds at once rather than waiting for the
            // next real resize.
            this.GradeFixedLsnEditGrid_Resize(null, null);
        }

        private void GradeFixedLsnEditGrid_Resize(object sender, EventArgs e)
        {
            if (this.DesignMode || Ex.DesignMode)
                return;

            if (Grid == null)
                return;

            // The grid fills the client area minus padding. For example, a client width of 340 with
            // Padding 3 on each side gives a width of 334.
            Grid.Rect = new Rectangle(this.Padding.Left, this.Padding.Top,
                this.ClientSize.Width - this.Padding.Left - this.Padding.Right,
                this.ClientSize.Height - this.Padding.Top - this.Padding.Bottom);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode || Ex.DesignMode)
                using (Font font = new Font("宋体", 12, FontStyle.Regular))
                    e.Graphics.DrawString(this.Name, font, Brushes.Black, this.ClientRectangle, DrawComm.PrintTextFormat);

            base.OnPaint(e);
        }
    }
}
