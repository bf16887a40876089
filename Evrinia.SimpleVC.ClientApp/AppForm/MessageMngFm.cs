/*
 * Lists the messages returned by the query panel in a read-only grid and offers send, edit, delete
 * and open-conversation actions on the selected row. The grid binding is created in Load. Each
 * query result goes through the panel's Query event, which fetches the messages, relabels the
 * current user's side, binds them and refreshes the buttons. The toolbar state and the
 * conversation target both depend on Bind.Current and on whether the logged-in user is an
 * administrator, who is represented by user id 0.
 */
using System;
using System.Windows.Forms;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp.AppForm
{
    public partial class MessageMngFm : Form
    {
        public MessageMngFm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set in MessageMngFm_Load; every handler that reads Bind.Current relies on Load having
        /// run first.
        /// </summary>
        private GridViewBind<EnEMMessage> Bind { get; set; }

        private void MessageMngFm_Load(object sender, EventArgs e)
        {
            Bind = new GridViewBind<EnEMMessage>(MainGrid, WinFmApp.UserConfig, WinFmApp.BindToExcel);
            whereControlPanel1.WhereRem = WinFmApp.UserWhereRem;
            new FormMemoryImpl(this, WinFmApp.ClientConfig); // 记忆功能
            SetControlEnabled();
        }

        private void MainGrid_SelectionChanged(object sender, EventArgs e)
        {
            SetControlEnabled();
        }

        private void MainGrid_DoubleClick(object sender, EventArgs e)
        {
            ExControl.ControlClick(ReceiveTs);
        }

        private void SetControlEnabled()
        {
            // Administrators map to 0 so they match messages whose sender or receiver id is 0;
            // other users use their own AutoId.
            long uid = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin ? 0 : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
            var m = Bind.Current;
            // Delete and Edit are allowed only for the user's own sent messages that have not yet
            // been received.
            DeleteTs.Enabled = m != null && m.SenderUserId == uid && !m.IsReceived;
            EditTs.Enabled = m != null && m.SenderUserId == uid && !m.IsReceived;
            ReceiveTs.Enabled = m != null;
            // A non-administrator can always send; an administrator needs a selected row, because
            // with no selection GetTarget would return the administrator itself.
            AddTs.Enabled = Bind.Current != null || uid != 0;
        }

        private void whereControlPanel1_Query(object sender, WhereEventArgs e)
        {
            var data = WinFmApp.ClientBizLogic.QueryMessage(e.Value);
            foreach (var x in data)
            {
                // The sender is checked first, so for a message a user sent to themselves only the
                // sender name is replaced.
                if (x.SenderUserId == WinFmApp.ClientBizLogic.LoginInfo.User.AutoId)
                    x.SenderUserName = "本人";
                else if (x.ReceiverUserId == WinFmApp.ClientBizLogic.LoginInfo.User.AutoId)
                    x.ReceiverUserName = "本人";
            }
            Bind.Binding(data);
            SetControlEnabled();
        }

        /// <summary>
        /// Returns the other party of the message relative to the current user. It falls back to
        /// the administrator for a null message, for a counterpart id of 0, or when the user is
        /// neither side. Example: user 7 selects a message from 7 to 12, which gives a new
        /// EnOnlineUser with AutoId 12 and the receiver's customer and name fields.
        /// </summary>
        private EnOnlineUser GetTarget(EnEMMessage msg)
        {
            if (msg == null)
                return EnOnlineUser.TSAdmin;
            long uid = WinFmApp.ClientBizLogic.LoginInfo.User.CustomerState == CustomerState.TSAdmin ? 0 : WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
            if (msg.SenderUserId == uid)
            {
                if (msg.ReceiverUserId == 0)
                    return EnOnlineUser.TSAdmin;
                else
                {
                    return new EnOnlineUser { AutoId = msg.ReceiverUserId, CustomerId = msg.ReceiverCustomerId, CustomerName = msg.ReceiverCustomerName, EmployeeName = msg.ReceiverUserName };
                }
            }
            else if (msg.ReceiverUserId == uid)
            {
                if (msg.SenderUserId == 0)
                    return EnOnlineUser.TSAdmin;
                else
                {
                    return new EnOnlineUser { AutoId = msg.SenderUserId, CustomerId = msg.SenderCustomerId, CustomerName = msg.SenderCustomerName, EmployeeName = msg.SenderUserName };
                }
            }
            else
                return EnOnlineUser.TSAdmin;
        }

        private void AddTs_Click(object sender, EventArgs e)
        {
            var fm = new MessageAddFm
            {
                Receiver = GetTarget(Bind.Current)
            };
            // The list is re-queried only when the dialog reports OK.
            if (fm.ShowDialog() == DialogResult.OK)
                whereControlPanel1.DoQuery();
        }

        private void EditTs_Click(object sender, EventArgs e)
        {
            var fm = new MessageEditFm { OldValue = Bind.Current };
            if (fm.ShowDialog() == DialogResult.OK)
                whereControlPanel1.DoQuery();
        }

        private void DeleteTs_Click(object sender, EventArgs e)
        {
            var m = Bind.Current;
            if (m == null)
                return;
            // rv.Key signals success; on failure rv.Text carries the detail shown to the user.
            var rv = WinFmApp.ClientBizLogic.RemoveMessage(m);
            if (rv.Key)
                whereControlPanel1.DoQuery();
            else
                ExUI.ShowErrInfo("删除消息失败，信息：" + rv.Text);
        }

        private void ReceiveTs_Click(object sender, EventArgs e)
        {
            var target = GetTarget(Bind.Current);
            // Windows are registered by the target's AutoId, so administrator targets share one
            // key; a window already open for the target is brought to the front.
            MessageReceiveFm receiveFm;
            if (WinFmApp.MessageReceiveFmDict.TryGetValue(target.AutoId, out receiveFm))
            {
                receiveFm.Activate();
                return;
            }
            receiveFm = new MessageReceiveFm();
            receiveFm.TargetUser = target;
            // The dictionary key is the same target.AutoId checked above, so Add cannot meet a
            // duplicate from this path.
            WinFmApp.MessageReceiveFmDict.Add(receiveFm.TargetUser.AutoId, receiveFm);
            receiveFm.Show();
        }
    }
}
