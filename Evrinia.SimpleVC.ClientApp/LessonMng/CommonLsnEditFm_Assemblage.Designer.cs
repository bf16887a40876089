namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class CommonLsnEditFm_Assemblage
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
            this.CourseCb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SquadClb = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TeacherClb = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ClassroomClb = new System.Windows.Forms.CheckedListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ActCountNud = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.DblActCountNud = new System.Windows.Forms.NumericUpDown();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ActCountNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DblActCountNud)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "科目：";
            // 
            // CourseCb
            // 
            this.CourseCb.DisplayMember = "Name";
            this.CourseCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CourseCb.Location = new System.Drawing.Point(100, 20);
            this.CourseCb.Name = "CourseCb";
            this.CourseCb.Size = new System.Drawing.Size(260, 20);
            this.CourseCb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "班级：";
            // 
            // SquadClb
            // 
            this.SquadClb.CheckOnClick = true;
            this.SquadClb.DisplayMember = "Name";
            this.SquadClb.Location = new System.Drawing.Point(100, 50);
            this.SquadClb.Name = "SquadClb";
            this.SquadClb.Size = new System.Drawing.Size(260, 84);
            this.SquadClb.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "教师：";
            // 
            // TeacherClb
            // 
            this.TeacherClb.CheckOnClick = true;
            this.TeacherClb.DisplayMember = "Name";
            this.TeacherClb.Location = new System.Drawing.Point(100, 144);
            this.TeacherClb.Name = "TeacherClb";
            this.TeacherClb.Size = new System.Drawing.Size(260, 84);
            this.TeacherClb.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 242);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "场地：";
            // 
            // ClassroomClb
            // 
            this.ClassroomClb.CheckOnClick = true;
            this.ClassroomClb.DisplayMember = "Name";
            this.ClassroomClb.Location = new System.Drawing.Point(100, 238);
            this.ClassroomClb.Name = "ClassroomClb";
            this.ClassroomClb.Size = new System.Drawing.Size(260, 84);
            this.ClassroomClb.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 336);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.Text = "课节数：";
            // 
            // ActCountNud
            // 
            this.ActCountNud.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.ActCountNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ActCountNud.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ActCountNud.Location = new System.Drawing.Point(100, 332);
            this.ActCountNud.Name = "ActCountNud";
            this.ActCountNud.Size = new System.Drawing.Size(260, 20);
            this.ActCountNud.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 366);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.Text = "连堂数：";
            // 
            // DblActCountNud
            // 
            this.DblActCountNud.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.DblActCountNud.Location = new System.Drawing.Point(100, 362);
            this.DblActCountNud.Name = "DblActCountNud";
            this.DblActCountNud.Size = new System.Drawing.Size(260, 20);
            this.DblActCountNud.TabIndex = 5;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(204, 402);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 6;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(285, 402);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // CommonLsnEditFm_Assemblage
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(390, 442);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CourseCb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SquadClb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TeacherClb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ClassroomClb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ActCountNud);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DblActCountNud);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonLsnEditFm_Assemblage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "组合课";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommonLsnEditFm_Assemblage_FormClosing);
            this.Load += new System.EventHandler(this.CommonLsnEditFm_Assemblage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ActCountNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DblActCountNud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CourseCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckedListBox SquadClb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox TeacherClb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckedListBox ClassroomClb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ActCountNud;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown DblActCountNud;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
