namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    partial class SquadScheduleEditFm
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
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.SquadLsnGrid = new System.Windows.Forms.DataGridView();
            this.squadDataGrid1 = new Evrinia.SimpleVC.ClientApp.ScheduleMng.TeacherScheduleViewGrid();
            this.ToBeArrangedGrid = new System.Windows.Forms.DataGridView();
            this.MTool = new System.Windows.Forms.ToolStrip();
            this.CloseOtherScheduleFmTs = new System.Windows.Forms.ToolStripButton();
            this.LockTs = new System.Windows.Forms.ToolStripButton();
            this.unLockTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RuleTs = new System.Windows.Forms.ToolStripButton();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SquadLsnGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToBeArrangedGrid)).BeginInit();
            this.MTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplit
            // 
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplit.Location = new System.Drawing.Point(0, 31);
            this.MainSplit.Name = "MainSplit";
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Panel1.Controls.Add(this.SquadLsnGrid);
            this.MainSplit.Panel1MinSize = 50;
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.squadDataGrid1);
            this.MainSplit.Panel2.Controls.Add(this.ToBeArrangedGrid);
            this.MainSplit.Panel2MinSize = 125;
            this.MainSplit.Size = new System.Drawing.Size(672, 422);
            this.MainSplit.SplitterDistance = 75;
            this.MainSplit.TabIndex = 1;
            // 
            // SquadLsnGrid
            // 
            this.SquadLsnGrid.AllowUserToAddRows = false;
            this.SquadLsnGrid.AllowUserToDeleteRows = false;
            this.SquadLsnGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadLsnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadLsnGrid.Location = new System.Drawing.Point(0, 0);
            this.SquadLsnGrid.Name = "SquadLsnGrid";
            this.SquadLsnGrid.ReadOnly = true;
            this.SquadLsnGrid.RowTemplate.Height = 23;
            this.SquadLsnGrid.Size = new System.Drawing.Size(672, 75);
            this.SquadLsnGrid.TabIndex = 0;
            this.SquadLsnGrid.DoubleClick += new System.EventHandler(this.SquadLsnGrid_DoubleClick);
            // 
            // squadDataGrid1
            // 
            this.squadDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.squadDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.squadDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.squadDataGrid1.Name = "squadDataGrid1";
            this.squadDataGrid1.Size = new System.Drawing.Size(472, 343);
            this.squadDataGrid1.TabIndex = 1;
            // 
            // ToBeArrangedGrid
            // 
            this.ToBeArrangedGrid.AllowUserToAddRows = false;
            this.ToBeArrangedGrid.AllowUserToDeleteRows = false;
            this.ToBeArrangedGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ToBeArrangedGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.ToBeArrangedGrid.Location = new System.Drawing.Point(472, 0);
            this.ToBeArrangedGrid.MultiSelect = false;
            this.ToBeArrangedGrid.Name = "ToBeArrangedGrid";
            this.ToBeArrangedGrid.ReadOnly = true;
            this.ToBeArrangedGrid.RowTemplate.Height = 23;
            this.ToBeArrangedGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ToBeArrangedGrid.Size = new System.Drawing.Size(200, 343);
            this.ToBeArrangedGrid.TabIndex = 2;
            this.ToBeArrangedGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToBeArrangedGrid_MouseDown);
            this.ToBeArrangedGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropMouseUp);
            // 
            // MTool
            // 
            this.MTool.BackColor = System.Drawing.SystemColors.Control;
            this.MTool.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.MTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseOtherScheduleFmTs,
            this.LockTs,
            this.unLockTs,
            this.toolStripSeparator2,
            this.RuleTs});
            this.MTool.Location = new System.Drawing.Point(0, 0);
            this.MTool.Name = "MTool";
            this.MTool.Size = new System.Drawing.Size(672, 31);
            this.MTool.TabIndex = 0;
            this.MTool.Text = "toolStrip1";
            // 
            // CloseOtherScheduleFmTs
            // 
            this.CloseOtherScheduleFmTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CloseOtherScheduleFmTs.Name = "CloseOtherScheduleFmTs";
            this.CloseOtherScheduleFmTs.Text = "其它全部关闭";
            this.CloseOtherScheduleFmTs.Click += new System.EventHandler(this.CloseOtherScheduleFmTs_Click);
            // 
            // LockTs
            // 
            this.LockTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LockTs.Name = "LockTs";
            this.LockTs.Text = "课表锁定";
            this.LockTs.Click += new System.EventHandler(this.LockTs_Click);
            // 
            // unLockTs
            // 
            this.unLockTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.unLockTs.Name = "unLockTs";
            this.unLockTs.Text = "课表解锁";
            this.unLockTs.Click += new System.EventHandler(this.unLockTs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // RuleTs
            // 
            this.RuleTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RuleTs.Name = "RuleTs";
            this.RuleTs.Text = "规则";
            this.RuleTs.ToolTipText = "规则";
            this.RuleTs.Click += new System.EventHandler(this.RuleTs_Click);
            // 
            // SquadScheduleEditFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 453);
            this.Controls.Add(this.MainSplit);
            this.Controls.Add(this.MTool);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 380);
            this.Name = "SquadScheduleEditFm";
            this.Text = "班级课表";
            this.Load += new System.EventHandler(this.SquadScheduleEditFm_Load);
            this.Shown += new System.EventHandler(this.SquadScheduleEditFm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SquadScheduleEditFm_FormClosing);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SquadLsnGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToBeArrangedGrid)).EndInit();
            this.MTool.ResumeLayout(false);
            this.MTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TeacherScheduleViewGrid squadDataGrid1;
        private System.Windows.Forms.SplitContainer MainSplit;
        private System.Windows.Forms.DataGridView SquadLsnGrid;
        private System.Windows.Forms.DataGridView ToBeArrangedGrid;
        private System.Windows.Forms.ToolStrip MTool;
        private System.Windows.Forms.ToolStripButton LockTs;
        private System.Windows.Forms.ToolStripButton unLockTs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton RuleTs;
        private System.Windows.Forms.ToolStripButton CloseOtherScheduleFmTs;
    }
}
