/*
 * Acts as the main MDI window of a timetable scheduling client. Load shows a splash form,
 * initialises the app, logs in, wraps the user config and filter settings, creates the five grid
 * bindings, builds the function tree and list, and can reopen the last solution. The left tabs
 * hold a function tree and list, group and member lists, and failed-lesson lists. Double-clicks
 * and menu items either reach child timetable windows through OpenMMItem_Click and OpenScheduleFm,
 * or call FunctionResponse.Response with a function id. Changes made elsewhere arrive through
 * ToSurfaceMessageHandler, which forwards them, refreshes the lists and ends in SetControlEnabled,
 * where menu and toolbar enabled states are worked out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Framework;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.ClientApp.AppForm;
using Evrinia.SimpleVC.ClientApp.DirectoryFm;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// The form receives surface messages as an IUIModule and passes each one on to any MDI child
    /// that implements the same interface.
    /// </summary>
    public class MainFm : Form, IUIModule
    {
        #region 成员

        /// <summary>
        /// This is the Win32 close message number. WndProc compares against it so it can ask about
        /// unsaved changes before the window closes.
        /// </summary>
        public const int WM_CLOSE = 0x0010;
        private System.Windows.Forms.MenuStrip MainMenu;

        private System.Windows.Forms.ToolStripMenuItem FileMM;
        private System.Windows.Forms.ToolStripMenuItem ExitMMItem;
        private System.Windows.Forms.ToolStripMenuItem ToolsMM;
        private System.Windows.Forms.ToolStripMenuItem HelpMM;
        private System.Windows.Forms.ToolStripMenuItem SolutiomDataMMItem;
        private System.Windows.Forms.ToolStripMenuItem BaseDataMMItem;
        private System.Windows.Forms.ToolStripMenuItem LessonMMItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMMItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMMItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem WindowsMM;
        private System.Windows.Forms.ToolStripMenuItem PrintMMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

        /// <summary>
        /// The tab pages are added in the order function, timetable list, pending tasks.
        /// MainTab_SelectedIndexChanged picks its hint by index 0, 1 and 2, so that order must
        /// stay.
        /// </summary>
        private TabControl MainTab;
        private TabPage ListPage;
        private SplitContainer ListSplit;
        private DataGridView GroupGrid;
        private DataGridView MemberGrid;
        private TabPage DutyPage;
        /// <summary>
        /// This binding is created in Load, not in the constructor, so it is null before then. Its
        /// Current row is the group passed to ScheduleEngine.ListMember.
        /// </summary>
        private IGridViewBind<IViewEntity> GroupGridBind;
        /// <summary>
        /// Its Current row's SourceEntity is the entity OpenMMItem_Click opens from the timetable
        /// list page.
        /// </summary>
        private IGridViewBind<IViewEntity> MemberGridBind;
        private ContextMenuStrip MemberMenu;
        private ToolStripMenuItem OpenMemberMMItem;
        private ToolStripMenuItem RuleMMItem;
        private ToolStripMenuItem PrintSomeMMItem;
        private ToolStripMenuItem PrintSomeSqdMMItem;
        private ToolStripMenuItem PrintSomeTchMMItem;
        private ToolStripMenuItem PageSetMMItem;
        private ToolStripMenuItem PrintPreviewMMItem;
        private ToolStripMenuItem ViewConfigMMItem;
        private StatusStrip MainStatus;
        private ToolStripStatusLabel MainStatusLabel;
        private ToolStripMenuItem SolutionScheduleMM;
        private ToolStripMenuItem ScheduleSomeMMItem;
        private ToolStripMenuItem TopmostScheduleMMItem;
        private ToolStripSeparator toolStripSeparator11;
        private ContextMenuStrip FailMenu;
        private ToolStripMenuItem OpenFailMMItem;
        private DataGridView FailActGrid;
        /// <summary>
        /// This binding holds the combined failure list built by RefreshFailActBind, grouped by
        /// cause.
        /// </summary>
        private IGridViewBind<ScheduleMng.ViewFailLsnAct> FailActBind;
        private ToolStripMenuItem ModifyUserInfoMMItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem UserInfoMMItem;
        private ToolStripMenuItem ModifyPassword;
        private ToolStripMenuItem LockLsnActManageMMItem;
        private TabPage FunctionTreePage;
        private ToolStripMenuItem ColorConfigMenuItem;
        private ToolStripMenuItem NewSolutionMMItem;
        private ToolStripMenuItem OpenSolutionMMItem;
        private ToolStripMenuItem CloseSolutionMMItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem SlnSaveAsMMItem;
        private ToolStripMenuItem SaveMMItem;
        private ToolStripMenuItem CancelMMItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem SlnPropertyMMItem;
        private ToolStripMenuItem OpenMMItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ExportMMItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem CloseMMItem;
        private ToolStripMenuItem CloseAllMMItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ReloginMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private DataGridView TeacherFailGrid;
        /// <summary>
        /// This binding holds only the teacher failures: MarchFail rows first, then TchTire rows.
        /// </summary>
        private IGridViewBind<ScheduleMng.ViewFailLsnAct> TeacherFailActBind;
        private SplitContainer splitContainer1;
        private ContextMenuStrip TeacherFailMenu;
        private ToolStripMenuItem OpenTeacherFailMMitem;
        /// <summary>
        /// This is the floating timetable window. TopmostScheduleMMItem_Click creates a new one
        /// when this is null or disposed.
        /// </summary>
        private TopmostScheduleViewFm topFm;
        private ToolStrip MainToolStrip;
        private ToolStripButton HomeTs;
        private ToolStripButton OpenTs;
        private ToolStripButton CloseAllTs;
        private ToolStripButton SaveAllTs;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton ScheduleSomeTs;
        private ToolStripButton LockMngTs;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton TopmostScheduleTs;
        private SplitContainer splitContainer2;
        private ToolStrip toolStrip2;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox FunctionNameTb;
        private TreeView FunctionTreeView;
        private ToolStrip toolStrip3;
        private ToolStripButton FunctionTreeExpandTx;
        private ToolStripButton FunctionTreeCollapseTs;
        /// <summary>
        /// This is the full, unfiltered list of runnable functions, filled by BuildFunctionTreeNode
        /// during ReBuildFunctionTree. FunctionQueryTs_Click binds a filtered copy of it to the
        /// grid.
        /// </summary>
        private IList<FunctionItem> FunctionList;
        /// <summary>
        /// This binding shows the FunctionItem rows that FunctionQueryTs_Click picks from
        /// FunctionList.
        /// </summary>
        private GridViewBind<FunctionItem> FunctionBind;
       
        /// <summary>
        /// Each row of the function grid. FunId and Text read through Tag, so Tag must be set
        /// before the row is bound.
        /// </summary>
        private class FunctionItem
        {
            /// <summary>
            /// Holds the text of the outermost tree group that contains this function, set in
            /// BuildFunctionTreeNode.
            /// </summary>
            [GridBindColumn(Title = "功能组")]
            public string ParentName { get; set; }
            /// <summary>
            /// Holds the Sequence of that same outermost group, or 0 when there is no group node.
            /// </summary>
            public int ParentSequence { get; set; }
            [GridBindColumn(Title = "功能号")]
            public int FunId { get { return Tag.Id; } }
            [GridBindColumn(Title = "功能")]
            public string Text { get { return Tag.Value.Text; } }
            public FunTreeNode Tag { get; set; }
            /// <summary>
            /// BuildFunctionTreeNode always sets this to true. Filtering and double-click call
            /// FunTreeNode.IsEnabled with the scene instead.
            /// </summary>
            public bool IsEnabled { get; set; }
        }
        private ToolStrip toolStrip4;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox MemberNameTb;
        private ToolStripButton FunctionQueryTs;
        private ToolStripButton MemberQueryTs;
        private DataGridView FunctionGrid;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem CommunicateMenuItem;
        private ToolStripMenuItem OnlineUserMenuItem;
        private ToolStripMenuItem MyMessageMenuItem;
        private ToolStripMenuItem BBSMngMenuItem;
        private ToolStripMenuItem SendMsgToAdminMenuItem;
        private ToolStripMenuItem ImportSolutionMMItem;
        
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The context menus are created with this container, so disposing it also releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The component container is disposed only on an explicit dispose (disposing true), and
        /// the base form always gets the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, the left tab panel, the grids and the toolbars, and wires their
        /// handlers. Several controls share one handler: OpenMMItem_Click serves three grid
        /// double-clicks, three context items, the menu item and OpenTs, so that method branches on
        /// the sender. SaveAllTs, CloseAllTs, ScheduleSomeTs, LockMngTs and TopmostScheduleTs reuse
        /// their menu items' handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMM = new System.Windows.Forms.ToolStripMenuItem();
            this.NewSolutionMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenSolutionMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseSolutionMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.SlnSaveAsMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CancelMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.SlnPropertyMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.PageSetMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintPreviewMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintSomeMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintSomeSqdMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintSomeTchMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SolutiomDataMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseDataMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LessonMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RuleMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SolutionScheduleMM = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseAllMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ScheduleSomeMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LockLsnActManageMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsMM = new System.Windows.Forms.ToolStripMenuItem();
            this.TopmostScheduleMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.CommunicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OnlineUserMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MyMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SendMsgToAdminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BBSMngMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMM = new System.Windows.Forms.ToolStripMenuItem();
            this.UserInfoMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyUserInfoMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewConfigMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ColorConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ReloginMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMM = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainTab = new System.Windows.Forms.TabControl();
            this.FunctionTreePage = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.FunctionGrid = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.FunctionNameTb = new System.Windows.Forms.ToolStripTextBox();
            this.FunctionQueryTs = new System.Windows.Forms.ToolStripButton();
            this.FunctionTreeView = new System.Windows.Forms.TreeView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.FunctionTreeExpandTx = new System.Windows.Forms.ToolStripButton();
            this.FunctionTreeCollapseTs = new System.Windows.Forms.ToolStripButton();
            this.ListPage = new System.Windows.Forms.TabPage();
            this.ListSplit = new System.Windows.Forms.SplitContainer();
            this.GroupGrid = new System.Windows.Forms.DataGridView();
            this.MemberGrid = new System.Windows.Forms.DataGridView();
            this.MemberMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenMemberMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.MemberNameTb = new System.Windows.Forms.ToolStripTextBox();
            this.MemberQueryTs = new System.Windows.Forms.ToolStripButton();
            this.DutyPage = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.FailActGrid = new System.Windows.Forms.DataGridView();
            this.FailMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenFailMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TeacherFailGrid = new System.Windows.Forms.DataGridView();
            this.TeacherFailMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenTeacherFailMMitem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.MainStatus = new System.Windows.Forms.StatusStrip();
            this.MainStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.HomeTs = new System.Windows.Forms.ToolStripButton();
            this.OpenTs = new System.Windows.Forms.ToolStripButton();
            this.CloseAllTs = new System.Windows.Forms.ToolStripButton();
            this.SaveAllTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.ScheduleSomeTs = new System.Windows.Forms.ToolStripButton();
            this.LockMngTs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TopmostScheduleTs = new System.Windows.Forms.ToolStripButton();
            this.ImportSolutionMMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MainTab.SuspendLayout();
            this.FunctionTreePage.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FunctionGrid)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.ListSplit.Panel1.SuspendLayout();
            this.ListSplit.Panel2.SuspendLayout();
            this.ListSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).BeginInit();
            this.MemberMenu.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.DutyPage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FailActGrid)).BeginInit();
            this.FailMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeacherFailGrid)).BeginInit();
            this.TeacherFailMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.MainStatus.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMM,
            this.SolutiomDataMMItem,
            this.SolutionScheduleMM,
            this.WindowsMM,
            this.CommunicateMenuItem,
            this.ToolsMM,
            this.HelpMM});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1016, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // FileMM
            // 
            this.FileMM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewSolutionMMItem,
            this.ImportSolutionMMItem,
            this.OpenSolutionMMItem,
            this.CloseSolutionMMItem,
            this.toolStripSeparator14,
            this.SlnSaveAsMMItem,
            this.SaveMMItem,
            this.CancelMMItem,
            this.toolStripSeparator9,
            this.SlnPropertyMMItem,
            this.toolStripSeparator5,
            this.PageSetMMItem,
            this.PrintMMItem,
            this.PrintPreviewMMItem,
            this.PrintSomeMMItem,
            this.toolStripSeparator7,
            this.ExitMMItem});
            this.FileMM.Name = "FileMM";
            this.FileMM.Size = new System.Drawing.Size(41, 20);
            this.FileMM.Text = "文件";
            // 
            // NewSolutionMMItem
            // 
            this.NewSolutionMMItem.Name = "NewSolutionMMItem";
            this.NewSolutionMMItem.Size = new System.Drawing.Size(172, 22);
            this.NewSolutionMMItem.Text = "新建排课方案...";
            this.NewSolutionMMItem.Click += new System.EventHandler(this.NewSolutionMMItem_Click);
            // 
            // OpenSolutionMMItem
            // 
            this.OpenSolutionMMItem.Name = "OpenSolutionMMItem";
            this.OpenSolutionMMItem.Size = new System.Drawing.Size(172, 22);
            this.OpenSolutionMMItem.Text = "打开排课方案...";
            this.OpenSolutionMMItem.Click += new System.EventHandler(this.OpenSolutionMMItem_Click);
            // 
            // CloseSolutionMMItem
            // 
            this.CloseSolutionMMItem.Name = "CloseSolutionMMItem";
            this.CloseSolutionMMItem.Size = new System.Drawing.Size(172, 22);
            this.CloseSolutionMMItem.Text = "关闭当前方案";
            this.CloseSolutionMMItem.Click += new System.EventHandler(this.CloseSolutionMMItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(169, 6);
            // 
            // SlnSaveAsMMItem
            // 
            this.SlnSaveAsMMItem.Name = "SlnSaveAsMMItem";
            this.SlnSaveAsMMItem.Size = new System.Drawing.Size(172, 22);
            this.SlnSaveAsMMItem.Text = "当前方案另存为...";
            this.SlnSaveAsMMItem.Click += new System.EventHandler(this.SlnSaveAsMMItem_Click);
            // 
            // SaveMMItem
            // 
            this.SaveMMItem.Name = "SaveMMItem";
            this.SaveMMItem.Size = new System.Drawing.Size(172, 22);
            this.SaveMMItem.Text = "保存课表";
            this.SaveMMItem.Click += new System.EventHandler(this.SaveMMItem_Click);
            // 
            // CancelMMItem
            // 
            this.CancelMMItem.Name = "CancelMMItem";
            this.CancelMMItem.Size = new System.Drawing.Size(172, 22);
            this.CancelMMItem.Text = "取消";
            this.CancelMMItem.Click += new System.EventHandler(this.CancelMMItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(169, 6);
            // 
            // SlnPropertyMMItem
            // 
            this.SlnPropertyMMItem.Name = "SlnPropertyMMItem";
            this.SlnPropertyMMItem.Size = new System.Drawing.Size(172, 22);
            this.SlnPropertyMMItem.Text = "排课方案属性...";
            this.SlnPropertyMMItem.Click += new System.EventHandler(this.SlnPropertyMMItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // PageSetMMItem
            // 
            this.PageSetMMItem.Name = "PageSetMMItem";
            this.PageSetMMItem.Size = new System.Drawing.Size(172, 22);
            this.PageSetMMItem.Text = "页面设置";
            this.PageSetMMItem.Click += new System.EventHandler(this.PageSetMMItem_Click);
            // 
            // PrintMMItem
            // 
            this.PrintMMItem.Image = ((System.Drawing.Image)(resources.GetObject("PrintMMItem.Image")));
            this.PrintMMItem.Name = "PrintMMItem";
            this.PrintMMItem.Size = new System.Drawing.Size(172, 22);
            this.PrintMMItem.Text = "打印";
            this.PrintMMItem.Click += new System.EventHandler(this.PrintMMItem_Click);
            // 
            // PrintPreviewMMItem
            // 
            this.PrintPreviewMMItem.Name = "PrintPreviewMMItem";
            this.PrintPreviewMMItem.Size = new System.Drawing.Size(172, 22);
            this.PrintPreviewMMItem.Text = "打印预览";
            this.PrintPreviewMMItem.Click += new System.EventHandler(this.PrintPreviewMMItem_Click);
            // 
            // PrintSomeMMItem
            // 
            this.PrintSomeMMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintSomeSqdMMItem,
            this.PrintSomeTchMMItem});
            this.PrintSomeMMItem.Name = "PrintSomeMMItem";
            this.PrintSomeMMItem.Size = new System.Drawing.Size(172, 22);
            this.PrintSomeMMItem.Text = "批量打印";
            // 
            // PrintSomeSqdMMItem
            // 
            this.PrintSomeSqdMMItem.Name = "PrintSomeSqdMMItem";
            this.PrintSomeSqdMMItem.Size = new System.Drawing.Size(142, 22);
            this.PrintSomeSqdMMItem.Text = "打印班级课表";
            this.PrintSomeSqdMMItem.Click += new System.EventHandler(this.PrintSomeSqdMMItem_Click);
            // 
            // PrintSomeTchMMItem
            // 
            this.PrintSomeTchMMItem.Name = "PrintSomeTchMMItem";
            this.PrintSomeTchMMItem.Size = new System.Drawing.Size(142, 22);
            this.PrintSomeTchMMItem.Text = "打印教师课表";
            this.PrintSomeTchMMItem.Click += new System.EventHandler(this.PrintSomeTchMMItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(169, 6);
            // 
            // ExitMMItem
            // 
            this.ExitMMItem.Name = "ExitMMItem";
            this.ExitMMItem.Size = new System.Drawing.Size(172, 22);
            this.ExitMMItem.Text = "退出";
            this.ExitMMItem.Click += new System.EventHandler(this.ExitMMItem_Click);
            // 
            // SolutiomDataMMItem
            // 
            this.SolutiomDataMMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BaseDataMMItem,
            this.LessonMMItem,
            this.RuleMMItem});
            this.SolutiomDataMMItem.Name = "SolutiomDataMMItem";
            this.SolutiomDataMMItem.Size = new System.Drawing.Size(65, 20);
            this.SolutiomDataMMItem.Text = "排课数据";
            // 
            // BaseDataMMItem
            // 
            this.BaseDataMMItem.Name = "BaseDataMMItem";
            this.BaseDataMMItem.Size = new System.Drawing.Size(118, 22);
            this.BaseDataMMItem.Text = "基础数据";
            this.BaseDataMMItem.Click += new System.EventHandler(this.BaseDataMMItem_Click);
            // 
            // LessonMMItem
            // 
            this.LessonMMItem.Name = "LessonMMItem";
            this.LessonMMItem.Size = new System.Drawing.Size(118, 22);
            this.LessonMMItem.Text = "课务安排";
            this.LessonMMItem.Click += new System.EventHandler(this.LessonMMItem_Click);
            // 
            // RuleMMItem
            // 
            this.RuleMMItem.Name = "RuleMMItem";
            this.RuleMMItem.Size = new System.Drawing.Size(118, 22);
            this.RuleMMItem.Text = "规则管理";
            this.RuleMMItem.Click += new System.EventHandler(this.RuleMMItem_Click);
            // 
            // SolutionScheduleMM
            // 
            this.SolutionScheduleMM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMMItem,
            this.CloseMMItem,
            this.CloseAllMMItem,
            this.toolStripSeparator1,
            this.ScheduleSomeMMItem,
            this.LockLsnActManageMMItem,
            this.toolStripSeparator2,
            this.ExportMMItem});
            this.SolutionScheduleMM.Name = "SolutionScheduleMM";
            this.SolutionScheduleMM.Size = new System.Drawing.Size(65, 20);
            this.SolutionScheduleMM.Text = "排课操作";
            // 
            // OpenMMItem
            // 
            this.OpenMMItem.Name = "OpenMMItem";
            this.OpenMMItem.Size = new System.Drawing.Size(148, 22);
            this.OpenMMItem.Text = "打开课表";
            this.OpenMMItem.Click += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // CloseMMItem
            // 
            this.CloseMMItem.Name = "CloseMMItem";
            this.CloseMMItem.Size = new System.Drawing.Size(148, 22);
            this.CloseMMItem.Text = "关闭课表";
            this.CloseMMItem.Click += new System.EventHandler(this.CloseMMItem_Click);
            // 
            // CloseAllMMItem
            // 
            this.CloseAllMMItem.Name = "CloseAllMMItem";
            this.CloseAllMMItem.Size = new System.Drawing.Size(148, 22);
            this.CloseAllMMItem.Text = "关闭全部课表";
            this.CloseAllMMItem.Click += new System.EventHandler(this.CloseAllMMItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // ScheduleSomeMMItem
            // 
            this.ScheduleSomeMMItem.Image = ((System.Drawing.Image)(resources.GetObject("ScheduleSomeMMItem.Image")));
            this.ScheduleSomeMMItem.Name = "ScheduleSomeMMItem";
            this.ScheduleSomeMMItem.Size = new System.Drawing.Size(148, 22);
            this.ScheduleSomeMMItem.Text = "自动排课...";
            this.ScheduleSomeMMItem.Click += new System.EventHandler(this.ScheduleSomeMMItem_Click);
            // 
            // LockLsnActManageMMItem
            // 
            this.LockLsnActManageMMItem.Image = ((System.Drawing.Image)(resources.GetObject("LockLsnActManageMMItem.Image")));
            this.LockLsnActManageMMItem.Name = "LockLsnActManageMMItem";
            this.LockLsnActManageMMItem.Size = new System.Drawing.Size(148, 22);
            this.LockLsnActManageMMItem.Text = "锁定课管理...";
            this.LockLsnActManageMMItem.Click += new System.EventHandler(this.LockLsnActManageMMItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // ExportMMItem
            // 
            this.ExportMMItem.Name = "ExportMMItem";
            this.ExportMMItem.Size = new System.Drawing.Size(148, 22);
            this.ExportMMItem.Text = "课表输出";
            this.ExportMMItem.Click += new System.EventHandler(this.ExportMMItem_Click);
            // 
            // WindowsMM
            // 
            this.WindowsMM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TopmostScheduleMMItem,
            this.toolStripSeparator11});
            this.WindowsMM.Name = "WindowsMM";
            this.WindowsMM.Size = new System.Drawing.Size(65, 20);
            this.WindowsMM.Text = "课表窗口";
            // 
            // TopmostScheduleMMItem
            // 
            this.TopmostScheduleMMItem.Name = "TopmostScheduleMMItem";
            this.TopmostScheduleMMItem.Size = new System.Drawing.Size(142, 22);
            this.TopmostScheduleMMItem.Text = "显示浮动课表";
            this.TopmostScheduleMMItem.Click += new System.EventHandler(this.TopmostScheduleMMItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(139, 6);
            // 
            // CommunicateMenuItem
            // 
            this.CommunicateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OnlineUserMenuItem,
            this.MyMessageMenuItem,
            this.SendMsgToAdminMenuItem,
            this.BBSMngMenuItem});
            this.CommunicateMenuItem.Name = "CommunicateMenuItem";
            this.CommunicateMenuItem.Size = new System.Drawing.Size(41, 20);
            this.CommunicateMenuItem.Text = "交流";
            // 
            // OnlineUserMenuItem
            // 
            this.OnlineUserMenuItem.Name = "OnlineUserMenuItem";
            this.OnlineUserMenuItem.Size = new System.Drawing.Size(166, 22);
            this.OnlineUserMenuItem.Text = "当前在线";
            this.OnlineUserMenuItem.Click += new System.EventHandler(this.OnlineUserMenuItem_Click);
            // 
            // MyMessageMenuItem
            // 
            this.MyMessageMenuItem.Name = "MyMessageMenuItem";
            this.MyMessageMenuItem.Size = new System.Drawing.Size(166, 22);
            this.MyMessageMenuItem.Text = "我的消息";
            this.MyMessageMenuItem.Click += new System.EventHandler(this.MyMessageMenuItem_Click);
            // 
            // SendMsgToAdminMenuItem
            // 
            this.SendMsgToAdminMenuItem.Name = "SendMsgToAdminMenuItem";
            this.SendMsgToAdminMenuItem.Size = new System.Drawing.Size(166, 22);
            this.SendMsgToAdminMenuItem.Text = "给管理员发送消息";
            this.SendMsgToAdminMenuItem.Click += new System.EventHandler(this.SendMsgToAdminMenuItem_Click);
            // 
            // BBSMngMenuItem
            // 
            this.BBSMngMenuItem.Name = "BBSMngMenuItem";
            this.BBSMngMenuItem.Size = new System.Drawing.Size(166, 22);
            this.BBSMngMenuItem.Text = "论坛讨论";
            this.BBSMngMenuItem.Visible = false;
            this.BBSMngMenuItem.Click += new System.EventHandler(this.BBSMngMenuItem_Click);
            // 
            // ToolsMM
            // 
            this.ToolsMM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserInfoMMItem,
            this.ModifyUserInfoMMItem,
            this.ModifyPassword,
            this.toolStripSeparator13,
            this.ViewConfigMMItem,
            this.ColorConfigMenuItem,
            this.toolStripSeparator6,
            this.ReloginMenuItem});
            this.ToolsMM.Name = "ToolsMM";
            this.ToolsMM.Size = new System.Drawing.Size(41, 20);
            this.ToolsMM.Text = "工具";
            // 
            // UserInfoMMItem
            // 
            this.UserInfoMMItem.Name = "UserInfoMMItem";
            this.UserInfoMMItem.Size = new System.Drawing.Size(196, 22);
            this.UserInfoMMItem.Text = "查看用户信息";
            this.UserInfoMMItem.Click += new System.EventHandler(this.UserInfoMMItem_Click);
            // 
            // ModifyUserInfoMMItem
            // 
            this.ModifyUserInfoMMItem.Name = "ModifyUserInfoMMItem";
            this.ModifyUserInfoMMItem.Size = new System.Drawing.Size(196, 22);
            this.ModifyUserInfoMMItem.Text = "修改用户信息";
            this.ModifyUserInfoMMItem.Click += new System.EventHandler(this.ModifyUserInfoMMItem_Click);
            // 
            // ModifyPassword
            // 
            this.ModifyPassword.Name = "ModifyPassword";
            this.ModifyPassword.Size = new System.Drawing.Size(196, 22);
            this.ModifyPassword.Text = "修改口令";
            this.ModifyPassword.Click += new System.EventHandler(this.ModifyPassword_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(193, 6);
            // 
            // ViewConfigMMItem
            // 
            this.ViewConfigMMItem.Name = "ViewConfigMMItem";
            this.ViewConfigMMItem.Size = new System.Drawing.Size(196, 22);
            this.ViewConfigMMItem.Text = "显示与操作习惯配置...";
            this.ViewConfigMMItem.Click += new System.EventHandler(this.ViewConfigMMItem_Click);
            // 
            // ColorConfigMenuItem
            // 
            this.ColorConfigMenuItem.Name = "ColorConfigMenuItem";
            this.ColorConfigMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ColorConfigMenuItem.Text = "配色...";
            this.ColorConfigMenuItem.Click += new System.EventHandler(this.ColorConfigMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(193, 6);
            // 
            // ReloginMenuItem
            // 
            this.ReloginMenuItem.Name = "ReloginMenuItem";
            this.ReloginMenuItem.Size = new System.Drawing.Size(196, 22);
            this.ReloginMenuItem.Text = "尝试重新连接服务器";
            this.ReloginMenuItem.Click += new System.EventHandler(this.ReloginMenuItem_Click);
            // 
            // HelpMM
            // 
            this.HelpMM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpMMItem,
            this.AboutMMItem});
            this.HelpMM.Name = "HelpMM";
            this.HelpMM.Size = new System.Drawing.Size(41, 20);
            this.HelpMM.Text = "帮助";
            // 
            // HelpMMItem
            // 
            this.HelpMMItem.Image = ((System.Drawing.Image)(resources.GetObject("HelpMMItem.Image")));
            this.HelpMMItem.Name = "HelpMMItem";
            this.HelpMMItem.Size = new System.Drawing.Size(112, 22);
            this.HelpMMItem.Text = "帮助";
            this.HelpMMItem.Click += new System.EventHandler(this.HelpMMItem_Click);
            // 
            // AboutMMItem
            // 
            this.AboutMMItem.Name = "AboutMMItem";
            this.AboutMMItem.Size = new System.Drawing.Size(112, 22);
            this.AboutMMItem.Text = "关于...";
            this.AboutMMItem.Click += new System.EventHandler(this.AboutMMItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MainTab);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 638);
            this.panel1.TabIndex = 9;
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.FunctionTreePage);
            this.MainTab.Controls.Add(this.ListPage);
            this.MainTab.Controls.Add(this.DutyPage);
            this.MainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTab.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainTab.Location = new System.Drawing.Point(0, 0);
            this.MainTab.Name = "MainTab";
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(248, 638);
            this.MainTab.TabIndex = 0;
            this.MainTab.SelectedIndexChanged += new System.EventHandler(this.MainTab_SelectedIndexChanged);
            // 
            // FunctionTreePage
            // 
            this.FunctionTreePage.Controls.Add(this.splitContainer2);
            this.FunctionTreePage.Location = new System.Drawing.Point(4, 21);
            this.FunctionTreePage.Name = "FunctionTreePage";
            this.FunctionTreePage.Padding = new System.Windows.Forms.Padding(3);
            this.FunctionTreePage.Size = new System.Drawing.Size(240, 613);
            this.FunctionTreePage.TabIndex = 2;
            this.FunctionTreePage.Text = "功能";
            this.FunctionTreePage.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.FunctionGrid);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip2);
            this.splitContainer2.Panel1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.FunctionTreeView);
            this.splitContainer2.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer2.Size = new System.Drawing.Size(234, 607);
            this.splitContainer2.SplitterDistance = 333;
            this.splitContainer2.TabIndex = 3;
            // 
            // FunctionGrid
            // 
            this.FunctionGrid.AllowUserToAddRows = false;
            this.FunctionGrid.AllowUserToDeleteRows = false;
            this.FunctionGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FunctionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.FunctionGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FunctionGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.FunctionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunctionGrid.Location = new System.Drawing.Point(0, 25);
            this.FunctionGrid.MultiSelect = false;
            this.FunctionGrid.Name = "FunctionGrid";
            this.FunctionGrid.ReadOnly = true;
            this.FunctionGrid.RowTemplate.Height = 23;
            this.FunctionGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FunctionGrid.Size = new System.Drawing.Size(234, 308);
            this.FunctionGrid.TabIndex = 19;
            this.FunctionGrid.DoubleClick += new System.EventHandler(this.FunctionGrid_DoubleClick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.FunctionNameTb,
            this.FunctionQueryTs});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(234, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel3.Text = "输入：";
            // 
            // FunctionNameTb
            // 
            this.FunctionNameTb.Name = "FunctionNameTb";
            this.FunctionNameTb.Size = new System.Drawing.Size(100, 25);
            // Mono 按空文字定 ToolStripTextBox 的宽度，以最小宽度保持设计时的宽度（MemberNameTb 同）
            this.FunctionNameTb.TextBox.MinimumSize = new System.Drawing.Size(this.FunctionNameTb.Width, 0);
            this.FunctionNameTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FunctionTb_KeyDown);
            // 
            // FunctionQueryTs
            // 
            this.FunctionQueryTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FunctionQueryTs.Image = ((System.Drawing.Image)(resources.GetObject("FunctionQueryTs.Image")));
            this.FunctionQueryTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FunctionQueryTs.Name = "FunctionQueryTs";
            this.FunctionQueryTs.Size = new System.Drawing.Size(33, 22);
            this.FunctionQueryTs.Text = "过滤";
            this.FunctionQueryTs.ToolTipText = "输入框回车即可";
            this.FunctionQueryTs.Click += new System.EventHandler(this.FunctionQueryTs_Click);
            // 
            // FunctionTreeView
            // 
            this.FunctionTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FunctionTreeView.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FunctionTreeView.HideSelection = false;
            this.FunctionTreeView.Location = new System.Drawing.Point(0, 25);
            this.FunctionTreeView.Name = "FunctionTreeView";
            this.FunctionTreeView.Size = new System.Drawing.Size(234, 245);
            this.FunctionTreeView.TabIndex = 0;
            this.FunctionTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FunctionTreeView_NodeMouseDoubleClick);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FunctionTreeExpandTx,
            this.FunctionTreeCollapseTs});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(234, 25);
            this.toolStrip3.TabIndex = 2;
            this.toolStrip3.Text = "toolStrip1";
            // 
            // FunctionTreeExpandTx
            // 
            this.FunctionTreeExpandTx.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FunctionTreeExpandTx.Image = ((System.Drawing.Image)(resources.GetObject("FunctionTreeExpandTx.Image")));
            this.FunctionTreeExpandTx.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FunctionTreeExpandTx.Name = "FunctionTreeExpandTx";
            this.FunctionTreeExpandTx.Size = new System.Drawing.Size(33, 22);
            this.FunctionTreeExpandTx.Text = "展开";
            this.FunctionTreeExpandTx.Click += new System.EventHandler(this.FunctionTreeExpandTx_Click);
            // 
            // FunctionTreeCollapseTs
            // 
            this.FunctionTreeCollapseTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FunctionTreeCollapseTs.Image = ((System.Drawing.Image)(resources.GetObject("FunctionTreeCollapseTs.Image")));
            this.FunctionTreeCollapseTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FunctionTreeCollapseTs.Name = "FunctionTreeCollapseTs";
            this.FunctionTreeCollapseTs.Size = new System.Drawing.Size(33, 22);
            this.FunctionTreeCollapseTs.Text = "折叠";
            this.FunctionTreeCollapseTs.Click += new System.EventHandler(this.FunctionTreeCollapseTs_Click);
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.ListSplit);
            this.ListPage.Location = new System.Drawing.Point(4, 21);
            this.ListPage.Name = "ListPage";
            this.ListPage.Padding = new System.Windows.Forms.Padding(3);
            this.ListPage.Size = new System.Drawing.Size(240, 613);
            this.ListPage.TabIndex = 0;
            this.ListPage.Text = "课表";
            this.ListPage.UseVisualStyleBackColor = true;
            // 
            // ListSplit
            // 
            this.ListSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListSplit.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ListSplit.Location = new System.Drawing.Point(3, 3);
            this.ListSplit.Name = "ListSplit";
            this.ListSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ListSplit.Panel1
            // 
            this.ListSplit.Panel1.Controls.Add(this.GroupGrid);
            // 
            // ListSplit.Panel2
            // 
            this.ListSplit.Panel2.Controls.Add(this.MemberGrid);
            this.ListSplit.Panel2.Controls.Add(this.toolStrip4);
            this.ListSplit.Size = new System.Drawing.Size(234, 607);
            this.ListSplit.SplitterDistance = 246;
            this.ListSplit.TabIndex = 0;
            // 
            // GroupGrid
            // 
            this.GroupGrid.AllowUserToAddRows = false;
            this.GroupGrid.AllowUserToDeleteRows = false;
            this.GroupGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GroupGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GroupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupGrid.Location = new System.Drawing.Point(0, 0);
            this.GroupGrid.MultiSelect = false;
            this.GroupGrid.Name = "GroupGrid";
            this.GroupGrid.ReadOnly = true;
            this.GroupGrid.RowTemplate.Height = 23;
            this.GroupGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GroupGrid.Size = new System.Drawing.Size(234, 246);
            this.GroupGrid.TabIndex = 0;
            this.GroupGrid.SelectionChanged += new System.EventHandler(this.GroupGrid_SelectionChanged);
            // 
            // MemberGrid
            // 
            this.MemberGrid.AllowUserToAddRows = false;
            this.MemberGrid.AllowUserToDeleteRows = false;
            this.MemberGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MemberGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MemberGrid.ContextMenuStrip = this.MemberMenu;
            this.MemberGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemberGrid.Location = new System.Drawing.Point(0, 25);
            this.MemberGrid.MultiSelect = false;
            this.MemberGrid.Name = "MemberGrid";
            this.MemberGrid.ReadOnly = true;
            this.MemberGrid.RowTemplate.Height = 23;
            this.MemberGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MemberGrid.Size = new System.Drawing.Size(234, 332);
            this.MemberGrid.TabIndex = 0;
            this.MemberGrid.SelectionChanged += new System.EventHandler(this.MemberGrid_SelectionChanged);
            this.MemberGrid.DoubleClick += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // MemberMenu
            // 
            this.MemberMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenMemberMMItem});
            this.MemberMenu.Name = "MctMenu";
            this.MemberMenu.Size = new System.Drawing.Size(95, 26);
            this.MemberMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MemberMenu_Opening);
            // 
            // OpenMemberMMItem
            // 
            this.OpenMemberMMItem.Name = "OpenMemberMMItem";
            this.OpenMemberMMItem.Size = new System.Drawing.Size(94, 22);
            this.OpenMemberMMItem.Text = "打开";
            this.OpenMemberMMItem.Click += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.MemberNameTb,
            this.MemberQueryTs});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(234, 25);
            this.toolStrip4.TabIndex = 3;
            this.toolStrip4.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel2.Text = "输入：";
            // 
            // MemberNameTb
            // 
            this.MemberNameTb.Name = "MemberNameTb";
            this.MemberNameTb.Size = new System.Drawing.Size(100, 25);
            this.MemberNameTb.TextBox.MinimumSize = new System.Drawing.Size(this.MemberNameTb.Width, 0);
            this.MemberNameTb.ToolTipText = "可以在“基础数据分组及规则”中对班级、科目、教师进行分组以方便选择";
            this.MemberNameTb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemberNameTb_KeyDown);
            // 
            // MemberQueryTs
            // 
            this.MemberQueryTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MemberQueryTs.Image = ((System.Drawing.Image)(resources.GetObject("MemberQueryTs.Image")));
            this.MemberQueryTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MemberQueryTs.Name = "MemberQueryTs";
            this.MemberQueryTs.Size = new System.Drawing.Size(33, 22);
            this.MemberQueryTs.Text = "过滤";
            this.MemberQueryTs.ToolTipText = "输入框回车即可";
            this.MemberQueryTs.Click += new System.EventHandler(this.MemberQueryTs_Click);
            // 
            // DutyPage
            // 
            this.DutyPage.Controls.Add(this.splitContainer1);
            this.DutyPage.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DutyPage.Location = new System.Drawing.Point(4, 21);
            this.DutyPage.Name = "DutyPage";
            this.DutyPage.Padding = new System.Windows.Forms.Padding(3);
            this.DutyPage.Size = new System.Drawing.Size(240, 613);
            this.DutyPage.TabIndex = 1;
            this.DutyPage.Text = "待处理任务";
            this.DutyPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.FailActGrid);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TeacherFailGrid);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(234, 607);
            this.splitContainer1.SplitterDistance = 253;
            this.splitContainer1.TabIndex = 19;
            // 
            // FailActGrid
            // 
            this.FailActGrid.AllowUserToAddRows = false;
            this.FailActGrid.AllowUserToDeleteRows = false;
            this.FailActGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FailActGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.FailActGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FailActGrid.ContextMenuStrip = this.FailMenu;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FailActGrid.DefaultCellStyle = dataGridViewCellStyle4;
            this.FailActGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FailActGrid.Location = new System.Drawing.Point(0, 0);
            this.FailActGrid.MultiSelect = false;
            this.FailActGrid.Name = "FailActGrid";
            this.FailActGrid.ReadOnly = true;
            this.FailActGrid.RowTemplate.Height = 23;
            this.FailActGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FailActGrid.Size = new System.Drawing.Size(234, 253);
            this.FailActGrid.TabIndex = 16;
            this.FailActGrid.DoubleClick += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // FailMenu
            // 
            this.FailMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFailMMItem});
            this.FailMenu.Name = "FailMenu";
            this.FailMenu.Size = new System.Drawing.Size(95, 26);
            this.FailMenu.Opening += new System.ComponentModel.CancelEventHandler(this.FailMenu_Opening);
            // 
            // OpenFailMMItem
            // 
            this.OpenFailMMItem.Name = "OpenFailMMItem";
            this.OpenFailMMItem.Size = new System.Drawing.Size(94, 22);
            this.OpenFailMMItem.Text = "打开";
            this.OpenFailMMItem.Click += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // TeacherFailGrid
            // 
            this.TeacherFailGrid.AllowUserToAddRows = false;
            this.TeacherFailGrid.AllowUserToDeleteRows = false;
            this.TeacherFailGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TeacherFailGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.TeacherFailGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TeacherFailGrid.ContextMenuStrip = this.TeacherFailMenu;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TeacherFailGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.TeacherFailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TeacherFailGrid.Location = new System.Drawing.Point(0, 25);
            this.TeacherFailGrid.MultiSelect = false;
            this.TeacherFailGrid.Name = "TeacherFailGrid";
            this.TeacherFailGrid.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TeacherFailGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.TeacherFailGrid.RowTemplate.Height = 23;
            this.TeacherFailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TeacherFailGrid.Size = new System.Drawing.Size(234, 325);
            this.TeacherFailGrid.TabIndex = 18;
            this.TeacherFailGrid.DoubleClick += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // TeacherFailMenu
            // 
            this.TeacherFailMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenTeacherFailMMitem});
            this.TeacherFailMenu.Name = "TeacherFailMenu";
            this.TeacherFailMenu.Size = new System.Drawing.Size(95, 26);
            // 
            // OpenTeacherFailMMitem
            // 
            this.OpenTeacherFailMMitem.Name = "OpenTeacherFailMMitem";
            this.OpenTeacherFailMMitem.Size = new System.Drawing.Size(94, 22);
            this.OpenTeacherFailMMitem.Text = "打开";
            this.OpenTeacherFailMMitem.Click += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(234, 25);
            this.toolStrip1.TabIndex = 17;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(77, 22);
            this.toolStripLabel1.Text = "教师授课时间";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(248, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 638);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // MainStatus
            // 
            this.MainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainStatusLabel});
            this.MainStatus.Location = new System.Drawing.Point(0, 662);
            this.MainStatus.Name = "MainStatus";
            this.MainStatus.Size = new System.Drawing.Size(1016, 22);
            this.MainStatus.TabIndex = 14;
            this.MainStatus.Text = "statusStrip1";
            // 
            // MainStatusLabel
            // 
            this.MainStatusLabel.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainStatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.MainStatusLabel.Name = "MainStatusLabel";
            this.MainStatusLabel.Size = new System.Drawing.Size(126, 17);
            this.MainStatusLabel.Text = "MainTab之操作提示";
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.MainToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HomeTs,
            this.OpenTs,
            this.CloseAllTs,
            this.SaveAllTs,
            this.toolStripSeparator10,
            this.ScheduleSomeTs,
            this.LockMngTs,
            this.toolStripSeparator3,
            this.TopmostScheduleTs});
            this.MainToolStrip.Location = new System.Drawing.Point(251, 24);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Size = new System.Drawing.Size(765, 39);
            this.MainToolStrip.TabIndex = 21;
            this.MainToolStrip.Text = "toolStrip1";
            // 
            // HomeTs
            // 
            this.HomeTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HomeTs.Image = ((System.Drawing.Image)(resources.GetObject("HomeTs.Image")));
            this.HomeTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HomeTs.Name = "HomeTs";
            this.HomeTs.Size = new System.Drawing.Size(36, 36);
            this.HomeTs.Text = "主页";
            this.HomeTs.Click += new System.EventHandler(this.HomeTs_Click);
            // 
            // OpenTs
            // 
            this.OpenTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenTs.Image = ((System.Drawing.Image)(resources.GetObject("OpenTs.Image")));
            this.OpenTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenTs.Name = "OpenTs";
            this.OpenTs.Size = new System.Drawing.Size(36, 36);
            this.OpenTs.Text = "打开课表";
            this.OpenTs.Click += new System.EventHandler(this.OpenMMItem_Click);
            // 
            // CloseAllTs
            // 
            this.CloseAllTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CloseAllTs.Image = ((System.Drawing.Image)(resources.GetObject("CloseAllTs.Image")));
            this.CloseAllTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CloseAllTs.Name = "CloseAllTs";
            this.CloseAllTs.Size = new System.Drawing.Size(36, 36);
            this.CloseAllTs.Text = "全部关闭";
            this.CloseAllTs.Click += new System.EventHandler(this.CloseAllMMItem_Click);
            // 
            // SaveAllTs
            // 
            this.SaveAllTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveAllTs.Image = ((System.Drawing.Image)(resources.GetObject("SaveAllTs.Image")));
            this.SaveAllTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveAllTs.Name = "SaveAllTs";
            this.SaveAllTs.Size = new System.Drawing.Size(36, 36);
            this.SaveAllTs.Text = "全部保存";
            this.SaveAllTs.Click += new System.EventHandler(this.SaveMMItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            // 
            // ScheduleSomeTs
            // 
            this.ScheduleSomeTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ScheduleSomeTs.Image = ((System.Drawing.Image)(resources.GetObject("ScheduleSomeTs.Image")));
            this.ScheduleSomeTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ScheduleSomeTs.Name = "ScheduleSomeTs";
            this.ScheduleSomeTs.Size = new System.Drawing.Size(36, 36);
            this.ScheduleSomeTs.Text = "自动排课";
            this.ScheduleSomeTs.Click += new System.EventHandler(this.ScheduleSomeMMItem_Click);
            // 
            // LockMngTs
            // 
            this.LockMngTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LockMngTs.Image = ((System.Drawing.Image)(resources.GetObject("LockMngTs.Image")));
            this.LockMngTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LockMngTs.Name = "LockMngTs";
            this.LockMngTs.Size = new System.Drawing.Size(36, 36);
            this.LockMngTs.Text = "锁定课节管理";
            this.LockMngTs.Click += new System.EventHandler(this.LockLsnActManageMMItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // TopmostScheduleTs
            // 
            this.TopmostScheduleTs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TopmostScheduleTs.Image = ((System.Drawing.Image)(resources.GetObject("TopmostScheduleTs.Image")));
            this.TopmostScheduleTs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TopmostScheduleTs.Name = "TopmostScheduleTs";
            this.TopmostScheduleTs.Size = new System.Drawing.Size(36, 36);
            this.TopmostScheduleTs.Text = "显示浮动课表";
            this.TopmostScheduleTs.Click += new System.EventHandler(this.TopmostScheduleMMItem_Click);
            // 
            // ImportSolutionMMItem
            // 
            this.ImportSolutionMMItem.Name = "ImportSolutionMMItem";
            this.ImportSolutionMMItem.Size = new System.Drawing.Size(172, 22);
            this.ImportSolutionMMItem.Text = "导入排课方案";
            this.ImportSolutionMMItem.ToolTipText = "从国华排课、水晶排课、51排课、排课高手等导入数据";
            this.ImportSolutionMMItem.Click += new System.EventHandler(this.ImportSolutionMMItem_Click);
            // 
            // MainFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 684);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MainStatus);
            this.Controls.Add(this.MainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(1024, 711);
            this.Name = "MainFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "终极排课软件4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFm_FormClosing);
            this.Load += new System.EventHandler(this.MainFm_Load);
            this.Shown += new System.EventHandler(this.MainFm_Shown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            this.FunctionTreePage.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FunctionGrid)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ListPage.ResumeLayout(false);
            this.ListSplit.Panel1.ResumeLayout(false);
            this.ListSplit.Panel2.ResumeLayout(false);
            this.ListSplit.Panel2.PerformLayout();
            this.ListSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemberGrid)).EndInit();
            this.MemberMenu.ResumeLayout(false);
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.DutyPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FailActGrid)).EndInit();
            this.FailMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TeacherFailGrid)).EndInit();
            this.TeacherFailMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.MainStatus.ResumeLayout(false);
            this.MainStatus.PerformLayout();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only the controls are built here. All data setup waits for Load, because it needs login
        /// and the user config.
        /// </summary>
        public MainFm()
        {
            InitializeComponent();
        }
        public int ClientRectangleWidth()
        {
            // This is the width to the right of the splitter. For example, a client width of 1016
            // minus splitter Left 248 minus splitter Width 3 gives 765, the width of
            // MainToolStrip.
            return ClientRectangle.Width - splitter1.Left - splitter1.Width;
        }

        /// <summary>
        /// This is a plain accessor over topFm. Both names refer to the same floating window.
        /// </summary>
        private TopmostScheduleViewFm TopFm
        {
            get { return topFm; }
            set { topFm = value; }
        }
        
        #region 打开与关闭
        
        /// <summary>
        /// The order here matters. Init comes first, then login, then the config wrappers, then the
        /// bindings that read the config, then window size, the function list and the home form.
        /// Reopening the last solution comes after that, and the refresh steps at the end run only
        /// when nothing was reopened.
        /// </summary>
        private void MainFm_Load(object sender, System.EventArgs e)
        {
            // The splash form covers only WinFmAppInit. It is closed before the login prompt.
            FlashFm flashFm = new FlashFm();
            flashFm.Show();
            // This lets the splash form paint before the blocking initialisation and login below.
            Application.DoEvents();
            
            //初始化
            WinFmApp.UI = this;
            // This dictionary holds open message windows, keyed by sender user id. ShowNewMessage
            // uses it so each sender gets at most one window, and it must exist before Shown calls
            // ShowNewMessage.
            WinFmApp.MessageReceiveFmDict=new Dictionary<long, AppForm.MessageReceiveFm>();
            WinFmApp.WinFmAppInit();
            flashFm.Close();

            // If login fails, the form closes and Load returns before any config, binding or
            // function list is created.
            if (!WinFmApp.Login()) { this.FormClose(); return; }
            
            //用户配置        
            WinFmApp.UserConfig = WinFmApp.ClientBizLogic.GetUserConfig();
            // The fetched config is replaced by a ConfigBuf built over it. Every later read and
            // write, including LastSlnId, goes through this wrapper.
            WinFmApp.UserConfig = new TorsaRen.Framework.Config.ConfigBuf(WinFmApp.UserConfig);
            //过滤条件
            WinFmApp.UserWhereRem = WinFmApp.ClientBizLogic.GetUserWhereRem();
            // The fetched filter settings are wrapped the same way as the config, so later reads
            // and writes go through WhereRemBuf.
            WinFmApp.UserWhereRem = new TorsaRen.Framework.Criterion.WhereRemBuf(WinFmApp.UserWhereRem);
 
            //显示模式
            DrawComm.ViewStyle = new ViewStyleMng(WinFmApp.UserConfig);
            
            //绑定设置对话框
            GroupGridBind = new GridViewBind<IViewEntity>(GroupGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            // The grid bindings need UserConfig, so they are created after it is loaded. They must
            // exist before HomeTs_Click, SetControlEnabled and the refresh calls below, which use
            // Current and Binding on them.
            MemberGridBind = new GridViewBind<IViewEntity>(MemberGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            FailActBind = new GridViewBind<ScheduleMng.ViewFailLsnAct>(FailActGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            TeacherFailActBind = new GridViewBind<ScheduleMng.ViewFailLsnAct>(TeacherFailGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            // FunctionBind is bound to the private FunctionItem type, unlike the other four, which
            // bind view entities or failed-act views.
            FunctionBind = new GridViewBind<FunctionItem>(FunctionGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            
            // Other forms open timetable windows through this delegate, so existing windows are
            // reused.
            WinFmApp.OpenScheduleFm = this.OpenScheduleFm;
            //窗口属性
            if (ExDbg.IsAttached)
            {
                // With a debugger attached the form gets a fixed 1024x768 size. This stays above
                // MinimumSize of 1024x711.
                this.Width = 1024;
                this.Height = 768;
            }
            else
            {
                // Outside the debugger the form starts maximised. The designer's client size of
                // 1016x684 then no longer applies.
                this.WindowState = FormWindowState.Maximized;
            }
            
            // Pending window messages are processed so the new size and state paint before the
            // function tree is built.
            Application.DoEvents();
            
            // This fills FunctionList. FunctionQueryTs_Click iterates that list, so this call must
            // come first.
            ReBuildFunctionTree();
            // Opens MainDirectFm through the same helper the Home toolbar button uses.
            HomeTs_Click(null, null);
            // Enabled states are computed from whatever NowSolution holds at this point, before
            // any solution is reopened below.
            SetControlEnabled();
           
            //重启场景
            if (WinFmApp.IsReloadScene)
            {
                // FormClosing writes 0 when no solution is open. The default of -1 covers a
                // missing key. Only positive ids are reopened.
                long solutionId = WinFmApp.UserConfig.ReadInt64("AppConfig", "LastSlnId", -1);
                if (solutionId > 0)
                {
                    // If the stored id no longer gives a solution, GetSolution's null result skips
                    // the reopen and the normal refresh steps run.
                    var sln = WinFmApp.ClientBizLogic.SolutionMng.GetSolution(solutionId);
                    if(sln!=null)
                    {
                        // Pending messages are processed so the form is painted before the
                        // blocking OpenSolution call.
                        Application.DoEvents();
                        // When the last solution reopens successfully, the refresh steps below are
                        // skipped. They run only when nothing was reopened.
                        if (WinFmApp.ClientBizLogic.OpenSolution(sln).Key) return;
                    }
                }
            }

            // Recolours the tree nodes for the current scene: 1 with no solution, 2 with one.
            RefreshFunctionTree();
            //通知系统属性变化
            FunctionQueryTs_Click(null, null);
            // A null sender skips SetControlEnabled inside the handler, so only the status hint is
            // updated here.
            MainTab_SelectedIndexChanged(null, null);
            // WinFmApp.UI was set to this form above. Its NowSolutionChanged case rebuilds the group grid,
            // failure lists, title and tree, then opens MainDirectFm.
            WinFmApp.UI.ToSurfaceMessageHandler(this, Message_ToSurface.NowSolutionChanged, null);
        }
      
        /// <summary>
        /// This runs only if WndProc passed WM_CLOSE to the base handler. If the user cancels the
        /// save prompt, the handler is never reached.
        /// </summary>
        private void MainFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If ClientBizLogic was never set up, nothing is stored and there is no logout.
            if(WinFmApp.ClientBizLogic==null) return; 
            // This 0 is what Load treats as "do not reopen".
            long slnId = WinFmApp.ClientBizLogic.NowSolution == null ? 0 : WinFmApp.ClientBizLogic.NowSolution.AutoId;
            // The id is written while ClientBizLogic is still logged in. Load reads this key back
            // on the next start.
            WinFmApp.UserConfig.WriteInt64("AppConfig", "LastSlnId", slnId);
            // Logout comes after the write, so LastSlnId is stored first.
            WinFmApp.ClientBizLogic.Logout();
        }
        /// <summary>
        /// Form.Close sends WM_CLOSE, so Exit goes through the same save prompt in WndProc as the
        /// window's close box.
        /// </summary>
        private void ExitMMItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void BaseDataMMItem_Click(object sender, System.EventArgs e)
        {
            // Each of the four data menu items opens one directory form by passing its type to
            // GetSinglerMdiChildFm. SetControlEnabled enables all four only while a solution is
            // open.
            this.GetSinglerMdiChildFm(typeof(BaseDataDirectFm));
        }
        
        private void LessonMMItem_Click(object sender, System.EventArgs e)
        {
            this.GetSinglerMdiChildFm(typeof(LessonDirectFm));
        }
        
        private void RuleMMItem_Click(object sender, System.EventArgs e)
        {
            this.GetSinglerMdiChildFm(typeof(RuleDirectFm));
        }

        private void ExportMMItem_Click(object sender, EventArgs e)
        {
            this.GetSinglerMdiChildFm(typeof(ExportDirectFm));
        }

        #endregion
        
        #region 课表文件菜单

        private void NewSolutionMMItem_Click(object sender, EventArgs e)
        {
            // The solution file commands only forward a FunctionTree id to
            // FunctionResponse.Response. Double-clicking the same function in the tree or grid
            // reaches the same code.
            FunctionResponse.Response((int) FunctionTree.System.NewVSolution);
        }
        private void ImportSolutionMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.System.ImportVSolution);
        }

        private void OpenSolutionMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int) FunctionTree.System.OpenVSolution);
        }

        private void CloseSolutionMMItem_Click(object sender, EventArgs e)
        {
            //确认
            if (ScheduleFmComm.ConfirmSaveSolution())
                WinFmApp.ClientBizLogic.CloseSolution();
        }

        private void SlnSaveAsMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int) FunctionTree.System.VSolutionSaveAs);
        }

        private void SlnPropertyMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int) FunctionTree.System.SolutionProperty);
        }
       
        private void HelpMMItem_Click(object sender, EventArgs e)
        {
            // Process.Start opens the support address returned for the help topic, using the
            // shell's default handler.
            Process.Start(Model.K12Common.ProductSupport.GetSupportUrl("VC4", "Help"));
        }
        private void CancelMMItem_Click(object sender, EventArgs e)
        {
            // Cancel is enabled only together with Save, that is, while a solution is open and
            // ScheduleEngine.IsModified is true.
            WinFmApp.ClientBizLogic.ScheduleEngine.Cancel();
        }
        #endregion
        
        #region 显示课表窗口菜单
        
        /// <summary>
        /// 关闭当前课表
        /// </summary>
        private void CloseMMItem_Click(object sender, EventArgs e)
        {
            // Only timetable windows close this way. A directory form that is active is left open.
            if (ActiveMdiChild is IEntityScheduleFm)
            {
                ActiveMdiChild.Close();
            }
        }

        private void CloseAllMMItem_Click(object sender, EventArgs e)
        {
            // The floating window is closed too. Of the MDI children, only timetable windows
            // close; directory forms stay open.
            if (TopFm != null && !TopFm.IsDisposed) TopFm.Close();
            // MdiChildren returns an array of the children, so closing forms inside the loop does
            // not disturb the enumeration.
            foreach (Form subForm in this.MdiChildren)
            {
                if ((subForm is IEntityScheduleFm)) subForm.Close();
            }
            // Each closed timetable window has already run ScheduleFmFormClosed. This call also
            // covers the case where only the floating window was closed.
            SetControlEnabled();
        }
        /// <summary>
        /// 用于人工关闭时提示保存课表
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //收到消息
            if (m.Msg == WSAdapterImpl.WM_OnHasNewMessage)
            {
                // This message number is handled here alone and is never passed to base.WndProc.
                ShowNewMessage();
            }
            else
            {
                // WM_CLOSE is intercepted only while SaveAllTs is enabled. SetControlEnabled sets
                // that button from "solution open and ScheduleEngine.IsModified", so the prompt
                // depends on SetControlEnabled having run after the last change. Passing the
                // message to base.WndProc lets the close go ahead. Not passing it keeps the window
                // open, and FormClosing is not raised.
                if ((m.Msg == WM_CLOSE && WinFmApp.ClientBizLogic != null &&
                     WinFmApp.ClientBizLogic.ScheduleEngine != null && SaveAllTs.Enabled))
                {
                    // Yes saves first, No closes without saving, and Cancel drops the message so
                    // the window stays open.
                    switch (ExUI.ConfirmYesNoCancel("课表被修改，是否保存？"))
                    {
                        case DialogResult.Yes:
                            // The window closes only if SaveSolution returns true. If the save
                            // fails, the main form stays open.
                            if(ScheduleMng.ScheduleFmComm.SaveSolution( null)) base.WndProc(ref m);
                            break;
                        case DialogResult.No:
                            // The window closes with the changes unsaved.
                            base.WndProc(ref m);
                            break;
                        case DialogResult.Cancel:
                            // The message is swallowed here, so the form is neither closed nor
                            // sent FormClosing.
                            break;
                    }
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
        }
        /// <summary>
        /// 刷新成员选择内容
        /// </summary>
        private void MemberGrid_SelectionChanged(object sender, EventArgs e)
        {
            //刷新成员设置内容
            SetControlEnabled();
        }

        /// <summary>
        /// 刷新选定的数据
        /// </summary>
        private void GroupGrid_SelectionChanged(object sender, EventArgs e)
        {
            // A null sender makes MemberQueryTs_Click list the whole group and ignore any filter
            // text.
            MemberQueryTs_Click(null, null);
        }

        private void MemberQueryTs_Click(object sender, EventArgs e)
        {
            // With no selected group or no open solution, the member grid is cleared.
            if (GroupGridBind.Current == null || WinFmApp.ClientBizLogic.NowSolution == null)
            {
                // Binding null empties the member grid. The method then returns without calling
                // MemberGrid_SelectionChanged.
                MemberGridBind.Binding(null);
            }
            else
            {
                // A null sender means the call came from a group selection change. The filter text
                // is then ignored and the whole group is listed, even if the box holds text.
                var name = sender == null ? null: MemberNameTb.Text.Trim();

                List<IViewEntity> entitys = new List<IViewEntity>();
                //获得数据
                IList<IViewEntity> memberList = WinFmApp.ClientBizLogic.ScheduleEngine.ListMember(GroupGridBind.Current);
                // A null or empty member list leaves entitys empty, so the grid is rebound with no
                // rows.
                if (memberList != null && memberList.Count > 0)
                {
                    foreach (IViewEntity viewEntity in memberList)
                    {
                        // This is a substring match against Name or ShortName, and members with
                        // empty names are skipped. For example, "3" keeps any member whose name
                        // contains "3".
                        if (string.IsNullOrEmpty(name) || (!string.IsNullOrEmpty(viewEntity.Name) && viewEntity.Name.Contains(name)) || (!string.IsNullOrEmpty(viewEntity.ShortName) && viewEntity.ShortName.Contains(name)))
                        {
                            entitys.Add(viewEntity);
                        }
                    }
                }
                //刷新数据
                MemberGridBind.Binding(entitys);
                // Rebinding can change the current row, so the enabled state of the open commands
                // is recomputed.
                MemberGrid_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// The context menu is suppressed when no member row is current, so Open is never offered
        /// on an empty selection.
        /// </summary>
        private void MemberMenu_Opening(object sender, CancelEventArgs e)
        {
            //打开方式
            e.Cancel = MemberGridBind.Current == null;
        }

        /// <summary>
        /// This applies to the upper failure grid only. TeacherFailMenu has no Opening handler, and
        /// OpenMMItem_Click returns there when TeacherFailActBind.Current is null.
        /// </summary>
        private void FailMenu_Opening(object sender, CancelEventArgs e)
        {
            //打开方式
            e.Cancel = FailActBind.Current == null;
        }
        /// <summary>
        /// 找到指定的窗口
        /// </summary>
        /// <param name="ety"></param>
        /// <returns></returns>
        private Form FindChildrenFm(ISlnEntity ety)
        {
            // The first matching timetable window is returned. OpenScheduleFm relies on this to
            // activate an existing window instead of opening a second one.
            foreach (Form subForm in this.MdiChildren)
            {
                if ((subForm is IEntityScheduleFm))
                {
                    // A match needs the same runtime type and the same AutoId. A teacher and a
                    // class with equal AutoId therefore get separate windows.
                    if (((subForm as IEntityScheduleFm).Entity).GetType() ==
                        (ety).GetType() && (subForm as IEntityScheduleFm).Entity.AutoId == ety.AutoId)
                    {
                        return subForm;
                    }
                }
            }
            // Null tells OpenScheduleFm to build a new window.
            return null;
        }
        /// <summary>
        /// 刷新成员分组
        /// </summary>
        private void RefreshGroupGrid()
        {
            // NowSolution decides between clearing the grid and listing the groups of the open
            // solution's ScheduleEngine.
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                this.GroupGridBind.Binding(null);
                // With no solution open, every timetable window is closed, because they show the
                // schedule of the closed solution.
                foreach (Form subForm in this.MdiChildren)
                {
                    if ((subForm is IEntityScheduleFm)) subForm.Close();
                }
            }
            else
            {
                // ListGroup supplies the group rows. The member grid is refilled from the selected
                // one through the call below.
                this.GroupGridBind.Binding(WinFmApp.ClientBizLogic.ScheduleEngine.ListGroup());
            }
            // This cascades into MemberQueryTs_Click, so the member grid follows the group grid.
            GroupGrid_SelectionChanged(null, null);
        }
        /// <summary>
        /// 刷新失败数据
        /// </summary>
        private void RefreshFailActBind()
        {
            //无方案 
            if (WinFmApp.ClientBizLogic.NowSolution == null)
            {
                // Empty lists are bound rather than null, so both grids show no rows.
                FailActBind.Binding(new List<ScheduleMng.ViewFailLsnAct>());
                TeacherFailActBind.Binding(new List<ScheduleMng.ViewFailLsnAct>());
                DutyPage.Text = "待处理任务";

            }
            else
            {
                // The container holds five lists, one for each cause. They are flattened below
                // into one list, each row tagged with its FailedCause.
                VcFailLsnActContainer list = WinFmApp.ClientBizLogic.ScheduleEngine.GetFailedActList();
                
                var viewFailedActList = new List<ScheduleMng.ViewFailLsnAct>();
                // Rows are listed grouped by cause in this order: teacher clash, classroom clash,
                // Estop, void time, double-lesson start time.
                foreach (EnVCLessonActEgn actEgn in list.TchClashActList)
                {
                    // Each row wraps the act with the BaseDataProvider, and the cause is set in
                    // the object initializer. The same pattern repeats for the other four lists.
                    viewFailedActList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.TchClash});
                }
                foreach (EnVCLessonActEgn actEgn in list.ClsrmClashActList)
                {
                    viewFailedActList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.ClsrmClash});
                }
                foreach (EnVCLessonActEgn actEgn in list.EstopActList)
                {
                    viewFailedActList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.EstopAct });
                }
                foreach (EnVCLessonActEgn actEgn in list.TimeIsVoidActList)
                {
                    viewFailedActList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.TimeIsVoidAct});
                }
                foreach (EnVCLessonActEgn actEgn in list.DblLsnStartTimeVoidActList)
                {
                    viewFailedActList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.DblLsnStartTime });
                }

                FailActBind.Binding(viewFailedActList);
                // The tab title shows the count. For example, 3 teacher clashes and 2 void-time
                // acts give "待处理任务(5)". Teacher-only failures below are not counted.
                DutyPage.Text = "待处理任务(" + (viewFailedActList.Count) + ")";

                // The floating window is updated only while it exists, with the same tab text and
                // its own copy of the rows.
                if (TopFm != null)
                {
                    TopFm.DutyPageText = DutyPage.Text;
                    // The floating window is bound to its own copy of the list, not the instance
                    // bound to FailActBind.
                    var topViews = new List<ScheduleMng.ViewFailLsnAct>(viewFailedActList);
                    TopFm.FailActBind.Binding(topViews);
                }

                //教师冲突更加详细
                VcTeacherFailActContainer teacherfaillist = WinFmApp.ClientBizLogic.ScheduleEngine.GetTeacherFailActList();

                // This second list holds the teacher-time problems from GetTeacherFailActList. It
                // is bound to the lower grid on the pending tasks page.
                var teacherFailedList = new List<ScheduleMng.ViewFailLsnAct>();
                foreach (EnVCLessonActEgn actEgn in teacherfaillist.MarchFailActList)
                {
                    teacherFailedList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.MarchFail });
                }

                foreach (EnVCLessonActEgn actEgn in teacherfaillist.TchTireActList)
                {
                    teacherFailedList.Add(new ScheduleMng.ViewFailLsnAct(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, actEgn) { FailedCause = ScheduleMng.FailedCause.TchTire });
                }

                // These rows are not included in the count in DutyPage.Text, and the floating
                // window does not receive them here.
                TeacherFailActBind.Binding(teacherFailedList);
            }
        }
        
        /// <summary>
        /// 自动排课
        /// </summary>
        private void ScheduleSomeMMItem_Click(object sender, EventArgs e)
        {
            // The toolbar button ScheduleSomeTs is wired to this same handler, so both reach the
            // AutoLesson function.
            FunctionResponse.Response((int) FunctionTree.ScheduleMng.AutoLesson);
        }


        /// <summary>
        /// 页面设置
        /// </summary>
        private void PageSetMMItem_Click(object sender, EventArgs e)
        {
            // The dialog is shown modally. Its result is not checked, because settings are applied
            // to the shared document directly.
            PageSetupDialog dialog = new PageSetupDialog();
            // Page setup edits the document returned by PrintDoc.GetInstance(), which is the same
            // call print and preview use.
            dialog.Document = PrintDoc.GetInstance();
            dialog.ShowDialog();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void PrintMMItem_Click(object sender, EventArgs e)
        {
            // The menu item is enabled whenever a solution is open. When the active child is not a
            // timetable window, the click returns without printing.
            if (this.ActiveMdiChild == null||!(this.ActiveMdiChild is IEntityScheduleFm))
                return;
            var entity = (this.ActiveMdiChild as IEntityScheduleFm).Entity;

          
            // Print errors are shown to the user and not rethrown. Preview below has no such
            // handler.
            try
            {
                // The document is built for a single entity. Its title is the view name plus "课表",
                // for example a class named "一班" gives "一班课表".
                PrintDoc doc = ScheduleFmComm.GetPrintDoc(new[] { entity }, ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, entity).Name + "课表");
                doc.Print();
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("打印出错, 信息: " + ex.Message);
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        private void PrintPreviewMMItem_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null || !(this.ActiveMdiChild is IEntityScheduleFm))
                return;
            var entity = (this.ActiveMdiChild as IEntityScheduleFm).Entity;

            // Any exception from building the document here propagates to the caller, unlike in
            // PrintMMItem_Click.
            PrintDoc doc = ScheduleFmComm.GetPrintDoc(new[] { entity }, ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, entity).Name + "课表");
          
            // The preview is modal, so the main form waits until it closes.
            PrintPreviewFm dialog = new PrintPreviewFm();
            dialog.Document = doc;
            dialog.ShowDialog();
        }

        
        /// <summary>
        /// 打印班级课表
        /// </summary>
        private void PrintSomeSqdMMItem_Click(object sender, System.EventArgs e)
        {
            // Batch printing of class timetables is handled by the function with this id, not by
            // this form.
            FunctionResponse.Response((int) FunctionTree.ScheduleMng.PrintSquadSchedule);
        }

        /// <summary>
        /// 打印教师课表
        /// </summary>
        private void PrintSomeTchMMItem_Click(object sender, System.EventArgs e)
        {
            // The teacher batch print also goes through FunctionResponse, with its own function
            // id.
            FunctionResponse.Response((int)FunctionTree.ScheduleMng.PrintTeacherSchedule);
        }

       

        /// <summary>
        /// 打开成员课表界面
        /// </summary>
        private void OpenScheduleFm(object sender, EventArgs<ISlnEntity> e)
        {
            // An entity that already has a window only gets that window activated.
            Form form = FindChildrenFm(e.Value);
            // An existing window for the same type and AutoId is brought to the front. No second
            // menu item is added.
            if (form != null)
            {
                form.Activate();
            }
            else
            {
                // The window class is chosen from the entity's runtime type: class, teacher,
                // course or classroom.
                if (e.Value is EnVCSquad)
                {
                    //班级课表
                    form = new SquadScheduleEditFm();
                    // The entity is fetched again from its manager by AutoId instead of using
                    // e.Value directly.
                    EnVCSquad squad = WinFmApp.ClientBizLogic.BaseDataMng.SquadMng.Get(e.Value.AutoId);
                    (form as SquadScheduleEditFm).Squad = squad;
                }
                else if (e.Value is EnVCTeacher)
                {
                    form = new TeacherScheduleViewFm();
                    var teacher = WinFmApp.ClientBizLogic.BaseDataMng.TeacherMng.Get(e.Value.AutoId);
                    (form as TeacherScheduleViewFm).Teacher = teacher;
                }
                else if (e.Value is EnVCCourse)
                {
                    //科目课表
                    form = new CourseScheduleViewFm();
                    EnVCCourse course = WinFmApp.ClientBizLogic.BaseDataMng.CourseMng.Get(e.Value.AutoId);
                    (form as CourseScheduleViewFm).Course = course;
                }
                else if (e.Value is EnVCClassroom)
                {
                    //场地课表
                    form = new ClassroomScheduleViewFm();
                    EnVCClassroom classroom = WinFmApp.ClientBizLogic.BaseDataMng.ClassroomMng.Get(e.Value.AutoId);
                    (form as ClassroomScheduleViewFm).Classroom = classroom;
                }
                // Entity types other than class, teacher, course and classroom open nothing.
                if (form == null) return;

                // Setting MdiParent before Show makes the window open inside the main form's
                // client area.
                form.MdiParent = this;
                
                //生成Memu
                ViewEntityCommon view = ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, (form as IEntityScheduleFm).Entity);
                // The Tag links this menu item to its window. ScheduleFmFormClosed removes the
                // item by matching that Tag.
                ToolStripItem item = new ToolStripMenuItem(view.Name);
                // The menu label comes from the form's Entity property, so it depends on the
                // property setter above having stored the entity.
                item.Tag = form;
                item.Click += new EventHandler(WindowsItemMMenuClick);

                // This handler is attached before Show, so closing the window always removes its
                // menu item.
                form.FormClosed += new FormClosedEventHandler(ScheduleFmFormClosed);
                // The new item goes below the floating-window item and its separator in the window
                // menu.
                WindowsMM.DropDownItems.Add(item);
                // Show is non-modal. The window stays open alongside the others until closed,
                // which triggers ScheduleFmFormClosed.
                form.Show();
            }
        }
        
        /// <summary>
        ///激活子窗口
        /// </summary>
        private void WindowsItemMMenuClick(object sender, EventArgs e)
        {
            // The Tag was set to the form in OpenScheduleFm.
            Form form = (sender as ToolStripMenuItem).Tag as Form;
            // The Tag always holds the form set in OpenScheduleFm, and ScheduleFmFormClosed
            // removes the item when that form closes.
            form.Activate();
        }

        /// <summary>
        /// 关闭Form
        /// </summary>
        private void ScheduleFmFormClosed(object sender, EventArgs e)
        {
            // The count is taken once. The loop stops right after RemoveAt, so it never indexes
            // past the shortened collection.
            int count = WindowsMM.DropDownItems.Count;
            for (int i = 0; i < count; i++)
            {
                ToolStripItem item = WindowsMM.DropDownItems[i] as ToolStripMenuItem;
                if (item != null && item.Tag == sender)
                {
                    WindowsMM.DropDownItems.RemoveAt(i);
                    break;
                }
            }
            // With the item gone, SetControlEnabled's hasScheduleFm check no longer counts the
            // closed window.
            SetControlEnabled();
        }
        #endregion

        #region 工具 帮助 菜单

        private void UserInfoMMItem_Click(object sender, EventArgs e)
        {
            // The three user menu items only forward function ids. The viewing and editing forms
            // live behind FunctionResponse.
            FunctionResponse.Response((int)FunctionTree.misc.VC4ViewUserInfo);
        }

        private void ModifyUserInfoMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.misc.UserEdit);
        }

        private void ModifyPassword_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.misc.VC4ModifyPwd);
        }

        private void AboutMMItem_Click(object sender, EventArgs e)
        {
            // The About box is modal and is created anew on each click.
            new AboutFm().ShowDialog();
        }
        #endregion

        /// <summary>
        /// 显示浮动课表
        /// </summary>
        private void TopmostScheduleMMItem_Click(object sender, EventArgs e)
        {
            // A new floating window is made if none exists or the old one was closed and disposed.
            if (TopFm == null || TopFm.IsDisposed)
            {
                // The floating window is created lazily on first use. Later clicks just show the
                // existing one again.
                TopFm = new TopmostScheduleViewFm();
                // The floating window opens timetables through the main form's OpenScheduleFm, so
                // the shared window menu and window reuse apply to it too.
                TopFm.OpenScheduleFm = this.OpenScheduleFm;
            }
            TopFm.Show();
            // The fail list is rebound so a newly created floating window is filled at once.
            RefreshFailActBind();
            SetControlEnabled();
        }

        private void ViewConfigMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.misc.ViewConfig);
        }

        private void LockLsnActManageMMItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.ScheduleMng.LockActManager);
        }

        private void SaveMMItem_Click(object sender, EventArgs e)
        {
            // The result of SaveSolution is not used here. After a save, SetControlEnabled is
            // reached through the surface messages.
            ScheduleFmComm.SaveSolution( null);
        }

        private void FunctionTreeExpandTx_Click(object sender, EventArgs e)
        {
            //展开
            FunctionTreeView.ExpandAll();
        }

        private void FunctionTreeCollapseTs_Click(object sender, EventArgs e)
        {
            //折叠
            FunctionTreeView.CollapseAll();
        }

        private void MainTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SetControlEnabled runs only on real tab changes. Calls with a null sender just
            // update the hint.
            if (sender == MainTab) SetControlEnabled();

            //调整提示信息
            if (MainTab.SelectedIndex == 0)
                MainStatusLabel.Text = "鼠标双击 <功能树> 中的有效节点，操作对应功能";
            else if (MainTab.SelectedIndex == 1)
                MainStatusLabel.Text = "鼠标双击 <课表列表> 中的班级、教师、科目、场地，打开对应课表";
            else if (MainTab.SelectedIndex == 2)
                MainStatusLabel.Text = "鼠标双击 <待处理任务> 中的条目，打开对应的班级课表";
        }

        private void ColorConfigMenuItem_Click(object sender, EventArgs e)
        {
            FunctionResponse.Response((int)FunctionTree.misc.SetColorConfig);
        }

        /// <summary>
        /// Builds the window title from the fixed product name, the customer name and the solution
        /// name. For example, customer "A" with solution "S" gives "终极排课软件4(A) -- S", and the same
        /// customer with no solution gives "终极排课软件4(A)".
        /// </summary>
        internal void RefreshMainFmText()
        {
            string title = "终极排课软件4";
            if (WinFmApp.ClientBizLogic != null && WinFmApp.ClientBizLogic.LoginInfo != null)
            {
                // This reads LoginInfo.User, so it needs a completed login in addition to the
                // non-null LoginInfo checked above.
                title += "(" + WinFmApp.ClientBizLogic.LoginInfo.User.CustomerName + ")";
                // When no solution is open, concatenating null adds nothing to the title.
                title += WinFmApp.ClientBizLogic.NowSolution == null ? null : " -- " + WinFmApp.ClientBizLogic.NowSolution.Name;
            }
            Text = title;
        }

        /// <summary>
        /// 刷新窗体菜单
        /// </summary>
        private void RefreshWindowsItemMMenuText()
        {
            // Runs after base data changes, so a renamed class or teacher also gets its window
            // menu item renamed.
            foreach (ToolStripItem item in WindowsMM.DropDownItems)
            {
                // Only items whose Tag is a timetable window are renamed. The floating-window item
                // and the separator have no such Tag and are skipped.
                if (item.Tag is IEntityScheduleFm)
                {
                    var view = ViewEntityBuilder.GetViewEntity(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, (item.Tag as IEntityScheduleFm).Entity);
                    item.Text = view.Name;
                }
            }
        }

        /// <summary>
        /// Handles change notices from anywhere in the client. The floating window sees every
        /// message, including ShowMessage. MDI children and the main form's own lists see the rest,
        /// and the main form refreshes last.
        /// </summary>
        public void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data)
        {
            
            //系统还没加载时
            if (WinFmApp.ClientBizLogic == null)
                return;

            //显示提醒消息
            if (TopFm != null && !TopFm.IsDisposed)
                TopFm.ToSurfaceMessageHandler(sender, message, data);

            //显示提醒消息时
            if (message == Message_ToSurface.ShowMessage)
                return;

            // Child windows handle the message before the main form refreshes its own lists.
            foreach (Form subForm in this.MdiChildren)
            {
                // Only children that implement IUIModule receive the message. The rest are
                // skipped.
                if ((subForm is IUIModule))
                {
                    ((subForm as IUIModule)).ToSurfaceMessageHandler(sender, message, data);
                }
            }
            switch (message)
            {
                // A solution opened or closed. Everything tied to it is rebuilt: groups, failures,
                // title and tree colours. The function list is then relisted for the new scene,
                // and the home form is opened.
                case Message_ToSurface.NowSolutionChanged:
                {
                    RefreshGroupGrid();
                    RefreshFailActBind();
                    RefreshMainFmText();
                    RefreshFunctionTree();

                   
                    FunctionQueryTs_Click(null, null);
                    //工作任务
                    MainTab.SelectedTab = WinFmApp.ClientBizLogic == null || WinFmApp.ClientBizLogic.NowSolution == null?FunctionTreePage:ListPage;

                    //窗体加载
                    this.GetSinglerMdiChildFm<MainDirectFm>();
                    // With no solution the function page is selected, otherwise the timetable list
                    // page.
                    break;
                }
                // Only the failure list and the title depend on solution properties, so the group
                // grid is left as it is.
                case Message_ToSurface.NowSolutionPropertyChanged:
                    {
                        RefreshFailActBind();
                        RefreshMainFmText();
                        break;
                    }
                // Renaming in base data can change the names of groups, members, failures and
                // window menu items, so all three are refreshed.
                case Message_ToSurface.BaseDataChanged:
                    {
                        RefreshGroupGrid();
                        RefreshFailActBind();
                        RefreshWindowsItemMMenuText();
                        break;
                    }
                // Lesson and online-user changes rebuild the group grid and the failure lists,
                // which also cascades into the member grid.
                case Message_ToSurface.LessonChanged:
                case Message_ToSurface.OnlineUserChanged:
                    RefreshGroupGrid();
                    RefreshFailActBind();
                    break;
                // Rule changes get the same refresh as lesson changes.
                case Message_ToSurface.RuleGroupChanged: case Message_ToSurface.RuleValueChanged:
                    RefreshGroupGrid();
                    RefreshFailActBind();
                    break;
                // A schedule change affects only the failure lists. Save and Cancel follow through
                // the SetControlEnabled call below.
                case Message_ToSurface.ScheduleChanged:
                    RefreshFailActBind();
                    break;
                // The modified flag drives Save, Cancel and SaveAllTs. Those are reset by the
                // SetControlEnabled call after the switch.
                case Message_ToSurface.ScheduleIsModifiedChanged:
                    RefreshFailActBind();
                    break;
            }
            // This runs for every message except ShowMessage and the not-loaded case.
            SetControlEnabled();
        }

        /// <summary>
        /// HomeTs_Click and Load use the generic form of the helper, with MainDirectFm as the type
        /// argument.
        /// </summary>
        private void HomeTs_Click(object sender, EventArgs e)
        {
            this.GetSinglerMdiChildFm<MainDirectFm>();
        }

        /// <summary>
        /// This is the single place where menu and toolbar enabled states are computed. It is
        /// called after selection changes, tab changes, window closes and every surface message
        /// except ShowMessage, so any new command should get its state set here.
        /// </summary>
        private void SetControlEnabled()
        {
            // Before login completes, all controls keep their designer state.
            if (WinFmApp.ClientBizLogic == null || WinFmApp.ClientBizLogic.LoginInfo == null) return;
            // The administrator (CustomerState TSAdmin) cannot message the administrator.
            SendMsgToAdminMenuItem.Enabled = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState != CustomerState.TSAdmin;
            
            // Almost every solution command is enabled purely from this flag.
            bool hasSolution = WinFmApp.ClientBizLogic.NowSolution != null;
            
            TopmostScheduleMMItem.Enabled = hasSolution;
            // Each toolbar button copies its menu item, so only the menu items hold the actual
            // conditions.
            TopmostScheduleTs.Enabled = TopmostScheduleMMItem.Enabled;
            // This is null when no child is active or the active child is not a timetable window.
            IEntityScheduleFm actFm = this.ActiveMdiChild as IEntityScheduleFm;
            
            //容器中是否有课表
            bool hasScheduleFm = false;
            // Timetable windows are detected through their menu items. Each window has exactly one
            // item, added in OpenScheduleFm.
            foreach (ToolStripItem item in WindowsMM.DropDownItems)
            {
                // The first tagged item is enough to enable Close All. The rest of the menu is not
                // scanned.
                if (item.Tag is IEntityScheduleFm)
                {
                    hasScheduleFm = true;
                    break;
                }
            }
            // These print commands need only an open solution. The print handlers check the active
            // window themselves.
            PrintMMItem.Enabled = hasSolution;//打印按钮
            PrintPreviewMMItem.Enabled = hasSolution;//打印预览
            PrintSomeMMItem.Enabled = hasSolution;
            CloseSolutionMMItem.Enabled = hasSolution; //关闭排课方案
            SlnSaveAsMMItem.Enabled = hasSolution;//方案另外存储

            // Save and Cancel are enabled only while there are unsaved changes. SaveAllTs copies
            // this below, and WndProc relies on it.
            SaveMMItem.Enabled = hasSolution && WinFmApp.ClientBizLogic.ScheduleEngine.IsModified;//保存课表
            // Cancel shares Save's condition exactly.
            CancelMMItem.Enabled = SaveMMItem.Enabled;
            SlnPropertyMMItem.Enabled = hasSolution;//方案属性

            BaseDataMMItem.Enabled = hasSolution;//基础数据分组
            LessonMMItem.Enabled = hasSolution;//课务设置
            RuleMMItem.Enabled =  hasSolution;//规则管理

            // Open also needs a selected member or failed act, on top of an open solution.
            OpenMMItem.Enabled = hasSolution && (MemberGridBind.Current != null || FailActBind.Current != null);//打开课表
            // Close applies only to an active timetable window that has not been disposed.
            CloseMMItem.Enabled = hasSolution && actFm != null && !((actFm as Form).IsDisposed);//关闭课表
            // Close All is enabled when either a timetable window or a live floating window
            // exists, matching what CloseAllMMItem_Click closes.
            CloseAllMMItem.Enabled = hasScheduleFm || (TopFm != null && !TopFm.IsDisposed) ;//关闭全部课表

            ScheduleSomeMMItem.Enabled = hasSolution; //自动排课
            LockLsnActManageMMItem.Enabled = hasSolution; //锁定课管理
            
            ExportMMItem.Enabled = hasSolution;//导出课表菜单
            
            // The toolbar copies are assigned last, after their menu items have their final
            // values.
            OpenTs.Enabled = OpenMMItem.Enabled;
            CloseAllTs.Enabled = CloseAllMMItem.Enabled;
            SaveAllTs.Enabled = SaveMMItem.Enabled;
            ScheduleSomeTs.Enabled = ScheduleSomeMMItem.Enabled;
            LockMngTs.Enabled = LockLsnActManageMMItem.Enabled;
        }

        #region 功能树（改为表格显示，提高搜索效率和性能）

        /// <summary>
        /// The tree and FunctionList are rebuilt together from FunTree, so the grid rows and the
        /// tree nodes always refer to the same FunTreeNode objects.
        /// </summary>
        private void ReBuildFunctionTree()
        {
            //方案树
            FunctionTreeView.Nodes.Clear();

            // The function grid is always filtered from this list, so it must be rebuilt together
            // with the tree.
            FunctionList = new List<FunctionItem>();

            // The root itself gets no tree node. Only its Items become top-level nodes.
            FunTreeNode root = FunTree<FunctionTree>.GetTree();
            //根节点
            foreach (FunTreeNode func in root.Items)
            {
                //节点创建
                BuildFunctionTreeNode(FunctionTreeView.Nodes, func);
            }

            if (FunctionTreeView.Nodes.Count > 0)
            {
                // The tree starts collapsed, with the first top-level node selected.
                FunctionTreeView.CollapseAll();
                FunctionTreeView.SelectedNode = FunctionTreeView.Nodes[0];
            }
        }


        /// <summary>
        /// Adds one tree node for this FunTreeNode and recurses into its children. Nodes with a
        /// nonzero Id also become FunctionList rows, in depth-first order.
        /// </summary>
        private void BuildFunctionTreeNode(TreeNodeCollection treeNodeCollection, FunTreeNode item)
        {
            //当前节点
            TreeNode tn = new TreeNode(item.Value.Text);
            // The Tag links the tree node back to its function, and the double-click and refresh
            // code read it.
            tn.Tag = item;
            // The node is added before the parent walk below, because a TreeNode's Parent is set
            // only once it belongs to a parent's collection.
            treeNodeCollection.Add(tn);

            //必须是有效的子树
            if (item.Id != 0)
            {
                //找到父节点
                TreeNode root = tn.Parent;
                // This walks up to the top-level ancestor, so ParentName is always the outermost
                // group.
                while (root.Parent != null)
                {
                    //循环到根节点
                    root = root.Parent;
                }
                // ParentName and ParentSequence are both copied from the outermost group node
                // found above.
                FunctionList.Add(new FunctionItem() { Tag = item, IsEnabled = true, ParentName = root == null ? null : (root.Tag as FunTreeNode).Value.Text,ParentSequence = root == null ? 0 : (root.Tag as FunTreeNode).Value.Sequence });
            }

            //子节点
            if (item.Items != null && item.Items.Count > 0)
            {
                //节点类型
                foreach(FunTreeNode child in item.Items)
                {
                    // Children are added under tn, so their parent walk reaches the same outermost
                    // group.
                    BuildFunctionTreeNode(tn.Nodes, child);
                }
            }
        }

        private void FunctionTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = e.Node;
            // Clicks on empty space or on nodes without a FunTreeNode tag are ignored.
            if (tn == null || !(tn.Tag is FunTreeNode)) return;

            FunTreeNode fn = tn.Tag as FunTreeNode;
            
            //功能分组
            if (fn != null && fn.Id != 0)
            {
                //是否允许点击
                int scene = WinFmApp.ClientBizLogic.NowSolution == null ? 1 : 2;
                // Scene 1 means no solution and 2 means a solution is open, the same mapping used
                // by the grid, the filter and the tree colouring. A disabled function does nothing
                // on double-click.
                if (fn.IsEnabled(scene))
                {
                    // The tree dispatches by function id, the same way the menu handlers in this
                    // form do.
                    FunctionResponse.Response(fn.Id);
                }
            }
        }

        private void FunctionGrid_DoubleClick(object sender, EventArgs e)
        {
            // With no current row, for example after a filter matched nothing, the double-click
            // does nothing.
            FunctionItem currItem = FunctionBind.Current;
            if (currItem == null) return;

            FunTreeNode fn = currItem.Tag;

            //功能分组
            if (fn != null && fn.Id != 0)
            {
                //是否允许点击
                int scene = WinFmApp.ClientBizLogic.NowSolution == null ? 1 : 2;
                // IsEnabled is checked again here, because the scene may have changed since the
                // grid was filtered.
                if (fn.IsEnabled(scene))
                {
                    FunctionResponse.Response(fn.Id);
                }
            }
        }
        /// <summary>
        /// 刷新节点
        /// </summary>
        private void RefreshFunctionTree()
        {
            //当前环境
            int bizScene = WinFmApp.ClientBizLogic.NowSolution == null ? 1 : 2;

            // The returned "any match" flag is not needed at the top level. Only the node colours
            // change.
            RefreshFunctionTreeNode(FunctionTreeView.Nodes, bizScene);
        }

        /// <summary>
        /// 功能过滤
        /// </summary>
        private void FunctionQueryTs_Click(object sender, EventArgs e)
        {
            //当前环境
            int bizScene = WinFmApp.ClientBizLogic.NowSolution == null ? 1 : 2;
            // A null sender, as from Load and the NowSolutionChanged message, lists every function enabled in the
            // scene and ignores the text box.
            string name = sender == null ? null : FunctionNameTb.Text.Trim(); 

            List<FunctionItem> filtered = new List<FunctionItem>();
            // The filter always starts from the full FunctionList, so a new search is never
            // narrowed by an earlier one.
            foreach (FunctionItem item in FunctionList)
            {
                FunTreeNode fn = item.Tag;
                //满足当前环境 没有过滤条件 ID相同或名称匹配
                if (fn != null && fn.IsEnabled(bizScene) && (string.IsNullOrEmpty(name) || item.FunId.ToString() == name || item.Text.Contains(name)))
                {
                    filtered.Add(item);
                }
            }

            // The grid is rebound with the matches. An empty list leaves it with no rows.
            FunctionBind.Binding(filtered);
        }
        /// <summary>
        /// 勾选满足刷新条件
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        /// <returns>
        /// 当前节点以及它的子节点是否允许显示
        /// </returns>
        private bool RefreshFunctionTreeNode(TreeNodeCollection treeNodeCollection,int bizScene)
        {
            //是否找到了功能节点
            bool contained = false;
            //遍历树
            foreach (TreeNode tn in treeNodeCollection)
            {
                //业务过滤器
                FunTreeNode fn = tn.Tag as FunTreeNode;

                //1.是否有匹配的子节点
                bool childIsMatch = false;
                // Leaf nodes skip recursion, so their match depends on their own IsEnabled alone.
                if (tn.Nodes != null && tn.Nodes.Count > 0)
                {
                    // Children are evaluated first, so a group stays visible if any descendant is
                    // enabled.
                    childIsMatch = RefreshFunctionTreeNode(tn.Nodes, bizScene);
                }

                //2.子节点没有匹配则本身匹配

                bool isMatch = childIsMatch || fn.IsEnabled(bizScene);

                // One matching node is enough for the whole collection to count as matched for its
                // parent.
                if(isMatch) contained = true;
                
                // Disabled nodes are painted in the control colour but stay in the tree.
                // Double-click checks IsEnabled again.
                tn.ForeColor = isMatch ? SystemColors.ControlText:SystemColors.Control;
            }

            // Returns true if any node in this collection, or below it, is enabled. For example, a
            // group whose two children are enabled only in scene 2 turns grey in scene 1 and dark
            // in scene 2.
            return contained;
        }

        #endregion

        private void ReloginMenuItem_Click(object sender, EventArgs e)
        {
            // ReLogin returns a result whose Key reports success and whose Text carries the
            // failure message shown below.
            var ret= WinFmApp.ClientBizLogic.ReLogin();
            // Either way the user is told the outcome. Neither branch changes any control state.
            if(ret.Key)
            {
                ExUI.ShowInfo("重新连接服务器成功");
            }
            else
            {
                ExUI.ShowErrInfo("重新连接服务器失败，信息：" + ret.Text);
            }
        }

        /// <summary>
        /// Opens timetables from whichever list tab is selected. On the function page it does
        /// nothing.
        /// </summary>
        private void OpenMMItem_Click(object sender, EventArgs e)
        {
            if (MainTab.SelectedTab == ListPage)
            {
                if (MemberGridBind.Current != null)
                {
                    // The view row's SourceEntity is the class, teacher, course or classroom
                    // passed to OpenScheduleFm.
                    this.OpenScheduleFm(sender, new EventArgs<ISlnEntity>(MemberGridBind.Current.SourceEntity));
                }
            }
            else if (MainTab.SelectedTab == DutyPage)
            {
                // The teacher list is used when it is the sender, or when it has focus while the
                // toolbar button or menu item is used. Otherwise the upper failure list is used.
                if (sender == OpenTeacherFailMMitem || sender == TeacherFailGrid || (sender == OpenTs && TeacherFailGrid.Focused) || (sender == OpenMMItem && TeacherFailGrid.Focused))
                {
                    var failedAct = TeacherFailActBind.Current;
                    if (failedAct == null) return;
                    EnVCLesson lesson = failedAct.Value.Lesson;
                    // Teacher-time failures open the timetable of Teacher1Id. Other causes open
                    // one window for each class of the lesson.
                    if (failedAct.FailedCause == FailedCause.TchTire || failedAct.FailedCause == FailedCause.MarchFail)
                    {
                        // Only Teacher1Id is opened for teacher-time failures, through
                        // TryGetTeacher on the base data provider.
                        OpenScheduleFm(sender, new EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetTeacher(lesson.Teacher1Id)));
                    }
                    else
                    {
                        // For example, a lesson shared by two classes opens, or activates, two
                        // class timetable windows.
                        var squadIds = lesson.EachSquadId();
                        foreach (long squadId in squadIds)
                        {
                            OpenScheduleFm(sender, new EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId)));
                        }
                    }
                }else
                {
                    // The upper list ignores the cause and always opens the class windows of the
                    // failed act's lesson.
                    var failedAct = FailActBind.Current;
                    if (failedAct == null) return;
                    EnVCLesson lesson = failedAct.Value.Lesson;

                    var squadIds = lesson.EachSquadId();
                    foreach (long squadId in squadIds)
                    {
                        OpenScheduleFm(sender, new EventArgs<ISlnEntity>(WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetSquad(squadId)));
                    }
                }

              
            }
        }

        private void FunctionTb_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter clicks the filter button, so the sender is not null and the typed text is
            // applied.
            if(e.KeyCode == Keys.Return)
                ExControl.ControlClick(FunctionQueryTs);
        }

        private void MemberNameTb_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter clicks the member filter button, so the sender is not null and the typed text
            // filters the current group.
            if (e.KeyCode == Keys.Return)
                ExControl.ControlClick(MemberQueryTs);
        }

        private void OnlineUserMenuItem_Click(object sender, EventArgs e)
        {
            // The online user list is modal and is created for each click.
            new AppForm.OnlineUserFm().ShowDialog();
        }

        private void MyMessageMenuItem_Click(object sender, EventArgs e)
        {
            // The message manager is also modal.
            new MessageMngFm().ShowDialog();
        }

        private void BBSMngMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 激活窗体时尝试接受最近消息
        /// </summary>
        private void MainFm_Shown(object sender, EventArgs e)
        {
            // The window handle exists by Shown, so it is published here.
            WSAdapterImpl.MainFmHandle = this.Handle;
            // This is the first check for unread messages. Later checks come from WndProc when the
            // new-message window message arrives.
            ShowNewMessage();
        }
        /// <summary>
        /// 显示最近消息
        /// </summary>
        private void ShowNewMessage()
        {
            //找到未读消息
            WhereList list = new WhereList();
            // Only unread messages are queried, and the receiver filter is added next.
            list.Add(new WhereNodeBoolean("IsReceived", false));
            // The administrator (CustomerState TSAdmin) queries messages addressed to receiver id 0.
            list.Add(new WhereNodeInt("ReceiverUserId", WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin
                                                            ? 0
                                                            : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId));

            // QueryMessage applies both conditions. An empty result ends the method with no
            // prompt.
            var msgList = WinFmApp.ClientBizLogic.QueryMessage(list);
            if (msgList.Count == 0) return;

            //去除已经打开的信件
            for (int i = msgList.Count -1; i >=0 ; i--)
            {
                // The loop runs backwards so RemoveAt does not shift the indexes still to be
                // visited.
                var item = msgList[i];
                // A sender who already has an open window gets that window refreshed and is left
                // out of the prompt.
                if (WinFmApp.MessageReceiveFmDict.ContainsKey(item.SenderUserId))
                {
                    WinFmApp.MessageReceiveFmDict[item.SenderUserId].RefreshNewMsg();
                    msgList.RemoveAt(i);
                }
            }

            // The count excludes senders whose windows were refreshed above. For example, 3 unread
            // messages with one from an already open sender give "有 2 条新消息".
            if (msgList.Count > 0 &&  ExUI.Confirm("有 " + msgList.Count + " 条新消息，现在查看？"))
            {
                foreach (var item in msgList)
                {
                    // Several messages from one sender open only one window, because the
                    // dictionary is checked before each add.
                    if(!WinFmApp.MessageReceiveFmDict.ContainsKey(item.SenderUserId))
                    {
                        var fm = new AppForm.MessageReceiveFm();
                        // The target user is built from the sender fields of the message, so no
                        // extra lookup is needed.
                        fm.TargetUser = new EnOnlineUser() { AutoId = item.SenderUserId, CustomerId = item.SenderCustomerId, CustomerName = item.SenderCustomerName, EmployeeName = item.SenderUserName };
                        // Registering the window here keeps later ShowNewMessage calls from
                        // opening a second one for the same sender.
                        WinFmApp.MessageReceiveFmDict.Add(item.SenderUserId, fm);
                        // Show is non-modal, so several sender windows can stay open at once.
                        fm.Show();
                    }
                }
            }
        }


        private void SendMsgToAdminMenuItem_Click(object sender, EventArgs e)
        {
            // The receiver is always the administrator account. SetControlEnabled disables this
            // item for users who are the administrator.
            new MessageAddFm() { Receiver = EnOnlineUser.TSAdmin }.ShowDialog();
        }
        
       
    }
}
