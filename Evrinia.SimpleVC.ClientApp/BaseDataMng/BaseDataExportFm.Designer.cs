namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    partial class BaseDataExportFm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDataExportFm));
            this.MainTs = new System.Windows.Forms.ToolStrip();
            this.ExportTs = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SquadTp = new System.Windows.Forms.TabPage();
            this.SquadGrid = new System.Windows.Forms.DataGridView();
            this.TeacherTp = new System.Windows.Forms.TabPage();
            this.TeacherGrid = new System.Windows.Forms.DataGridView();
            this.CourseTp = new System.Windows.Forms.TabPage();
            this.CourseGrid = new System.Windows.Forms.DataGridView();
            this.ClassroomTp = new System.Windows.Forms.TabPage();
            this.ClassroomGrid = new System.Windows.Forms.DataGridView();
            this.MainTs.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SquadTp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SquadGrid)).BeginInit();
            this.TeacherTp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeacherGrid)).BeginInit();
            this.CourseTp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CourseGrid)).BeginInit();
            this.ClassroomTp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ClassroomGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportTs});
            this.MainTs.Location = new System.Drawing.Point(0, 0);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(632, 25);
            this.MainTs.TabIndex = 0;
            this.MainTs.Text = "toolStrip1";
            // 
            // ExportTs
            // 
            this.ExportTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportTs.Image = ((System.Drawing.Image)(resources.GetObject("ExportTs.Image")));
            this.ExportTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportTs.Name = "ExportTs";
            this.ExportTs.Size = new System.Drawing.Size(63, 22);
            this.ExportTs.Text = "导出Excel";
            this.ExportTs.Click += new System.EventHandler(this.ExportTs_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.SquadTp);
            this.tabControl1.Controls.Add(this.TeacherTp);
            this.tabControl1.Controls.Add(this.CourseTp);
            this.tabControl1.Controls.Add(this.ClassroomTp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 428);
            this.tabControl1.TabIndex = 16;
            // 
            // SquadTp
            // 
            this.SquadTp.Controls.Add(this.SquadGrid);
            this.SquadTp.Location = new System.Drawing.Point(4, 21);
            this.SquadTp.Name = "SquadTp";
            this.SquadTp.Padding = new System.Windows.Forms.Padding(3);
            this.SquadTp.Size = new System.Drawing.Size(624, 403);
            this.SquadTp.TabIndex = 0;
            this.SquadTp.Text = "班级";
            this.SquadTp.UseVisualStyleBackColor = true;
            // 
            // SquadGrid
            // 
            this.SquadGrid.AllowUserToAddRows = false;
            this.SquadGrid.AllowUserToDeleteRows = false;
            this.SquadGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadGrid.Location = new System.Drawing.Point(3, 3);
            this.SquadGrid.Name = "SquadGrid";
            this.SquadGrid.ReadOnly = true;
            this.SquadGrid.RowTemplate.Height = 23;
            this.SquadGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SquadGrid.Size = new System.Drawing.Size(618, 397);
            this.SquadGrid.TabIndex = 1;
            // 
            // TeacherTp
            // 
            this.TeacherTp.Controls.Add(this.TeacherGrid);
            this.TeacherTp.Location = new System.Drawing.Point(4, 21);
            this.TeacherTp.Name = "TeacherTp";
            this.TeacherTp.Padding = new System.Windows.Forms.Padding(3);
            this.TeacherTp.Size = new System.Drawing.Size(624, 403);
            this.TeacherTp.TabIndex = 1;
            this.TeacherTp.Text = "教师";
            this.TeacherTp.UseVisualStyleBackColor = true;
            // 
            // TeacherGrid
            // 
            this.TeacherGrid.AllowUserToAddRows = false;
            this.TeacherGrid.AllowUserToDeleteRows = false;
            this.TeacherGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TeacherGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TeacherGrid.Location = new System.Drawing.Point(3, 3);
            this.TeacherGrid.Name = "TeacherGrid";
            this.TeacherGrid.ReadOnly = true;
            this.TeacherGrid.RowTemplate.Height = 23;
            this.TeacherGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TeacherGrid.Size = new System.Drawing.Size(618, 397);
            this.TeacherGrid.TabIndex = 2;
            // 
            // CourseTp
            // 
            this.CourseTp.Controls.Add(this.CourseGrid);
            this.CourseTp.Location = new System.Drawing.Point(4, 21);
            this.CourseTp.Name = "CourseTp";
            this.CourseTp.Padding = new System.Windows.Forms.Padding(3);
            this.CourseTp.Size = new System.Drawing.Size(624, 403);
            this.CourseTp.TabIndex = 2;
            this.CourseTp.Text = "科目";
            this.CourseTp.UseVisualStyleBackColor = true;
            // 
            // CourseGrid
            // 
            this.CourseGrid.AllowUserToAddRows = false;
            this.CourseGrid.AllowUserToDeleteRows = false;
            this.CourseGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CourseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CourseGrid.Location = new System.Drawing.Point(3, 3);
            this.CourseGrid.Name = "CourseGrid";
            this.CourseGrid.ReadOnly = true;
            this.CourseGrid.RowTemplate.Height = 23;
            this.CourseGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CourseGrid.Size = new System.Drawing.Size(618, 397);
            this.CourseGrid.TabIndex = 3;
            // 
            // ClassroomTp
            // 
            this.ClassroomTp.Controls.Add(this.ClassroomGrid);
            this.ClassroomTp.Location = new System.Drawing.Point(4, 21);
            this.ClassroomTp.Name = "ClassroomTp";
            this.ClassroomTp.Padding = new System.Windows.Forms.Padding(3);
            this.ClassroomTp.Size = new System.Drawing.Size(624, 403);
            this.ClassroomTp.TabIndex = 3;
            this.ClassroomTp.Text = "场地";
            this.ClassroomTp.UseVisualStyleBackColor = true;
            // 
            // ClassroomGrid
            // 
            this.ClassroomGrid.AllowUserToAddRows = false;
            this.ClassroomGrid.AllowUserToDeleteRows = false;
            this.ClassroomGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClassroomGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassroomGrid.Location = new System.Drawing.Point(3, 3);
            this.ClassroomGrid.Name = "ClassroomGrid";
            this.ClassroomGrid.ReadOnly = true;
            this.ClassroomGrid.RowTemplate.Height = 23;
            this.ClassroomGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClassroomGrid.Size = new System.Drawing.Size(618, 397);
            this.ClassroomGrid.TabIndex = 4;
            // 
            // BaseDataExportFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.MainTs);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "BaseDataExportFm";
            this.Text = "基础数据导出";
            this.Load += new System.EventHandler(this.BaseDataExportFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.SquadTp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SquadGrid)).EndInit();
            this.TeacherTp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TeacherGrid)).EndInit();
            this.CourseTp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CourseGrid)).EndInit();
            this.ClassroomTp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ClassroomGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.ToolStrip MainTs;
        private System.Windows.Forms.ToolStripButton ExportTs;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage SquadTp;
        private System.Windows.Forms.TabPage TeacherTp;
        protected System.Windows.Forms.DataGridView SquadGrid;
        protected System.Windows.Forms.DataGridView TeacherGrid;
        private System.Windows.Forms.TabPage CourseTp;
        protected System.Windows.Forms.DataGridView CourseGrid;
        private System.Windows.Forms.TabPage ClassroomTp;
        protected System.Windows.Forms.DataGridView ClassroomGrid;
    }
}
