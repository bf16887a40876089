namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    partial class ClassroomScheduleViewFm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassroomScheduleViewFm));
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.InfoSplit = new System.Windows.Forms.SplitContainer();
            this.SquadLsnGrid = new System.Windows.Forms.DataGridView();
            this.NowCellSquadLsnGrid = new System.Windows.Forms.DataGridView();
            this.classroomDataGrid1 = new ClassroomScheduleViewGrid();
            this.MTool = new System.Windows.Forms.ToolStrip();
            this.CloseOtherScheduleFmTs = new System.Windows.Forms.ToolStripButton();
            this.LockTs = new System.Windows.Forms.ToolStripButton();
            this.unLockTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.RuleTs = new System.Windows.Forms.ToolStripButton();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.InfoSplit.Panel1.SuspendLayout();
            this.InfoSplit.Panel2.SuspendLayout();
            this.InfoSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SquadLsnGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowCellSquadLsnGrid)).BeginInit();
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
            this.MainSplit.Panel1.Controls.Add(this.InfoSplit);
            this.MainSplit.Panel1MinSize = 50;
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.classroomDataGrid1);
            this.MainSplit.Panel2MinSize = 125;
            this.MainSplit.Size = new System.Drawing.Size(472, 322);
            this.MainSplit.SplitterDistance = 75;
            this.MainSplit.TabIndex = 1;
            // 
            // InfoSplit
            // 
            this.InfoSplit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.InfoSplit.Location = new System.Drawing.Point(0, 0);
            this.InfoSplit.Name = "InfoSplit";
            // 
            // InfoSplit.Panel1
            // 
            this.InfoSplit.Panel1.Controls.Add(this.SquadLsnGrid);
            // 
            // InfoSplit.Panel2
            // 
            this.InfoSplit.Panel2.Controls.Add(this.NowCellSquadLsnGrid);
            this.InfoSplit.Size = new System.Drawing.Size(472, 75);
            this.InfoSplit.SplitterDistance = 233;
            this.InfoSplit.TabIndex = 1;
            // 
            // SquadLsnGrid
            // 
            this.SquadLsnGrid.AllowDrop = true;
            this.SquadLsnGrid.AllowUserToAddRows = false;
            this.SquadLsnGrid.AllowUserToDeleteRows = false;
            this.SquadLsnGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SquadLsnGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SquadLsnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SquadLsnGrid.Location = new System.Drawing.Point(0, 0);
            this.SquadLsnGrid.MultiSelect = false;
            this.SquadLsnGrid.Name = "SquadLsnGrid";
            this.SquadLsnGrid.ReadOnly = true;
            this.SquadLsnGrid.RowTemplate.Height = 23;
            this.SquadLsnGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SquadLsnGrid.Size = new System.Drawing.Size(229, 71);
            this.SquadLsnGrid.TabIndex = 0;
            this.SquadLsnGrid.DoubleClick += new System.EventHandler(this.SquadLsnGrid_DoubleClick);
            // 
            // NowCellSquadLsnGrid
            // 
            this.NowCellSquadLsnGrid.AllowUserToAddRows = false;
            this.NowCellSquadLsnGrid.AllowUserToDeleteRows = false;
            this.NowCellSquadLsnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NowCellSquadLsnGrid.Location = new System.Drawing.Point(0, 0);
            this.NowCellSquadLsnGrid.Name = "NowCellSquadLsnGrid";
            this.NowCellSquadLsnGrid.ReadOnly = true;
            this.NowCellSquadLsnGrid.RowTemplate.Height = 23;
            this.NowCellSquadLsnGrid.Size = new System.Drawing.Size(231, 71);
            this.NowCellSquadLsnGrid.TabIndex = 1;
            this.NowCellSquadLsnGrid.DoubleClick += new System.EventHandler(this.NowCellSquadLsnGrid_DoubleClick);
            // 
            // classroomDataGrid1
            // 
            this.classroomDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.classroomDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.classroomDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.classroomDataGrid1.Name = "classroomDataGrid1";
            this.classroomDataGrid1.Size = new System.Drawing.Size(472, 243);
            this.classroomDataGrid1.TabIndex = 2;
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
            this.MTool.Size = new System.Drawing.Size(472, 31);
            this.MTool.TabIndex = 0;
            this.MTool.Text = "toolStrip1";
            // 
            // CloseOtherScheduleFmTs
            // 
            this.CloseOtherScheduleFmTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CloseOtherScheduleFmTs.Image = ((System.Drawing.Image)(resources.GetObject("CloseOtherScheduleFmTs.Image")));
            this.CloseOtherScheduleFmTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseOtherScheduleFmTs.Name = "CloseOtherScheduleFmTs";
            this.CloseOtherScheduleFmTs.Size = new System.Drawing.Size(28, 28);
            this.CloseOtherScheduleFmTs.Text = "其它全部关闭";
            this.CloseOtherScheduleFmTs.Click += new System.EventHandler(this.CloseOtherScheduleFmTs_Click);
            // 
            // LockTs
            // 
            this.LockTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LockTs.Image = ((System.Drawing.Image)(resources.GetObject("LockTs.Image")));
            this.LockTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LockTs.Name = "LockTs";
            this.LockTs.Size = new System.Drawing.Size(28, 28);
            this.LockTs.Text = "课表锁定";
            this.LockTs.Click += new System.EventHandler(this.LockTs_Click);
            // 
            // unLockTs
            // 
            this.unLockTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.unLockTs.Image = ((System.Drawing.Image)(resources.GetObject("unLockTs.Image")));
            this.unLockTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.unLockTs.Name = "unLockTs";
            this.unLockTs.Size = new System.Drawing.Size(28, 28);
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
            this.RuleTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RuleTs.Image = ((System.Drawing.Image)(resources.GetObject("RuleTs.Image")));
            this.RuleTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RuleTs.Name = "RuleTs";
            this.RuleTs.Size = new System.Drawing.Size(28, 28);
            this.RuleTs.Text = "规则";
            this.RuleTs.ToolTipText = "规则";
            this.RuleTs.Click += new System.EventHandler(this.RuleTs_Click);
            // 
            // ClassroomScheduleViewFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 353);
            this.Controls.Add(this.MainSplit);
            this.Controls.Add(this.MTool);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 380);
            this.Name = "ClassroomScheduleViewFm";
            this.Text = "教室与场地课表";
            this.Load += new System.EventHandler(this.ClassroomScheduleViewFm_Load);
            this.Shown += new System.EventHandler(this.ClassroomScheduleViewFm_Shown);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.InfoSplit.Panel1.ResumeLayout(false);
            this.InfoSplit.Panel2.ResumeLayout(false);
            this.InfoSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SquadLsnGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowCellSquadLsnGrid)).EndInit();
            this.MTool.ResumeLayout(false);
            this.MTool.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ClassroomScheduleViewGrid classroomDataGrid1;
        private System.Windows.Forms.SplitContainer MainSplit;
        private System.Windows.Forms.ToolStrip MTool;
        private System.Windows.Forms.ToolStripButton LockTs;
        private System.Windows.Forms.ToolStripButton unLockTs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton RuleTs;
        private System.Windows.Forms.SplitContainer InfoSplit;
        private System.Windows.Forms.DataGridView SquadLsnGrid;
        private System.Windows.Forms.DataGridView NowCellSquadLsnGrid;
        private System.Windows.Forms.ToolStripButton CloseOtherScheduleFmTs;
    }
}
