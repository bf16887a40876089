namespace Evrinia.SimpleVC.ClientApp
{
    partial class EvriniaInfoShowFm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.InfoTb = new System.Windows.Forms.TextBox();
            this.HomePageLink = new System.Windows.Forms.LinkLabel();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoTb
            // 
            this.InfoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfoTb.Location = new System.Drawing.Point(12, 12);
            this.InfoTb.Multiline = true;
            this.InfoTb.Name = "InfoTb";
            this.InfoTb.ReadOnly = true;
            this.InfoTb.Size = new System.Drawing.Size(360, 60);
            this.InfoTb.TabIndex = 0;
            this.InfoTb.Text = "忘记帐号或口令，请联系技术支持。\r\n技术支持：000-0000-0000";
            // 
            // HomePageLink
            // 
            this.HomePageLink.AutoSize = true;
            this.HomePageLink.Location = new System.Drawing.Point(12, 80);
            this.HomePageLink.Name = "HomePageLink";
            this.HomePageLink.Size = new System.Drawing.Size(107, 12);
            this.HomePageLink.TabIndex = 1;
            this.HomePageLink.TabStop = true;
            this.HomePageLink.Text = "http://HomePage/";
            this.HomePageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePageLink_LinkClicked);
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(297, 105);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // EvriniaInfoShowFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkBtn;
            this.ClientSize = new System.Drawing.Size(384, 140);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.HomePageLink);
            this.Controls.Add(this.InfoTb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvriniaInfoShowFm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "忘记帐号";
            this.Load += new System.EventHandler(this.EvriniaInfoShowFm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox InfoTb;
        private System.Windows.Forms.LinkLabel HomePageLink;
        private System.Windows.Forms.Button OkBtn;
    }
}
