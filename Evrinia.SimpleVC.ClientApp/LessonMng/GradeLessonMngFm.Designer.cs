namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class GradeLessonMngFm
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
            this.LessonGrid = new System.Windows.Forms.DataGridView();
            this.GradeWc = new TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.InfoLab = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.LessonGrid)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LessonGrid
            // 
            this.LessonGrid.AllowUserToAddRows = false;
            this.LessonGrid.AllowUserToDeleteRows = false;
            this.LessonGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LessonGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LessonGrid.Location = new System.Drawing.Point(0, 48);
            this.LessonGrid.Name = "LessonGrid";
            this.LessonGrid.RowTemplate.Height = 23;
            this.LessonGrid.Size = new System.Drawing.Size(632, 317);
            this.LessonGrid.TabIndex = 2;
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
            this.panel2.Controls.Add(this.InfoLab);
            this.panel2.Controls.Add(this.GradeWc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 48);
            this.panel2.TabIndex = 1;
            // 
            // InfoLab
            // 
            this.InfoLab.AutoSize = true;
            this.InfoLab.ForeColor = System.Drawing.Color.Blue;
            this.InfoLab.Location = new System.Drawing.Point(240, 18);
            this.InfoLab.Name = "InfoLab";
            this.InfoLab.Size = new System.Drawing.Size(341, 12);
            this.InfoLab.TabIndex = 1;
            this.InfoLab.Text = "课节数大于0的科目为年级的课，改为0即取消；各班级得到同样的课";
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
            // GradeLessonMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.LessonGrid);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "GradeLessonMngFm";
            this.Text = "年级统一课务安排";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GradeLessonMngFm_FormClosing);
            this.Load += new System.EventHandler(this.GradeLessonMngFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LessonGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView LessonGrid;
        private TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int GradeWc;
        protected System.Windows.Forms.Button SaveBtn;
        protected System.Windows.Forms.Button CancelBtn;
        protected System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label InfoLab;
        private System.Windows.Forms.Panel panel1;
    }
}
