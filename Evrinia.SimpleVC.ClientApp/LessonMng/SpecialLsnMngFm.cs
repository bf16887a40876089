/*
 * Lists special lesson arrangements in a read-only grid and lets the user add, edit and delete
 * them. The constructor gives the query control its base-data provider. Load then builds Bind over
 * MainGrid and runs the first query. QueryUc_Query fetches lessons from LessonMng, filters them
 * and binds them as ViewLesson rows. Add and Edit open SpecialLsnEditFm modally, and its
 * AfterAddValue and AfterModityValue events patch Bind in place rather than re-querying. Delete
 * removes the selected rows from storage and then from the grid, and SetControlEnabled re-checks
 * the button states after selection changes and after most actions.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{

    /// <summary>
    ///     特殊课务安排窗体
    /// </summary>
    public class SpecialLsnMngFm : Form
    {

        private System.ComponentModel.IContainer components = null;
        protected ToolStrip MainTs;
        protected ToolStripButton AddTs;
        protected ToolStripButton EditTs;
        protected ToolStripButton DeleteTs;
        private DataGridView MainGrid;
        private CommonLsnQueryUc QueryUc;
        /// <summary>
        /// Holds the ViewLesson rows shown in MainGrid, with their selection and current row; every
        /// handler reads and updates the grid through it rather than through MainGrid directly.
        /// </summary>
        private IGridViewBind<ViewLesson> Bind;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.ContainerControl"/> and its
        /// child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to
        /// release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialLsnMngFm));
            this.MainTs = new System.Windows.Forms.ToolStrip();
            this.AddTs = new System.Windows.Forms.ToolStripButton();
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
            this.AddTs,
            this.EditTs,
            this.DeleteTs});
            this.MainTs.Location = new System.Drawing.Point(0, 120);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(632, 25);
            this.MainTs.TabIndex = 0;
            this.MainTs.Text = "toolStrip1";
            // 
            // AddTs
            // 
            this.AddTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddTs.Image = ((System.Drawing.Image)(resources.GetObject("AddTs.Image")));
            this.AddTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddTs.Name = "AddTs";
            this.AddTs.Size = new System.Drawing.Size(33, 22);
            this.AddTs.Text = "新增";
            this.AddTs.Click += new System.EventHandler(this.AddTs_Click);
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
            this.MainGrid.Location = new System.Drawing.Point(0, 145);
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.ReadOnly = true;
            this.MainGrid.RowTemplate.Height = 23;
            this.MainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MainGrid.Size = new System.Drawing.Size(632, 273);
            this.MainGrid.TabIndex = 1;
            this.MainGrid.SelectionChanged += new System.EventHandler(this.MainGrid_SelectionChanged);
            this.MainGrid.DoubleClick += new System.EventHandler(this.MainGrid_DoubleClick);
            // 
            // QueryUc
            // 
            this.QueryUc.BaseDataProvider = null;
            this.QueryUc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QueryUc.Dock = System.Windows.Forms.DockStyle.Top;
            this.QueryUc.Location = new System.Drawing.Point(0, 0);
            this.QueryUc.DefaultResults = 0;
            this.QueryUc.Name = "QueryUc";
            this.QueryUc.Padding = new System.Windows.Forms.Padding(1);
            this.QueryUc.QuerySleep = 500;
            this.QueryUc.Size = new System.Drawing.Size(632, 120);
            this.QueryUc.TabIndex = 0;
            this.QueryUc.Query += new System.EventHandler<TorsaRen.Framework.Criterion.WhereEventArgs>(this.QueryUc_Query);
            // 
            // SpecialLsnMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.MainGrid);
            this.Controls.Add(this.MainTs);
            this.Controls.Add(this.QueryUc);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "SpecialLsnMngFm";
            this.Text = "特殊课务安排--辅导课、合班课、多教师、多场地，各班不同课时";
            this.Load += new System.EventHandler(this.SpecialLsnMngFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        public SpecialLsnMngFm()
        {
            InitializeComponent();
            // The designer leaves BaseDataProvider null, so it must be set after
            // InitializeComponent and before any query runs.
            QueryUc.BaseDataProvider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
        }

        private void SpecialLsnMngFm_Load(object sender, EventArgs e)
        {
            // Bind is only created here, and SetControlEnabled and every handler dereference it.
            // QueryUc_Query writes into Bind, so the first DoQuery must come after this line.
            Bind = new GridViewBind<ViewLesson>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            QueryUc.DoQuery();
            SetControlEnabled();

            // Restores and keeps the form's size and position through ClientConfig; the instance
            // is not stored.
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        protected void SetControlEnabled()
        {
            // Editing needs exactly one selected row; deleting accepts one or more.
            EditTs.Enabled = Bind.IsOnlyOneSelect;
            DeleteTs.Enabled = Bind.HasSelected;
        }

        #region 事件处理程序
        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no current row is ignored, because EditTs_Click reads
            // Bind.Current.Value.
            if (Bind.Current == null) return;
            // Routes through EditTs, so a double-click takes the same path as pressing the Edit
            // button.
            EditTs.ControlClick();
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            // No Value is set, so the editor starts empty; both events are wired, and whichever
            // the dialog raises updates Bind in place without a new query.
            var fm = new SpecialLsnEditFm();
            fm.AfterAddValue += AfterAddValue;
            fm.AfterModityValue += AfterModityValue;
            fm.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here once
            // the dialog returns.
            fm.Dispose();

            SetControlEnabled();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var fm = new SpecialLsnEditFm();
            // Passes the current row's lesson to the editor; Bind.Current must be non-null here,
            // which MainGrid_DoubleClick checks before calling.
            fm.Value = Bind.Current.Value;
            fm.AfterAddValue += AfterAddValue;
            fm.AfterModityValue += AfterModityValue;
            fm.ShowDialog();
            fm.Dispose();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            var bindList = Bind.SelectedObjects;
            if (bindList == null || bindList.Count == 0) return;

            // The prompt shows the first item and appends "等" when several are selected, e.g.
            // three rows give "first item 等".
            if (!WinFmApp.Confirm("试图删除: " + bindList[0] + (bindList.Count > 1 ? "等" : null) + WinFmApp.ConfirmInfo)) return;

            // Rows are deleted from storage first. If one delete throws, Bind.Remove is not
            // reached and the grid keeps every row.
            foreach (var viewLesson in bindList) WinFmApp.ClientBizLogic.LessonMng.DeleteLesson(viewLesson.Value);
            Bind.Remove(bindList);

            SetControlEnabled();
        }

        private void AfterAddValue(object sender, EventArgs<EnVCLesson> e)
        {
            // Wraps the saved lesson with the shared base-data provider, in the same way
            // QueryUc_Query builds its rows, and appends it to the grid.
            Bind.Add(new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, e.Value));
        }

        private void AfterModityValue(object sender, EventArgs<EnVCLesson> e)
        {
            // Replaces the current row with a fresh view of the saved lesson.
            Bind.Current = new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, e.Value);
        }

        private void QueryUc_Query(object sender, TorsaRen.Framework.Criterion.WhereEventArgs e)
        {
            // Fetches the special lessons, narrows them with the criteria carried in e.Value, then
            // maps each one to a ViewLesson.
            var query = WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn();
            query = QueryUc.Filtrate(query, e.Value);

            var view = query.Select(x => new ViewLesson(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, x));
            // The second argument joins the current solution's name to a fixed suffix, so its
            // value differs between solutions.
            Bind.Binding(view.ToList(), WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");

            SetControlEnabled();
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, so the Edit and Delete buttons follow the rows the
            // user picks.
            SetControlEnabled();
        }
        #endregion
    }
}
