/*
 * When the dialog loads, the link text is replaced with the configured web server URL. Clicking
 * the link passes that text to Process.Start, so the shell opens it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 忘记帐号时显示的联系信息
    /// </summary>
    public partial class EvriniaInfoShowFm : Form
    {
        public EvriniaInfoShowFm()
        {
            InitializeComponent();
        }

        private void EvriniaInfoShowFm_Load(object sender, EventArgs e)
        {
            HomePageLink.Text = Model.K12Common.Config.WebServerUrl;
        }

        private void HomePageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(HomePageLink.Text);
        }
    }
}
