namespace Evrinia.SimpleVC.ClientApp.RuleMng {
    partial class GroupMngFm {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TypeCb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NameTb = new System.Windows.Forms.TextBox();
            this.AddBtn = new System.Windows.Forms.Button();
            this.RenameBtn = new System.Windows.Forms.Button();
            this.RemoveBtn = new System.Windows.Forms.Button();
            this.MembersBtn = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.GroupGrid = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.MemberGrid = new System.Windows.Forms.DataGridView();
            this.ruleEdit1 = new Evrinia.SimpleVC.Drawing.RuleValueEditPanel();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrid)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.TypeCb);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.NameTb);
            this.panel1.Controls.Add(this.AddBtn);
            this.panel1.Controls.Add(this.RenameBtn);
            this.panel1.Controls.Add(this.RemoveBtn);
            this.panel1.Controls.Add(this.MembersBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 40);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "分组类别";
            // 
            // TypeCb
            // 
            this.TypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCb.Items.AddRange(new object[] {
            "班级",
            "科目",
            "教师",
            "场地"});
            this.TypeCb.Location = new System.Drawing.Point(71, 10);
            this.TypeCb.Name = "TypeCb";
            this.TypeCb.Size = new System.Drawing.Size(80, 20);
            this.TypeCb.TabIndex = 1;
            this.TypeCb.SelectedIndexChanged += new System.EventHandler(this.TypeCb_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名称";
            // 
            // NameTb
            // 
            this.NameTb.Location = new System.Drawing.Point(204, 10);
            this.NameTb.Name = "NameTb";
            this.NameTb.Size = new System.Drawing.Size(150, 21);
            this.NameTb.TabIndex = 3;
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new System.Drawing.Point(364, 9);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(75, 23);
            this.AddBtn.TabIndex = 4;
            this.AddBtn.Text = "新建分组";
            this.AddBtn.UseVisualStyleBackColor = true;
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // RenameBtn
            // 
            this.RenameBtn.Location = new System.Drawing.Point(445, 9);
            this.RenameBtn.Name = "RenameBtn";
            this.RenameBtn.Size = new System.Drawing.Size(75, 23);
            this.RenameBtn.TabIndex = 5;
            this.RenameBtn.Text = "改名";
            this.RenameBtn.UseVisualStyleBackColor = true;
            this.RenameBtn.Click += new System.EventHandler(this.RenameBtn_Click);
            // 
            // RemoveBtn
            // 
            this.RemoveBtn.Location = new System.Drawing.Point(526, 9);
            this.RemoveBtn.Name = "RemoveBtn";
            this.RemoveBtn.Size = new System.Drawing.Size(75, 23);
            this.RemoveBtn.TabIndex = 6;
            this.RemoveBtn.Text = "删除分组";
            this.RemoveBtn.UseVisualStyleBackColor = true;
            this.RemoveBtn.Click += new System.EventHandler(this.RemoveBtn_Click);
            // 
            // MembersBtn
            // 
            this.MembersBtn.Location = new System.Drawing.Point(607, 9);
            this.MembersBtn.Name = "MembersBtn";
            this.MembersBtn.Size = new System.Drawing.Size(75, 23);
            this.MembersBtn.TabIndex = 7;
            this.MembersBtn.Text = "选择成员";
            this.MembersBtn.UseVisualStyleBackColor = true;
            this.MembersBtn.Click += new System.EventHandler(this.MembersBtn_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 40);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GroupGrid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(784, 422);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            // 
            // GroupGrid
            // 
            this.GroupGrid.AllowUserToAddRows = false;
            this.GroupGrid.AllowUserToDeleteRows = false;
            this.GroupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GroupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupGrid.Location = new System.Drawing.Point(0, 0);
            this.GroupGrid.MultiSelect = false;
            this.GroupGrid.Name = "GroupGrid";
            this.GroupGrid.ReadOnly = true;
            this.GroupGrid.RowTemplate.Height = 23;
            this.GroupGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GroupGrid.Size = new System.Drawing.Size(200, 422);
            this.GroupGrid.TabIndex = 0;
            this.GroupGrid.SelectionChanged += new System.EventHandler(this.GroupGrid_SelectionChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.MemberGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ruleEdit1);
            this.splitContainer2.Size = new System.Drawing.Size(580, 422);
            this.splitContainer2.SplitterDistance = 220;
            this.splitContainer2.TabIndex = 0;
            // 
            // MemberGrid
            // 
            this.MemberGrid.AllowUserToAddRows = false;
            this.MemberGrid.AllowUserToDeleteRows = false;
            this.MemberGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MemberGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemberGrid.Location = new System.Drawing.Point(0, 0);
            this.MemberGrid.Name = "MemberGrid";
            this.MemberGrid.ReadOnly = true;
            this.MemberGrid.RowTemplate.Height = 23;
            this.MemberGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MemberGrid.Size = new System.Drawing.Size(220, 422);
            this.MemberGrid.TabIndex = 0;
            // 
            // ruleEdit1
            // 
            this.ruleEdit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ruleEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleEdit1.Location = new System.Drawing.Point(0, 0);
            this.ruleEdit1.Name = "ruleEdit1";
            this.ruleEdit1.ReadOnly = false;
            this.ruleEdit1.Size = new System.Drawing.Size(356, 422);
            this.ruleEdit1.TabIndex = 1;
            this.ruleEdit1.Leave += new System.EventHandler(this.ruleEdit1_Leave);
            // 
            // GroupMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(720, 400);
            this.Name = "GroupMngFm";
            this.Text = "基础数据分组及组规则";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupMngFm_FormClosing);
            this.Load += new System.EventHandler(this.GroupMngFm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrid)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox TypeCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NameTb;
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.Button RenameBtn;
        private System.Windows.Forms.Button RemoveBtn;
        private System.Windows.Forms.Button MembersBtn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView GroupGrid;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView MemberGrid;
        private Evrinia.SimpleVC.Drawing.RuleValueEditPanel ruleEdit1;
    }
}
