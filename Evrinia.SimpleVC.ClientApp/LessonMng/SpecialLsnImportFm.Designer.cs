using Evrinia.SimpleVC.ClientApp;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class SpecialLsnImportFm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialLsnImportFm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.IsOverrideLikeCb = new System.Windows.Forms.CheckBox();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.PreviousBtn = new System.Windows.Forms.Button();
            this.NextBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.LoadDataPanel = new System.Windows.Forms.Panel();
            this.LoadDataGrid = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.LoadDataTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportDataTs = new System.Windows.Forms.ToolStripButton();
            this.ExportTempletTs = new System.Windows.Forms.ToolStripButton();
            this.ImportPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckedDataGrid = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ImportBaseDataGrid = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.LoadDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDataGrid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.ImportPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CheckedDataGrid)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImportBaseDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.IsOverrideLikeCb);
            this.panel1.Controls.Add(this.ImportBtn);
            this.panel1.Controls.Add(this.PreviousBtn);
            this.panel1.Controls.Add(this.NextBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 370);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 53);
            this.panel1.TabIndex = 0;
            // 
            // IsOverrideLikeCb
            // 
            this.IsOverrideLikeCb.AutoSize = true;
            this.IsOverrideLikeCb.Location = new System.Drawing.Point(12, 23);
            this.IsOverrideLikeCb.Name = "IsOverrideLikeCb";
            this.IsOverrideLikeCb.Size = new System.Drawing.Size(216, 16);
            this.IsOverrideLikeCb.TabIndex = 3;
            this.IsOverrideLikeCb.Text = "同班级、同科目、同课务类型的覆盖";
            this.IsOverrideLikeCb.UseVisualStyleBackColor = true;
            this.IsOverrideLikeCb.Visible = false;
            // 
            // ImportBtn
            // 
            this.ImportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportBtn.Location = new System.Drawing.Point(409, 20);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(75, 21);
            this.ImportBtn.TabIndex = 6;
            this.ImportBtn.Text = "导入";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // PreviousBtn
            // 
            this.PreviousBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviousBtn.Location = new System.Drawing.Point(235, 20);
            this.PreviousBtn.Name = "PreviousBtn";
            this.PreviousBtn.Size = new System.Drawing.Size(75, 21);
            this.PreviousBtn.TabIndex = 4;
            this.PreviousBtn.Text = "上一步";
            this.PreviousBtn.UseVisualStyleBackColor = true;
            this.PreviousBtn.Click += new System.EventHandler(this.PreviousBtn_Click);
            // 
            // NextBtn
            // 
            this.NextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NextBtn.Location = new System.Drawing.Point(322, 20);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(75, 21);
            this.NextBtn.TabIndex = 5;
            this.NextBtn.Text = "下一步";
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(496, 20);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 21);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // LoadDataPanel
            // 
            this.LoadDataPanel.Controls.Add(this.LoadDataGrid);
            this.LoadDataPanel.Controls.Add(this.toolStrip2);
            this.LoadDataPanel.Location = new System.Drawing.Point(23, 46);
            this.LoadDataPanel.Name = "LoadDataPanel";
            this.LoadDataPanel.Size = new System.Drawing.Size(534, 318);
            this.LoadDataPanel.TabIndex = 2;
            // 
            // LoadDataGrid
            // 
            this.LoadDataGrid.AllowUserToAddRows = false;
            this.LoadDataGrid.AllowUserToDeleteRows = false;
            this.LoadDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LoadDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadDataGrid.Location = new System.Drawing.Point(0, 25);
            this.LoadDataGrid.Name = "LoadDataGrid";
            this.LoadDataGrid.ReadOnly = true;
            this.LoadDataGrid.RowTemplate.Height = 23;
            this.LoadDataGrid.Size = new System.Drawing.Size(534, 293);
            this.LoadDataGrid.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadDataTs,
            this.toolStripSeparator2,
            this.ExportDataTs,
            this.ExportTempletTs});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(534, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // LoadDataTs
            // 
            this.LoadDataTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LoadDataTs.Image = ((System.Drawing.Image)(resources.GetObject("LoadDataTs.Image")));
            this.LoadDataTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LoadDataTs.Name = "LoadDataTs";
            this.LoadDataTs.Size = new System.Drawing.Size(57, 22);
            this.LoadDataTs.Text = "装载文件";
            this.LoadDataTs.Click += new System.EventHandler(this.LoadDataTs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ExportDataTs
            // 
            this.ExportDataTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportDataTs.Image = ((System.Drawing.Image)(resources.GetObject("ExportDataTs.Image")));
            this.ExportDataTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportDataTs.Name = "ExportDataTs";
            this.ExportDataTs.Size = new System.Drawing.Size(81, 22);
            this.ExportDataTs.Text = "导出当前数据";
            this.ExportDataTs.Click += new System.EventHandler(this.ExportDataTs_Click);
            // 
            // ExportTempletTs
            // 
            this.ExportTempletTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportTempletTs.Image = ((System.Drawing.Image)(resources.GetObject("ExportTempletTs.Image")));
            this.ExportTempletTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportTempletTs.Name = "ExportTempletTs";
            this.ExportTempletTs.Size = new System.Drawing.Size(117, 22);
            this.ExportTempletTs.Text = "导出空白的模版文件";
            this.ExportTempletTs.Click += new System.EventHandler(this.ExportTempletTs_Click);
            this.ExportTempletTs.DisplayStyleChanged += new System.EventHandler(this.ExportTempletTs_Click);
            // 
            // ImportPanel
            // 
            this.ImportPanel.Controls.Add(this.splitContainer1);
            this.ImportPanel.Location = new System.Drawing.Point(86, 11);
            this.ImportPanel.Name = "ImportPanel";
            this.ImportPanel.Size = new System.Drawing.Size(534, 318);
            this.ImportPanel.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(534, 318);
            this.splitContainer1.SplitterDistance = 326;
            this.splitContainer1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CheckedDataGrid);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 318);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据检查结果";
            // 
            // CheckedDataGrid
            // 
            this.CheckedDataGrid.AllowUserToAddRows = false;
            this.CheckedDataGrid.AllowUserToDeleteRows = false;
            this.CheckedDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CheckedDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheckedDataGrid.Location = new System.Drawing.Point(3, 17);
            this.CheckedDataGrid.Name = "CheckedDataGrid";
            this.CheckedDataGrid.ReadOnly = true;
            this.CheckedDataGrid.RowTemplate.Height = 23;
            this.CheckedDataGrid.Size = new System.Drawing.Size(320, 298);
            this.CheckedDataGrid.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ImportBaseDataGrid);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(204, 318);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "新增基础数据";
            // 
            // ImportBaseDataGrid
            // 
            this.ImportBaseDataGrid.AllowUserToAddRows = false;
            this.ImportBaseDataGrid.AllowUserToDeleteRows = false;
            this.ImportBaseDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ImportBaseDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportBaseDataGrid.Location = new System.Drawing.Point(3, 17);
            this.ImportBaseDataGrid.Name = "ImportBaseDataGrid";
            this.ImportBaseDataGrid.ReadOnly = true;
            this.ImportBaseDataGrid.RowTemplate.Height = 23;
            this.ImportBaseDataGrid.Size = new System.Drawing.Size(198, 298);
            this.ImportBaseDataGrid.TabIndex = 2;
            // 
            // SpecialLsnImportFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 423);
            this.Controls.Add(this.LoadDataPanel);
            this.Controls.Add(this.ImportPanel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(607, 450);
            this.Name = "SpecialLsnImportFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "特殊课务安排的导入";
            this.Load += new System.EventHandler(this.SpecialLsnImportFm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.LoadDataPanel.ResumeLayout(false);
            this.LoadDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDataGrid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ImportPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CheckedDataGrid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImportBaseDataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button PreviousBtn;
        private System.Windows.Forms.Button NextBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Panel LoadDataPanel;
        private System.Windows.Forms.Panel ImportPanel;
        private System.Windows.Forms.DataGridView LoadDataGrid;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView CheckedDataGrid;
        private System.Windows.Forms.DataGridView ImportBaseDataGrid;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton LoadDataTs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ExportDataTs;
        private System.Windows.Forms.ToolStripButton ExportTempletTs;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.CheckBox IsOverrideLikeCb;
    }
}
