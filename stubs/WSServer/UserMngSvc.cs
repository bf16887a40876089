// Stand-in for the SimpleVC server's UserMngSvc.asmx: customers, users, login sessions, messages.
using System;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class UserMngSvc : SvcBase {
        [WebMethod(EnableSession = true)]
        public EnEMCustomer GetCustomerInfo() {
            return Read(() => Store.Customers.First(x => x.AutoId == NowUser.CustomerId));
        }

        /// <summary>
        /// 用户信息的修改申请：即时改掉本单位的名称与本人的名称
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyUserInfo(EnEMCustomerInfoModifyRequest value) {
            return Do(() => {
                if (string.IsNullOrWhiteSpace(value.CustomerName) || string.IsNullOrWhiteSpace(value.EmployeeName))
                    return new KeyText<bool>(false, "单位名称与用户名称都不能为空");
                EnEMUser user = NowUser;
                Store.Customers.First(x => x.AutoId == user.CustomerId).Name = value.CustomerName.Trim();
                foreach (UserRec rec in Store.Users.Where(x => x.User.CustomerId == user.CustomerId))
                    rec.User.CustomerName = value.CustomerName.Trim();
                user.EmployeeName = value.EmployeeName.Trim();
                return Ok("用户信息已修改");
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyUserPassword(string oldValue, string newValue) {
            return Do(() => {
                UserRec rec = Store.Users.First(x => x.User.AutoId == NowUser.AutoId);
                if (rec.Password != oldValue) return new KeyText<bool>(false, "原口令错误");
                if (string.IsNullOrEmpty(newValue)) return new KeyText<bool>(false, "新口令不能为空");
                rec.Password = newValue;
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public void WriteVCSolutionBizLog(int userEventId, long solutionId, bool isSuccessfulEvent, string eventContent) {
            lock (Store.Lock) {
                Store.BizLog.Add(string.Join("\t", DateTime.Now, NowUser.AutoId, userEventId, solutionId, isSuccessfulEvent, eventContent));
            }
        }

        /// <summary>
        /// 登录前也可调用；参数 HasNewMessage 表示登录用户有未接收的消息
        /// </summary>
        [WebMethod(EnableSession = true)]
        public WSServerInfo GetServiceInfo() {
            EnEMUser user = Session["User"] as EnEMUser;
            bool has = Read(() => user != null && Store.Messages.Any(x => x.ReceiverUserId == MsgUserId(user) && !x.IsReceived));
            return new WSServerInfo { ServiceVersion = typeof(UserMngSvc).Assembly.GetName().Version.ToString(), Paras = new[] { "HasNewMessage=" + has } };
        }

        /// <summary>
        /// 注册新客户及其管理员用户（不登录）
        /// </summary>
        [WebMethod(EnableSession = true)]
        public WSCustomerRegResult RegisterNewCustomer(WSCustomerRegEntity value, WSLoginParams loginParams) {
            lock (Store.Lock) {
                string error = null;
                if (string.IsNullOrWhiteSpace(value.CustomerName) || string.IsNullOrWhiteSpace(value.LoginId) || string.IsNullOrEmpty(value.Password))
                    error = "单位名称、登录帐号与口令都不能为空";
                else if (Store.Customers.Any(x => x.Name == value.CustomerName.Trim()))
                    error = "单位名称已注册：" + value.CustomerName;
                else if (Store.Users.Any(x => x.LoginId == value.LoginId.Trim()))
                    error = "登录帐号已存在：" + value.LoginId;
                if (error != null) return new WSCustomerRegResult { Message = new WSLoginMessage { Content = error } };
                EnEMCustomer customer = new EnEMCustomer { AutoId = Store.NewId(), Name = value.CustomerName.Trim() };
                Store.Customers.Add(customer);
                EnEMUser user = new EnEMUser { AutoId = Store.NewId(), CustomerId = customer.AutoId, CustomerName = customer.Name, EmployeeName = value.LoginId.Trim(), IsAdmin = true,
                    CustomerState = value.LoginId.Trim() == Store.AdminLoginId ? CustomerState.TSAdmin : CustomerState.Normal };
                Store.Users.Add(new UserRec { User = user, LoginId = value.LoginId.Trim(), Password = value.Password });
                return new WSCustomerRegResult { User = user };
            }
        }

        /// <summary>
        /// 登录：按帐号（及单位名称，如给出）核对口令，成功后本会话代表该用户
        /// </summary>
        [WebMethod(EnableSession = true)]
        public WSLoginResult Login(string customerName, string loginId, string password, WSLoginParams loginParams) {
            lock (Store.Lock) {
                UserRec rec = Store.Users.FirstOrDefault(x => x.LoginId == loginId && (customerName == null || x.User.CustomerName == customerName));
                if (rec == null || rec.Password != password)
                    return new WSLoginResult { Message = new WSLoginMessage { Content = rec == null ? "帐号不存在：" + loginId : "口令错误" } };
                Session["User"] = rec.User;
                Store.Online[Session.SessionID] = rec.User;
                return new WSLoginResult { User = rec.User };
            }
        }

        /// <summary>
        /// 注销本会话，未登录时什么也不做
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void Logout() {
            lock (Store.Lock) {
                Store.Online.Remove(Session.SessionID);
                Session.Remove("User");
            }
        }

        [WebMethod(EnableSession = true)]
        public EnService GetService_K12EM() {
            return new EnService { IsEnabled = false, ErrorInfo = "本服务器未接入教务管理系统" };
        }

        /// <summary>
        /// 各单位的在线用户（管理员的 AutoId 为 0，同消息）；未登录时没有
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnOnlineUser[] ListOnlineUser() {
            EnEMUser user = Session["User"] as EnEMUser;
            return Read(() => Store.Online.Values.Where(x => user != null).Distinct()
                .Select(x => new EnOnlineUser { AutoId = MsgUserId(x), CustomerId = x.CustomerId, CustomerName = x.CustomerName, EmployeeName = x.EmployeeName, IsAdmin = x.IsAdmin }).ToArray());
        }

        /// <summary>
        /// 发送消息，Key 为保存的消息；接收人 0 为管理员
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<EnEMMessage> AddMessage(EnEMMessage value) {
            return Do(() => {
                if (string.IsNullOrWhiteSpace(value.Content)) return new KeyText<EnEMMessage>(null, "消息内容不能为空");
                EnEMUser sender = NowUser;
                EnEMUser receiver = value.ReceiverUserId == 0 ? null : Store.Users.Select(x => x.User).FirstOrDefault(x => x.AutoId == value.ReceiverUserId);
                if (value.ReceiverUserId != 0 && receiver == null) return new KeyText<EnEMMessage>(null, "接收人不存在");
                value.AutoId = Store.NewId();
                value.SenderUserId = MsgUserId(sender);
                value.SenderCustomerId = sender.CustomerId;
                value.SenderCustomerName = sender.CustomerName;
                value.SenderUserName = sender.EmployeeName;
                value.ReceiverCustomerId = receiver == null ? 0 : receiver.CustomerId;
                value.ReceiverCustomerName = receiver == null ? null : receiver.CustomerName;
                value.ReceiverUserName = receiver == null ? EnOnlineUser.TSAdmin.EmployeeName : receiver.EmployeeName;
                value.TimeOfSend = DateTime.Now;
                value.IsReceived = false;
                Store.Messages.Add(value);
                return new KeyText<EnEMMessage>(value);
            });
        }

        /// <summary>
        /// 消息中的用户 Id：管理员(CustomerState.TSAdmin)为 0
        /// </summary>
        private static long MsgUserId(EnEMUser user) {
            return user.CustomerState == CustomerState.TSAdmin ? 0 : user.AutoId;
        }

        /// <summary>
        /// 发送人在对方接收前可删除或修改
        /// </summary>
        private EnEMMessage OwnUnreceived(EnEMMessage value) {
            EnEMMessage m = Store.Messages.FirstOrDefault(x => x.AutoId == value.AutoId);
            if (m == null || m.SenderUserId != MsgUserId(NowUser)) throw new Exception("消息不存在或不是本人发送的");
            if (m.IsReceived) throw new Exception("消息已被接收");
            return m;
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveMessage(EnEMMessage value) {
            return Do(() => {
                Store.Messages.Remove(OwnUnreceived(value));
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyMessageContent(EnEMMessage value) {
            return Do(() => {
                OwnUnreceived(value).Content = value.Content;
                return Ok();
            });
        }

        /// <summary>
        /// 接收人标记消息已接收
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ReceiveMessage(EnEMMessage value) {
            return Do(() => {
                EnEMMessage m = Store.Messages.FirstOrDefault(x => x.AutoId == value.AutoId && x.ReceiverUserId == MsgUserId(NowUser));
                if (m == null) return new KeyText<bool>(false, "消息不存在");
                if (!m.IsReceived) {
                    m.IsReceived = true;
                    m.TimeOfReceive = DateTime.Now;
                }
                return Ok();
            });
        }

        /// <summary>
        /// 本人发送或接收的、满足条件的消息
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnEMMessage[] QueryMessage(string where) {
            WhereList list = WhereListApply.StringToList(where);
            long id = MsgUserId(NowUser);
            return Read(() => Store.Messages.Where(x => (x.SenderUserId == id || x.ReceiverUserId == id) && list.IsMatch(x)).ToArray());
        }
    }
}
