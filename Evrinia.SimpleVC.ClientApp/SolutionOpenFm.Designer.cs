namespace Evrinia.SimpleVC.ClientApp
{
    partial class SolutionOpenFm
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
            this.OpenTs = new System.Windows.Forms.ToolStripButton();
            this.DeleteTs = new System.Windows.Forms.ToolStripButton();
            this.MainGrid = new System.Windows.Forms.DataGridView();
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainTs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenTs,
            this.DeleteTs});
            this.MainTs.Location = new System.Drawing.Point(0, 0);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(392, 25);
            this.MainTs.TabIndex = 0;
            // 
            // OpenTs
            // 
            this.OpenTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.OpenTs.Name = "OpenTs";
            this.OpenTs.Text = "打开";
            this.OpenTs.Click += new System.EventHandler(this.OpenTs_Click);
            // 
            // DeleteTs
            // 
            this.DeleteTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DeleteTs.Name = "DeleteTs";
            this.DeleteTs.Text = "删除";
            this.DeleteTs.Click += new System.EventHandler(this.DeleteTs_Click);
            // 
            // MainGrid
            // 
            this.MainGrid.AllowUserToAddRows = false;
            this.MainGrid.AllowUserToDeleteRows = false;
            this.MainGrid.AutoGenerateColumns = false;
            this.MainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol});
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
            // NameCol
            // 
            this.NameCol.DataPropertyName = "Name";
            this.NameCol.HeaderText = "排课方案名称";
            this.NameCol.Name = "NameCol";
            this.NameCol.Width = 320;
            // 
            // SolutionOpenFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 323);
            this.Controls.Add(this.MainGrid);
            this.Controls.Add(this.MainTs);
            this.MinimizeBox = false;
            this.Name = "SolutionOpenFm";
            this.Text = "打开排课方案";
            this.Load += new System.EventHandler(this.SolutionOpenFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip MainTs;
        private System.Windows.Forms.ToolStripButton OpenTs;
        private System.Windows.Forms.ToolStripButton DeleteTs;
        private System.Windows.Forms.DataGridView MainGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
    }
}
