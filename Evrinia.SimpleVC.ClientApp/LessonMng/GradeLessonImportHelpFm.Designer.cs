namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class GradeLessonImportHelpFm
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
            this.InfoTb = new System.Windows.Forms.TextBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoTb
            // 
            this.InfoTb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoTb.Location = new System.Drawing.Point(12, 12);
            this.InfoTb.Multiline = true;
            this.InfoTb.Name = "InfoTb";
            this.InfoTb.ReadOnly = true;
            this.InfoTb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InfoTb.Size = new System.Drawing.Size(496, 262);
            this.InfoTb.TabIndex = 0;
            this.InfoTb.Text = "数据文件为 Excel 文件(*.xls)，必须包含以下两页(Sheet)，页名称不可更改：\r\n\r\n" +
                "1. 年级_年级专业科目课时\r\n" +
                "   列：年级_年级专业、年级次序，其后每列一个科目，列名为科目名称；\r\n" +
                "   每行一个年级，单元格为该年级该科目的课节数(0--30，空白为0)。\r\n\r\n" +
                "2. 班级科目教师\r\n" +
                "   列：年级_年级专业、年级次序、班级全称、班级次序、班主任，其后每列一个科目，与第一页相同；\r\n" +
                "   每行一个班级，单元格为该班该科目的授课教师姓名；年级_年级专业为空时取前一行的年级。\r\n\r\n" +
                "次序为1--2位数字时补足为3位，如 7 为 007。\r\n" +
                "年级、班级、科目、教师在系统中不存在时，导入会自动创建。\r\n" +
                "先点“导出空白的模版文件”可得到格式正确的文件。";
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(433, 284);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 1;
            this.CloseBtn.Text = "关闭";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // GradeLessonImportHelpFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseBtn;
            this.ClientSize = new System.Drawing.Size(520, 319);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.InfoTb);
            this.MinimizeBox = false;
            this.Name = "GradeLessonImportHelpFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据文件格式说明";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox InfoTb;
        private System.Windows.Forms.Button CloseBtn;
    }
}
