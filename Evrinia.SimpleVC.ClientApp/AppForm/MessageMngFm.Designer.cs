namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    partial class MessageMngFm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageMngFm));
            this.MainGrid = new System.Windows.Forms.DataGridView();
            this.MainTs = new System.Windows.Forms.ToolStrip();
            this.AddTs = new System.Windows.Forms.ToolStripButton();
            this.EditTs = new System.Windows.Forms.ToolStripButton();
            this.DeleteTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ReceiveTs = new System.Windows.Forms.ToolStripButton();
            this.whereControlPanel1 = new TorsaRen.Framework.Criterion.WhereControlPanel();
            this.whereCtlString1 = new TorsaRen.Framework.Criterion.WhereCtlString();
            this.whereCtlString3 = new TorsaRen.Framework.Criterion.WhereCtlString();
            this.whereCtlString2 = new TorsaRen.Framework.Criterion.WhereCtlString();
            this.whereCtlDate2 = new TorsaRen.Framework.Criterion.WhereCtlDate();
            this.whereCtlDate1 = new TorsaRen.Framework.Criterion.WhereCtlDate();
            this.whereCtlString4 = new TorsaRen.Framework.Criterion.WhereCtlString();
            this.whereCtlBoolean1 = new TorsaRen.Framework.Criterion.WhereCtlBoolean();
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).BeginInit();
            this.MainTs.SuspendLayout();
            this.whereControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGrid
            // 
            this.MainGrid.AllowUserToAddRows = false;
            this.MainGrid.AllowUserToDeleteRows = false;
            this.MainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGrid.Location = new System.Drawing.Point(0, 251);
            this.MainGrid.MultiSelect = false;
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.ReadOnly = true;
            this.MainGrid.RowTemplate.Height = 23;
            this.MainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MainGrid.Size = new System.Drawing.Size(717, 197);
            this.MainGrid.TabIndex = 9;
            this.MainGrid.SelectionChanged += new System.EventHandler(this.MainGrid_SelectionChanged);
            this.MainGrid.DoubleClick += new System.EventHandler(this.MainGrid_DoubleClick);
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddTs,
            this.EditTs,
            this.DeleteTs,
            this.toolStripSeparator2,
            this.ReceiveTs});
            this.MainTs.Location = new System.Drawing.Point(0, 226);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(717, 25);
            this.MainTs.TabIndex = 8;
            this.MainTs.TabStop = true;
            this.MainTs.Text = "toolStrip1";
            // 
            // AddTs
            // 
            this.AddTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddTs.Image = ((System.Drawing.Image)(resources.GetObject("AddTs.Image")));
            this.AddTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddTs.Name = "AddTs";
            this.AddTs.Size = new System.Drawing.Size(69, 22);
            this.AddTs.Text = "发送新消息";
            this.AddTs.ToolTipText = "发布";
            this.AddTs.Click += new System.EventHandler(this.AddTs_Click);
            // 
            // EditTs
            // 
            this.EditTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.EditTs.Image = ((System.Drawing.Image)(resources.GetObject("EditTs.Image")));
            this.EditTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditTs.Name = "EditTs";
            this.EditTs.Size = new System.Drawing.Size(33, 22);
            this.EditTs.Text = "编辑";
            this.EditTs.Click += new System.EventHandler(this.EditTs_Click);
            // 
            // DeleteTs
            // 
            this.DeleteTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DeleteTs.Image = ((System.Drawing.Image)(resources.GetObject("DeleteTs.Image")));
            this.DeleteTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteTs.Name = "DeleteTs";
            this.DeleteTs.Size = new System.Drawing.Size(33, 22);
            this.DeleteTs.Text = "删除";
            this.DeleteTs.Click += new System.EventHandler(this.DeleteTs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ReceiveTs
            // 
            this.ReceiveTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ReceiveTs.Image = ((System.Drawing.Image)(resources.GetObject("ReceiveTs.Image")));
            this.ReceiveTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReceiveTs.Name = "ReceiveTs";
            this.ReceiveTs.Size = new System.Drawing.Size(69, 22);
            this.ReceiveTs.Text = "查看与接受";
            this.ReceiveTs.Click += new System.EventHandler(this.ReceiveTs_Click);
            // 
            // whereControlPanel1
            // 
            this.whereControlPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.whereControlPanel1.Controls.Add(this.whereCtlString1);
            this.whereControlPanel1.Controls.Add(this.whereCtlString3);
            this.whereControlPanel1.Controls.Add(this.whereCtlString2);
            this.whereControlPanel1.Controls.Add(this.whereCtlDate2);
            this.whereControlPanel1.Controls.Add(this.whereCtlDate1);
            this.whereControlPanel1.Controls.Add(this.whereCtlString4);
            this.whereControlPanel1.Controls.Add(this.whereCtlBoolean1);
            this.whereControlPanel1.DefaultResults = 100;
            this.whereControlPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.whereControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.whereControlPanel1.Name = "whereControlPanel1";
            this.whereControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.whereControlPanel1.QuerySleep = 500;
            this.whereControlPanel1.Size = new System.Drawing.Size(717, 226);
            this.whereControlPanel1.TabIndex = 0;
            this.whereControlPanel1.Query += new System.EventHandler<TorsaRen.Framework.Criterion.WhereEventArgs>(this.whereControlPanel1_Query);
            // 
            // whereCtlString1
            // 
            this.whereCtlString1.BindProperty = "SenderCustomerName";
            this.whereCtlString1.Location = new System.Drawing.Point(10, 40);
            this.whereCtlString1.Name = "whereCtlString1";
            this.whereCtlString1.Size = new System.Drawing.Size(345, 25);
            this.whereCtlString1.TabIndex = 0;
            this.whereCtlString1.Text = "发送学校";
            this.whereCtlString1.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlString1.TextSectionLength = 83;
            // 
            // whereCtlString3
            // 
            this.whereCtlString3.BindProperty = "SenderUserName";
            this.whereCtlString3.Location = new System.Drawing.Point(10, 70);
            this.whereCtlString3.Name = "whereCtlString3";
            this.whereCtlString3.Size = new System.Drawing.Size(345, 25);
            this.whereCtlString3.TabIndex = 1;
            this.whereCtlString3.Text = "发送人";
            this.whereCtlString3.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlString3.TextSectionLength = 83;
            // 
            // whereCtlString2
            // 
            this.whereCtlString2.BindProperty = "ReceiverCustomerName";
            this.whereCtlString2.Location = new System.Drawing.Point(10, 130);
            this.whereCtlString2.Name = "whereCtlString2";
            this.whereCtlString2.Size = new System.Drawing.Size(345, 25);
            this.whereCtlString2.TabIndex = 3;
            this.whereCtlString2.Text = "接收学校";
            this.whereCtlString2.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlString2.TextSectionLength = 83;
            // 
            // whereCtlDate2
            // 
            this.whereCtlDate2.BindProperty = "TimeOfSend";
            this.whereCtlDate2.Location = new System.Drawing.Point(10, 100);
            this.whereCtlDate2.Name = "whereCtlDate2";
            this.whereCtlDate2.Size = new System.Drawing.Size(687, 25);
            this.whereCtlDate2.TabIndex = 2;
            this.whereCtlDate2.Text = "发送时间";
            this.whereCtlDate2.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlDate2.TextSectionLength = 83;
            // 
            // whereCtlDate1
            // 
            this.whereCtlDate1.BindProperty = "TimeOfReceive";
            this.whereCtlDate1.Location = new System.Drawing.Point(10, 190);
            this.whereCtlDate1.Name = "whereCtlDate1";
            this.whereCtlDate1.Size = new System.Drawing.Size(687, 25);
            this.whereCtlDate1.TabIndex = 5;
            this.whereCtlDate1.Text = "接收时间";
            this.whereCtlDate1.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlDate1.TextSectionLength = 83;
            // 
            // whereCtlString4
            // 
            this.whereCtlString4.BindProperty = "ReceiverUserName";
            this.whereCtlString4.Location = new System.Drawing.Point(10, 160);
            this.whereCtlString4.Name = "whereCtlString4";
            this.whereCtlString4.Size = new System.Drawing.Size(345, 25);
            this.whereCtlString4.TabIndex = 4;
            this.whereCtlString4.Text = "接收人";
            this.whereCtlString4.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlString4.TextSectionLength = 83;
            // 
            // whereCtlBoolean1
            // 
            this.whereCtlBoolean1.BindProperty = "IsReceived";
            this.whereCtlBoolean1.Location = new System.Drawing.Point(311, 160);
            this.whereCtlBoolean1.Name = "whereCtlBoolean1";
            this.whereCtlBoolean1.Size = new System.Drawing.Size(180, 25);
            this.whereCtlBoolean1.TabIndex = 6;
            this.whereCtlBoolean1.Text = "已接收";
            this.whereCtlBoolean1.TextAlign = TorsaRen.Framework.Criterion.WhereContentAlignment.MiddleLeft;
            this.whereCtlBoolean1.TextSectionLength = 83;
            // 
            // MessageMngFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 448);
            this.Controls.Add(this.MainGrid);
            this.Controls.Add(this.MainTs);
            this.Controls.Add(this.whereControlPanel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(725, 475);
            this.Name = "MessageMngFm";
            this.Text = "消息管理";
            this.Load += new System.EventHandler(this.MessageMngFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainGrid)).EndInit();
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            this.whereControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.DataGridView MainGrid;
        protected System.Windows.Forms.ToolStrip MainTs;
        protected System.Windows.Forms.ToolStripButton AddTs;
        private System.Windows.Forms.ToolStripButton ReceiveTs;
        private System.Windows.Forms.ToolStripButton EditTs;
        private System.Windows.Forms.ToolStripButton DeleteTs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private TorsaRen.Framework.Criterion.WhereControlPanel whereControlPanel1;
        private TorsaRen.Framework.Criterion.WhereCtlString whereCtlString2;
        private TorsaRen.Framework.Criterion.WhereCtlString whereCtlString1;
        private TorsaRen.Framework.Criterion.WhereCtlDate whereCtlDate2;
        private TorsaRen.Framework.Criterion.WhereCtlDate whereCtlDate1;
        private TorsaRen.Framework.Criterion.WhereCtlString whereCtlString3;
        private TorsaRen.Framework.Criterion.WhereCtlString whereCtlString4;
        private TorsaRen.Framework.Criterion.WhereCtlBoolean whereCtlBoolean1;
    }
}
