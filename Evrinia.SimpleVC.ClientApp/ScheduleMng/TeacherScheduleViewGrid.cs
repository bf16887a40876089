/*
 * Displays one teacher schedule as a ScheduleGrid of TeacherScheduleViewCell objects filling this
 * control. DrawGridCells disposes any previous grid, stores the solution and view providers, and
 * builds a new grid that calls back into this control to create its border and matter cells. The
 * grid is then fitted to the client area, and Resize refits it later. The grid is null until a
 * non-null solution is drawn.
 */
namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using TorsaRen.Extend;
    using Evrinia.SimpleVC.Drawing;
    using Evrinia.SimpleVC.Model;

    public class TeacherScheduleViewGrid : UserControl
    {
        /// <summary>
        /// Replaced and disposed on every DrawGridCells call.
        /// </summary>
        private ScheduleGrid<TeacherScheduleViewCell> Grid;

        public TeacherScheduleViewGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid calls this factory for each border cell; each cell gets this control as Parent.
        /// </summary>
        private Evrinia.SimpleVC.Drawing.IScheduleBorderCell GetNewBorderCell()
        {
            return new ScheduleBorderCell { Parent = this };
        }

        /// <summary>
        /// The indexer and EachCell need Grid, which exists only while the last DrawGridCells was
        /// given a non-null solution.
        /// </summary>
        public TeacherScheduleViewCell this[Evrinia.SimpleVC.Model.VcTime time]
        {
            get { return Grid[time]; }
        }

        /// <summary>
        /// The iterator is lazy, so Grid is read on the first MoveNext, not when EachCell is
        /// called.
        /// </summary>
        public IEnumerable<TeacherScheduleViewCell> EachCell()
        {
            foreach (TeacherScheduleViewCell cell in Grid.EachCell())
                yield return cell;
        }

        private void TchScheduleGrid_Resize(object sender, EventArgs e)
        {
            // Resize can fire before DrawGridCells, or after one given no solution, while Grid is null.
            if (DesignMode || Grid == null)
                return;
            // The grid fills the client area inset by Padding. For example, a client width of 322
            // with Padding 5 on each side gives a grid width of 312.
            Grid.Rect = new System.Drawing.Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Left - Padding.Right, ClientSize.Height - Padding.Top - Padding.Bottom);
        }

        /// <summary>
        /// This reads ViewStyleMng when the grid calls it, so ViewStyleMng must be assigned before
        /// the grid is built.
        /// </summary>
        private Evrinia.SimpleVC.Drawing.IScheduleCell GetNewMatterCell(VcTime time)
        {
            return new TeacherScheduleViewCell(ViewStyleMng, time) { Parent = this };
        }


        /// <summary>
        /// The default size 0x142 by 0x102 is 322 by 258 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.BorderStyle = BorderStyle.Fixed3D;
            base.Name = "TeacherScheduleViewGrid";
            base.Size = new System.Drawing.Size(0x142, 0x102);
            base.Resize += new EventHandler(this.TchScheduleGrid_Resize);
            base.ResumeLayout(false);
        }




        Model.VcSolution Solution;
        private ViewStyleMng ViewStyleMng { get;  set; }
        private IDataProviderBaseData BaseDataView { get;  set; }
        private IDataProviderLesson LessonView { get;  set; }
        public void DrawGridCells(Evrinia.SimpleVC.Model.EnVCSolution solution, ViewStyleMng viewStyleMng, IDataProviderBaseData baseDataView, IDataProviderLesson lessonView)
        {
            // The old grid is dropped before the null check, so a null solution leaves the control
            // with no grid.
            if (Grid != null) Grid.Dispose();
            Grid = null;
            if (solution == null) return;

            this.Solution = new VcSolution( solution);
            this.ViewStyleMng = viewStyleMng;
            this.BaseDataView = baseDataView;
            this.LessonView = lessonView;
            // The UI config's SectionsOrderIsColumn flag is handed to the grid together with both
            // cell factories.
            this.Grid = new ScheduleGrid<TeacherScheduleViewCell>(this.Solution, viewStyleMng.UICfg.SectionsOrderIsColumn, GetNewBorderCell, GetNewMatterCell);

            // No Resize event fires when the control's size is unchanged, so the new grid is sized
            // here at once.
            TchScheduleGrid_Resize(null, null);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // Only in design mode, the control's Name is drawn in a 12-point font that the using
            // block disposes after drawing.
            if (DesignMode || Ex.DesignMode)
                using (Font font = new Font("宋体", 12f, FontStyle.Regular))
                    e.Graphics.DrawString(Name, font, Brushes.Black, ClientRectangle, DrawComm.PrintTextFormat);
            base.OnPaint(e);
        }
    }
}
