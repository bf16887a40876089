namespace Evrinia.SimpleVC.ClientApp
{
	partial class SolutionPublishFm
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
			this.PublishCb = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.NameTb = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.DateDtp = new System.Windows.Forms.DateTimePicker();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// PublishCb
			// 
			this.PublishCb.AutoSize = true;
			this.PublishCb.Location = new System.Drawing.Point(14, 20);
			this.PublishCb.Name = "PublishCb";
			this.PublishCb.Size = new System.Drawing.Size(168, 16);
			this.PublishCb.TabIndex = 0;
			this.PublishCb.Text = "在网上发布当前方案的课表";
			this.PublishCb.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 12);
			this.label1.TabIndex = 49;
			this.label1.Text = "公开名称:";
			// 
			// NameTb
			// 
			this.NameTb.Location = new System.Drawing.Point(110, 52);
			this.NameTb.Name = "NameTb";
			this.NameTb.Size = new System.Drawing.Size(316, 21);
			this.NameTb.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(83, 12);
			this.label2.TabIndex = 50;
			this.label2.Text = "公开授课日期:";
			// 
			// DateDtp
			// 
			this.DateDtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateDtp.Location = new System.Drawing.Point(110, 86);
			this.DateDtp.Name = "DateDtp";
			this.DateDtp.Size = new System.Drawing.Size(120, 21);
			this.DateDtp.TabIndex = 2;
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(274, 129);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 3;
			this.OkBtn.Text = "确定";
			this.OkBtn.UseVisualStyleBackColor = true;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(370, 129);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 4;
			this.CancelBtn.Text = "取消";
			this.CancelBtn.UseVisualStyleBackColor = true;
			// 
			// SolutionPublishFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 176);
			this.Controls.Add(this.PublishCb);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.NameTb);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.DateDtp);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SolutionPublishFm";
			this.Text = "课表网上发布";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolutionPublishFm_FormClosing);
			this.Load += new System.EventHandler(this.SolutionPublishFm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox PublishCb;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox NameTb;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker DateDtp;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
	}
}
