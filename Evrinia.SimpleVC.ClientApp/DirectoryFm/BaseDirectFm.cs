/*
 * Base for navigation forms. A derived form fills FormMap with caption-to-form-type entries and
 * passes a clicked caption to DefItemClick, which opens the mapped form in the MDI parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    /// <summary>
    /// 导航界面的基类：右上角的关闭按钮，按标题打开下级导航界面
    /// </summary>
    public partial class BaseDirectFm : Form
    {
        public BaseDirectFm()
        {
            InitializeComponent();
            FormMap = new Dictionary<string, Type>();
        }

        /// <summary>
        /// 标题与要打开的导航界面
        /// </summary>
        protected IDictionary<string, Type> FormMap { get; private set; }

        /// <summary>
        /// 在主窗体中打开 FormMap 中该标题对应的界面，已打开的只激活
        /// </summary>
        protected void DefItemClick(string caption)
        {
            Type type;
            // A caption missing from FormMap is ignored, so a button without an entry does
            // nothing.
            if (FormMap.TryGetValue(caption, out type))
                MdiParent.GetSinglerMdiChildFm(type);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
