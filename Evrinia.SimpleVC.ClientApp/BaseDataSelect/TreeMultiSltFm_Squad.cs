/*
 * A checkable tree dialog for picking several squads (EnVCSquad). The caller sets Values, MaxCount
 * and OnlyHasLsn before showing it. On load it builds a root node, then a node per group from
 * ListSquadGroupMember(OnlyHasLsn), then a leaf per member, and pre-checks each leaf whose AutoId
 * is in Values. Checks the user makes spread down to children and up to parents. On closing with
 * OK the checked leaves become Values, unless a positive MaxCount is exceeded, which keeps the
 * dialog open; any other result sets Values to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.BaseDataSelect
{
    /// <summary>
    /// 班级的多选树
    /// </summary>
    public class TreeMultiSltFm_Squad : Form
    {
        #region - Designer -

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        protected Button CancelBtn;
        protected Button OkBtn;
        private TreeView treeView1;
        private Label MaxCountLab;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.MaxCountLab = new Label();
            this.CancelBtn = new Button();
            this.OkBtn = new Button();
            this.treeView1 = new TreeView();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MaxCountLab);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(338, 53);
            this.panel1.TabIndex = 11;
            // 
            // MaxCountLab
            // 
            this.MaxCountLab.AutoSize = true;
            this.MaxCountLab.Font = new Font("SimSun", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaxCountLab.ForeColor = Color.Blue;
            this.MaxCountLab.Location = new Point(26, 21);
            this.MaxCountLab.Name = "MaxCountLab";
            this.MaxCountLab.Size = new Size(77, 14);
            this.MaxCountLab.TabIndex = 0;
            this.MaxCountLab.Text = "数量限制：";
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Location = new Point(260, 18);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new Size(66, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.OkBtn.DialogResult = DialogResult.OK;
            this.OkBtn.Location = new Point(188, 18);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(66, 23);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(338, 256);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // TreeMultiSltFm_Squad
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(338, 309);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(346, 336);
            this.Name = "TreeMultiSltFm_Squad";
            this.Text = "班级多选";
            this.FormClosing += new FormClosingEventHandler(this.SquadTreeMultiSltFm_FormClosing);
            this.Load += new EventHandler(this.SquadTreeMultiSltFm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region - Init -

        public TreeMultiSltFm_Squad()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used both ways: squads to pre-check when loading, and after closing the checked squads,
        /// or null when the dialog was not confirmed with OK.
        /// </summary>
        private IList<EnVCSquad> values=null;
        public IList<EnVCSquad> Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// 数量限制
        /// </summary>
        private int maxCount = 0;
        /// <summary>
        /// Zero or negative means no limit; a positive value is appended to the label and enforced
        /// when OK closes the dialog.
        /// </summary>
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        /// <summary>
        /// 只包含课程的信息
        /// </summary>
        private bool onlyHasLsn = false;
        public bool OnlyHasLsn
        {
            get { return onlyHasLsn; }
            set { onlyHasLsn = value; }
        }

        /// <summary>
        /// Holds only member leaves, so the closing handler can read squads without walking group
        /// nodes; it is recreated on each load.
        /// </summary>
        private IList<TreeNode> sqdTreeNodes = null;
        private IList<TreeNode> SqdTreeNodes
        {
            get { return sqdTreeNodes; }
            set { sqdTreeNodes = value; }
        }

        private void SquadTreeMultiSltFm_Load(object sender, EventArgs e)
        {
            TreeNode rootNode = new TreeNode() { Text = "班级" };
            this.treeView1.Nodes.Add(rootNode);
            SqdTreeNodes = new List<TreeNode>();
            IList<VcGroupMemberBag<EnVCSquad>> groupMemberList = WinFmApp.ClientBizLogic.LessonMng.ListSquadGroupMember(OnlyHasLsn);
            foreach (VcGroupMemberBag<EnVCSquad> groupMember in groupMemberList)
            {
                // A null group gets the "其他" caption and a null Tag.
                TreeNode tNode = new TreeNode() { Text = groupMember.Group == null ? "其他" : groupMember.Group.Name, Tag = groupMember.Group };
                rootNode.Nodes.Add(tNode);
                foreach (EnVCSquad member in groupMember.MemberList)
                {
                    // Matching is by AutoId rather than by reference, so squad objects from a
                    // different fetch still pre-check.
                    TreeNode treeNode = new TreeNode() { Text = member.Name, Tag = member, Checked = Values != null && SGLinq.Any(Values, x => x.AutoId == member.AutoId) };
                    tNode.Nodes.Add(treeNode);
                    SqdTreeNodes.Add(treeNode);
                }
            }
            this.treeView1.ExpandAll();
            // For example, MaxCount 5 makes the label read its original text followed by 5.
            if (MaxCount > 0)
                this.MaxCountLab.Text += MaxCount;
            else
                this.MaxCountLab.Visible = false;

            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        #endregion

        #region - Event -

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked changes made in code, including those made by SetChildChecked and
            // SetParentChecked, arrive with action Unknown; returning here keeps the cascades from
            // re-entering this handler, so only a user click drives propagation.
            if (e.Action == TreeViewAction.Unknown)
                return;
            lock (this)
            {
                treeView1.SelectedNode = e.Node;
                if (e.Node.Nodes.Count > 0)
                    SetChildChecked(e.Node);
                // Runs after the children are set, so a group check is reflected in the root.
                SetParentChecked(e.Node);
            }
        }

        private void SetChildChecked(TreeNode node)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                childNode.Checked = node.Checked;
                if (childNode.Nodes.Count > 0)
                    SetChildChecked(childNode);
            }
        }

        /// <summary>
        /// Walks upward, checking a parent only when every sibling is checked; for example, 3 of 4
        /// members checked leaves the group and root unchecked; recursion stops at the root, whose
        /// Parent is null.
        /// </summary>
        private void SetParentChecked(TreeNode node)
        {
            if (node.Parent == null) return;
            int count = 0;
            foreach (TreeNode childNode in node.Parent.Nodes)
            {
                if (childNode.Checked) count++;
            }
            node.Parent.Checked = node.Parent.Nodes.Count == count;
            SetParentChecked(node.Parent);
        }

        private void SquadTreeMultiSltFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                Values = null;
            }
            else
            {
                List<EnVCSquad> list = new List<EnVCSquad>();
                foreach (TreeNode treeNode in SqdTreeNodes)
                {
                    if (treeNode.Checked)
                    {
                        // Leaf Tags are the EnVCSquad members assigned in the load handler.
                        list.Add(treeNode.Tag as EnVCSquad);
                    }
                }
                // For example, MaxCount 3 with 4 checked shows the error, and e.Cancel keeps the
                // dialog open with Values unchanged so the user can uncheck some.
                if (MaxCount > 0 && list.Count > MaxCount)
                {
                    ExUI.ShowErrInfo("选择数不得大于：" + MaxCount);
                    e.Cancel = true;
                }
                else
                    Values = list;
            }
        }

        #endregion
    }
}
