namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class HeadTchMngFm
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
            this.SquadGrid = new System.Windows.Forms.DataGridView();
            this.GradeWc = new TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SelectBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.SquadGrid)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SquadGrid
            // 
            this.SquadGrid.AllowUserToAddRows = false;
            this.SquadGrid.AllowUserToDeleteRows = false;
            this.SquadGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadGrid.Location = new System.Drawing.Point(0, 48);
            this.SquadGrid.Name = "SquadGrid";
            this.SquadGrid.ReadOnly = true;
            this.SquadGrid.RowTemplate.Height = 23;
            this.SquadGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SquadGrid.Size = new System.Drawing.Size(632, 317);
            this.SquadGrid.TabIndex = 2;
            this.SquadGrid.DoubleClick += new System.EventHandler(this.SelectBtn_Click);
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
            this.panel2.Controls.Add(this.SelectBtn);
            this.panel2.Controls.Add(this.GradeWc);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 48);
            this.panel2.TabIndex = 1;
            // 
            // SelectBtn
            // 
            this.SelectBtn.Location = new System.Drawing.Point(240, 13);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(110, 23);
            this.SelectBtn.TabIndex = 1;
            this.SelectBtn.Text = "选择班主任...";
            this.SelectBtn.UseVisualStyleBackColor = true;
            this.SelectBtn.Click += new System.EventHandler(this.SelectBtn_Click);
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
            // HeadTchMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.SquadGrid);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "HeadTchMngFm";
            this.Text = "班主任安排";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HeadTchMngFm_FormClosing);
            this.Load += new System.EventHandler(this.HeadTchMngFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SquadGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView SquadGrid;
        private TorsaRen.Framework.Criterion.WhereCtlCodeCb_Int GradeWc;
        protected System.Windows.Forms.Button SaveBtn;
        protected System.Windows.Forms.Button CancelBtn;
        protected System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button SelectBtn;
        private System.Windows.Forms.Panel panel1;
    }
}
