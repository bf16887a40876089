/*
 * Builds a schedule-output menu form from three button groups laid out in InitializeComponent:
 * local output, statistics and online publishing. All three groups send their ItemClick to one
 * handler, which matches the clicked item's value against fixed labels and passes the matching
 * FunctionTree.ScheduleMng member, cast to int, to FunctionResponse.Response. Values with no
 * matching label do nothing. CloseBtn is positioned here but not declared here, so it comes from
 * BaseDirectFm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    /// <summary>
    /// Export menu whose three button groups all share one click handler that turns the chosen item
    /// into a dispatcher code.
    /// </summary>
    public class ExportDirectFm : BaseDirectFm
    {
        /// <summary>
        /// Declared in the order 1, 3, 2, but tab order and vertical placement run 1, 2, 3: group1
        /// at y=88, group2 at y=301, group3 at y=395.
        /// </summary>
        private ShadowButtonGroup shadowButtonGroup1;
        private ShadowButtonGroup shadowButtonGroup3;
        private ShadowButtonGroup shadowButtonGroup2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ExportDirectFm()
        {
            // Creates the groups and subscribes the click handler, so no button acts before this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// The sender is ignored, so only the item value decides the action, whichever group raised
        /// the click.
        /// </summary>
        private void shadowButtonGroup1_ItemClick(object sender, ButtonGroupEventArgs e)
        {
            // All three groups route here, and the match is on e.Value. A renamed button whose
            // value no longer equals its label here falls through to the default case and is
            // silently ignored.
            switch (e.Value)
            {
                // Labels for group1's local printing and template output.
                case "打印班级课表":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.PrintSquadSchedule);
                    break;
                case "打印教师课表":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.PrintTeacherSchedule);
                    break;
                case "导出为Excel文件":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.ExportExcel);
                    break;
                // Labels for group3's statistics items.
                case "教师课时统计":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.TchLsnCount);
                    break;
                case "班级课时统计":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.SqdLsnCount);
                    break;
                // The only item in group2.
                case "课表网上发布":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.Publish);
                    break;

                case "使用模版输出班级课表":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.ExportWordSqd);
                    break;
                case "使用模版输出教师课表":
                    FunctionResponse.Response((int)FunctionTree.ScheduleMng.ExportWordTch);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates a container, so components stays null and
            // this branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs outside the check so the base form is always disposed, even when components is
            // null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.shadowButtonGroup1 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
            this.shadowButtonGroup3 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
            this.shadowButtonGroup2 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
            this.SuspendLayout();
            // 
            // CloseBtn
            // 
            this.CloseBtn.Location = new System.Drawing.Point(588, 23);
            this.CloseBtn.TabIndex = 3;
            // 
            // shadowButtonGroup1
            // 
            this.shadowButtonGroup1.ButtonHeight = 29;
            this.shadowButtonGroup1.ButtonWidth_Group = 150;
            this.shadowButtonGroup1.ButtonWidth_Item = 180;
            this.shadowButtonGroup1.Distance_GroupItem = 45;
            this.shadowButtonGroup1.Distance_ItemItem = 6;
            this.shadowButtonGroup1.FillColor = System.Drawing.SystemColors.Control;
            this.shadowButtonGroup1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.shadowButtonGroup1.Image = null;
            this.shadowButtonGroup1.ImageLeft = -5;
            this.shadowButtonGroup1.ImageTop = -15;
            this.shadowButtonGroup1.Items.Add("打印班级课表");
            this.shadowButtonGroup1.Items.Add("打印教师课表");
            this.shadowButtonGroup1.Items.Add("导出为Excel文件&适用于通过Word邮件合并功能进行课表打印");
            this.shadowButtonGroup1.Items.Add("使用模版输出班级课表");
            this.shadowButtonGroup1.Items.Add("使用模版输出教师课表");
            this.shadowButtonGroup1.Location = new System.Drawing.Point(154, 88);
            this.shadowButtonGroup1.Name = "shadowButtonGroup1";
            this.shadowButtonGroup1.Size = new System.Drawing.Size(401, 194);
            this.shadowButtonGroup1.TabIndex = 0;
            this.shadowButtonGroup1.Text = "课表本地输出";
            this.shadowButtonGroup1.ItemClick += new EventHandler<ButtonGroupEventArgs>(shadowButtonGroup1_ItemClick);
            // 
            // shadowButtonGroup3
            // 
            this.shadowButtonGroup3.ButtonHeight = 29;
            this.shadowButtonGroup3.ButtonWidth_Group = 150;
            this.shadowButtonGroup3.ButtonWidth_Item = 180;
            this.shadowButtonGroup3.Distance_GroupItem = 45;
            this.shadowButtonGroup3.Distance_ItemItem = 6;
            this.shadowButtonGroup3.FillColor = System.Drawing.SystemColors.Control;
            this.shadowButtonGroup3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.shadowButtonGroup3.Image = null;
            this.shadowButtonGroup3.ImageLeft = -5;
            this.shadowButtonGroup3.ImageTop = -15;
            this.shadowButtonGroup3.Items.Add("教师课时统计");
            this.shadowButtonGroup3.Items.Add("班级课时统计");
            this.shadowButtonGroup3.Location = new System.Drawing.Point(154, 395);
            this.shadowButtonGroup3.Name = "shadowButtonGroup3";
            this.shadowButtonGroup3.Size = new System.Drawing.Size(401, 80);
            this.shadowButtonGroup3.TabIndex = 2;
            this.shadowButtonGroup3.Text = "统计";
            this.shadowButtonGroup3.ItemClick += new EventHandler<ButtonGroupEventArgs>(shadowButtonGroup1_ItemClick);
            // 
            // shadowButtonGroup2
            // 
            this.shadowButtonGroup2.ButtonHeight = 29;
            this.shadowButtonGroup2.ButtonWidth_Group = 150;
            this.shadowButtonGroup2.ButtonWidth_Item = 180;
            this.shadowButtonGroup2.Distance_GroupItem = 45;
            this.shadowButtonGroup2.Distance_ItemItem = 6;
            this.shadowButtonGroup2.FillColor = System.Drawing.SystemColors.Control;
            this.shadowButtonGroup2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.shadowButtonGroup2.Image = null;
            this.shadowButtonGroup2.ImageLeft = -5;
            this.shadowButtonGroup2.ImageTop = -15;
            this.shadowButtonGroup2.Items.Add("课表网上发布");
            this.shadowButtonGroup2.Location = new System.Drawing.Point(154, 301);
            this.shadowButtonGroup2.Name = "shadowButtonGroup2";
            this.shadowButtonGroup2.Size = new System.Drawing.Size(401, 58);
            this.shadowButtonGroup2.TabIndex = 1;
            this.shadowButtonGroup2.Text = "无纸办公，绿色地球";
            this.shadowButtonGroup2.ItemClick += new EventHandler<ButtonGroupEventArgs>(shadowButtonGroup1_ItemClick);
            // 
            // ExportDirectFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 487);
            this.Controls.Add(this.shadowButtonGroup2);
            this.Controls.Add(this.shadowButtonGroup3);
            this.Controls.Add(this.shadowButtonGroup1);
            this.Name = "ExportDirectFm";
            this.Text = "课表输出";
            this.Controls.SetChildIndex(this.CloseBtn, 0);
            this.Controls.SetChildIndex(this.shadowButtonGroup1, 0);
            this.Controls.SetChildIndex(this.shadowButtonGroup3, 0);
            this.Controls.SetChildIndex(this.shadowButtonGroup2, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
