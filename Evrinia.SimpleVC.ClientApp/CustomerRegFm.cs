/*
 * Collects a new customer's name, login id and password and sends them to the registration service
 * at WinFmApp.WSUrl. The form closes with OK only when the service returns a user; a
 * mandatory-update reply raises CheckUpdate instead and keeps the form open.
 */
using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 新客户注册：通过服务注册成功后以 OK 关闭，Value 为注册信息
    /// </summary>
    public partial class CustomerRegFm : Form
    {
        public CustomerRegFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 服务要求先更新程序时引发
        /// </summary>
        public event EventHandler CheckUpdate;

        public WSCustomerRegEntity Value { get; private set; }

        private void Tb_TextChanged(object sender, EventArgs e)
        {
            // The name and login id count only when they are non-blank after trimming, while the
            // password is taken as typed. The confirmation box is not checked here; it is compared
            // on click.
            RegBtn.Enabled = CustomerNameTb.Text.Trim() != "" && LoginIdTb.Text.Trim() != "" && PasswordTb.Text != "";
        }

        private void RegBtn_Click(object sender, EventArgs e)
        {
            if (PasswordTb.Text != Password2Tb.Text)
            {
                ExUI.ShowErrInfo("两次输入的口令不一致");
                return;
            }
            // Value is set before the call, so it holds the attempted data even when registration
            // fails.
            Value = new WSCustomerRegEntity { CustomerName = CustomerNameTb.Text.Trim(), LoginId = LoginIdTb.Text.Trim(), Password = PasswordTb.Text };
            WSCustomerRegResult result;
            // The finally block restores the cursor even if the service call throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                result = new WSAdapterImpl(WinFmApp.WSUrl.Url).UserMng.RegisterNewCustomer(Value, new WSLoginParams { LoginKind = LoginKind.WinApp });
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // 与登录相同：必须更新时先更新
            if (result.Message != null && result.Message.UpdateState == UpdateState.IsMust)
            {
                ExUI.ShowErrInfo(result.Message.Content);
                if (CheckUpdate != null) CheckUpdate(this, EventArgs.Empty);
                return;
            }
            if (result.User == null)
            {
                ExUI.ShowErrInfo("注册失败" + (result.Message == null ? null : "，信息：" + result.Message.Content));
                return;
            }
            ExUI.ShowInfo("注册成功，登录帐号：" + Value.LoginId);
            DialogResult = DialogResult.OK;
        }
    }
}
