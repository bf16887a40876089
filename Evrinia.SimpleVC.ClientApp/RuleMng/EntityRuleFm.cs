/*
 * A dialog for viewing and editing the rule values of one solution entity. The constructor gives
 * the editor panel the view-style colour and UI settings and a VcSolution built from the current
 * solution. On load the rules of the caller-set Entity are fetched into the panel. Only when the
 * dialog closes with OK are the panel's values written back with SetEntityRule, followed by
 * SynchronizationClientModule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.RuleMng
{
    public class EntityRuleFm : Form
    {
        #region - Designer -

        private Panel panel1;
        protected Button CancelBtn;
        protected Button OkBtn;
        private Evrinia.SimpleVC.Drawing.RuleValueEditPanel ruleEdit1;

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
            this.CancelBtn = new Button();
            this.OkBtn = new Button();
            this.ruleEdit1 = new Evrinia.SimpleVC.Drawing.RuleValueEditPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 302);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(379, 53);
            this.panel1.TabIndex = 17;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.Location = new Point(301, 18);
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
            this.OkBtn.Location = new Point(229, 18);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new Size(66, 23);
            this.OkBtn.TabIndex = 1;
            this.OkBtn.Text = "确定";
            this.OkBtn.UseVisualStyleBackColor = true;
            // 
            // ruleEdit1
            // 
            this.ruleEdit1.BorderStyle = BorderStyle.Fixed3D;
            this.ruleEdit1.Dock = DockStyle.Fill;
            this.ruleEdit1.Location = new Point(0, 0);
            this.ruleEdit1.Name = "ruleEdit1";
            this.ruleEdit1.ReadOnly = false;
            this.ruleEdit1.Size = new Size(379, 302);
            this.ruleEdit1.TabIndex = 0;
            // 
            // EntityRuleFm
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new Size(379, 355);
            this.Controls.Add(this.ruleEdit1);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(387, 382);
            this.Name = "EntityRuleFm";
            this.Text = "规则查看与编辑";
            this.FormClosing += new FormClosingEventHandler(this.EntityRuleEditFm_FormClosing);
            this.Load += new EventHandler(this.EntityRuleEditFm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region - Init -

        private System.ComponentModel.IContainer components = null;

        public EntityRuleFm()
        {
            InitializeComponent();
            ruleEdit1.ColorCfg = Evrinia.SimpleVC.Drawing.DrawComm.ViewStyle.ColorCfg;
            ruleEdit1.ScheduleCfg = Evrinia.SimpleVC.Drawing.DrawComm.ViewStyle.UICfg;
            ruleEdit1.Solution = new VcSolution(WinFmApp.ClientBizLogic.NowSolution);
        }

        private ISlnEntity entity = null;
        /// <summary>
        /// Must be set before the form loads, because the load handler fetches rules for it.
        /// </summary>
        public ISlnEntity Entity
        {
            get { return entity; }
            set { entity = value; }
        }

        private void EntityRuleEditFm_Load(object sender, EventArgs e)
        {
            this.ruleEdit1.Values = WinFmApp.ClientBizLogic.RuleValueMng.GetEntityRule(this.Entity);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void EntityRuleEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Cancel or closing the window by other means leaves the stored rules untouched
                // and drops the panel's edits.
                WinFmApp.ClientBizLogic.RuleValueMng.SetEntityRule(this.Entity, this.ruleEdit1.Values);
                WinFmApp.ClientBizLogic.SynchronizationClientModule();
            }
        }

        #endregion
    }
}
