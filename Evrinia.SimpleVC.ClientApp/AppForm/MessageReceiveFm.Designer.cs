namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    partial class MessageReceiveFm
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
            this.ContentTb = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SendBtn = new System.Windows.Forms.Button();
            this.ResponseTb = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentTb
            // 
            this.ContentTb.BackColor = System.Drawing.SystemColors.Window;
            this.ContentTb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ContentTb.Location = new System.Drawing.Point(0, 0);
            this.ContentTb.Multiline = true;
            this.ContentTb.Name = "ContentTb";
            this.ContentTb.ReadOnly = true;
            this.ContentTb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ContentTb.Size = new System.Drawing.Size(468, 258);
            this.ContentTb.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SendBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 51);
            this.panel1.TabIndex = 7;
            // 
            // SendBtn
            // 
            this.SendBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SendBtn.Location = new System.Drawing.Point(366, 16);
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.Size = new System.Drawing.Size(75, 23);
            this.SendBtn.TabIndex = 2;
            this.SendBtn.Text = "发送";
            this.SendBtn.UseVisualStyleBackColor = true;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // ResponseTb
            // 
            this.ResponseTb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResponseTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResponseTb.Location = new System.Drawing.Point(0, 0);
            this.ResponseTb.Multiline = true;
            this.ResponseTb.Name = "ResponseTb";
            this.ResponseTb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ResponseTb.Size = new System.Drawing.Size(468, 85);
            this.ResponseTb.TabIndex = 1;
            this.ResponseTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ResponseTb_KeyDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ContentTb);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ResponseTb);
            this.splitContainer1.Size = new System.Drawing.Size(468, 347);
            this.splitContainer1.SplitterDistance = 258;
            this.splitContainer1.TabIndex = 10;
            // 
            // MessageReceiveFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 398);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(476, 425);
            this.Name = "MessageReceiveFm";
            this.Text = "消息接收";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageReceiveFm_FormClosing);
            this.Load += new System.EventHandler(this.MessageReceiveFm_Load);
            this.Shown += new System.EventHandler(this.MessageReceiveFm_Shown);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox ContentTb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SendBtn;
        private System.Windows.Forms.TextBox ResponseTb;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
