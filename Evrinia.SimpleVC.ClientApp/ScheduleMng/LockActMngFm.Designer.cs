namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    partial class LockActMngFm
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
            this.QueryUc = new Evrinia.SimpleVC.Drawing.CommonLsnQueryUc();
            this.ActGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LockBtn = new System.Windows.Forms.Button();
            this.UnLockBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ActGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QueryUc
            // 
            this.QueryUc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QueryUc.Dock = System.Windows.Forms.DockStyle.Top;
            this.QueryUc.Location = new System.Drawing.Point(0, 0);
            this.QueryUc.Name = "QueryUc";
            this.QueryUc.Padding = new System.Windows.Forms.Padding(1);
            this.QueryUc.QuerySleep = 500;
            this.QueryUc.Size = new System.Drawing.Size(681, 90);
            this.QueryUc.TabIndex = 0;
            this.QueryUc.Query += new System.EventHandler<TorsaRen.Framework.Criterion.WhereEventArgs>(this.QueryUc_Query);
            // 
            // ActGrid
            // 
            this.ActGrid.AllowUserToAddRows = false;
            this.ActGrid.AllowUserToDeleteRows = false;
            this.ActGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ActGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActGrid.Location = new System.Drawing.Point(0, 90);
            this.ActGrid.Name = "ActGrid";
            this.ActGrid.ReadOnly = true;
            this.ActGrid.RowTemplate.Height = 23;
            this.ActGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ActGrid.Size = new System.Drawing.Size(681, 310);
            this.ActGrid.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LockBtn);
            this.panel1.Controls.Add(this.UnLockBtn);
            this.panel1.Controls.Add(this.CloseBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 400);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 53);
            this.panel1.TabIndex = 2;
            // 
            // LockBtn
            // 
            this.LockBtn.Location = new System.Drawing.Point(12, 18);
            this.LockBtn.Name = "LockBtn";
            this.LockBtn.Size = new System.Drawing.Size(75, 23);
            this.LockBtn.TabIndex = 0;
            this.LockBtn.Text = "锁定";
            this.LockBtn.UseVisualStyleBackColor = true;
            this.LockBtn.Click += new System.EventHandler(this.LockBtn_Click);
            // 
            // UnLockBtn
            // 
            this.UnLockBtn.Location = new System.Drawing.Point(93, 18);
            this.UnLockBtn.Name = "UnLockBtn";
            this.UnLockBtn.Size = new System.Drawing.Size(75, 23);
            this.UnLockBtn.TabIndex = 1;
            this.UnLockBtn.Text = "解锁";
            this.UnLockBtn.UseVisualStyleBackColor = true;
            this.UnLockBtn.Click += new System.EventHandler(this.UnLockBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(603, 18);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(66, 23);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "关闭";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // LockActMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(681, 453);
            this.Controls.Add(this.ActGrid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.QueryUc);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "LockActMngFm";
            this.Text = "锁定课管理";
            this.Load += new System.EventHandler(this.LockActMngFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ActGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Evrinia.SimpleVC.Drawing.CommonLsnQueryUc QueryUc;
        private System.Windows.Forms.DataGridView ActGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button LockBtn;
        private System.Windows.Forms.Button UnLockBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
