namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    partial class MainDirectFm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDirectFm));
            this.RuleMngPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.BaseDataMngPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.LessonMngPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.AutoSchedulePb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.ExportPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.ToK12EMPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.HelpPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.SystemSetupPb = new TorsaRen.Extend.ControlEx.PictureButton();
            this.label1 = new System.Windows.Forms.Label();
            this.GlobalViewPb = new TorsaRen.Extend.ControlEx.PictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.RuleMngPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseDataMngPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonMngPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSchedulePb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToK12EMPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemSetupPb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GlobalViewPb)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(639, 25);
            // 
            // RuleMngPb
            // 
            this.RuleMngPb.BackColor = System.Drawing.Color.Transparent;
            this.RuleMngPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RuleMngPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RuleMngPb.Image = ((System.Drawing.Image)(resources.GetObject("RuleMngPb.Image")));
            this.RuleMngPb.Location = new System.Drawing.Point(539, 79);
            this.RuleMngPb.Name = "RuleMngPb";
            this.RuleMngPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.RuleMngPb.Size = new System.Drawing.Size(100, 92);
            this.RuleMngPb.TabIndex = 88;
            this.RuleMngPb.TabStop = false;
            this.RuleMngPb.Text = "规则管理";
            this.RuleMngPb.TextColor = System.Drawing.Color.Black;
            this.RuleMngPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // BaseDataMngPb
            // 
            this.BaseDataMngPb.BackColor = System.Drawing.Color.Transparent;
            this.BaseDataMngPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BaseDataMngPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseDataMngPb.Image = ((System.Drawing.Image)(resources.GetObject("BaseDataMngPb.Image")));
            this.BaseDataMngPb.Location = new System.Drawing.Point(127, 79);
            this.BaseDataMngPb.Name = "BaseDataMngPb";
            this.BaseDataMngPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.BaseDataMngPb.Size = new System.Drawing.Size(100, 92);
            this.BaseDataMngPb.TabIndex = 87;
            this.BaseDataMngPb.TabStop = false;
            this.BaseDataMngPb.Text = "基础数据";
            this.BaseDataMngPb.TextColor = System.Drawing.Color.Black;
            this.BaseDataMngPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // LessonMngPb
            // 
            this.LessonMngPb.BackColor = System.Drawing.Color.Transparent;
            this.LessonMngPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LessonMngPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LessonMngPb.Image = ((System.Drawing.Image)(resources.GetObject("LessonMngPb.Image")));
            this.LessonMngPb.Location = new System.Drawing.Point(333, 79);
            this.LessonMngPb.Name = "LessonMngPb";
            this.LessonMngPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.LessonMngPb.Size = new System.Drawing.Size(100, 92);
            this.LessonMngPb.TabIndex = 82;
            this.LessonMngPb.TabStop = false;
            this.LessonMngPb.Text = "课务安排";
            this.LessonMngPb.TextColor = System.Drawing.Color.Black;
            this.LessonMngPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // AutoSchedulePb
            // 
            this.AutoSchedulePb.BackColor = System.Drawing.Color.Transparent;
            this.AutoSchedulePb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AutoSchedulePb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoSchedulePb.Image = ((System.Drawing.Image)(resources.GetObject("AutoSchedulePb.Image")));
            this.AutoSchedulePb.Location = new System.Drawing.Point(127, 221);
            this.AutoSchedulePb.Name = "AutoSchedulePb";
            this.AutoSchedulePb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.AutoSchedulePb.Size = new System.Drawing.Size(100, 92);
            this.AutoSchedulePb.TabIndex = 94;
            this.AutoSchedulePb.TabStop = false;
            this.AutoSchedulePb.Text = "自动排课";
            this.AutoSchedulePb.TextColor = System.Drawing.Color.Black;
            this.AutoSchedulePb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // ExportPb
            // 
            this.ExportPb.BackColor = System.Drawing.Color.Transparent;
            this.ExportPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExportPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExportPb.Image = ((System.Drawing.Image)(resources.GetObject("ExportPb.Image")));
            this.ExportPb.Location = new System.Drawing.Point(539, 221);
            this.ExportPb.Name = "ExportPb";
            this.ExportPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.ExportPb.Size = new System.Drawing.Size(100, 92);
            this.ExportPb.TabIndex = 95;
            this.ExportPb.TabStop = false;
            this.ExportPb.Text = "课表输出";
            this.ExportPb.TextColor = System.Drawing.Color.Black;
            this.ExportPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // ToK12EMPb
            // 
            this.ToK12EMPb.BackColor = System.Drawing.Color.Transparent;
            this.ToK12EMPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToK12EMPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToK12EMPb.Image = ((System.Drawing.Image)(resources.GetObject("ToK12EMPb.Image")));
            this.ToK12EMPb.Location = new System.Drawing.Point(539, 363);
            this.ToK12EMPb.Name = "ToK12EMPb";
            this.ToK12EMPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.ToK12EMPb.Size = new System.Drawing.Size(100, 92);
            this.ToK12EMPb.TabIndex = 97;
            this.ToK12EMPb.TabStop = false;
            this.ToK12EMPb.Text = "教务管理系统";
            this.ToK12EMPb.TextColor = System.Drawing.Color.Black;
            this.ToK12EMPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // HelpPb
            // 
            this.HelpPb.BackColor = System.Drawing.Color.Transparent;
            this.HelpPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HelpPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HelpPb.Image = ((System.Drawing.Image)(resources.GetObject("HelpPb.Image")));
            this.HelpPb.Location = new System.Drawing.Point(333, 363);
            this.HelpPb.Name = "HelpPb";
            this.HelpPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.HelpPb.Size = new System.Drawing.Size(100, 92);
            this.HelpPb.TabIndex = 97;
            this.HelpPb.TabStop = false;
            this.HelpPb.Text = "系统帮助";
            this.HelpPb.TextColor = System.Drawing.Color.Black;
            this.HelpPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // SystemSetupPb
            // 
            this.SystemSetupPb.BackColor = System.Drawing.Color.Transparent;
            this.SystemSetupPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SystemSetupPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SystemSetupPb.Image = ((System.Drawing.Image)(resources.GetObject("SystemSetupPb.Image")));
            this.SystemSetupPb.Location = new System.Drawing.Point(127, 363);
            this.SystemSetupPb.Name = "SystemSetupPb";
            this.SystemSetupPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.SystemSetupPb.Size = new System.Drawing.Size(100, 92);
            this.SystemSetupPb.TabIndex = 96;
            this.SystemSetupPb.TabStop = false;
            this.SystemSetupPb.Text = "系统设置";
            this.SystemSetupPb.TextColor = System.Drawing.Color.Black;
            this.SystemSetupPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(0, 556);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(771, 26);
            this.label1.TabIndex = 99;
            this.label1.Text = "课务安排可从Excel中导入，导入时自动创建基础数据(年级、班级、教师、科目)";
            // 
            // GlobalViewPb
            // 
            this.GlobalViewPb.BackColor = System.Drawing.Color.Transparent;
            this.GlobalViewPb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GlobalViewPb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GlobalViewPb.Image = ((System.Drawing.Image)(resources.GetObject("GlobalViewPb.Image")));
            this.GlobalViewPb.Location = new System.Drawing.Point(333, 221);
            this.GlobalViewPb.Name = "GlobalViewPb";
            this.GlobalViewPb.Padding = new System.Windows.Forms.Padding(15, 5, 5, 5);
            this.GlobalViewPb.Size = new System.Drawing.Size(100, 92);
            this.GlobalViewPb.TabIndex = 100;
            this.GlobalViewPb.TabStop = false;
            this.GlobalViewPb.Text = "总课表";
            this.GlobalViewPb.TextColor = System.Drawing.Color.Black;
            this.GlobalViewPb.Click += new System.EventHandler(this.DirectBtn_Click);
            // 
            // MainDirectFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(771, 582);
            this.Controls.Add(this.GlobalViewPb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.HelpPb);
            this.Controls.Add(this.RuleMngPb);
            this.Controls.Add(this.LessonMngPb);
            this.Controls.Add(this.ExportPb);
            this.Controls.Add(this.SystemSetupPb);
            this.Controls.Add(this.BaseDataMngPb);
            this.Controls.Add(this.AutoSchedulePb);
            this.Controls.Add(this.ToK12EMPb);
            this.Name = "MainDirectFm";
            this.Text = "功能快捷Form";
            this.Load += new System.EventHandler(this.MainDirectFm_Load);
            this.Controls.SetChildIndex(this.ToK12EMPb, 0);
            this.Controls.SetChildIndex(this.AutoSchedulePb, 0);
            this.Controls.SetChildIndex(this.BaseDataMngPb, 0);
            this.Controls.SetChildIndex(this.SystemSetupPb, 0);
            this.Controls.SetChildIndex(this.ExportPb, 0);
            this.Controls.SetChildIndex(this.LessonMngPb, 0);
            this.Controls.SetChildIndex(this.RuleMngPb, 0);
            this.Controls.SetChildIndex(this.HelpPb, 0);
            this.Controls.SetChildIndex(this.CloseBtn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.GlobalViewPb, 0);
            ((System.ComponentModel.ISupportInitialize)(this.RuleMngPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BaseDataMngPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonMngPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSchedulePb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExportPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToK12EMPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SystemSetupPb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GlobalViewPb)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TorsaRen.Extend.ControlEx.PictureButton RuleMngPb;
        private TorsaRen.Extend.ControlEx.PictureButton BaseDataMngPb;
        private TorsaRen.Extend.ControlEx.PictureButton LessonMngPb;
        private TorsaRen.Extend.ControlEx.PictureButton AutoSchedulePb;
        private TorsaRen.Extend.ControlEx.PictureButton ExportPb;
        private TorsaRen.Extend.ControlEx.PictureButton SystemSetupPb;
        private TorsaRen.Extend.ControlEx.PictureButton ToK12EMPb;
        private TorsaRen.Extend.ControlEx.PictureButton HelpPb;
        private System.Windows.Forms.Label label1;
        private TorsaRen.Extend.ControlEx.PictureButton GlobalViewPb;
    }
}
