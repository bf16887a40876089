/*
 * Lets the user pick a Word template and an output file, tick classes in a three-level tree, and
 * export the ticked classes through SolutionMng.ExportSolution_WordSqd. Load builds the tree from
 * the grouped class list, restores paths kept in static properties from earlier openings, and sets
 * the button state. Each user tick and each change to either text box calls SetControlEnabled,
 * which reads the ticked class nodes through GetSetlected. The two build buttons share one flow:
 * ask for an output file when none is set, call Build, then report. One shows a message and the
 * other opens the file.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    /// <summary>
    /// Dialog that exports the ticked classes through a Word mail-merge template. The tree has
    /// three levels: a root, then groups, then classes, and only the class nodes count toward the
    /// export.
    /// </summary>
    public class ExportToWordSqdFm : Form
    {
        private System.Windows.Forms.TextBox TemplateFileNameTb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox InfoTb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CloseBtn;
        private System.Windows.Forms.Button BuildBtn;
        private System.Windows.Forms.TextBox ExportFileNameTb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button TemplateFileNameBtn;
        private System.Windows.Forms.Button ExportFileNameBtn;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BuildAndOpenBtn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The null check covers a form whose container was never created.
        /// </summary>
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
            this.TemplateFileNameTb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InfoTb = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.BuildBtn = new System.Windows.Forms.Button();
            this.ExportFileNameTb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TemplateFileNameBtn = new System.Windows.Forms.Button();
            this.ExportFileNameBtn = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.BuildAndOpenBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TemplateFileNameTb
            // 
            this.TemplateFileNameTb.Location = new System.Drawing.Point(122, 42);
            this.TemplateFileNameTb.Name = "TemplateFileNameTb";
            this.TemplateFileNameTb.Size = new System.Drawing.Size(415, 21);
            this.TemplateFileNameTb.TabIndex = 66;
            this.TemplateFileNameTb.TextChanged += new System.EventHandler(this.TemplateFileNameTb_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 69;
            this.label2.Text = "模版文件：";
            // 
            // InfoTb
            // 
            this.InfoTb.BackColor = System.Drawing.SystemColors.Control;
            this.InfoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfoTb.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InfoTb.ForeColor = System.Drawing.Color.Blue;
            this.InfoTb.Location = new System.Drawing.Point(122, 379);
            this.InfoTb.Multiline = true;
            this.InfoTb.Name = "InfoTb";
            this.InfoTb.ReadOnly = true;
            this.InfoTb.Size = new System.Drawing.Size(361, 56);
            this.InfoTb.TabIndex = 65;
            this.InfoTb.TabStop = false;
            this.InfoTb.Text = "使用Word邮件合并课表打印模版\r\n\r\n可以在 终极软件网站，排课4，模版与资源 下载模版示例以及邮件合并操作手册\r\n\r\n";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CloseBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 442);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(619, 61);
            this.panel1.TabIndex = 68;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseBtn.Location = new System.Drawing.Point(521, 16);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(75, 23);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "关闭";
            this.CloseBtn.UseVisualStyleBackColor = true;
            // 
            // BuildBtn
            // 
            this.BuildBtn.Location = new System.Drawing.Point(472, 236);
            this.BuildBtn.Name = "BuildBtn";
            this.BuildBtn.Size = new System.Drawing.Size(103, 54);
            this.BuildBtn.TabIndex = 3;
            this.BuildBtn.Text = "生成";
            this.BuildBtn.UseVisualStyleBackColor = true;
            this.BuildBtn.Click += new System.EventHandler(this.BuildBtn_Click);
            // 
            // ExportFileNameTb
            // 
            this.ExportFileNameTb.Location = new System.Drawing.Point(122, 82);
            this.ExportFileNameTb.Name = "ExportFileNameTb";
            this.ExportFileNameTb.Size = new System.Drawing.Size(415, 21);
            this.ExportFileNameTb.TabIndex = 70;
            this.ExportFileNameTb.TextChanged += new System.EventHandler(this.TemplateFileNameTb_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "输出文件：";
            // 
            // TemplateFileNameBtn
            // 
            this.TemplateFileNameBtn.Location = new System.Drawing.Point(543, 41);
            this.TemplateFileNameBtn.Name = "TemplateFileNameBtn";
            this.TemplateFileNameBtn.Size = new System.Drawing.Size(32, 23);
            this.TemplateFileNameBtn.TabIndex = 72;
            this.TemplateFileNameBtn.Text = "...";
            this.TemplateFileNameBtn.UseVisualStyleBackColor = true;
            this.TemplateFileNameBtn.Click += new System.EventHandler(this.TemplateFileNameBtn_Click);
            // 
            // ExportFileNameBtn
            // 
            this.ExportFileNameBtn.Location = new System.Drawing.Point(543, 81);
            this.ExportFileNameBtn.Name = "ExportFileNameBtn";
            this.ExportFileNameBtn.Size = new System.Drawing.Size(32, 23);
            this.ExportFileNameBtn.TabIndex = 73;
            this.ExportFileNameBtn.Text = "...";
            this.ExportFileNameBtn.UseVisualStyleBackColor = true;
            this.ExportFileNameBtn.Click += new System.EventHandler(this.ExportFileNameBtn_Click);
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(122, 122);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(332, 238);
            this.treeView1.TabIndex = 74;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(75, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 75;
            this.label3.Text = "班级：";
            // 
            // BuildAndOpenBtn
            // 
            this.BuildAndOpenBtn.Location = new System.Drawing.Point(472, 306);
            this.BuildAndOpenBtn.Name = "BuildAndOpenBtn";
            this.BuildAndOpenBtn.Size = new System.Drawing.Size(103, 54);
            this.BuildAndOpenBtn.TabIndex = 76;
            this.BuildAndOpenBtn.Text = "生成并打开";
            this.BuildAndOpenBtn.UseVisualStyleBackColor = true;
            this.BuildAndOpenBtn.Click += new System.EventHandler(this.BuildAndOpenBtn_Click);
            // 
            // ExportToWordSqdFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 503);
            this.Controls.Add(this.BuildAndOpenBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.ExportFileNameBtn);
            this.Controls.Add(this.TemplateFileNameBtn);
            this.Controls.Add(this.ExportFileNameTb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BuildBtn);
            this.Controls.Add(this.TemplateFileNameTb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InfoTb);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportToWordSqdFm";
            this.Text = "使用模版输出班级课表";
            this.Load += new System.EventHandler(this.ExportToWordSqdFm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public ExportToWordSqdFm()
        {
            InitializeComponent();
        }

        private void ExportToWordSqdFm_Load(object sender, System.EventArgs e)
        {
            // The tree must be built first. Setting a text box below fires TextChanged, which
            // reaches GetSetlected and reads SqdTreeNodes.
            BuileTree();
            // A remembered path is restored only if that file still exists.
            if(!string.IsNullOrEmpty(TemplateFileName) && ExIO.FileExist(TemplateFileName))
                TemplateFileNameTb.Text = TemplateFileName;
            // For the output path, a file from an earlier export must still exist on disk.
            // Otherwise the box stays empty and the user is asked again at build time.
            if(!string.IsNullOrEmpty(ExportFileName) && ExIO.FileExist(ExportFileName))
                ExportFileNameTb.Text = ExportFileName;
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
            // This call is needed even when no path was restored. In that case no TextChanged
            // fired, and the buttons would keep their enabled state from the designer.
            SetControlEnabled();
        }

        private IList<TreeNode> _sqdTreeNodes;
        /// <summary>
        /// Holds only the class-level nodes, never the root or group nodes. GetSetlected can
        /// therefore cast every Tag to EnVCSquad.
        /// </summary>
        private IList<TreeNode> SqdTreeNodes
        {
            get { return _sqdTreeNodes; }
            set { _sqdTreeNodes = value; }
        }
        private void BuileTree()
        {
            // The root has no Tag and is never added to SqdTreeNodes.
            TreeNode ParentNode = new TreeNode
            {
                Text="班级"
            };
            this.treeView1.Nodes.Add(ParentNode);
            // A new list is made here, so it holds only the class nodes from this build.
            SqdTreeNodes = new List<TreeNode>();

            // Each bag pairs a group with its member classes.
            IList<VcGroupMemberBag<EnVCSquad>> groupList = WinFmApp.ClientBizLogic.LessonMng.ListSquadGroupMember(true);
            foreach (VcGroupMemberBag<EnVCSquad> item in groupList)
            {
                TreeNode groupNode = new TreeNode
                {
                    Text = item.Group == null ? "其他" : item.Group.Name,
                    Tag = item.Group,
                };
                ParentNode.Nodes.Add(groupNode);
                foreach (EnVCSquad squad in item.MemberList)
                {
                    TreeNode squadNode = new TreeNode
                    {
                        Text = squad.Name,
                        Tag = squad,
                    };
                    groupNode.Nodes.Add(squadNode);
                    // Class nodes are kept in a flat list, so GetSetlected can read them without
                    // walking the tree.
                    this.SqdTreeNodes.Add(squadNode);
                }
            }
            treeView1.ExpandAll();
        }

        /// <summary>
        /// These are static, so they outlive the form and carry the last choices into the next
        /// opening of the dialog. They change only through the browse buttons, never by typing in
        /// the boxes.
        /// </summary>
        private static string TemplateFileName { get; set; }
        private static string ExportFileName { get; set; }
        private void TemplateFileNameBtn_Click(object sender, System.EventArgs e)
        {
            // The last template path is offered as the dialog's start. An empty result, as on
            // cancel, leaves both the box and the stored path unchanged.
            string FileName = ExIO.GetOpenFileName("doc files(*.doc)|*.doc|All files(*.*)|*.*"
                    , TemplateFileName);
            if(!string.IsNullOrEmpty(FileName))
            {
                TemplateFileNameTb.Text = FileName;
                TemplateFileName = FileName;
            }
            // This runs even on cancel, when no TextChanged fired.
            SetControlEnabled();
        }

        private void ExportFileNameBtn_Click(object sender, System.EventArgs e)
        {
            // The default name comes from the current solution, not from the last export path.
            string FileName = ExIO.GetSaveFileName("doc files(*.doc)|*.doc|All files(*.*)|*.*"
                    , WinFmApp.ClientBizLogic.NowSolution.Name + "_班级课表");
            // An empty result leaves the box and ExportFileName unchanged.
            if(!string.IsNullOrEmpty(FileName))
            {
                ExportFileNameTb.Text = FileName;
                ExportFileName = FileName;
            }
            SetControlEnabled();
        }

        private void SetControlEnabled()
        {
            // An output file is not needed to enable the buttons, because the click handlers ask
            // for one when it is empty.
            this.BuildBtn.Enabled = !string.IsNullOrEmpty(TemplateFileNameTb.Text.Trim()) && GetSetlected().Count > 0;
            // Both buttons always share one enabled state.
            this.BuildAndOpenBtn.Enabled = this.BuildBtn.Enabled;
        }

        private KeyText<bool> Build(string templateFileName, string exportFileName)
        {
            // The set removes duplicate ids. With no class ticked, the export service is never
            // called.
            HashSet20<long> SquadIdSet = new HashSet20<long>();
            foreach (EnVCSquad item in GetSetlected())
                SquadIdSet.Add(item.AutoId);
            if(SquadIdSet.Count == 0)
                return new KeyText<bool>(false, "没有选择班级");


            // Key reports success, and Text carries the message the callers show on failure.
            return WinFmApp.ClientBizLogic.SolutionMng.ExportSolution_WordSqd(
                exportFileName, templateFileName, SquadIdSet);
        }
        private IList<EnVCSquad> GetSetlected()
        {
            List<EnVCSquad> squads = new List<EnVCSquad>();
            // Only nodes whose box is ticked count. A group or root tick counts only through the
            // class nodes that the cascade ticks.
            foreach (TreeNode item in this.SqdTreeNodes)
                if (item.Checked)
                    squads.Add(item.Tag as EnVCSquad);
            return squads;
        }

        

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Unknown means the check was changed in code by SetChildChecked or SetParentChecked.
            // Skipping it stops each cascaded change from starting another cascade.
            if (e.Action != TreeViewAction.Unknown)
            {
                lock (this)
                {
                    treeView1.SelectedNode = e.Node;
                    // Children are updated first, so the ancestor count below already sees their
                    // new state. For example, ticking a group ticks all its classes, and then the
                    // root is ticked if every group is ticked.
                    if (e.Node.Nodes.Count > 0)
                        this.SetChildChecked(e.Node);
                    // This also runs for class nodes, which have no children.
                    this.SetParentChecked(e.Node);
                    this.SetControlEnabled();
                }
            }
        }
        private void SetChildChecked(TreeNode node)
        {
            foreach (TreeNode n in node.Nodes)
            {
                // Each assignment raises AfterCheck with Action Unknown, which the handler
                // ignores.
                n.Checked = node.Checked;
                if (n.Nodes.Count > 0)
                    this.SetChildChecked(n);
            }
        }
        /// <summary>
        /// A parent is checked only when every child is checked, and this repeats up to the root.
        /// For example, with 2 of 3 classes ticked, both the group and the root stay unchecked.
        /// </summary>
        private void SetParentChecked(TreeNode node)
        {
            // The root has no parent, which ends the recursion.
            if (node.Parent == null)
                return;
            int i = 0;
            foreach (TreeNode n in node.Parent.Nodes)
            {
                if (n.Checked)
                    i++;
            }
            if (node.Parent.Nodes.Count == i)
                node.Parent.Checked = true;
            else
                node.Parent.Checked = false;
            // Each ancestor is recounted in turn, up to the root.
            this.SetParentChecked(node.Parent);
        }

        private void BuildBtn_Click(object sender, System.EventArgs e)
        {
            string templateFileName = this.TemplateFileNameTb.Text.Trim();
            string exportFileName = this.ExportFileNameTb.Text.Trim();
            if (string.IsNullOrEmpty(exportFileName))
            {
                // This opens the save dialog. If the user cancels, the box stays empty and the
                // click ends silently on the next check.
                ExportFileNameBtn_Click(null, null);
                exportFileName = this.ExportFileNameTb.Text.Trim();
            }
            if (string.IsNullOrEmpty(exportFileName))
                return;
            // The template box is not checked here. The button is enabled only when that box is
            // non-empty and at least one class is ticked.
            KeyText<bool> KT = Build(templateFileName, exportFileName);
            // A failed export shows the service's message, and the dialog stays open.
            if (KT.Key)
                ExUI.ShowInfo("成功使用模版输出班级课表到文件：" + exportFileName);
            else
                ExUI.ShowErrInfo("导出课表失败, 信息: " + KT.Text);
        }

        private void BuildAndOpenBtn_Click(object sender, System.EventArgs e)
        {
            string templateFileName = this.TemplateFileNameTb.Text.Trim();
            string exportFileName = this.ExportFileNameTb.Text.Trim();
            if (string.IsNullOrEmpty(exportFileName))
            {
                ExportFileNameBtn_Click(null, null);
                exportFileName = this.ExportFileNameTb.Text.Trim();
            }
            if (string.IsNullOrEmpty(exportFileName))
                return;
            KeyText<bool> KT = Build(templateFileName, exportFileName);
            // The file is opened with the program the system links to that file type. No success
            // message is shown.
            if (KT.Key)
                System.Diagnostics.Process.Start(exportFileName);
            else
                ExUI.ShowErrInfo("导出课表失败, 信息: " + KT.Text);
        }

        /// <summary>
        /// Both text boxes share this handler.
        /// </summary>
        private void TemplateFileNameTb_TextChanged(object sender, System.EventArgs e)
        {
            // This keeps both buttons in step with the boxes, including text typed in by hand.
            this.SetControlEnabled();
        }

    }
}
