/*
 * Acts as the client entry point for a group of SOAP web services. The constructor builds one
 * adapter per service area, passing itself to each. SetUriAndCookies moves a proxy's Url from the
 * design-time base onto the configured ServiceUrl and gives it the shared cookie container. Login
 * and ReLogin end any running heartbeat, sign in through UserMng and, on success, start a timer
 * that polls server info and posts a window message to MainFmHandle when a new message is flagged.
 * Logout stops the heartbeat before signing out.
 */
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;
using System;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;

namespace Evrinia.SimpleVC.WSAdapter
{
    /// <summary>
    /// WebService客户端
    /// </summary>
    public class WSAdapterImpl
    {
        public const string OnlyServerInfo = "此方法仅用于服务端";
        public const int WM_OnHasNewMessage = 0xCDD;//HasNewMessageWin32
        /// <param name="serviceUrl">以/结尾的目录或urlpath</param>
        /// <param name="heartbeatSpan">心跳间隔，单位为秒</param>
        public WSAdapterImpl(string serviceUrl, int heartbeatSpan = 60)
        {
            ServiceUrl = serviceUrl.FormatPath();
            HeartbeatSpan = heartbeatSpan;
            //以登陆服务器路径为基础,DataPath为url目录..
            DesignPath = new WSAdapter.UserMngRef.UserMngSvc().Url.GetServicePath();
            // DesignPath comes from the default Url of a freshly created UserMngSvc proxy; if it
            // is empty, no proxy Url could be rebased, so construction fails here.
            if (string.IsNullOrEmpty(DesignPath)) throw new Exception("UserMngSvc必须有Url");
            //-------
            DataPacket = new DataPacketAdapter(this);
            UserMng = new UserMngAdapter(this);
            SolutionMng = new SolutionMngAdapter(this);
            BaseData = new BaseDataMngAdapter(this);
            LessonMng = new LessonMngAdapter(this);
            RuleValueMng = new RuleValueMngAdapter(this);
            RuleGroupMng = new RuleGroupMngAdapter(this);
            ConfigAndWhereRemAdapter = new ConfigAndWhereRemAdapter(this);
            // One adapter object serves as both the config provider and the where-rem provider.
            this.ConfigProvider = ConfigAndWhereRemAdapter;
            this.WhereRemProvider = ConfigAndWhereRemAdapter;
            this.SlnPublish = new SimpleVC4SlnPublishAdapter(this);
        }

        internal ConfigAndWhereRemAdapter ConfigAndWhereRemAdapter { get; private set; }
        public TorsaRen.Framework.Config.IConfigProvider ConfigProvider { get; private set; }
        public TorsaRen.Framework.Criterion.IWhereRemProvider WhereRemProvider { get; private set; }
        /// <summary>
        /// The url used by the System.Web.Services.Protocols.HttpWebClientProtocol.
        /// 不得修改不在UserMngSvc子目录上的Sevice.Url
        /// </summary>
        public string ServiceUrl { get; private set; }
        /// <summary>
        /// 设计路径:常量=UserMngSvc.Uri
        /// </summary>
        public string DesignPath { get; private set; }
        public SimpleVC4SlnPublishAdapter SlnPublish { get; private set; }
        public DataPacketAdapter DataPacket { get; private set; }
        public UserMngAdapter UserMng { get; private set; }
        public SolutionMngAdapter SolutionMng { get; private set; }
        public BaseDataMngAdapter BaseData { get; private set; }
        public LessonMngAdapter LessonMng { get; private set; }
        public RuleGroupMngAdapter RuleGroupMng { get; private set; }
        public RuleValueMngAdapter RuleValueMng { get; private set; }

        /// <summary>
        /// The cookie container is created on first use and then shared, so every proxy passed here
        /// sends the same session cookies. The Url is rebased: if DesignPath is D and the proxy Url
        /// is D followed by "Lesson.asmx", it becomes ServiceUrl followed by "Lesson.asmx". A Url
        /// outside D throws.
        /// </summary>
        internal void SetUriAndCookies(SoapHttpClientProtocol ws)
        {
            if (Cookies == null) Cookies = new CookieContainer();
            //--公用
            ws.CookieContainer = Cookies;
            //--处理统一设计路径
            if (ws.Url.StartsWith(DesignPath))
                ws.Url = ServiceUrl + ws.Url.Substring(DesignPath.Length);
            else throw new Exception("引用的WebService:" + ws.Url + "与UserMngSvc不在同一目录");
        }
        /// <summary>
        /// 心跳检测时间间隔,单位秒s
        /// </summary>
        public int HeartbeatSpan { get; private set; }
        protected CookieContainer Cookies;

