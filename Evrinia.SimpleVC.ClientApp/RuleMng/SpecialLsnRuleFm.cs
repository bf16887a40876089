/*
 * Lets the user pick a special lesson from a filtered grid and edit its time rules in a rule
 * editor panel. A query fills the grid through Bind. Selecting a row loads that lesson's rules,
 * from the LessonValues cache if it has an entry and otherwise from RuleValueMng. Leaving the
 * editor stores its non-empty values back in the cache under the lesson's AutoId. Saving pushes
 * cached lists to RuleValueMng, but only for lessons in the rows currently bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind.WinForm;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.RuleMng
{
    /// <summary>
    /// Edits the time rules of special lessons. Edits are held per lesson in LessonValues and
    /// written out only on Save or OK.
    /// </summary>
    public class SpecialLsnRuleFm : Form
    {
        /// <summary>
        /// Grid binding over LessonGrid. It is created in the Load handler, so it is null until
        /// then, and every handler that reads Bind.Current relies on Load having run.
        /// </summary>
        IGridViewBind<ViewLesson> Bind;
        /// <summary>
        /// Pending edits keyed by lesson AutoId. A key appears only after the editor has been left
        /// with that lesson selected. Entries are never removed, so a saved list stays here and is
        /// written again on the next save.
        /// </summary>
        ListDictionary<long, IList<VcTimeValue<AbsRule>>> LessonValues = new ListDictionary<long, IList<VcTimeValue<AbsRule>>>();

        /// <summary>
        /// 构造方法
        /// </summary>
        public SpecialLsnRuleFm()
        {
            InitializeComponent();

            ruleEdit1.ColorCfg = DrawComm.ViewStyle.ColorCfg;
            ruleEdit1.ScheduleCfg = DrawComm.ViewStyle.UICfg;
            ruleEdit1.Solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);

            // InitializeComponent sets QueryUc.BaseDataProvider to null, so the real provider must
            // be assigned here, after that call.
            QueryUc.BaseDataProvider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
        }

        private void SpecialLsnRuleFm_Load(object sender, EventArgs e)
        {
            // Bind must exist before DoQuery, because the query handler binds its results through
            // it.
            Bind = new GridViewBind<ViewLesson>(
                this.LessonGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);

            QueryUc.DoQuery();
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void LessonGrid_SelectionChanged(object sender, EventArgs e)
        {
            ViewLesson lesson = this.Bind.Current;
            if (lesson == null) return;

            // A cached list takes priority over the stored rule, so switching away and back shows
            // the unsaved edits rather than the persisted ones.
            if (LessonValues.ContainsKey(lesson.Value.AutoId))
                SetValue(LessonValues[lesson.Value.AutoId]);
            else
            {
                SetValue(WinFmApp.ClientBizLogic.RuleValueMng.GetEntityRule(lesson.Value));
            }
        }

        void SetValue(IList<VcTimeValue<AbsRule>> value)
        {
            // The editor receives a new list holding the same items, so adding or removing entries
            // in the editor leaves the cached or fetched list's membership unchanged.
            IList<VcTimeValue<AbsRule>> result =
               new List<VcTimeValue<AbsRule>>();
            foreach (var item in value)
                result.Add(item);

            this.ruleEdit1.Values = result;
        }


        /// <summary>
        /// Runs when focus leaves the editor. Entries whose Value is AbsRule.Empty are dropped, so
        /// a lesson whose slots are all empty is cached as an empty list, and the next save passes
        /// that list to SetEntityRule.
        /// </summary>
        private void ruleEdit1_Leave(object sender, EventArgs e)
        {
            ViewLesson lesson = this.Bind.Current;
            if (lesson == null) return;
            List<VcTimeValue<AbsRule>> list = new List<VcTimeValue<AbsRule>>();
            foreach (VcTimeValue<AbsRule> timeVal in this.ruleEdit1.Values)
                if (timeVal.Value != AbsRule.Empty)
                    list.Add(timeVal);

            // Overwrites any earlier list for the lesson, so the last leave wins.
            if (LessonValues.ContainsKey(lesson.Value.AutoId))
                LessonValues[lesson.Value.AutoId] = list;
            else
                LessonValues.Add(lesson.Value.AutoId, list);
        }

        private void LessonGridSpecialLsnSave()
        {
            // Walks the currently bound rows, not the cache. Edits for lessons that a later query
            // filtered out stay unsaved in LessonValues until a query brings those lessons back.
            foreach (var data in this.Bind.DataSource)
                if (LessonValues.ContainsKey(data.Value.AutoId))
                    WinFmApp.ClientBizLogic.RuleValueMng.SetEntityRule(
                        data.Value, LessonValues[data.Value.AutoId]);

        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            LessonGridSpecialLsnSave();
            // Only a call whose sender is SaveBtn shows the success message; any other caller
            // saves silently.
            if (sender == SaveBtn)
                ExUI.ShowInfo("规则保存成功");
        }

        private void SpecialLsnRuleFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close (OkBtn carries DialogResult.OK) saves. Cancel or a title-bar close
            // leaves the result not OK and discards everything still in LessonValues.
            if (this.DialogResult != DialogResult.OK)
                return;

            LessonGridSpecialLsnSave();
        }

        /// <summary>
        /// Rebinding replaces the rows, but LessonValues is kept across queries.
        /// </summary>
        private void QueryUc_Query(object sender, WhereEventArgs e)
        {
            var result = WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn();
            // The full special-lesson list is fetched on every query and then narrowed by the
            // query control's condition in e.Value.
            result = this.QueryUc.Filtrate(result, e.Value);

            var vwList = result.Select(x => new ViewLesson(
               WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider, x)).ToList();

            Bind.Binding(vwList, WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");
        }

        #region InitializeComponent

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView LessonGrid;
        protected System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Evrinia.SimpleVC.Drawing.RuleValueEditPanel ruleEdit1;
        protected System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button CancelBtn;
        private Evrinia.SimpleVC.Drawing.CommonLsnQueryUc QueryUc;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, single-select and full-row, so Bind.Current is one lesson. OkBtn
        /// and CancelBtn close the form through their DialogResult. The wired handlers are grid
        /// SelectionChanged, editor Leave, SaveBtn Click, QueryUc Query, and the form's Load and
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LessonGrid = new System.Windows.Forms.DataGridView();
            this.OkBtn = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ruleEdit1 = new Evrinia.SimpleVC.Drawing.RuleValueEditPanel();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.QueryUc = new Evrinia.SimpleVC.Drawing.CommonLsnQueryUc();
            ((System.ComponentModel.ISupportInitialize)(this.LessonGrid)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LessonGrid
            // 
            this.LessonGrid.AllowUserToAddRows = false;
            this.LessonGrid.AllowUserToDeleteRows = false;
            this.LessonGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LessonGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LessonGrid.Location = new System.Drawing.Point(0, 0);
            this.LessonGrid.MultiSelect = false;
            this.LessonGrid.Name = "LessonGrid";
            this.LessonGrid.ReadOnly = true;
            this.LessonGrid.RowTemplate.Height = 23;
            this.LessonGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LessonGrid.Size = new System.Drawing.Size(295, 280);
            this.LessonGrid.TabIndex = 1;
            this.LessonGrid.SelectionChanged += new System.EventHandler(this.LessonGrid_SelectionChanged);
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Location = new System.Drawing.Point(531, 18);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(66, 23);
            this.OkBtn.TabIndex = 4;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 120);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.LessonGrid);
            this.splitContainer2.Panel2.Controls.Add(this.ruleEdit1);
            this.splitContainer2.Size = new System.Drawing.Size(681, 280);
            this.splitContainer2.SplitterDistance = 295;
            this.splitContainer2.TabIndex = 34;
            // 
            // ruleEdit1
            // 
            this.ruleEdit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ruleEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleEdit1.Location = new System.Drawing.Point(0, 0);
            this.ruleEdit1.Name = "ruleEdit1";
            this.ruleEdit1.ReadOnly = false;
            this.ruleEdit1.Size = new System.Drawing.Size(382, 280);
            this.ruleEdit1.TabIndex = 2;
            this.ruleEdit1.Leave += new System.EventHandler(this.ruleEdit1_Leave);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(12, 18);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(75, 23);
            this.SaveBtn.TabIndex = 3;
            this.SaveBtn.Text = "保存";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SaveBtn);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 400);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 53);
            this.panel1.TabIndex = 33;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(603, 18);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(66, 23);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // QueryUc
            // 
            this.QueryUc.BaseDataProvider = null;
            this.QueryUc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QueryUc.Dock = System.Windows.Forms.DockStyle.Top;
            this.QueryUc.Location = new System.Drawing.Point(0, 0);
            this.QueryUc.DefaultResults = 0;
            this.QueryUc.Name = "QueryUc";
            this.QueryUc.Padding = new System.Windows.Forms.Padding(1);
            this.QueryUc.QuerySleep = 500;
            this.QueryUc.Size = new System.Drawing.Size(681, 120);
            this.QueryUc.TabIndex = 0;
            this.QueryUc.Query += new System.EventHandler<TorsaRen.Framework.Criterion.WhereEventArgs>(this.QueryUc_Query);
            // 
            // SpecialLsnRuleFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 453);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.QueryUc);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "SpecialLsnRuleFm";
            this.Text = "特殊课务规则";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpecialLsnRuleFm_FormClosing);
            this.Load += new System.EventHandler(this.SpecialLsnRuleFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LessonGrid)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
