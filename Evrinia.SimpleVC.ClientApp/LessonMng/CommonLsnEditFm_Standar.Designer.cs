namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class CommonLsnEditFm_Standar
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
            this.SquadCb = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CourseCb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TeacherCb = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ClassroomCb = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "班级：";
            // 
            // SquadCb
            // 
            this.SquadCb.DisplayMember = "Name";
            this.SquadCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SquadCb.Location = new System.Drawing.Point(100, 20);
            this.SquadCb.Name = "SquadCb";
            this.SquadCb.Size = new System.Drawing.Size(260, 20);
            this.SquadCb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.Text = "科目：";
            // 
            // CourseCb
            // 
            this.CourseCb.DisplayMember = "Name";
            this.CourseCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CourseCb.Location = new System.Drawing.Point(100, 50);
            this.CourseCb.Name = "CourseCb";
            this.CourseCb.Size = new System.Drawing.Size(260, 20);
            this.CourseCb.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.Text = "教师：";
            // 
            // TeacherCb
            // 
            this.TeacherCb.DisplayMember = "Name";
            this.TeacherCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TeacherCb.Location = new System.Drawing.Point(100, 80);
            this.TeacherCb.Name = "TeacherCb";
            this.TeacherCb.Size = new System.Drawing.Size(260, 20);
            this.TeacherCb.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.Text = "场地：";
            // 
            // ClassroomCb
            // 
            this.ClassroomCb.DisplayMember = "Name";
            this.ClassroomCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassroomCb.Location = new System.Drawing.Point(100, 110);
            this.ClassroomCb.Name = "ClassroomCb";
            this.ClassroomCb.Size = new System.Drawing.Size(260, 20);
            this.ClassroomCb.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.Text = "课节数：";
            // 
            // ActCountNud
            // 
            this.ActCountNud.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.ActCountNud.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ActCountNud.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ActCountNud.Location = new System.Drawing.Point(100, 140);
            this.ActCountNud.Name = "ActCountNud";
            this.ActCountNud.Size = new System.Drawing.Size(260, 20);
            this.ActCountNud.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 174);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.Text = "连堂数：";
            // 
            // DblActCountNud
            // 
            this.DblActCountNud.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.DblActCountNud.Location = new System.Drawing.Point(100, 170);
            this.DblActCountNud.Name = "DblActCountNud";
            this.DblActCountNud.Size = new System.Drawing.Size(260, 20);
            this.DblActCountNud.TabIndex = 5;
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(204, 210);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 23);
            this.OkBtn.TabIndex = 6;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(285, 210);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 7;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // CommonLsnEditFm_Standar
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(390, 250);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.SquadCb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CourseCb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TeacherCb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ClassroomCb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ActCountNud);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DblActCountNud);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonLsnEditFm_Standar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "班级特殊课";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommonLsnEditFm_Standar_FormClosing);
            this.Load += new System.EventHandler(this.CommonLsnEditFm_Standar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ActCountNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DblActCountNud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SquadCb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CourseCb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox TeacherCb;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ClassroomCb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ActCountNud;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown DblActCountNud;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
