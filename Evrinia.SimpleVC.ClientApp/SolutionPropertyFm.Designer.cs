namespace Evrinia.SimpleVC.ClientApp
{
    partial class SolutionPropertyFm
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.NameTb = new System.Windows.Forms.TextBox();
            this.RecycleModeCb = new System.Windows.Forms.ComboBox();
            this.DayClb = new System.Windows.Forms.CheckedListBox();
            this.MornNud = new System.Windows.Forms.NumericUpDown();
            this.ForenoonNud = new System.Windows.Forms.NumericUpDown();
            this.NoonNud = new System.Windows.Forms.NumericUpDown();
            this.AfternoonNud = new System.Windows.Forms.NumericUpDown();
            this.EveningNud = new System.Windows.Forms.NumericUpDown();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.MornNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForenoonNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoonNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfternoonNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EveningNud)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.Text = "方案名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.Text = "时间模式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.Text = "上课日：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(280, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.Text = "每段节数：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(280, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.Text = "早晨：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.Text = "上午：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(280, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.Text = "中午：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(280, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.Text = "下午：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(280, 204);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.Text = "晚上：";
            // 
            // NameTb
            // 
            this.NameTb.Location = new System.Drawing.Point(100, 20);
            this.NameTb.Size = new System.Drawing.Size(300, 21);
            this.NameTb.Name = "NameTb";
            this.NameTb.TabIndex = 0;
            // 
            // RecycleModeCb
            // 
            this.RecycleModeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecycleModeCb.Location = new System.Drawing.Point(100, 50);
            this.RecycleModeCb.Size = new System.Drawing.Size(150, 20);
            this.RecycleModeCb.SelectedIndexChanged += new System.EventHandler(this.RecycleModeCb_SelectedIndexChanged);
            this.RecycleModeCb.Name = "RecycleModeCb";
            this.RecycleModeCb.TabIndex = 1;
            // 
            // DayClb
            // 
            this.DayClb.CheckOnClick = true;
            this.DayClb.Location = new System.Drawing.Point(100, 80);
            this.DayClb.Size = new System.Drawing.Size(150, 228);
            this.DayClb.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.DayClb_ItemCheck);
            this.DayClb.Name = "DayClb";
            this.DayClb.TabIndex = 2;
            // 
            // MornNud
            // 
            this.MornNud.Location = new System.Drawing.Point(340, 80);
            this.MornNud.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.MornNud.Size = new System.Drawing.Size(50, 21);
            this.MornNud.Name = "MornNud";
            this.MornNud.TabIndex = 3;
            // 
            // ForenoonNud
            // 
            this.ForenoonNud.Location = new System.Drawing.Point(340, 110);
            this.ForenoonNud.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.ForenoonNud.Size = new System.Drawing.Size(50, 21);
            this.ForenoonNud.Name = "ForenoonNud";
            this.ForenoonNud.TabIndex = 4;
            // 
            // NoonNud
            // 
            this.NoonNud.Location = new System.Drawing.Point(340, 140);
            this.NoonNud.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.NoonNud.Size = new System.Drawing.Size(50, 21);
            this.NoonNud.Name = "NoonNud";
            this.NoonNud.TabIndex = 5;
            // 
            // AfternoonNud
            // 
            this.AfternoonNud.Location = new System.Drawing.Point(340, 170);
            this.AfternoonNud.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.AfternoonNud.Size = new System.Drawing.Size(50, 21);
            this.AfternoonNud.Name = "AfternoonNud";
            this.AfternoonNud.TabIndex = 6;
            // 
            // EveningNud
            // 
            this.EveningNud.Location = new System.Drawing.Point(340, 200);
            this.EveningNud.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.EveningNud.Size = new System.Drawing.Size(50, 21);
            this.EveningNud.Name = "EveningNud";
            this.EveningNud.TabIndex = 7;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(244, 325);
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.TabIndex = 8;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(325, 325);
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.TabIndex = 9;
            // 
            // SolutionPropertyFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(420, 365);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.NameTb);
            this.Controls.Add(this.RecycleModeCb);
            this.Controls.Add(this.DayClb);
            this.Controls.Add(this.MornNud);
            this.Controls.Add(this.ForenoonNud);
            this.Controls.Add(this.NoonNud);
            this.Controls.Add(this.AfternoonNud);
            this.Controls.Add(this.EveningNud);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolutionPropertyFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建排课方案";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SolutionPropertyFm_FormClosing);
            this.Load += new System.EventHandler(this.SolutionPropertyFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MornNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForenoonNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NoonNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AfternoonNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EveningNud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox NameTb;
        private System.Windows.Forms.ComboBox RecycleModeCb;
        private System.Windows.Forms.CheckedListBox DayClb;
        private System.Windows.Forms.NumericUpDown MornNud;
        private System.Windows.Forms.NumericUpDown ForenoonNud;
        private System.Windows.Forms.NumericUpDown NoonNud;
        private System.Windows.Forms.NumericUpDown AfternoonNud;
        private System.Windows.Forms.NumericUpDown EveningNud;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
