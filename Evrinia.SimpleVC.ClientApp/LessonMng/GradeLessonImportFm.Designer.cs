namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class GradeLessonImportFm
    {
        private System.Windows.Forms.Panel LoadDataPanel;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView GradeCorseActCountGrid;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView SquadCorseTeacherGrid;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton LoadDataTs;
        private System.Windows.Forms.ToolStripButton ExportTempletTs;
        private System.Windows.Forms.TextBox InfoTb;

        private System.Windows.Forms.Panel ImportPanel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView GradeCorseActCountCheckGrid;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView SquadCorseTeacherCheckGrid;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView ImportBaseDataGrid;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.Button PreviousBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button NextBtn;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ImportHelpTs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ExportDataTs;
        private System.Windows.Forms.Panel panel1;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradeLessonImportFm));
            this.LoadDataPanel = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.GradeCorseActCountGrid = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SquadCorseTeacherGrid = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.LoadDataTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportDataTs = new System.Windows.Forms.ToolStripButton();
            this.ExportTempletTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ImportHelpTs = new System.Windows.Forms.ToolStripButton();
            this.InfoTb = new System.Windows.Forms.TextBox();
            this.ImportPanel = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.GradeCorseActCountCheckGrid = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.SquadCorseTeacherCheckGrid = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ImportBaseDataGrid = new System.Windows.Forms.DataGridView();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.PreviousBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.NextBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LoadDataPanel.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GradeCorseActCountGrid)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SquadCorseTeacherGrid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.ImportPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GradeCorseActCountCheckGrid)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SquadCorseTeacherCheckGrid)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImportBaseDataGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoadDataPanel
            // 
            this.LoadDataPanel.Controls.Add(this.splitContainer3);
            this.LoadDataPanel.Controls.Add(this.toolStrip2);
            this.LoadDataPanel.Controls.Add(this.InfoTb);
            this.LoadDataPanel.Location = new System.Drawing.Point(12, 76);
            this.LoadDataPanel.Name = "LoadDataPanel";
            this.LoadDataPanel.Size = new System.Drawing.Size(534, 318);
            this.LoadDataPanel.TabIndex = 9;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 25);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer3.Size = new System.Drawing.Size(534, 241);
            this.splitContainer3.SplitterDistance = 92;
            this.splitContainer3.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GradeCorseActCountGrid);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(534, 92);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "年级科目课时";
            // 
            // GradeCorseActCountGrid
            // 
            this.GradeCorseActCountGrid.AllowUserToAddRows = false;
            this.GradeCorseActCountGrid.AllowUserToDeleteRows = false;
            this.GradeCorseActCountGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GradeCorseActCountGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GradeCorseActCountGrid.Location = new System.Drawing.Point(3, 17);
            this.GradeCorseActCountGrid.Name = "GradeCorseActCountGrid";
            this.GradeCorseActCountGrid.ReadOnly = true;
            this.GradeCorseActCountGrid.RowTemplate.Height = 23;
            this.GradeCorseActCountGrid.Size = new System.Drawing.Size(528, 72);
            this.GradeCorseActCountGrid.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.SquadCorseTeacherGrid);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(534, 145);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "班级科目授课教师";
            // 
            // SquadCorseTeacherGrid
            // 
            this.SquadCorseTeacherGrid.AllowUserToAddRows = false;
            this.SquadCorseTeacherGrid.AllowUserToDeleteRows = false;
            this.SquadCorseTeacherGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadCorseTeacherGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadCorseTeacherGrid.Location = new System.Drawing.Point(3, 17);
            this.SquadCorseTeacherGrid.Name = "SquadCorseTeacherGrid";
            this.SquadCorseTeacherGrid.ReadOnly = true;
            this.SquadCorseTeacherGrid.RowTemplate.Height = 23;
            this.SquadCorseTeacherGrid.Size = new System.Drawing.Size(528, 125);
            this.SquadCorseTeacherGrid.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadDataTs,
            this.toolStripSeparator2,
            this.ExportDataTs,
            this.ExportTempletTs,
            this.toolStripSeparator1,
            this.ImportHelpTs});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(534, 25);
            this.toolStrip2.TabIndex = 0;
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
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ImportHelpTs
            // 
            this.ImportHelpTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ImportHelpTs.Image = ((System.Drawing.Image)(resources.GetObject("ImportHelpTs.Image")));
            this.ImportHelpTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ImportHelpTs.Name = "ImportHelpTs";
            this.ImportHelpTs.Size = new System.Drawing.Size(105, 22);
            this.ImportHelpTs.Text = "数据文件格式说明";
            this.ImportHelpTs.Click += new System.EventHandler(this.ImportHelpTs_Click);
            // 
            // InfoTb
            // 
            this.InfoTb.BackColor = System.Drawing.SystemColors.Control;
            this.InfoTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoTb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InfoTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InfoTb.ForeColor = System.Drawing.Color.Blue;
            this.InfoTb.Location = new System.Drawing.Point(0, 266);
            this.InfoTb.Multiline = true;
            this.InfoTb.Name = "InfoTb";
            this.InfoTb.ReadOnly = true;
            this.InfoTb.Size = new System.Drawing.Size(534, 52);
            this.InfoTb.TabIndex = 0;
            this.InfoTb.TabStop = false;
            this.InfoTb.Text = "先点“导出模版文件”\r\n根据模版文件的格式编辑好课务安排的Excel(格式很简单，注意有两个sheet)，导入会自动创建基础数据，不需要先去维护年级、班级、科目、教师等";
            // 
            // ImportPanel
            // 
            this.ImportPanel.Controls.Add(this.splitContainer1);
            this.ImportPanel.Location = new System.Drawing.Point(152, 24);
            this.ImportPanel.Name = "ImportPanel";
            this.ImportPanel.Size = new System.Drawing.Size(534, 318);
            this.ImportPanel.TabIndex = 10;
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
            this.groupBox1.Controls.Add(this.splitContainer2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 318);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据检查结果";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 17);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer2.Size = new System.Drawing.Size(320, 298);
            this.splitContainer2.SplitterDistance = 113;
            this.splitContainer2.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.GradeCorseActCountCheckGrid);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(320, 113);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "年级科目课时";
            // 
            // GradeCorseActCountCheckGrid
            // 
            this.GradeCorseActCountCheckGrid.AllowUserToAddRows = false;
            this.GradeCorseActCountCheckGrid.AllowUserToDeleteRows = false;
            this.GradeCorseActCountCheckGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GradeCorseActCountCheckGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GradeCorseActCountCheckGrid.Location = new System.Drawing.Point(3, 17);
            this.GradeCorseActCountCheckGrid.Name = "GradeCorseActCountCheckGrid";
            this.GradeCorseActCountCheckGrid.ReadOnly = true;
            this.GradeCorseActCountCheckGrid.RowTemplate.Height = 23;
            this.GradeCorseActCountCheckGrid.Size = new System.Drawing.Size(314, 93);
            this.GradeCorseActCountCheckGrid.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.SquadCorseTeacherCheckGrid);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(320, 181);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "班级科目授课教师";
            // 
            // SquadCorseTeacherCheckGrid
            // 
            this.SquadCorseTeacherCheckGrid.AllowUserToAddRows = false;
            this.SquadCorseTeacherCheckGrid.AllowUserToDeleteRows = false;
            this.SquadCorseTeacherCheckGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadCorseTeacherCheckGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadCorseTeacherCheckGrid.Location = new System.Drawing.Point(3, 17);
            this.SquadCorseTeacherCheckGrid.Name = "SquadCorseTeacherCheckGrid";
            this.SquadCorseTeacherCheckGrid.ReadOnly = true;
            this.SquadCorseTeacherCheckGrid.RowTemplate.Height = 23;
            this.SquadCorseTeacherCheckGrid.Size = new System.Drawing.Size(314, 161);
            this.SquadCorseTeacherCheckGrid.TabIndex = 3;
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
            this.ImportBaseDataGrid.TabIndex = 4;
            // 
            // ImportBtn
            // 
            this.ImportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportBtn.Location = new System.Drawing.Point(414, 20);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(75, 21);
            this.ImportBtn.TabIndex = 7;
            this.ImportBtn.Text = "导入";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // PreviousBtn
            // 
            this.PreviousBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviousBtn.Location = new System.Drawing.Point(226, 20);
            this.PreviousBtn.Name = "PreviousBtn";
            this.PreviousBtn.Size = new System.Drawing.Size(75, 21);
            this.PreviousBtn.TabIndex = 5;
            this.PreviousBtn.Text = "上一步";
            this.PreviousBtn.UseVisualStyleBackColor = true;
            this.PreviousBtn.Click += new System.EventHandler(this.PreviousBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(508, 20);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 21);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // NextBtn
            // 
            this.NextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NextBtn.Location = new System.Drawing.Point(320, 20);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(75, 21);
            this.NextBtn.TabIndex = 6;
            this.NextBtn.Text = "下一步";
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ImportBtn);
            this.panel1.Controls.Add(this.PreviousBtn);
            this.panel1.Controls.Add(this.NextBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 400);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 53);
            this.panel1.TabIndex = 8;
            // 
            // GradeLessonImportFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.ImportPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.LoadDataPanel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "GradeLessonImportFm";
            this.Text = "年级课务安排导入";
            this.Load += new System.EventHandler(this.LessonImportFm_Load);
            this.LoadDataPanel.ResumeLayout(false);
            this.LoadDataPanel.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GradeCorseActCountGrid)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SquadCorseTeacherGrid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ImportPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GradeCorseActCountCheckGrid)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SquadCorseTeacherCheckGrid)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImportBaseDataGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
