/*
 * Lets the user pick a Word template, an output file and teachers in a checkbox tree, then hands
 * the checked teachers' ids to the solution manager's Word export and either reports the result or
 * opens the written file. BuileTree fills both the tree and TeacherTreeNodes when the form loads,
 * and selection is later read back from that list. The last chosen paths live in static fields, so
 * they carry over when the form is opened again. SetControlEnabled runs after every path or check
 * change and enables both build buttons only when a template path is filled in and at least one
 * teacher is checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using TorsaRen.Framework.Criterion;

using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using Evrinia.SimpleVC.ClientApp;
using TorsaRen.Extend.ControlEx;


namespace Evrinia.SimpleVC.ClientApp.AppForm
{
	public partial class ExportToWordTchFm : Form
	{
		public ExportToWordTchFm()
		{
			InitializeComponent();
		}


		private void ExportToWordTchFm_Load(object sender, EventArgs e)
		{
			// The tree must exist first: setting the text boxes below fires TextChanged, which
			// calls SetControlEnabled and so walks TeacherTreeNodes.
			BuileTree();

			// A remembered path is put back only when it is non-empty and ExIO.FileExist accepts
			// it.
			if (!String.IsNullOrEmpty(TemplateFileName) && ExIO.FileExist(TemplateFileName))
				TemplateFileNameTb.Text = TemplateFileName;
			if (!String.IsNullOrEmpty(ExportFileName) && ExIO.FileExist(ExportFileName))
				ExportFileNameTb.Text = ExportFileName;

			new FormMemoryImpl(this, WinFmApp.ClientConfig);

			SetControlEnabled();
		}


		/// <summary>
		/// Holds only the teacher leaf nodes, so reading the selection ignores the check state of
		/// the root and group nodes.
		/// </summary>
		IList<TreeNode> TeacherTreeNodes { get; set; }

		private void BuileTree()
		{
			// The tree has three levels: one root, one node per group and one leaf per teacher. A
			// group node with no group object is shown as 其他 and has a null Tag.
			TreeNode root = new TreeNode() { Text = "教师" };
			treeView1.Nodes.Add(root);

			TeacherTreeNodes = new List<TreeNode>();

			IList<VcGroupMemberBag<EnVCTeacher>> groupList = WinFmApp.ClientBizLogic.LessonMng.ListTeacherGroupMember(true);
			foreach (VcGroupMemberBag<EnVCTeacher> bag in groupList)
			{
				TreeNode groupNode = new TreeNode()
				{
					Text = bag.Group == null ? "其他" : bag.Group.Name,
					Tag = bag.Group,
				};
				root.Nodes.Add(groupNode);

				foreach (EnVCTeacher teacher in bag.MemberList)
				{
					TreeNode teacherNode = new TreeNode()
					{
						Text = teacher.Name,
						Tag = teacher,
					};
					groupNode.Nodes.Add(teacherNode);

					TeacherTreeNodes.Add(teacherNode);
				}
			}

			treeView1.ExpandAll();
		}



		/// <summary>
		/// These are set only by the browse buttons, not by typing in the boxes.
		/// </summary>
		static string TemplateFileName;
		static string ExportFileName;
		
		private void BuildBtn_Click(object sender, EventArgs e)
		{
			string templateFileName = this.TemplateFileNameTb.Text.Trim();
			string exportFileName = this.ExportFileNameTb.Text.Trim();

			// With no output path, the save dialog is opened. If the user cancels it, the path
			// stays empty and the build is skipped without a message.
			if (String.IsNullOrEmpty(exportFileName))
			{
				ExportFileNameBtn_Click(null, null);
				exportFileName = this.ExportFileNameTb.Text.Trim();
			}
			if (String.IsNullOrEmpty(exportFileName))
				return;

			KeyText<bool> kt = Build(templateFileName, exportFileName);

			if (kt.Key)
				ExUI.ShowInfo("成功使用模版输出教师课表到文件：" + exportFileName);
			else
				ExUI.ShowErrInfo("导出课表失败, 信息: " + kt.Text);
		}



		private KeyText<bool> Build(string templateFileName, string exportFileName)
		{
			HashSet20<long> teacherIdSet = new HashSet20<long>();
			foreach (EnVCTeacher teacher in GetSetlected())
				teacherIdSet.Add(teacher.AutoId);

			// Build does not check the template path; the buttons stay disabled while it is empty.
			if (teacherIdSet.Count == 0)
				return new KeyText<bool>(false, "没有选择教师");

			// The output path comes before the template here, the reverse of Build's own parameter
			// order.
			return WinFmApp.ClientBizLogic.SolutionMng.ExportSolution_WordTch(exportFileName, templateFileName, teacherIdSet);
		}



		private IList<EnVCTeacher> GetSetlected()
		{
			List<EnVCTeacher> tchs = new List<EnVCTeacher>();

			foreach (TreeNode node in TeacherTreeNodes)
			{
				if (node.Checked)
					tchs.Add(node.Tag as EnVCTeacher);
			}

			return tchs;
		}



		private void ExportFileNameBtn_Click(object sender, EventArgs e)
		{
			// The suggested file name is the current solution's name followed by _教师课表.
			string fileName = ExIO.GetSaveFileName(
				"doc files(*.doc)|*.doc|All files(*.*)|*.*",
				WinFmApp.ClientBizLogic.NowSolution.Name + "_教师课表");
			if (!string.IsNullOrEmpty(fileName))
			{
				this.ExportFileNameTb.Text = fileName;
				ExportFileName = fileName;
			}

			SetControlEnabled();
		}


		private void TemplateFileNameBtn_Click(object sender, EventArgs e)
		{
			string fileName = ExIO.GetOpenFileName(
				"doc files(*.doc)|*.doc|All files(*.*)|*.*",
				TemplateFileName);
			if (!string.IsNullOrEmpty(fileName))
			{
				this.TemplateFileNameTb.Text = fileName;
				TemplateFileName = fileName;
			}

			SetControlEnabled();
		}


		/// <summary>
		/// 输出到Word
		/// </summary>
		private void BuildAndOpenBtn_Click(object sender, EventArgs e)
		{
			string templateFileName = this.TemplateFileNameTb.Text.Trim();
			string exportFileName = this.ExportFileNameTb.Text.Trim();

			if (String.IsNullOrEmpty(exportFileName))
			{
				ExportFileNameBtn_Click(null, null);
				exportFileName = this.ExportFileNameTb.Text.Trim();
			}
			if (String.IsNullOrEmpty(exportFileName))
				return;

			KeyText<bool> kt = Build(templateFileName, exportFileName);

			// On success the file is opened through Process.Start instead of showing the success
			// message that BuildBtn shows.
			if (kt.Key)
				Process.Start(exportFileName);
			else
				ExUI.ShowErrInfo("导出课表失败, 信息: " + kt.Text);
		}

		private void SetControlEnabled()
		{
			// The output path is not tested because both build handlers prompt for it when it is
			// empty.
			bool enabled = !String.IsNullOrEmpty(this.TemplateFileNameTb.Text.Trim())
				&& GetSetlected().Count>0;
			
			this.BuildBtn.Enabled = enabled;
			this.BuildAndOpenBtn.Enabled = enabled;
		}

		/// <summary>
		/// Also wired to the output path box, so either box's edits re-evaluate the buttons.
		/// </summary>
		private void TemplateFileNameTb_TextChanged(object sender, EventArgs e)
		{
			SetControlEnabled();
		}

		#region 树节点选择逻辑


		void SetChildChecked(TreeNode node)
		{
			// Each assignment raises AfterCheck with Action Unknown, which the handler ignores, so
			// the cascade does not feed back into itself.
			foreach (TreeNode tn in node.Nodes)
			{
				tn.Checked = node.Checked;
				if (tn.Nodes.Count > 0)
					SetChildChecked(tn);
			}
		}

		void SetParentChecked(TreeNode node)
		{
			if (node.Parent == null) return;

			int i = 0;
			foreach (TreeNode tn in node.Parent.Nodes)
				if (tn.Checked) i++;
			// A parent is checked only when all its children are. For example, in a group of 3
			// teachers with 2 checked, the group ends up unchecked, and so does the root.
			node.Parent.Checked = node.Parent.Nodes.Count == i;

			SetParentChecked(node.Parent);
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Checks set by code arrive with TreeViewAction.Unknown; only user clicks start the
			// child and parent updates.
			if (e.Action == TreeViewAction.Unknown)
				return;

			lock (this)
			{
				treeView1.SelectedNode = e.Node;

				//改变子树节点选择
				if (e.Node.Nodes.Count > 0)
					SetChildChecked(e.Node);

				//改变父树节点选择。
				SetParentChecked(e.Node);

				SetControlEnabled();
			}
		}

		#endregion 树节点选择逻辑
	}
}
