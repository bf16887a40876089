namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    partial class SquadWizardFm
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
            this.GradeLab = new System.Windows.Forms.Label();
            this.GradeCb = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.NamesTb = new System.Windows.Forms.TextBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // GradeLab
            // 
            this.GradeLab.AutoSize = true;
            this.GradeLab.Location = new System.Drawing.Point(12, 19);
            this.GradeLab.Name = "GradeLab";
            this.GradeLab.Size = new System.Drawing.Size(41, 12);
            this.GradeLab.Text = "年级：";
            // 
            // GradeCb
            // 
            this.GradeCb.DisplayMember = "Name";
            this.GradeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GradeCb.Location = new System.Drawing.Point(59, 15);
            this.GradeCb.Name = "GradeCb";
            this.GradeCb.Size = new System.Drawing.Size(200, 20);
            this.GradeCb.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.Text = "每行一个名称，已有的名称不再新增：";
            // 
            // NamesTb
            // 
            this.NamesTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.NamesTb.Location = new System.Drawing.Point(14, 70);
            this.NamesTb.Multiline = true;
            this.NamesTb.Name = "NamesTb";
            this.NamesTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NamesTb.Size = new System.Drawing.Size(324, 245);
            this.NamesTb.TabIndex = 1;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(182, 325);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 2;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(263, 325);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // SquadWizardFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(350, 360);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.NamesTb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GradeCb);
            this.Controls.Add(this.GradeLab);
            this.MinimizeBox = false;
            this.Name = "SquadWizardFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "班级向导";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SquadWizardFm_FormClosing);
            this.Load += new System.EventHandler(this.SquadWizardFm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label GradeLab;
        private System.Windows.Forms.ComboBox GradeCb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox NamesTb;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
