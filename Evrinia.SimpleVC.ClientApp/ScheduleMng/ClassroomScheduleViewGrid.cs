/*
 * Hosts a schedule grid of classroom view cells inside a user control and keeps it sized to the
 * client area. DrawGridCells stores the solution, view style and classroom flag, disposes any
 * previous grid and builds a new ScheduleGrid. That grid creates its cells through two factory
 * methods that set this control as each cell's Parent. Until DrawGridCells has run, Grid is null:
 * the resize handler skips its work, but the indexer and EachCell need the grid. In design mode
 * the control paints its own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public class ClassroomScheduleViewGrid : UserControl
    {
        /// <summary>
        /// Created and replaced only by DrawGridCells, and null before the first call.
        /// </summary>
        ScheduleGrid<ClassroomScheduleViewCell> Grid;

        #region Properties

        /// <summary>
        /// Holds a VcSolution built from the EnVCSolution passed to DrawGridCells; the grid is
        /// constructed from it.
        /// </summary>
        private VcSolution _solution;
        VcSolution Solution
        {
            get { return this._solution; }
            set { this._solution = value; }
        }

        private ViewStyleMng _viewStyleMng;
        ViewStyleMng ViewStyleMng
        {
            get { return this._viewStyleMng; }
            set { this._viewStyleMng = value; }
        }

        private IDataProviderBaseData _baseDataView;
        IDataProviderBaseData BaseDataView
        {
            get { return this._baseDataView; }
            set { this._baseDataView = value; }
        }

        private IDataProviderLesson _lessonView;
        IDataProviderLesson LessonView
        {
            get { return this._lessonView; }
            set { this._lessonView = value; }
        }

        /// <summary>
        /// Set only through DrawGridCells and handed to each matter cell when it is created, so
        /// changing it means drawing the grid again.
        /// </summary>
        private bool _isProfessionalClassroom;
        public bool IsProfessionalClassroom
        {
            get { return this._isProfessionalClassroom; }
            private set { this._isProfessionalClassroom = value; }
        }
        #endregion

        #region constructor and free
        public ClassroomScheduleViewGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Factory handed to ScheduleGrid for border cells; each cell gets this control as its
        /// Parent.
        /// </summary>
        IScheduleBorderCell GetNewBorderCell()
        {
            return new ScheduleBorderCell() { Parent = this };
        }
        #endregion

        #region public method

        /// <summary>
        /// Looks up the cell for a time slot in the current grid. DrawGridCells must have run
        /// first, since Grid is dereferenced without a null check.
        /// </summary>
        public ClassroomScheduleViewCell this[VcTime time]
        {
            get
            {
                return this.Grid[time];
            }
        }

        /// <summary>
        /// 遍历每个ClassroomScheduleViewCell
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ClassroomScheduleViewCell> EachCell()
        {
            // Because this is an iterator, Grid is read only when enumeration starts, so a
            // sequence obtained before a later DrawGridCells call walks the new grid's cells.
            foreach (var cell in Grid.EachCell())
            {
                yield return cell;
            }
        }

        #endregion
        #region private method

        /// <summary>
        /// Skipped in the designer and before any grid exists. The grid fills the client area minus
        /// padding. For example, a client width of 405 with left and right padding of 2 gives a
        /// grid width of 401.
        /// </summary>
        void ClassroomScheduleGrid_Resize(object sender, EventArgs e)
        {
            if (this.DesignMode || Grid == null) return;
            this.Grid.Rect = new Rectangle(this.Padding.Left, this.Padding.Top,
                this.ClientSize.Width - this.Padding.Left - Padding.Right,
                this.ClientSize.Height - this.Padding.Top - Padding.Bottom);
        }

        IScheduleCell GetNewMatterCell(VcTime time)
        {
            // Matter-cell factory. It reads ViewStyleMng and IsProfessionalClassroom when a cell
            // is created, so both must be assigned before the grid that calls it is built.
            return new ClassroomScheduleViewCell(this.ViewStyleMng, this.IsProfessionalClassroom,time) { Parent = this };
        }
        #endregion
        #region drawing method 
        public void DrawGridCells(EnVCSolution solution, ViewStyleMng viewStyleMng, IDataProviderBaseData baseDataView,
            IDataProviderLesson lessonView, bool isProfessionalClassroom)
        {
            // The old grid is disposed before the fields are replaced, and the new grid is built
            // from the freshly set fields.
            if (Grid != null) Grid.Dispose();
            this.Solution = new VcSolution(solution);
            this.ViewStyleMng = viewStyleMng;
            this.BaseDataView = baseDataView;
            this.LessonView = lessonView;
            this.IsProfessionalClassroom = isProfessionalClassroom;

            // The orientation flag comes from the view style's UI config, and the two delegates
            // connect the factory methods above to the grid.
            Grid = new ScheduleGrid<ClassroomScheduleViewCell>(this.Solution,this.ViewStyleMng.UICfg.SectionsOrderIsColumn,
               new dlgNewBorderCell(this.GetNewBorderCell),
               new dlgNewScheduleCell(this.GetNewMatterCell));

            // The handler ignores sender and e, so calling it directly gives the new grid its
            // rectangle at once instead of waiting for the next resize.
            this.ClassroomScheduleGrid_Resize(null, null);
        }
        #endregion

        #region control event
        protected override void OnPaint(PaintEventArgs e)
        {
            // TorsaRen.Extend.Ex.DesignMode is checked alongside the control's own DesignMode. The
            // font is created on each paint and disposed by the using block.
            if (this.DesignMode || TorsaRen.Extend.Ex.DesignMode)
                using (Font font = new System.Drawing.Font("宋体", 12, System.Drawing.FontStyle.Regular))
                    e.Graphics.DrawString(this.Name, font, Brushes.Black, this.ClientRectangle, DrawComm.PrintTextFormat);
            base.OnPaint(e);
        }

        #endregion

        #region InitializeComponent

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resize is the only event wired here, and it keeps the grid filling the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClassroomScheduleViewGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = "ClassroomScheduleViewGrid";
            this.Size = new System.Drawing.Size(405, 264);
            this.Resize += new System.EventHandler(this.ClassroomScheduleGrid_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
