/*
 * Lists online users in a grid and opens MessageAddFm for the selected one, from the toolbar
 * button or from a double-click on the grid.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    /// <summary>
    /// 当前在线用户；可给选中的用户发消息
    /// </summary>
    public partial class OnlineUserFm : Form
    {
        public OnlineUserFm()
        {
            InitializeComponent();
        }

        private void OnlineUserFm_Load(object sender, EventArgs e)
        {
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
            // Loads the list once on open by reusing the refresh handler.
            RefreshTs_Click(null, null);
        }

        private void RefreshTs_Click(object sender, EventArgs e)
        {
            MainGrid.DataSource = WinFmApp.ClientBizLogic.ListOnlineUser();
            // Sending is enabled only when binding left a current row, so an empty list disables
            // it.
            SendTs.Enabled = MainGrid.CurrentRow != null;
        }

        private void SendTs_Click(object sender, EventArgs e)
        {
            if (MainGrid.CurrentRow == null)
                return;
            // Each bound row must be an EnOnlineUser, as the cast requires.
            new MessageAddFm { Receiver = (EnOnlineUser)MainGrid.CurrentRow.DataBoundItem }.ShowDialog();
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            ExControl.ControlClick(SendTs);
        }
    }
}
