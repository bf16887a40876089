/*
 * Shows the current solution's special lesson arrangements in a grid and writes them to an Excel
 * file on request. Load binds the export data to the grid. The toolbar button asks for a save
 * path, passes the grid's bound data source to the export, and reports either the file name or the
 * failure text.
 */
namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    using Evrinia.SimpleVC.Model;
    using TorsaRen.ExcelImportExport;
    using TorsaRen.Extend;
    using TorsaRen.Extend.ControlEx;
    using TorsaRen.Framework;
    using TorsaRen.Framework.GridBind;
    using TorsaRen.Framework.GridBind.WinForm;

    /// <summary>
    /// Read-only grid of the current solution's special lesson arrangements, with export to an
    /// Excel file.
    /// </summary>
    public class SpecialLsnExportFm : Form
    {
        private DataGridView NowDataGrid;
        private ToolStrip toolStrip1;
        private ToolStripButton ExportTs;
        /// <summary>
        /// Typed to EtpSpecialLsn, the same element type the export call uses, so the exported rows
        /// are the rows the grid shows.
        /// </summary>
        private IGridViewBind<EtpSpecialLsn> NowDataBind;
        private IContainer components = null;

        /// <summary>
        /// The components null check matters because InitializeComponent never creates that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpecialLsnExportFm));
            this.NowDataGrid = new DataGridView();
            this.toolStrip1 = new ToolStrip();
            this.ExportTs = new ToolStripButton();
            ((ISupportInitialize)(this.NowDataGrid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.NowDataGrid.AllowUserToAddRows = false;
            this.NowDataGrid.AllowUserToDeleteRows = false;
            this.NowDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.NowDataGrid.Dock = DockStyle.Fill;
            this.NowDataGrid.Location = new Point(0, 0x19);
            this.NowDataGrid.Name = "NowDataGrid";
            this.NowDataGrid.ReadOnly = true;
            this.NowDataGrid.RowTemplate.Height = 0x17;
            this.NowDataGrid.Size = new Size(0x278, 0x1ac);
            this.NowDataGrid.TabIndex = 0;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.ExportTs });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x278, 0x19);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.ExportTs.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ExportTs.Image = (Image)resources.GetObject("ExportTs.Image");
            this.ExportTs.ImageTransparentColor = Color.Magenta;
            this.ExportTs.Name = "ExportTs";
            this.ExportTs.Size = new Size(0x3f, 0x16);
            this.ExportTs.Text = "导出Excel";
            this.ExportTs.Click += new EventHandler(this.ExportTs_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x278, 0x1c5);
            base.Controls.Add(this.NowDataGrid);
            base.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(640, 480);
            base.Name = "SpecialLsnExportFm";
            this.Text = "特殊课务导出";
            base.Load += new EventHandler(this.SpecialLsnExportFm_Load);
            ((ISupportInitialize)(this.NowDataGrid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Builds the controls only; no data is loaded until the Load event.
        /// </summary>
        public SpecialLsnExportFm()
        {
            this.InitializeComponent();
        }

        private void SpecialLsnExportFm_Load(object sender, EventArgs e)
        {
            // The binding is made in Load, and ExportTs_Click reads NowDataBind.DataSource, so
            // export relies on Load having run.
            NowDataBind = WinFmApp.BindGridView.Bind<EtpSpecialLsn>(WinFmApp.UserConfig, NowDataGrid);

            // This needs a signed-in session with a current solution. The name given here matches
            // the default export file name.
            NowDataBind.Binding(SpecialLsnImportExportMng.BuildExportData(), WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }
        private void ExportTs_Click(object sender, EventArgs e)
        {
            // The xls entry comes first in the filter, so it is the default file type offered.
            string fileName = ExIO.GetSaveFileName ("xls files(*.xls)|*.xls|All files(*.*)|*.*", WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");
            // A null or empty name ends the export without writing anything.
            if (string.IsNullOrEmpty(fileName)) return;

            var ret = WinFmApp.ExcelImportExport.ExportPlane<EtpSpecialLsn>(fileName, this.NowDataBind.DataSource);
            // Key is true on success. On failure Text holds the reason.
            if (ret.Key)
                ExUI.ShowInfo("导出特殊课务安排到文件：" + fileName);
            else
                ExUI.ShowErrInfo("导出特殊课务安排失败，信息：" + ret.Text);
        }
    }
}
