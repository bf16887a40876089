namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    partial class BaseDataDirectFm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.shadowButtonGroup2 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
            this.shadowButtonGroup1 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(823, 25);
            this.CloseBtn.TabIndex = 2;
            // 
            // shadowButtonGroup2
            // 
            this.shadowButtonGroup2.ButtonHeight = 29;
            this.shadowButtonGroup2.ButtonWidth_Group = 150;
            this.shadowButtonGroup2.ButtonWidth_Item = 150;
            this.shadowButtonGroup2.Distance_GroupItem = 30;
            this.shadowButtonGroup2.Distance_ItemItem = 6;
            this.shadowButtonGroup2.FillColor = System.Drawing.SystemColors.Control;
            this.shadowButtonGroup2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.shadowButtonGroup2.Image = null;
            this.shadowButtonGroup2.ImageLeft = -5;
            this.shadowButtonGroup2.ImageTop = -15;
            this.shadowButtonGroup2.Items.Add("年级_年级专业");
            this.shadowButtonGroup2.Items.Add("班级");
            this.shadowButtonGroup2.Items.Add("科目");
            this.shadowButtonGroup2.Items.Add("教师");
            this.shadowButtonGroup2.Items.Add("场地");
            this.shadowButtonGroup2.Location = new System.Drawing.Point(154, 88);
            this.shadowButtonGroup2.Name = "shadowButtonGroup2";
            this.shadowButtonGroup2.Size = new System.Drawing.Size(380, 209);
            this.shadowButtonGroup2.TabIndex = 0;
            this.shadowButtonGroup2.Text = "基础数据维护";
            this.shadowButtonGroup2.ItemClick += new System.EventHandler<TorsaRen.Extend.ControlEx.ButtonGroupEventArgs>(this.ItemClick);
            // 
            // shadowButtonGroup1
            // 
            this.shadowButtonGroup1.ButtonHeight = 29;
            this.shadowButtonGroup1.ButtonWidth_Group = 150;
            this.shadowButtonGroup1.ButtonWidth_Item = 150;
            this.shadowButtonGroup1.Distance_GroupItem = 30;
            this.shadowButtonGroup1.Distance_ItemItem = 6;
            this.shadowButtonGroup1.FillColor = System.Drawing.SystemColors.Control;
            this.shadowButtonGroup1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.shadowButtonGroup1.Image = null;
            this.shadowButtonGroup1.ImageLeft = -5;
            this.shadowButtonGroup1.ImageTop = -15;
            this.shadowButtonGroup1.Items.Add("基础数据导出");
            this.shadowButtonGroup1.Items.Add("基础数据导入");
            this.shadowButtonGroup1.Location = new System.Drawing.Point(154, 303);
            this.shadowButtonGroup1.Name = "shadowButtonGroup1";
            this.shadowButtonGroup1.Size = new System.Drawing.Size(380, 92);
            this.shadowButtonGroup1.TabIndex = 1;
            this.shadowButtonGroup1.Text = "导入导出";
            this.shadowButtonGroup1.ItemClick += new System.EventHandler<TorsaRen.Extend.ControlEx.ButtonGroupEventArgs>(this.ItemClick);
            // 
            // BaseDataDirectFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 537);
            this.Controls.Add(this.shadowButtonGroup1);
            this.Controls.Add(this.shadowButtonGroup2);
            this.Name = "BaseDataDirectFm";
            this.Text = "基础数据维护";
            this.Controls.SetChildIndex(this.shadowButtonGroup2, 0);
            this.Controls.SetChildIndex(this.CloseBtn, 0);
            this.Controls.SetChildIndex(this.shadowButtonGroup1, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private TorsaRen.Extend.ControlEx.ShadowButtonGroup shadowButtonGroup2;
        private TorsaRen.Extend.ControlEx.ShadowButtonGroup shadowButtonGroup1;
    }
}
