namespace Evrinia.SimpleVC.ClientApp
{
	partial class SolutionNameInputFm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.NameTb = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.OpenItCb = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// NameTb
			// 
			this.NameTb.Location = new System.Drawing.Point(50, 54);
			this.NameTb.Name = "NameTb";
			this.NameTb.Size = new System.Drawing.Size(376, 21);
			this.NameTb.TabIndex = 0;
			this.NameTb.TextChanged += new System.EventHandler(this.NameTb_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 12);
			this.label1.TabIndex = 49;
			this.label1.Text = "排课方案名称:";
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(274, 119);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 2;
			this.OkBtn.Text = "确定";
			this.OkBtn.UseVisualStyleBackColor = true;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(370, 119);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 3;
			this.CancelBtn.Text = "取消";
			this.CancelBtn.UseVisualStyleBackColor = true;
			// 
			// OpenItCb
			// 
			this.OpenItCb.AutoSize = true;
			this.OpenItCb.Location = new System.Drawing.Point(50, 124);
			this.OpenItCb.Name = "OpenItCb";
			this.OpenItCb.Size = new System.Drawing.Size(84, 16);
			this.OpenItCb.TabIndex = 1;
			this.OpenItCb.Text = "另存后打开";
			this.OpenItCb.UseVisualStyleBackColor = true;
			// 
			// SolutionNameInputFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 166);
			this.Controls.Add(this.OpenItCb);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.NameTb);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SolutionNameInputFm";
			this.Text = "输入排课方案名称";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolutionNameInputFm_FormClosing);
			this.Load += new System.EventHandler(this.SolutionNameInputFm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox NameTb;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.CheckBox OpenItCb;
	}
}
