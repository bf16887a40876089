/*
 * Shows the lesson-arrangement functions as three labelled button groups, and clicks on any of
 * them go to one handler. That handler maps the clicked item's text to a FunctionTree.Lesson value
 * and passes it, cast to int, to FunctionResponse.Response. InitializeComponent builds and places
 * the groups and a hint label docked at the bottom, and wires their click events, so the
 * constructor must run it before any click can be handled.
 */
namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Evrinia.SimpleVC.Model;
	using Evrinia.SimpleVC.Drawing;
	using Evrinia.SimpleVC.ClientBizLogic;
	using TorsaRen.Extend;
	using TorsaRen.Framework.GridBind;
	using TorsaRen.Framework.GridBind.WinForm;

	/// <summary>
	/// Menu form; all three button groups send clicks to ItemClick, which opens each function by a
	/// numeric id.
	/// </summary>
	public class LessonDirectFm : BaseDirectFm
	{
		/// <summary>
		/// The three groups share ItemClick. The first holds six items and the other two hold one
		/// each.
		/// </summary>
		private TorsaRen.Extend.ControlEx.ShadowButtonGroup shadowButtonGroup1;
		private TorsaRen.Extend.ControlEx.ShadowButtonGroup shadowButtonGroup2;
		private TorsaRen.Extend.ControlEx.ShadowButtonGroup shadowButtonGroup3;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public LessonDirectFm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

		void ItemClick(object sender, TorsaRen.Extend.ControlEx.ButtonGroupEventArgs e)
		{
			// Each case must equal an item's text as added in InitializeComponent, so rename both
			// together; a value with no matching case does nothing.
			switch (e.Value)
			{
				case "班主任安排":
					FunctionResponse.Response((int)FunctionTree.Lesson.HeadTeacher);
					break;
				case "年级统一课务安排":
					FunctionResponse.Response((int)FunctionTree.Lesson.GradeLesson);
					break;
				case "年级固定课":
					FunctionResponse.Response((int)FunctionTree.Lesson.GradeFixedLesson);
					break;
				case "安排教师":
					FunctionResponse.Response((int)FunctionTree.Lesson.AppointTeacher);
					break;
				case "安排场地":
					FunctionResponse.Response((int)FunctionTree.Lesson.AppointClassroom);
					break;
				case "年级课务导出":
					FunctionResponse.Response((int)FunctionTree.Lesson.GradeLessonExport);
					break;
				case "年级课务导入":
					FunctionResponse.Response((int)FunctionTree.Lesson.GradeLessonImport);
					break;
				case "特殊课务安排":
					FunctionResponse.Response((int)FunctionTree.Lesson.SpecialLesson);
					break;
			}

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only when disposing is true, but the base class's
			// Dispose runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.shadowButtonGroup1 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
			this.shadowButtonGroup2 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
			this.shadowButtonGroup3 = new TorsaRen.Extend.ControlEx.ShadowButtonGroup();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CloseBtn
			// 
			this.CloseBtn.Location = new System.Drawing.Point(704, 25);
			this.CloseBtn.TabIndex = 3;
			// 
			// shadowButtonGroup1
			// 
			this.shadowButtonGroup1.ButtonHeight = 29;
			this.shadowButtonGroup1.ButtonWidth_Group = 150;
			this.shadowButtonGroup1.ButtonWidth_Item = 150;
			this.shadowButtonGroup1.Distance_GroupItem = 45;
			this.shadowButtonGroup1.Distance_ItemItem = 6;
			this.shadowButtonGroup1.FillColor = System.Drawing.SystemColors.Control;
			this.shadowButtonGroup1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.shadowButtonGroup1.Image = null;
			this.shadowButtonGroup1.ImageLeft = -5;
			this.shadowButtonGroup1.ImageTop = -15;
			this.shadowButtonGroup1.Items.Add("年级统一课务安排&安排全年级各班一致的课");
			this.shadowButtonGroup1.Items.Add("年级固定课");
			this.shadowButtonGroup1.Items.Add("安排教师");
			this.shadowButtonGroup1.Items.Add("安排场地");
			this.shadowButtonGroup1.Items.Add("年级课务导出");
			this.shadowButtonGroup1.Items.Add("年级课务导入");
			this.shadowButtonGroup1.Location = new System.Drawing.Point(154, 88);
			this.shadowButtonGroup1.Name = "shadowButtonGroup1";
			this.shadowButtonGroup1.Size = new System.Drawing.Size(414, 211);
			this.shadowButtonGroup1.TabIndex = 0;
			this.shadowButtonGroup1.Text = "年级统一课务";
			this.shadowButtonGroup1.ItemClick += new System.EventHandler<TorsaRen.Extend.ControlEx.ButtonGroupEventArgs>(this.ItemClick);
			// 
			// shadowButtonGroup2
			// 
			this.shadowButtonGroup2.ButtonHeight = 29;
			this.shadowButtonGroup2.ButtonWidth_Group = 150;
			this.shadowButtonGroup2.ButtonWidth_Item = 150;
			this.shadowButtonGroup2.Distance_GroupItem = 45;
			this.shadowButtonGroup2.Distance_ItemItem = 6;
			this.shadowButtonGroup2.FillColor = System.Drawing.SystemColors.Control;
			this.shadowButtonGroup2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.shadowButtonGroup2.Image = null;
			this.shadowButtonGroup2.ImageLeft = -5;
			this.shadowButtonGroup2.ImageTop = -15;
			this.shadowButtonGroup2.Items.Add("特殊课务安排&班级特殊课、组合课");
			this.shadowButtonGroup2.Location = new System.Drawing.Point(154, 326);
			this.shadowButtonGroup2.Name = "shadowButtonGroup2";
			this.shadowButtonGroup2.Size = new System.Drawing.Size(414, 57);
			this.shadowButtonGroup2.TabIndex = 1;
			this.shadowButtonGroup2.Text = "特殊课务";
			this.shadowButtonGroup2.ItemClick += new System.EventHandler<TorsaRen.Extend.ControlEx.ButtonGroupEventArgs>(this.ItemClick);
			// 
			// shadowButtonGroup3
			// 
			this.shadowButtonGroup3.ButtonHeight = 29;
			this.shadowButtonGroup3.ButtonWidth_Group = 150;
			this.shadowButtonGroup3.ButtonWidth_Item = 150;
			this.shadowButtonGroup3.Distance_GroupItem = 45;
			this.shadowButtonGroup3.Distance_ItemItem = 6;
			this.shadowButtonGroup3.FillColor = System.Drawing.SystemColors.Control;
			this.shadowButtonGroup3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.shadowButtonGroup3.Image = null;
			this.shadowButtonGroup3.ImageLeft = -5;
			this.shadowButtonGroup3.ImageTop = -15;
			this.shadowButtonGroup3.Items.Add("班主任安排");
			this.shadowButtonGroup3.Location = new System.Drawing.Point(154, 414);
			this.shadowButtonGroup3.Name = "shadowButtonGroup3";
			this.shadowButtonGroup3.Size = new System.Drawing.Size(414, 56);
			this.shadowButtonGroup3.TabIndex = 2;
			this.shadowButtonGroup3.Text = "管理";
			this.shadowButtonGroup3.ItemClick += new System.EventHandler<TorsaRen.Extend.ControlEx.ButtonGroupEventArgs>(this.ItemClick);
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Font = new System.Drawing.Font("SimSun", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(0, 531);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(836, 26);
			this.label1.TabIndex = 100;
			this.label1.Text = "一个班级的课： 年级统一课务 + 特殊课务";
			// 
			// LessonDirectFm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(836, 557);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.shadowButtonGroup3);
			this.Controls.Add(this.shadowButtonGroup2);
			this.Controls.Add(this.shadowButtonGroup1);
			this.Name = "LessonDirectFm";
			this.Text = "课务安排";
			this.Controls.SetChildIndex(this.CloseBtn, 0);
			this.Controls.SetChildIndex(this.shadowButtonGroup1, 0);
			this.Controls.SetChildIndex(this.shadowButtonGroup2, 0);
			this.Controls.SetChildIndex(this.shadowButtonGroup3, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
