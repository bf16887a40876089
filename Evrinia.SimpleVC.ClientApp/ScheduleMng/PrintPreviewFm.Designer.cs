namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    partial class PrintPreviewFm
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
            this.PrintTs = new System.Windows.Forms.ToolStripButton();
            this.CloseTs = new System.Windows.Forms.ToolStripButton();
            this.PagesPnl = new System.Windows.Forms.FlowLayoutPanel();
            this.MainTs.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTs
            // 
            this.MainTs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintTs,
            this.CloseTs});
            this.MainTs.Location = new System.Drawing.Point(0, 0);
            this.MainTs.Name = "MainTs";
            this.MainTs.Size = new System.Drawing.Size(684, 25);
            this.MainTs.TabIndex = 0;
            // 
            // PrintTs
            // 
            this.PrintTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PrintTs.Name = "PrintTs";
            this.PrintTs.Text = "打印";
            this.PrintTs.Click += new System.EventHandler(this.PrintTs_Click);
            // 
            // CloseTs
            // 
            this.CloseTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CloseTs.Name = "CloseTs";
            this.CloseTs.Text = "关闭";
            this.CloseTs.Click += new System.EventHandler(this.CloseTs_Click);
            // 
            // PagesPnl
            // 
            this.PagesPnl.AutoScroll = true;
            this.PagesPnl.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.PagesPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PagesPnl.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PagesPnl.Location = new System.Drawing.Point(0, 25);
            this.PagesPnl.Name = "PagesPnl";
            this.PagesPnl.Size = new System.Drawing.Size(684, 636);
            this.PagesPnl.TabIndex = 1;
            this.PagesPnl.WrapContents = false;
            // 
            // PrintPreviewFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 661);
            this.Controls.Add(this.PagesPnl);
            this.Controls.Add(this.MainTs);
            this.MinimizeBox = false;
            this.Name = "PrintPreviewFm";
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.PrintPreviewFm_Load);
            this.MainTs.ResumeLayout(false);
            this.MainTs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip MainTs;
        private System.Windows.Forms.ToolStripButton PrintTs;
        private System.Windows.Forms.ToolStripButton CloseTs;
        private System.Windows.Forms.FlowLayoutPanel PagesPnl;
    }
}
