/*
 * Shows the current solution's special lessons as checkable grid rows and hands the ticked ones
 * back through Values. Values works both ways: set it before ShowDialog to preselect rows, then
 * read it after the close. On OK the closing handler replaces it with the ticked list; otherwise
 * it becomes null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Framework.GridBind.WinForm;

namespace Evrinia.SimpleVC.ClientApp.BaseDataSelect
{
    /// <summary>
    /// 特殊课务多选窗体
    /// </summary>
    public partial class SpecialLsnMultiSltFm : Form
    {
        public SpecialLsnMultiSltFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 传入预选的课务（按 AutoId 比较），OK 关闭后为勾选的课务
        /// </summary>
        public IList<ViewLesson> Values { get; set; }

        private GridCheckBind<ViewLesson> Bind;

        private void SpecialLsnMultiSltFm_Load(object sender, EventArgs e)
        {
            Bind = new GridCheckBind<ViewLesson>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            // Rows wrap lessons, so the comparison goes through Value.AutoId, and a new ViewLesson
            // for the same lesson still matches a preselected one.
            Bind.Comparison = (x, y) => x.Value.AutoId.CompareTo(y.Value.AutoId);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
            IDataProviderBaseData provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            List<ViewLesson> list = new List<ViewLesson>();
            foreach (EnVCLesson lesson in WinFmApp.ClientBizLogic.LessonMng.ListSpecialLsnLsn())
                list.Add(new ViewLesson(provider, lesson));
            Bind.Binding(list, WinFmApp.ClientBizLogic.NowSolution.Name + "_特殊课务安排");
            // A null Values leaves every row unticked.
            if (Values != null)
                Bind.SelectedObjects = Values;
        }

        private void SpecialLsnMultiSltFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A cancel also overwrites Values with null, so the caller's preselection is not kept.
            Values = DialogResult == DialogResult.OK ? Bind.SelectedObjects : null;
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            Bind.CurrentSelected = !Bind.CurrentSelected;
        }
    }
}
