namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    partial class OnlineUserFm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.MainTs = new System.Windows.Forms.ToolStrip();
            this.RefreshTs = new System.Windows.Forms.ToolStripButton();
            this.SendTs = new System.Windows.Forms.ToolStripButton();
            this.MainGrid = new System.Windows.Forms.DataGridView();
            this.CustomerNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshTs,
            this.SendTs});
            this.MainTs.Location = new System.Drawing.Point(0, 0);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(392, 25);
            this.MainTs.TabIndex = 0;
            // 
            // RefreshTs
            // 
            this.RefreshTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RefreshTs.Name = "RefreshTs";
            this.RefreshTs.Text = "刷新";
            this.RefreshTs.Click += new System.EventHandler(this.RefreshTs_Click);
            // 
            // SendTs
            // 
            this.SendTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SendTs.Name = "SendTs";
            this.SendTs.Text = "发送消息";
            this.SendTs.Click += new System.EventHandler(this.SendTs_Click);
            // 
            // MainGrid
            // 
            this.MainGrid.AllowUserToAddRows = false;
            this.MainGrid.AllowUserToDeleteRows = false;
            this.MainGrid.AutoGenerateColumns = false;
            this.MainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerNameCol,
            this.EmployeeNameCol});
            this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGrid.Location = new System.Drawing.Point(0, 25);
            this.MainGrid.MultiSelect = false;
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.ReadOnly = true;
            this.MainGrid.RowTemplate.Height = 23;
            this.MainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MainGrid.Size = new System.Drawing.Size(392, 298);
            this.MainGrid.TabIndex = 1;
            this.MainGrid.DoubleClick += new System.EventHandler(this.MainGrid_DoubleClick);
            // 
            // CustomerNameCol
            // 
            this.CustomerNameCol.DataPropertyName = "CustomerName";
            this.CustomerNameCol.HeaderText = "单位";
            this.CustomerNameCol.Name = "CustomerNameCol";
            this.CustomerNameCol.Width = 200;
            // 
            // EmployeeNameCol
            // 
            this.EmployeeNameCol.DataPropertyName = "EmployeeName";
            this.EmployeeNameCol.HeaderText = "用户";
            this.EmployeeNameCol.Name = "EmployeeNameCol";
            this.EmployeeNameCol.Width = 120;
            // 
            // OnlineUserFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 323);
            this.Controls.Add(this.MainGrid);
            this.Controls.Add(this.MainTs);
            this.MinimizeBox = false;
            this.Name = "OnlineUserFm";
            this.Text = "当前在线";
            this.Load += new System.EventHandler(this.OnlineUserFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip MainTs;
        private System.Windows.Forms.ToolStripButton RefreshTs;
        private System.Windows.Forms.ToolStripButton SendTs;
        private System.Windows.Forms.DataGridView MainGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeNameCol;
    }
}
