/*
 * Shows a chat window with one online user, held in TargetUser, which must be set before the form
 * loads because Load, sending, refreshing and closing all read it. On load it merges the
 * conversation history with the current user's unread messages from that user, removes duplicates
 * by AutoId, sorts them by send time, writes them into the read-only transcript and then marks the
 * unread ones received. Sending builds a message from the login info and the target, and appends
 * it only once the business logic accepts it. Other code calls RefreshNewMsg to pull in later
 * unread messages, and closing removes the form from WinFmApp.MessageReceiveFmDict under the
 * target's AutoId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    public partial class MessageReceiveFm : Form
    {
        private EnOnlineUser targetUser;
        /// <summary>
        /// Holds the messages shown in ContentTb; RefreshNewMsg checks it so that a message already
        /// shown is not appended twice.
        /// </summary>
        private IList<EnEMMessage> messageList;

        public MessageReceiveFm()
        {
            InitializeComponent();
        }

        public EnOnlineUser TargetUser { get { return targetUser; } set { targetUser = value; } }
        IList<EnEMMessage> MessageList { get { return messageList; } set { messageList = value; } }
        private void MessageReceiveFm_Load(object sender, EventArgs e)
        {
            // An admin target is titled with a fixed label instead of its employee name.
            this.Text = "与 " + TargetUser.CustomerName + " " + (TargetUser.IsAdmin ? "管理员" : TargetUser.EmployeeName) + " 聊天";
            LoadMessage();
            new TorsaRen.Extend.ControlEx.FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void LoadMessage()
        {
            // The current user's id is taken as 0 when the login's CustomerState is TSAdmin,
            // otherwise the login's AutoId; GetMsgText and RefreshNewMsg use the same rule.
            long myUserId = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin ? 0 : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
            var cri = new TorsaRen.Framework.Criterion.WhereList(20);
            // The first query matches TargetUser.AutoId against the SenderUserId and
            // ReceiverUserId attributes named together; the second asks only for messages from the
            // target to myUserId that are not yet received.
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeIntMultiattribute("SenderUserId, ReceiverUserId", TargetUser.AutoId));
            IList<EnEMMessage> allMessageList = WinFmApp.ClientBizLogic.QueryMessage(cri);
            cri = new TorsaRen.Framework.Criterion.WhereList();
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeInt("ReceiverUserId", myUserId));
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeInt("SenderUserId", TargetUser.AutoId));
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeBoolean("IsReceived", false));
            var newMessageList = WinFmApp.ClientBizLogic.QueryMessage(cri);
            var allDict = new Dictionary<long, EnEMMessage>();//放置不重复的消息。一条消息即可能是未读消息，又可能也在所有消息中
            foreach (var msg in allMessageList)
            {
                // The first copy wins, so a message in both lists keeps the allMessageList
                // instance.
                if (!allDict.ContainsKey(msg.AutoId))
                    allDict.Add(msg.AutoId, msg);
            }
            foreach (var msg in newMessageList)
            {
                if (!allDict.ContainsKey(msg.AutoId))
                    allDict.Add(msg.AutoId, msg);
            }
            MessageList = allDict.Values.OrderBy(x => x.TimeOfSend).ToList();
            // Starts as null; if there are no messages, ContentTb.Text is set to null and the box
            // shows nothing.
            string txt = null;
            foreach (var msg in MessageList)
            {
                txt += GetMsgText(msg);
            }

            ContentTb.Text = txt;
            SetContentTbFocusToEnd();

            // Marking happens after display and only for the unread list, so messages already
            // received are not marked again.
            foreach (var msg in newMessageList)
            {
                WinFmApp.ClientBizLogic.ReceiveMessage(msg);
            }
        }

        string GetMsgText(EnEMMessage msg)
        {
            long myUserId = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin ? 0 : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
            // The current user's own messages get a fixed label, a different one when myUserId is
            // 0; everyone else is named by customer and user name.
            string whoseText = msg.SenderUserId == myUserId ? (myUserId == 0 ? "示例科技" : "本人") : msg.SenderCustomerName + " " + msg.SenderUserName;
            // Each entry is time, speaker and content on separate lines, followed by a blank line
            // that separates entries.
            return msg.TimeOfSend.ToString(TorsaRen.Extend.ExDateTime.FormatStr_DateTime) + "\r\n" + whoseText + "\r\n" + TorsaRen.Extend.ExString.WSStringToWinString(msg.Content) + "\r\n\r\n";
        }

        private void ResponseTb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter sends; it adds no new line to the box the send has just cleared.
                e.SuppressKeyPress = true;
                // Routes Enter through the same Click handler, so the empty-text check applies to
                // it too.
                TorsaRen.Extend.ExControl.ControlClick(SendBtn);
            }
        }

        private void SendBtn_Click(object sender, EventArgs e)
        {
            string text = ResponseTb.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                TorsaRen.Extend.ExUI.ShowErrInfo("不能发送空信息");
                return;
            }
            var msg = new EnEMMessage()
                                          {
                                              Content = text,
                                              ReceiverCustomerId = TargetUser.CustomerId,
                                              ReceiverCustomerName = TargetUser.CustomerName,
                                              ReceiverUserId = TargetUser.AutoId,
                                              ReceiverUserName = TargetUser.IsAdmin ? "管理员" : TargetUser.EmployeeName,
                                              SenderCustomerId = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerId,
                                              SenderUserId = WinFmApp.ClientBizLogic.LoginInfo.User.AutoId,
                                              SenderCustomerName = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerName,
                                              SenderUserName = WinFmApp.ClientBizLogic.LoginInfo.User.IsAdmin ? "管理员" : WinFmApp.ClientBizLogic.LoginInfo.User.EmployeeName,
                                          };
            var keyText = WinFmApp.ClientBizLogic.AddMessage(msg);
            // A null Key means the send failed and Text carries the reason; the input is left as
            // it is, so the user can retry.
            if (keyText.Key == null)
            {
                TorsaRen.Extend.ExUI.ShowErrInfo("发送消息失败，信息：" + keyText.Text);
                return;
            }
            // The returned Key message is stored and shown, not the local msg built above.
            MessageList.Add(keyText.Key);
            ContentTb.AppendText(GetMsgText(keyText.Key));
            SetContentTbFocusToEnd();
            ResponseTb.Text = null;
            ResponseTb.Focus();
        }

        public void RefreshNewMsg()
        {
            long myUserId = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin ? 0 : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
            var cri = new TorsaRen.Framework.Criterion.WhereList();
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeInt("ReceiverUserId", myUserId));
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeInt("SenderUserId", TargetUser.AutoId));
            cri.Add(new TorsaRen.Framework.Criterion.WhereNodeBoolean("IsReceived", false));
            IList<EnEMMessage> newMessageList = WinFmApp.ClientBizLogic.QueryMessage(cri);
            newMessageList = newMessageList.OrderBy(x => x.TimeOfSend).ToList();
            // The set is built once before the loop from what is already shown, so a message that
            // LoadMessage or an earlier refresh displayed is skipped.
            TorsaRen.Extend.HashSet20<long> set = MessageList.ToHashSet(x => x.AutoId);
            foreach (var msg in newMessageList)
                if (!set.Contains(msg.AutoId))
                {
                    ContentTb.AppendText(GetMsgText(msg));
                    MessageList.Add(msg);
                    WinFmApp.ClientBizLogic.ReceiveMessage(msg);
                }
            SetContentTbFocusToEnd();
        }

        private void MessageReceiveFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WinFmApp.MessageReceiveFmDict.ContainsKey(TargetUser.AutoId))
                WinFmApp.MessageReceiveFmDict.Remove(TargetUser.AutoId);
        }

        private void SetContentTbFocusToEnd()
        {
            // Puts the caret after the last character and scrolls there, so the newest message
            // stays in view.
            ContentTb.SelectionStart = ContentTb.Text.Length;
            ContentTb.SelectionLength = 0;
            ContentTb.ScrollToCaret();
        }

        private void MessageReceiveFm_Shown(object sender, EventArgs e)
        {
            // Load runs before the form is visible, so the scroll to the end is repeated once it
            // is shown.
            SetContentTbFocusToEnd();
        }
    }
}
