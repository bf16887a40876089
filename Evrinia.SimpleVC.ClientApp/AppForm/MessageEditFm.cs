/*
 * Edits the content of an existing message. Load shows OldValue's receiver and its converted
 * content. An OK close saves the trimmed text through ModifyMessageContent and cancels the close
 * on empty text or a failed save.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    /// <summary>
    /// 修改一条尚未被接收的消息的内容，修改成功时以 OK 关闭
    /// </summary>
    public partial class MessageEditFm : Form
    {
        public MessageEditFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form is shown, since Load and FormClosing both read it.
        /// </summary>
        public EnEMMessage OldValue { get; set; }

        private void MessageEditFm_Load(object sender, EventArgs e)
        {
            ReceiverTb.Text = OldValue.ReceiverCustomerName + " " + OldValue.ReceiverUserName;
            ContentTb.Text = ExString.WSStringToWinString(OldValue.Content);
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void MessageEditFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            string text = ContentTb.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                ExUI.ShowErrInfo("不能发送空信息");
                e.Cancel = true;
                return;
            }
            // The save works on a copy of OldValue with only Content replaced, so OldValue keeps
            // its old content even after a successful save.
            var msg = new EnEMMessage();
            OldValue.CopyProperty(msg);
            msg.Content = text;
            var kt = WinFmApp.ClientBizLogic.ModifyMessageContent(msg);
            // Here Key is a success flag, unlike the null check used when adding a message.
            if (!kt.Key)
            {
                ExUI.ShowErrInfo("修改消息失败，信息：" + kt.Text);
                e.Cancel = true;
            }
        }
    }
}
