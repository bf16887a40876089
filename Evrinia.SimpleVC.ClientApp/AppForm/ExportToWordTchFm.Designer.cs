namespace Evrinia.SimpleVC.ClientApp.AppForm
{
	partial class ExportToWordTchFm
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
			this.label3 = new System.Windows.Forms.Label();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.ExportFileNameBtn = new System.Windows.Forms.Button();
			this.TemplateFileNameBtn = new System.Windows.Forms.Button();
			this.ExportFileNameTb = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TemplateFileNameTb = new System.Windows.Forms.TextBox();
			this.InfoTb = new System.Windows.Forms.TextBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.BuildAndOpenBtn = new System.Windows.Forms.Button();
			this.BuildBtn = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(67, 110);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 86;
			this.label3.Text = "教师：";
			// 
			// treeView1
			// 
			this.treeView1.CheckBoxes = true;
			this.treeView1.Location = new System.Drawing.Point(114, 110);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(336, 238);
			this.treeView1.TabIndex = 85;
			this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
			// 
			// ExportFileNameBtn
			// 
			this.ExportFileNameBtn.Location = new System.Drawing.Point(535, 69);
			this.ExportFileNameBtn.Name = "ExportFileNameBtn";
			this.ExportFileNameBtn.Size = new System.Drawing.Size(32, 23);
			this.ExportFileNameBtn.TabIndex = 84;
			this.ExportFileNameBtn.Text = "...";
			this.ExportFileNameBtn.UseVisualStyleBackColor = true;
			this.ExportFileNameBtn.Click += new System.EventHandler(this.ExportFileNameBtn_Click);
			// 
			// TemplateFileNameBtn
			// 
			this.TemplateFileNameBtn.Location = new System.Drawing.Point(535, 29);
			this.TemplateFileNameBtn.Name = "TemplateFileNameBtn";
			this.TemplateFileNameBtn.Size = new System.Drawing.Size(32, 23);
			this.TemplateFileNameBtn.TabIndex = 83;
			this.TemplateFileNameBtn.Text = "...";
			this.TemplateFileNameBtn.UseVisualStyleBackColor = true;
			this.TemplateFileNameBtn.Click += new System.EventHandler(this.TemplateFileNameBtn_Click);
			// 
			// ExportFileNameTb
			// 
			this.ExportFileNameTb.Location = new System.Drawing.Point(114, 70);
			this.ExportFileNameTb.Name = "ExportFileNameTb";
			this.ExportFileNameTb.Size = new System.Drawing.Size(415, 21);
			this.ExportFileNameTb.TabIndex = 81;
			this.ExportFileNameTb.TextChanged += new System.EventHandler(this.TemplateFileNameTb_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(43, 74);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 82;
			this.label1.Text = "输出文件：";
			// 
			// TemplateFileNameTb
			// 
			this.TemplateFileNameTb.Location = new System.Drawing.Point(114, 30);
			this.TemplateFileNameTb.Name = "TemplateFileNameTb";
			this.TemplateFileNameTb.Size = new System.Drawing.Size(415, 21);
			this.TemplateFileNameTb.TabIndex = 78;
			this.TemplateFileNameTb.TextChanged += new System.EventHandler(this.TemplateFileNameTb_TextChanged);
			// 
			// InfoTb
			// 
			this.InfoTb.BackColor = System.Drawing.SystemColors.Control;
			this.InfoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.InfoTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.InfoTb.ForeColor = System.Drawing.Color.Blue;
			this.InfoTb.Location = new System.Drawing.Point(114, 367);
			this.InfoTb.Multiline = true;
			this.InfoTb.Name = "InfoTb";
			this.InfoTb.ReadOnly = true;
			this.InfoTb.Size = new System.Drawing.Size(361, 56);
			this.InfoTb.TabIndex = 77;
			this.InfoTb.TabStop = false;
			this.InfoTb.Text = "使用Word邮件合并课表打印模版\r\n\r\n可以在 星河科技网站，排课4，模版与资源 下载模版示例以及邮件合并操作手册\r\n\r\n";
			// 
			// CloseBtn
			// 
			this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseBtn.Location = new System.Drawing.Point(519, 16);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(75, 23);
			this.CloseBtn.TabIndex = 2;
			this.CloseBtn.Text = "关闭";
			this.CloseBtn.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(43, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 80;
			this.label2.Text = "模版文件：";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.CloseBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 440);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(617, 61);
			this.panel1.TabIndex = 79;
			// 
			// BuildAndOpenBtn
			// 
			this.BuildAndOpenBtn.Location = new System.Drawing.Point(464, 294);
			this.BuildAndOpenBtn.Name = "BuildAndOpenBtn";
			this.BuildAndOpenBtn.Size = new System.Drawing.Size(103, 54);
			this.BuildAndOpenBtn.TabIndex = 88;
			this.BuildAndOpenBtn.Text = "生成并打开";
			this.BuildAndOpenBtn.UseVisualStyleBackColor = true;
			this.BuildAndOpenBtn.Click += new System.EventHandler(this.BuildAndOpenBtn_Click);
			// 
			// BuildBtn
			// 
			this.BuildBtn.Location = new System.Drawing.Point(464, 224);
			this.BuildBtn.Name = "BuildBtn";
			this.BuildBtn.Size = new System.Drawing.Size(103, 54);
			this.BuildBtn.TabIndex = 87;
			this.BuildBtn.Text = "生成";
			this.BuildBtn.UseVisualStyleBackColor = true;
			this.BuildBtn.Click += new System.EventHandler(this.BuildBtn_Click);
			// 
			// ExportToWordTchFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(617, 501);
			this.Controls.Add(this.BuildAndOpenBtn);
			this.Controls.Add(this.BuildBtn);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.ExportFileNameBtn);
			this.Controls.Add(this.TemplateFileNameBtn);
			this.Controls.Add(this.ExportFileNameTb);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TemplateFileNameTb);
			this.Controls.Add(this.InfoTb);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportToWordTchFm";
			this.Text = "使用模版输出教师课表";
			this.Load += new System.EventHandler(this.ExportToWordTchFm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Button ExportFileNameBtn;
		private System.Windows.Forms.Button TemplateFileNameBtn;
		private System.Windows.Forms.TextBox ExportFileNameTb;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TemplateFileNameTb;
		private System.Windows.Forms.TextBox InfoTb;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button BuildAndOpenBtn;
		private System.Windows.Forms.Button BuildBtn;
	}
}
