namespace Evrinia.SimpleVC.ClientApp
{
    partial class ScheduleFm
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
            this.InfoLab = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoLab
            // 
            this.InfoLab.Location = new System.Drawing.Point(24, 30);
            this.InfoLab.Name = "InfoLab";
            this.InfoLab.Size = new System.Drawing.Size(380, 40);
            this.InfoLab.TabIndex = 0;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(330, 90);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 1;
            this.CancelBtn.Text = "关闭";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // ScheduleFm
            // 
            this.AcceptButton = this.CancelBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(430, 130);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.InfoLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动排课";
            this.Load += new System.EventHandler(this.ScheduleFm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label InfoLab;
        private System.Windows.Forms.Button CancelBtn;
    }
}
