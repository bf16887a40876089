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
            this.KindCb = new System.Windows.Forms.ComboBox();
            this.OkBtn = new System.Windows.Forms.Button();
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
            // KindCb
            // 
            this.KindCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KindCb.Location = new System.Drawing.Point(24, 80);
            this.KindCb.Name = "KindCb";
            this.KindCb.Size = new System.Drawing.Size(220, 20);
            this.KindCb.TabIndex = 1;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(249, 120);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "排课";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(330, 120);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "关闭";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // ScheduleFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(430, 160);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.KindCb);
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
        private System.Windows.Forms.ComboBox KindCb;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
