namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    partial class SquadEditFm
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
            this.label1 = new System.Windows.Forms.Label();
            this.GradeCb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NameTb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ShortNameTb = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SequenceTb = new System.Windows.Forms.TextBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "年级：";
            // 
            // GradeCb
            // 
            this.GradeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GradeCb.DisplayMember = "Name";
            this.GradeCb.Location = new System.Drawing.Point(100, 20);
            this.GradeCb.Name = "GradeCb";
            this.GradeCb.Size = new System.Drawing.Size(220, 20);
            this.GradeCb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.Text = "名称：";
            // 
            // NameTb
            // 
            this.NameTb.Location = new System.Drawing.Point(100, 50);
            this.NameTb.Name = "NameTb";
            this.NameTb.Size = new System.Drawing.Size(220, 20);
            this.NameTb.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.Text = "简称：";
            // 
            // ShortNameTb
            // 
            this.ShortNameTb.Location = new System.Drawing.Point(100, 80);
            this.ShortNameTb.Name = "ShortNameTb";
            this.ShortNameTb.Size = new System.Drawing.Size(220, 20);
            this.ShortNameTb.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.Text = "次序：";
            // 
            // SequenceTb
            // 
            this.SequenceTb.Location = new System.Drawing.Point(100, 110);
            this.SequenceTb.Name = "SequenceTb";
            this.SequenceTb.Size = new System.Drawing.Size(220, 20);
            this.SequenceTb.TabIndex = 3;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(164, 150);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 4;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(245, 150);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // SquadEditFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(350, 190);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.GradeCb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NameTb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ShortNameTb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.SequenceTb);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SquadEditFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增班级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SquadEditFm_FormClosing);
            this.Load += new System.EventHandler(this.SquadEditFm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox GradeCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NameTb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ShortNameTb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SequenceTb;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
