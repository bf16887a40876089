/*
 * Sends one message to Receiver. Load shows who the message goes to. An OK close has FormClosing
 * check the text, build a message from Receiver and the logged-in user, and send it through
 * WinFmApp.ClientBizLogic. A failed check or send cancels the close, so the dialog stays open with
 * the typed text.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    /// <summary>
    /// 给 Receiver 发一条消息，发送成功时以 OK 关闭
    /// </summary>
    public partial class MessageAddFm : Form
    {
        public MessageAddFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form is shown, since Load and FormClosing both read it.
        /// </summary>
        public EnOnlineUser Receiver { get; set; }

        private void MessageAddFm_Load(object sender, EventArgs e)
        {
            // Admin receivers are shown by a fixed label instead of an employee name, and
            // FormClosing applies the same rule to both receiver and sender names.
            ReceiverTb.Text = Receiver.CustomerName + " " + (Receiver.IsAdmin ? "管理员" : Receiver.EmployeeName);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void MessageAddFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any result other than OK closes without sending.
            if (DialogResult != DialogResult.OK)
                return;
            string text = ContentTb.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                ExUI.ShowErrInfo("不能发送空信息");
                e.Cancel = true;
                return;
            }
            EnEMUser user = WinFmApp.ClientBizLogic.LoginInfo.User;
            var msg = new EnEMMessage()
            {
                Content = text,
                ReceiverCustomerId = Receiver.CustomerId,
                ReceiverCustomerName = Receiver.CustomerName,
                ReceiverUserId = Receiver.AutoId,
                ReceiverUserName = Receiver.IsAdmin ? "管理员" : Receiver.EmployeeName,
                SenderCustomerId = user.CustomerId,
                SenderUserId = user.AutoId,
                SenderCustomerName = user.CustomerName,
                SenderUserName = user.IsAdmin ? "管理员" : user.EmployeeName,
            };
            var keyText = WinFmApp.ClientBizLogic.AddMessage(msg);
            // A null Key means the send failed, and Text then carries the reason.
            if (keyText.Key == null)
            {
                ExUI.ShowErrInfo("发送消息失败，信息：" + keyText.Text);
                e.Cancel = true;
            }
        }
    }
}
