/*
 * Lists WinFmApp.WSUrl, the address in use, in a list box on load; the list stays empty when it is
 * null.
 */
using System;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 显示当前使用的服务地址及其来源
    /// </summary>
    public partial class WSUrlViewFm : Form
    {
        public WSUrlViewFm()
        {
            InitializeComponent();
        }

        private void WSUrlViewFm_Load(object sender, EventArgs e)
        {
            if (WinFmApp.WSUrl != null)
                UrlLb.Items.Add(WinFmApp.WSUrl);
        }
    }
}
