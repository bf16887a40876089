/*
 * Shows a checkable tree of teachers grouped under a root node and returns the checked teachers.
 * Load asks LessonMng for the group members, filtered by OnlyHasLsn, and builds root, group and
 * teacher nodes, pre-checking teachers found in Values. Each user check spreads down to all
 * descendants and then up through the ancestors. On closing, OK collects the checked teacher
 * leaves and enforces MaxCount. Values, MaxCount and OnlyHasLsn are read during Load, so the
 * caller sets them before showing the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using Evrinia.SimpleVC.ClientApp.Smart;

using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.BaseDataSelect {
    /// <summary>
    /// Values goes in as the teachers to pre-check. It comes out as the checked teachers after OK,
    /// or null after any other close.
    /// </summary>
    public class TreeMultiSltFm_Teacher : Form {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MaxCountLab = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(338, 256);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MaxCountLab);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 256);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(338, 53);
            this.panel1.TabIndex = 13;
            // 
            // MaxCountLab
            // 
            this.MaxCountLab.AutoSize = true;
            this.MaxCountLab.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaxCountLab.ForeColor = System.Drawing.Color.Blue;
            this.MaxCountLab.Location = new System.Drawing.Point(21, 21);
            this.MaxCountLab.Name = "MaxCountLab";
            this.MaxCountLab.Size = new System.Drawing.Size(77, 14);
            this.MaxCountLab.TabIndex = 0;
            this.MaxCountLab.Text = "数量限制：";
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(251, 18);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(66, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(179, 18);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(66, 23);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // TreeMultiSltFm_Teacher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 309);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(346, 336);
            this.Name = "TreeMultiSltFm_Teacher";
            this.Text = "教师多选";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeMultiSltFm_Techer_FormClosing);
            this.Load += new System.EventHandler(this.TreeMultiSltFm_Techer_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button CancelBtn;
        protected System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Label MaxCountLab;

        public TreeMultiSltFm_Teacher() {
            InitializeComponent();
        }

        IList<EnVCTeacher> values;
        public IList<EnVCTeacher> Values {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// A value of zero or below means no limit, and the label is hidden.
        /// </summary>
        int maxCount;

        public int MaxCount {
            get { return maxCount; }
            set { maxCount = value; }
        }

        bool onlyHasLsn;
        /// <summary>
        /// Passed unchanged to ListTeacherGroupMember when the form loads; changing it afterwards
        /// has no effect on the tree.
        /// </summary>
        public bool OnlyHasLsn {
            get { return onlyHasLsn; }
            set { onlyHasLsn = value; }
        }

        /// <summary>
        /// Holds only teacher leaf nodes, so group and root nodes can never end up in the result.
        /// </summary>
        IList<TreeNode> teacherTreeNodes;
        IList<TreeNode> TeacherTreeNodes {
            get { return teacherTreeNodes; }
            set { teacherTreeNodes = value; }
        }

        private void TreeMultiSltFm_Techer_Load(object sender, EventArgs e) {

            TreeNode rootNode = new TreeNode() {  Text = "教师" };
            treeView1.Nodes.Add(rootNode);

            // Rebuilt on every Load, so the closing handler sees only the nodes created by this
            // build.
            TeacherTreeNodes = new List<TreeNode>();
            IList<VcGroupMemberBag<EnVCTeacher>>  groupMemberList = WinFmApp.ClientBizLogic.LessonMng.ListTeacherGroupMember(OnlyHasLsn);
            foreach ( VcGroupMemberBag<EnVCTeacher> group in groupMemberList) {
                // A null group becomes the "其他" node, with a null Tag.
                TreeNode node = new TreeNode() { Text = group.Group == null ? "其他" : group.Group.Name, Tag = group.Group };
                rootNode.Nodes.Add(node);
                foreach ( EnVCTeacher item in group.MemberList) {
                    TreeNode nd = new TreeNode() { Text = item.Name, Tag = item };
                    // Teachers are matched by AutoId, so pre-checked entries do not need to be the
                    // same instances.
                    nd.Checked = Values != null && Values.Any(x => x.AutoId == item.AutoId);
                    node.Nodes.Add(nd);
                    TeacherTreeNodes.Add(nd);
                }
            }

            treeView1.ExpandAll();

            // Appends to the designer text; with MaxCount 5 the label reads "数量限制：5".
            if ( MaxCount > 0) MaxCountLab.Text += MaxCount;
            else  MaxCountLab.Visible = false;

            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
        }


        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e) {
            // Setting Checked in code raises AfterCheck with Action Unknown. Skipping those events
            // keeps the cascades below from re-entering this handler.
            if ( e.Action != TreeViewAction.Unknown) {
                lock ( this) {
                    treeView1.SelectedNode = e.Node;
                    // Only the root and group nodes have children, so a teacher leaf never pushes
                    // its state down.
                    if ( e.Node.Nodes.Count > 0) {
                        SetChildChecked(e.Node);
                    }

                    // Runs after the downward cascade so the parents are counted against the
                    // children's new states. For example, a group has three teachers and two are
                    // checked; checking the third gives a count of 3 out of 3, so the group is
                    // checked and the root is then recounted.
                    SetParentChecked(e.Node);
                }
            }
        }

        /// <summary>
        /// Copies the node's checked state to every descendant, depth first. These assignments
        /// raise AfterCheck with Action Unknown, which the handler ignores.
        /// </summary>
        void SetChildChecked(TreeNode node) {

            foreach ( TreeNode item in node.Nodes) {
                item.Checked = node.Checked;
                if ( item.Nodes.Count > 0) SetChildChecked(item);
            }
        }
        /// <summary>
        /// A parent is checked only when all its children are, so unchecking one teacher clears its
        /// group and the root.
        /// </summary>
        private void SetParentChecked(TreeNode node) {
            // The root has no parent, so the upward recursion ends there.
            if ( node.Parent == null) return;
            int checkCount = 0;
            foreach ( TreeNode item in node.Parent.Nodes) if ( item.Checked) checkCount = checkCount + 1;
            node.Parent.Checked = node.Parent.Nodes.Count == checkCount;
            SetParentChecked(node.Parent);
        }


        private void TreeMultiSltFm_Techer_FormClosing(object sender, FormClosingEventArgs e) {
            // Returning null lets the caller tell a cancel apart from an OK with nothing checked,
            // which gives an empty list.
            if ( DialogResult != DialogResult.OK) {
                Values = null;
            } else {
                IList<EnVCTeacher> result = new List<EnVCTeacher>();
                // Only teacher leaves are in TeacherTreeNodes, so every Tag here is an
                // EnVCTeacher. The result follows tree order, group by group, and not the order of
                // the original Values.
                foreach ( TreeNode nd in TeacherTreeNodes) if ( nd.Checked) result.Add(nd.Tag as EnVCTeacher);
                // Keeps the dialog open when the limit is exceeded, for example 4 checked with
                // MaxCount 3.
                if ( MaxCount > 0 && result.Count > MaxCount) {
                    // When the close is cancelled, Values keeps whatever it held before, and the
                    // user can uncheck teachers and press OK again.
                    ExUI.ShowErrInfo("选择数不得大于：" + MaxCount);
                    e.Cancel = true;
                } else Values = result;
            }

        }
    }
}
