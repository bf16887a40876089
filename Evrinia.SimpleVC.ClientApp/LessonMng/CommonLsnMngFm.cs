/*
 * A window for listing, filtering, adding, editing and deleting special lessons, both single-class
 * lessons and combined lessons. On load it creates the grid binding and runs a first query. Each
 * query fetches the lesson list, filters it on the client, wraps each entity in a ViewLesson and
 * rebinds the grid. The add and edit dialogs report saved lessons back through AfterAddValue and
 * AfterModityValue, which update the binding in place. Button states follow the grid selection
 * through SetControlEnabled, and every handler relies on Bind having been created in the Load
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    public class CommonLsnMngFm : Form
    {
        private IContainer components = null; // 必需的设计器变量。

        public CommonLsnMngFm()
        {
            InitializeComponent();
            // The provider is set after InitializeComponent because the designer sets it to null.
            QueryUc.BaseDataProvider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #region ui
        protected ToolStrip MainTs;
        protected ToolStripButton AddStandardTs;
        protected ToolStripButton EditTs;
        protected ToolStripButton DeleteTs;
        private DataGridView MainGrid;
        private CommonLsnQueryUc QueryUc;
        private ToolStripButton AddAssemblageTs;
        private ToolStripSeparator toolStripSeparator1;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommonLsnMngFm));
            this.MainTs = new System.Windows.Forms.ToolStrip();
            this.AddStandardTs = new System.Windows.Forms.ToolStripButton();
            this.AddAssemblageTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.EditTs = new System.Windows.Forms.ToolStripButton();
            this.DeleteTs = new System.Windows.Forms.ToolStripButton();
            this.MainGrid = new System.Windows.Forms.DataGridView();
            this.QueryUc = new Evrinia.SimpleVC.Drawing.CommonLsnQueryUc();
            this.MainTs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddStandardTs,
            this.AddAssemblageTs,
            this.toolStripSeparator1,
            this.EditTs,
            this.DeleteTs});
            this.MainTs.Location = new System.Drawing.Point(0, 86);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(632, 25);
            this.MainTs.TabIndex = 0;
            this.MainTs.Text = "toolStrip1";
            // 
            // AddStandardTs
            // 
            this.AddStandardTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddStandardTs.Image = ((System.Drawing.Image)(resources.GetObject("AddStandardTs.Image")));
            this.AddStandardTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddStandardTs.Name = "AddStandardTs";
            this.AddStandardTs.Size = new System.Drawing.Size(93, 22);
            this.AddStandardTs.Text = "新增班级特殊课";
            this.AddStandardTs.ToolTipText = "一个班级一个教师";
            this.AddStandardTs.Click += new System.EventHandler(this.AddStandardTs_Click);
            // 
            // AddAssemblageTs
            // 
            this.AddAssemblageTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddAssemblageTs.Image = ((System.Drawing.Image)(resources.GetObject("AddAssemblageTs.Image")));
            this.AddAssemblageTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddAssemblageTs.Name = "AddAssemblageTs";
            this.AddAssemblageTs.Size = new System.Drawing.Size(69, 22);
            this.AddAssemblageTs.Text = "新增组合课";
            this.AddAssemblageTs.ToolTipText = "多班级、多教师、多场地";
            this.AddAssemblageTs.Click += new System.EventHandler(this.AddAssemblageTs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // EditTs
            // 
            this.EditTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.EditTs.Image = ((System.Drawing.Image)(resources.GetObject("EditTs.Image")));
            this.EditTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditTs.Name = "EditTs";
            this.EditTs.Size = new System.Drawing.Size(33, 22);
            this.EditTs.Text = "编辑";
            this.EditTs.Click += new System.EventHandler(this.EditTs_Click);
            // 
            // DeleteTs
            // 
            this.DeleteTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DeleteTs.Image = ((System.Drawing.Image)(resources.GetObject("DeleteTs.Image")));
            this.DeleteTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteTs.Name = "DeleteTs";
            this.DeleteTs.Size = new System.Drawing.Size(33, 22);
            this.DeleteTs.Text = "删除";
            this.DeleteTs.Click += new System.EventHandler(this.DeleteTs_Click);
            // 
            // MainGrid
            // 
            this.MainGrid.AllowUserToAddRows = false;
            this.MainGrid.AllowUserToDeleteRows = false;
            this.MainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGrid.Location = new System.Drawing.Point(0, 111);
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.ReadOnly = true;
            this.MainGrid.RowTemplate.Height = 23;
            this.MainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MainGrid.Size = new System.Drawing.Size(632, 307);
            this.MainGrid.TabIndex = 1;
            this.MainGrid.SelectionChanged += new System.EventHandler(this.MainGrid_SelectionChanged);
            this.MainGrid.DoubleClick += new System.EventHandler(this.MainGrid_DoubleClick);
            // 
            // QueryUc
            // 
            this.QueryUc.BaseDataProvider = null;
            this.QueryUc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QueryUc.DefaultResults = 0;
            this.QueryUc.Dock = System.Windows.Forms.DockStyle.Top;
            this.QueryUc.Location = new System.Drawing.Point(0, 0);
            this.QueryUc.Name = "QueryUc";
            this.QueryUc.Padding = new System.Windows.Forms.Padding(1);
            this.QueryUc.QuerySleep = 500;
            this.QueryUc.Size = new System.Drawing.Size(632, 86);
            this.QueryUc.TabIndex = 0;
            this.QueryUc.Query += new System.EventHandler<TorsaRen.Framework.Criterion.WhereEventArgs>(this.QueryUc_Query);
            // 
            // CommonLsnMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.MainGrid);
            this.Controls.Add(this.MainTs);
            this.Controls.Add(this.QueryUc);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "CommonLsnMngFm";
            this.Text = "特殊课务安排--班级特殊课、组合课";
            this.Load += new System.EventHandler(this.CommonLessonMngFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Wraps MainGrid and holds its ViewLesson rows, current row and selection; it is null
        /// until the Load handler runs.
        /// </summary>
        private IGridViewBind<ViewLesson> Bind;

        private void CommonLessonMngFm_Load(object sender, EventArgs e)
        {
            Bind = new GridViewBind<ViewLesson>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel, 0, null);
            // Bind must exist before the first query, because QueryUc_Query binds the results into
            // it.
            QueryUc.DoQuery();
            SetControlEnabled();
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        /// <summary>
        /// Editing needs exactly one selected row, while deleting accepts one or more, so the two
        /// buttons can differ when several rows are selected.
        /// </summary>
        protected void SetControlEnabled()
        {
            EditTs.Enabled = Bind.IsOnlyOneSelect;
            DeleteTs.Enabled = Bind.HasSelected;
        }

        /// <summary>
        /// Routing through EditTs makes a double-click and the Edit button share one code path.
        /// </summary>
        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            if (Bind.Current == null) return;
            ExWinFm.ControlClick(EditTs);
        }

        /// <summary>
        /// No Value is set before showing, so the combined-lesson editor opens as a new entry; both
        /// callbacks are subscribed because the dialog may raise either.
        /// </summary>
        private void AddAssemblageTs_Click(object sender, EventArgs e)
        {
            var fm = new CommonLsnEditFm_Assemblage();
            fm.AfterAddValue += AfterAddValue;
            fm.AfterModityValue += AfterModityValue;
            fm.ShowDialog();
            // The add dialogs may change the rows and selection, so the button state is refreshed
            // after they close.
            SetControlEnabled();
        }

        private void AddStandardTs_Click(object sender, EventArgs e)
        {
            var fm = new CommonLsnEditFm_Standar();
            fm.AfterAddValue += AfterAddValue;
            fm.AfterModityValue += AfterModityValue;
            fm.ShowDialog();
            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            // Bind.Current is read without a null check; EditTs is enabled only when exactly one
            // row is selected, and a double-click returns early when nothing is current.
            var v = Bind.Current.Value;
            // A kind other than 标准 or 组合 opens no editor.
            if (v.CombinedKind == LessonCombinedKind.Standard)
            {
                // Setting Value before ShowDialog is what turns the standard editor from adding
                // into editing the current lesson.
                var fm = new CommonLsnEditFm_Standar();
                fm.Value = Bind.Current.Value;
                fm.AfterAddValue += AfterAddValue;
                fm.AfterModityValue += AfterModityValue;
                fm.ShowDialog();
            }
            else if (v.CombinedKind == LessonCombinedKind.Assemblage)
            {
                var fm = new CommonLsnEditFm_Assemblage();
                fm.Value = Bind.Current.Value;
                fm.AfterAddValue += AfterAddValue;
                fm.AfterModityValue += AfterModityValue;
                fm.ShowDialog();
            }
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            // All selected rows are taken, not only the current one.
            var sel = Bind.SelectedObjects;
            if (sel == null || sel.Count == 0) return;
            // Only the first selected lesson is named in the prompt; "等" is appended when more
            // than one is selected. Cancelling leaves both the store and the grid untouched.
            if (!WinFmApp.Confirm("试图删除: " + sel[0] + (sel.Count > 1 ? "等" : null) + WinFmApp.ConfirmInfo)) return;
            // Each lesson is deleted from the store before the grid rows are removed, so the grid
            // never drops a row that was not deleted.
            foreach (var item in sel) WinFmApp.ClientBizLogic.LessonMng.DeleteLesson(item.Value);
            // If DeleteLesson throws partway, the loop stops here: lessons already processed stay
            // deleted in the store, but their rows remain in the grid.
            Bind.Remove(sel);
            SetControlEnabled();
        }

        /// <summary>
        /// A newly saved lesson is appended to the grid without re-running the query, so it appears
        /// even if it does not match the current filter.
        /// </summary>
        private void AfterAddValue(object sender, EventArgs<EnVCLesson> e)
        {
            Bind.Add(new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, e.Value));
        }

        private void AfterModityValue(object sender, EventArgs<EnVCLesson> e)
        {
            // An edit replaces the current row in place with a fresh ViewLesson built from the
            // saved entity, so the edited row must still be current when the editor raises this.
            Bind.Current = new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, e.Value);
        }

        /// <summary>
        /// Every query reloads the full list and rebinds it, replacing all rows;
        /// selection-dependent buttons are then recomputed.
        /// </summary>
        private void QueryUc_Query(object sender, WhereEventArgs e)
        {
            IEnumerable<EnVCLesson> list = WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn();
            // The filter from the query control is applied on the client to the full
            // special-lesson list.
            list = QueryUc.Filtrate(list, e.Value);
            // The projection is materialised into a list so that the binding receives a concrete
            // collection of ViewLesson rows.
            var listBind = SGLinq.ToList(SGLinq.Select(list, (EnVCLesson x) => new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, x)));
            // The binding name comes from the current solution, so each solution gets its own grid
            // layout key.
            Bind.Binding(listBind, WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");
            SetControlEnabled();
        }

        /// <summary>
        /// Keeps the Edit and Delete buttons in step with whatever the user selects.
        /// </summary>
        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }
    }
}
