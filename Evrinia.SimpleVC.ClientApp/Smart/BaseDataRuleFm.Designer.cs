namespace Evrinia.SimpleVC.ClientApp.Smart {
    partial class BaseDataRuleFm {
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
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.RuleGroupGrid = new System.Windows.Forms.DataGridView();
            this.ruleEdit1 = new Evrinia.SimpleVC.Drawing.RuleValueEditPanel();
            this.nameQueryPanel1 = new Evrinia.SimpleVC.Drawing.NameQueryPanel();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RuleGroupGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 51);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.RuleGroupGrid);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ruleEdit1);
            this.splitContainer2.Size = new System.Drawing.Size(632, 367);
            this.splitContainer2.SplitterDistance = 273;
            this.splitContainer2.TabIndex = 33;
            // 
            // RuleGroupGrid
            // 
            this.RuleGroupGrid.AllowUserToAddRows = false;
            this.RuleGroupGrid.AllowUserToDeleteRows = false;
            this.RuleGroupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RuleGroupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RuleGroupGrid.Location = new System.Drawing.Point(0, 0);
            this.RuleGroupGrid.Name = "RuleGroupGrid";
            this.RuleGroupGrid.ReadOnly = true;
            this.RuleGroupGrid.RowTemplate.Height = 23;
            this.RuleGroupGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.RuleGroupGrid.Size = new System.Drawing.Size(273, 367);
            this.RuleGroupGrid.TabIndex = 2;
            this.RuleGroupGrid.SelectionChanged += new System.EventHandler(this.RuleGroupGrid_SelectionChanged);
            // 
            // ruleEdit1
            // 
            this.ruleEdit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ruleEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleEdit1.Location = new System.Drawing.Point(0, 0);
            this.ruleEdit1.Name = "ruleEdit1";
            this.ruleEdit1.ReadOnly = false;
            this.ruleEdit1.Size = new System.Drawing.Size(355, 367);
            this.ruleEdit1.TabIndex = 3;
            this.ruleEdit1.Leave += new System.EventHandler(this.ruleEdit1_Leave);
            // 
            // nameQueryPanel1
            // 
            this.nameQueryPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameQueryPanel1.IsAutoDoQuery_Load = false;
            this.nameQueryPanel1.IsAutoDoQuery_TextChanged = false;
            this.nameQueryPanel1.Location = new System.Drawing.Point(0, 0);
            this.nameQueryPanel1.Name = "nameQueryPanel1";
            this.nameQueryPanel1.NameValue = "";
            this.nameQueryPanel1.Size = new System.Drawing.Size(632, 51);
            this.nameQueryPanel1.TabIndex = 35;
            this.nameQueryPanel1.Query += new System.EventHandler<Evrinia.SimpleVC.Drawing.QueryEventArgs>(this.nameQueryPanel1_Query);
            // 
            // BaseDataRuleFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 418);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.nameQueryPanel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 445);
            this.Name = "BaseDataRuleFm";
            this.Text = "基础数据规则";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseDataRuleEditFm_FormClosing);
            this.Load += new System.EventHandler(this.BaseDataRuleEditFm_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RuleGroupGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView RuleGroupGrid;
        private Evrinia.SimpleVC.Drawing.RuleValueEditPanel ruleEdit1;
        private Evrinia.SimpleVC.Drawing.NameQueryPanel nameQueryPanel1;
    }
}
