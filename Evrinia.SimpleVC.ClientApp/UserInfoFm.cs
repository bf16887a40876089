/*
 * Fills the dialog from the logged-in user and GetCustomerInfo. Names are editable only when
 * IsEdit is set before showing, since Load reads it once. On an OK close it sends the trimmed
 * names as a modify request; success calls RefreshMainFmText and shows the reply, failure cancels
 * the close.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 查看用户信息(GetCustomerInfo 与 LoginInfo)；IsEdit 时可改单位名称与用户名称，修改成功时以 OK 关闭
    /// </summary>
    public partial class UserInfoFm : Form
    {
        public UserInfoFm()
        {
            InitializeComponent();
        }

        public bool IsEdit { get; set; }

        private void UserInfoFm_Load(object sender, EventArgs e)
        {
            EnEMUser user = WinFmApp.ClientBizLogic.LoginInfo.User;
            CustomerNameTb.Text = WinFmApp.ClientBizLogic.GetCustomerInfo().Name;
            EmployeeNameTb.Text = user.EmployeeName;
            AdminTb.Text = user.IsAdmin ? "管理员" : "员工";
            StateTb.Text = user.CustomerState.GetDescription();
            CustomerNameTb.ReadOnly = EmployeeNameTb.ReadOnly = !IsEdit;
            // In view mode OK is hidden and Cancel is relabelled, so the dialog normally closes
            // without OK and FormClosing sends nothing.
            OkBtn.Visible = IsEdit;
            if (IsEdit)
                Text = "修改用户信息";
            else
                CancelBtn.Text = "关闭";
        }

        private void UserInfoFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            var kt = WinFmApp.ClientBizLogic.AddUserInfoModifyRequest(new EnEMCustomerInfoModifyRequest { CustomerName = CustomerNameTb.Text.Trim(), EmployeeName = EmployeeNameTb.Text.Trim() });
            if (kt.Key)
            {
                ((MainFm)WinFmApp.UI).RefreshMainFmText();
                // The server's text is shown when present, otherwise a default message.
                ExUI.ShowInfo(kt.Text ?? "修改用户信息成功");
            }
            else
            {
                ExUI.ShowErrInfo("修改用户信息失败，信息：" + kt.Text);
                e.Cancel = true;
            }
        }
    }
}
