namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class AppointClassroomFm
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
            this.SquadLessonGrid = new System.Windows.Forms.DataGridView();
            this.ClassroomGrid = new System.Windows.Forms.DataGridView();
            this.GradeWc = new TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.CourseWc = new TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.NameQueryUc = new Evrinia.SimpleVC.Drawing.NameQueryPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.SquadLessonGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassroomGrid)).BeginInit();
            this.panel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SquadLessonGrid
            // 
            this.SquadLessonGrid.AllowUserToAddRows = false;
            this.SquadLessonGrid.AllowUserToDeleteRows = false;
            this.SquadLessonGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadLessonGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadLessonGrid.Location = new System.Drawing.Point(0, 84);
            this.SquadLessonGrid.Name = "SquadLessonGrid";
            this.SquadLessonGrid.ReadOnly = true;
            this.SquadLessonGrid.RowTemplate.Height = 23;
            this.SquadLessonGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SquadLessonGrid.Size = new System.Drawing.Size(364, 281);
            this.SquadLessonGrid.TabIndex = 2;
            // 
            // ClassroomGrid
            // 
            this.ClassroomGrid.AllowUserToAddRows = false;
            this.ClassroomGrid.AllowUserToDeleteRows = false;
            this.ClassroomGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ClassroomGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassroomGrid.Location = new System.Drawing.Point(30, 84);
            this.ClassroomGrid.MultiSelect = false;
            this.ClassroomGrid.Name = "ClassroomGrid";
            this.ClassroomGrid.ReadOnly = true;
            this.ClassroomGrid.RowTemplate.Height = 23;
            this.ClassroomGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ClassroomGrid.Size = new System.Drawing.Size(234, 281);
            this.ClassroomGrid.TabIndex = 5;
            this.ClassroomGrid.DoubleClick += new System.EventHandler(this.ClassroomGrid_DoubleClick);
            // 
            // GradeWc
            // 
            this.GradeWc.BindProperty = null;
            this.GradeWc.Location = new System.Drawing.Point(12, 12);
            this.GradeWc.Name = "GradeWc";
            this.GradeWc.ParentItem = null;
            this.GradeWc.Size = new System.Drawing.Size(212, 25);
            this.GradeWc.TabIndex = 0;
            this.GradeWc.Text = "年级：";
            this.GradeWc.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleRight;
            this.GradeWc.TextSectionLength = 83;
            this.GradeWc.LoadItems += new System.EventHandler<TorsaRen.Framework.Criterion.WhereCodeEventArgsInt>(this.GradeWc_LoadItems);
            this.GradeWc.WhereChanged += new System.EventHandler<TorsaRen.Framework.Criterion.WhereNodeEventArgs>(this.GradeWc_WhereChanged);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(30, 18);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveBtn.TabIndex = 6;
            this.SaveBtn.Text = "保存";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(554, 18);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(66, 23);
            this.CancelBtn.TabIndex = 8;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(482, 18);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(66, 23);
            this.OkBtn.TabIndex = 7;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.CourseWc);
            this.panel2.Controls.Add(this.GradeWc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(364, 84);
            this.panel2.TabIndex = 1;
            // 
            // CourseWc
            // 
            this.CourseWc.BindProperty = null;
            this.CourseWc.Location = new System.Drawing.Point(12, 42);
            this.CourseWc.Name = "CourseWc";
            this.CourseWc.ParentItem = null;
            this.CourseWc.Size = new System.Drawing.Size(212, 25);
            this.CourseWc.TabIndex = 1;
            this.CourseWc.Text = "科目：";
            this.CourseWc.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleRight;
            this.CourseWc.TextSectionLength = 83;
            this.CourseWc.LoadItems += new System.EventHandler<TorsaRen.Framework.Criterion.WhereCodeEventArgsInt>(this.CourseWc_LoadItems);
            this.CourseWc.WhereChanged += new System.EventHandler<TorsaRen.Framework.Criterion.WhereNodeEventArgs>(this.GradeWc_WhereChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.SquadLessonGrid);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ClassroomGrid);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.NameQueryUc);
            this.splitContainer1.Size = new System.Drawing.Size(632, 365);
            this.splitContainer1.SplitterDistance = 364;
            this.splitContainer1.TabIndex = 35;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(0, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 281);
            this.button1.TabIndex = 4;
            this.button1.Text = "<<";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.ClassroomGrid_DoubleClick);
            // 
            // NameQueryUc
            // 
            this.NameQueryUc.Dock = System.Windows.Forms.DockStyle.Top;
            this.NameQueryUc.IsAutoDoQuery_Load = false;
            this.NameQueryUc.IsAutoDoQuery_TextChanged = false;
            this.NameQueryUc.Location = new System.Drawing.Point(0, 0);
            this.NameQueryUc.Name = "NameQueryUc";
            this.NameQueryUc.NameValue = "";
            this.NameQueryUc.Size = new System.Drawing.Size(264, 84);
            this.NameQueryUc.TabIndex = 3;
            this.NameQueryUc.Query += new System.EventHandler<Evrinia.SimpleVC.Drawing.QueryEventArgs>(this.QueryUc_Query);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SaveBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 53);
            this.panel1.TabIndex = 34;
            // 
            // AppointClassroomFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "AppointClassroomFm";
            this.Text = "安排场地";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AppointClassroomFm_FormClosing);
            this.Load += new System.EventHandler(this.AppointClassroomFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SquadLessonGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassroomGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView SquadLessonGrid;
        private System.Windows.Forms.DataGridView ClassroomGrid;
        private TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int GradeWc;
        protected System.Windows.Forms.Button SaveBtn;
        protected System.Windows.Forms.Button CancelBtn;
        protected System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private Evrinia.SimpleVC.Drawing.NameQueryPanel NameQueryUc;
        private TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int CourseWc;
    }
}