        /// <summary>
        /// Counts consecutive failed heartbeats; any successful poll sets it back to zero.
        /// </summary>
        internal int HeartbeatErrCount = 0;
        System.Threading.Timer timer;

        internal string NowLoginName { get; set; }
        internal string NowPassword { get; set; }
        /// <summary>
        /// 不论有没有新消息都调用
        /// </summary>
        private void OnTimerCall(object state)
        {
            try
            {
                var info = GetServiceInfo();
                //发现新消息
                var value = info.GetParaValue("HasNewMessage").SafeToLower();
                // Both sides are lower-cased, so "True" and "true" both count as a new message.
                if (value == true.ToString().ToLower())
                {
                    //Source:  http://stackoverflow.com/questions/1245676/how-do-i-send-to-the-windows-message-pump-from-a-different-thread
                    if (MainFmHandle != IntPtr.Zero)
                        TorsaRen.Extend.ExWinFm.PostMessage(MainFmHandle, WM_OnHasNewMessage, IntPtr.Zero, IntPtr.Zero);
                }
                HeartbeatErrCount = 0;
            }
            catch
            {
                HeartbeatErrCount++;
                // The sixth failure in a row stops the heartbeat; the first five only raise the
                // count.
                if (HeartbeatErrCount > 5)
                    EndHeartbeat();
            }
        }
        internal void StartHeartbeat()
        {
            //会一直存在 见下面EndHeartbeat对象的置null
            HeartbeatErrCount = 0;
            // A due time of 0 makes the first poll run at once. After that it runs every
            // HeartbeatSpan seconds, for example 60 000 ms for the default of 60.
            timer = new System.Threading.Timer(OnTimerCall, null, 0, HeartbeatSpan * 1000);
        }
        internal void EndHeartbeat()
        {
            if (timer != null)
            {
                // Disposing the timer stops further callbacks. Setting the field to null makes a
                // second EndHeartbeat call do nothing.
                timer.Dispose();
                //置null可以阻止Start因为timer不为null而重复Finalize
                timer = null;
            }
        }
        public WSServerInfo LastServiceInfo { get; private set; }
        public WSServerInfo GetServiceInfo()
        {
            var info = UserMng.GetServiceInfo();
            // A null reply leaves the previous LastServiceInfo in place, but null is still
            // returned to the caller.
            if (info != null) LastServiceInfo = info;
            return info;
        }
        /// <summary>
        /// 为了能通知一个已存在的FM进行刷新,就需要用静态变量保存此handle
        /// 总是取现有session的UI线程Handle
        /// 在多线程下禁止直接操作WinformControl,可以用此方法写WM_Message实现在FM中对使用者的响应
        /// 具体实现见Evrinia.SimpleVC.WinClient的MainFormClient.LoginNewSession_LoginedEvent和OnInit
        /// </summary>
        public static IntPtr MainFmHandle { get; set; }

        /// <summary>
        /// 注销,停止心跳检测
        /// </summary>
        public void Logout()
        {
            EndHeartbeat();
            UserMng.Logout();
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="password">密码</param>
        /// <param name="loginParams">登录参数</param>
        /// <returns>登录结果</returns>
        public WSLoginResult Login(string loginName, string password,WSLoginParams loginParams)
        {
            //上次登录事务还没结束，就尝试重新登录....
            EndHeartbeat();
            // Any earlier session is logged out before the new login.
            UserMng.Logout();
            var result = UserMng.Login(null, loginName, password, loginParams);
            // Success is judged only by a non-null User. Only then are the credentials stored for
            // ReLogin and the heartbeat started.
            if (result.User != null)
            {
                NowLoginName = loginName;
                NowPassword = password;
                StartHeartbeat();
            }
            return result;
        }

        public bool ReLogin()
        {
            //上次登录事务还没结束，就尝试重新登录....
            EndHeartbeat();
            // Reuses the stored credentials with LoginKind.ReLink and, unlike Login, does not log
            // out first.
            var result = UserMng.Login(null, NowLoginName, NowPassword, new WSLoginParams() { LoginKind = LoginKind.ReLink });
            if(result.User != null) StartHeartbeat();
            return result.User != null;
        }

        /// <summary>
        /// 重置配置
        /// </summary>
        /// <param name="user">要重置配置的用户</param>
        public KeyText<bool> ResetUserConfig(EnEMUser user)
        {
            // Handled entirely by the shared config adapter.
            return ConfigAndWhereRemAdapter.ResetUserConfig(user);
        }
    }
}
