/*
 * Client-side business logic that talks to the server through a web-service adapter built from the
 * service URL, and owns five managers that get this instance as their owner. Several session calls
 * catch adapter exceptions and hand the message back in a KeyText or login result instead of
 * throwing. OpenSolution downloads every data packet first and changes local state only when all
 * of them arrived; it then loads the managers, builds the schedule engine and merges lesson acts
 * into it. State changes reach the UI through the ToSurfaceMessage event via Raise. Methods that
 * read LoginInfo.User need a successful login first.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.PubApp;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;
using Evrinia.SimpleVC.BizCommon;
using Evrinia.SimpleVC.ClientBizLogic.ClientData;
using Evrinia.SimpleVC.ClientBizLogic.ScheduleEngine;

namespace Evrinia.SimpleVC.ClientBizLogic {
    /// <summary>
    /// 送到界面的消息
    /// </summary>
    public delegate void dlgToSurfaceMessage(object sender, Message_ToSurface message, object data);

    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo {
        /// <summary>
        /// Set only by Login, from the user the server returned.
        /// </summary>
        public EnEMUser User { get; internal set; }
    }

    /// <summary>
    /// 课表焦点活动改变时的数据（ReferenceActChanged）
    /// </summary>
    public class ActChangedData {
        public EnVCLessonActEgn Act { get; set; }
        public VcTime CellTime { get; set; }
        /// <summary>
        /// 活动所在课表的实体
        /// </summary>
        public ISlnEntity ScheduleEntity { get; set; }

        /// <summary>
        /// Shallow copy: reference-typed properties such as Act and ScheduleEntity are shared with
        /// the original, not duplicated.
        /// </summary>
        public ActChangedData Clone() {
            return (ActChangedData)MemberwiseClone();
        }
    }

    /// <summary>
    /// 客户端业务逻辑：经 WSAdapterImpl 与服务端交互，保存当前方案的本地数据
    /// </summary>
    public class ClientBizLogicImpl : IClientBizLogic {
        /// <summary>
        /// The managers only keep this owner here; they reach the adapter, NowSolution and the
        /// engine through it when their methods run.
        /// </summary>
        public ClientBizLogicImpl(string serviceUrl) {
            Adapter = new WSAdapterImpl(serviceUrl);
            SolutionMng = new SolutionMng(this);
            BaseDataMng = new BaseDataMng(this);
            LessonMng = new LessonMng(this);
            RuleGroupMng = new RuleGroupMng(this);
            RuleValueMng = new RuleValueMng(this);
        }

        public WSAdapterImpl Adapter { get; private set; }
        public event dlgToSurfaceMessage ToSurfaceMessage;

        /// <summary>
        /// The handler is copied to a local before the null check, so a handler removed in between
        /// does not cause a null call. With no subscribers the message is dropped.
        /// </summary>
        internal void Raise(Message_ToSurface message, object data = null) {
            var handler = ToSurfaceMessage;
            if (handler != null) handler(this, message, data);
        }

        #region 会话
        public string ServiceUrl {
            get { return Adapter.ServiceUrl; }
        }

        public KeyText<WSServerInfo> GetServiceInfo() {
            try {
                var info = Adapter.GetServiceInfo();
                return new KeyText<WSServerInfo>(info, info == null ? "服务端没有返回信息" : null);
            } catch (Exception ex) {
                return new KeyText<WSServerInfo>(null, ex.Message);
            }
        }

        public LoginInfo LoginInfo { get; private set; }

        /// <summary>
        /// 以本地安装方式登录（WSLoginParams 不带版本，info 不送服务端）
        /// </summary>
        public WSLoginResult Login(ClientAppInfo info, string loginId, string password) {
            WSLoginResult result;
            try {
                result = Adapter.Login(loginId, password, new WSLoginParams() { LoginKind = LoginKind.WinApp });
            } catch (Exception ex) {
                // On an exception LoginInfo is left as it was, so an earlier login stays in
                // effect.
                return new WSLoginResult() { Message = new WSLoginMessage() { Content = ex.Message } };
            }
            // A login the server refused (User null) clears any earlier LoginInfo.
            LoginInfo = result.User == null ? null : new LoginInfo() { User = result.User };
            return result;
        }

        public void Logout() {
            // Cleared before the remote call, so the client counts as logged out even when the
            // adapter throws.
            LoginInfo = null;
            try {
                Adapter.Logout();
            } catch {
                //服务器不在时也算注销
            }
        }

        public KeyText<bool> ReLogin() {
            try {
                bool ok = Adapter.ReLogin();
                return new KeyText<bool>(ok, ok ? null : "服务器拒绝了重新登录");
            } catch (Exception ex) {
                return new KeyText<bool>(false, ex.Message);
            }
        }

        public IConfig GetUserConfig() {
            // Config is keyed by the user's AutoId as a string, e.g. AutoId 42 gives "42";
            // LoginInfo must be set.
            return Adapter.ConfigProvider.GetConfig(LoginInfo.User.AutoId.ToString());
        }

        public IWhereRem GetUserWhereRem() {
            return Adapter.WhereRemProvider.GetWhereRem(LoginInfo.User.AutoId.ToString());
        }

        public KeyText<bool> ResetUserConfig() {
            try {
                return Adapter.ResetUserConfig(LoginInfo.User);
            } catch (Exception ex) {
                return new KeyText<bool>(false, ex.Message);
            }
        }

        public EnEMCustomer GetCustomerInfo() {
            return Adapter.UserMng.GetCustomerInfo();
        }

        public KeyText<bool> AddUserInfoModifyRequest(EnEMCustomerInfoModifyRequest value) {
            var kt = Adapter.UserMng.AddUserInfoModifyRequest(value);
            // The local user's names change only when the server accepted the request, so
            // LoginInfo matches what was stored.
            if (kt.Key) {
                LoginInfo.User.CustomerName = value.CustomerName;
                LoginInfo.User.EmployeeName = value.EmployeeName;
            }
            return kt;
        }

        public KeyText<bool> ModifyUserPassword(string oldValue, string newValue) {
            return Adapter.UserMng.ModifyUserPassword(LoginInfo.User, oldValue, newValue);
        }
        #endregion

        #region 消息与服务
        public IList<EnEMMessage> QueryMessage(WhereList where) {
            return Adapter.UserMng.QueryMessage(where);
        }

        public KeyText<EnEMMessage> AddMessage(EnEMMessage value) {
            return Adapter.UserMng.AddMessage(value);
        }

        public KeyText<bool> ReceiveMessage(EnEMMessage value) {
            return Adapter.UserMng.ReceiveMessage(value);
        }

        public KeyText<bool> RemoveMessage(EnEMMessage value) {
            return Adapter.UserMng.RemoveMessage(value);
        }

        public KeyText<bool> ModifyMessageContent(EnEMMessage value) {
            return Adapter.UserMng.ModifyMessageContent(value);
        }

        public IList<EnOnlineUser> ListOnlineUser() {
            return Adapter.UserMng.ListOnlineUser();
        }

        public EnService GetService_View(long solutionId) {
            return Adapter.SlnPublish.GetService_View(solutionId);
        }

        public EnService GetService_K12EM() {
            return Adapter.UserMng.GetService_K12EM();
        }

        public void WriteVCSolutionBizLog(VcSolutionFnItemDef item, long solutionId, bool isSuccessful, string content) {
            // For example GradeLesson_数据导出 is sent as 3105.
            Adapter.UserMng.WriteVCSolutionBizLog((int)item, solutionId, isSuccessful, content);
        }

        /// <summary>
        /// 从服务端重读当前方案的基础数据与课务（本地未保存的课表改动保留）并通知界面
        /// </summary>
        public void SynchronizationClientModule() {
            // With no open solution nothing is reloaded or raised.
            if (NowSolution == null) return;
            var baseData = Adapter.DataPacket.GetBaseDataCtn(NowSolution);
            // If the server returns no base data the old provider stays, but lessons are still
            // reloaded. An exception from LessonMng.Reload stops the method before BaseDataChanged
            // is raised.
            if (baseData != null) BaseDataMng.BaseDataProvider = new BaseDataProvider(baseData);
            LessonMng.Reload();
            Raise(Message_ToSurface.BaseDataChanged);
        }
        #endregion

        #region 当前方案
        public EnVCSolution NowSolution { get; private set; }

        /// <summary>
        /// Null until OpenSolution and after CloseSolution. Exposed publicly as IScheduleEngine and
        /// internally as the concrete type, which the managers use.
        /// </summary>
        private ScheduleEngineImpl engine;
        public IScheduleEngine ScheduleEngine {
            get { return engine; }
        }
        internal ScheduleEngineImpl Engine {
            get { return engine; }
        }

        /// <summary>
        /// 下载方案的数据包并建立排课引擎
        /// </summary>
        public KeyText<bool> OpenSolution(EnVCSolution solution) {
            DataContainerBaseData baseData;
            DataContainerRuleGroup ruleGroup;
            DataContainerRuleValue ruleValue;
            DataContainerLesson lesson;
            IList<EnVCLessonAct> acts;
            // Every download is inside one try, so a failure returns before any field is touched
            // and the previously open solution stays in place.
            try {
                baseData = Adapter.DataPacket.GetBaseDataCtn(solution);
                ruleGroup = Adapter.DataPacket.GetRuleGroupDatam(solution);
                ruleValue = Adapter.DataPacket.GetRuleValueData(solution);
                lesson = Adapter.DataPacket.GetLessonData(solution);
                acts = Adapter.DataPacket.ListLessonActs(solution);
            } catch (Exception ex) {
                return new KeyText<bool>(false, ex.Message);
            }
            if (baseData == null || ruleGroup == null || ruleValue == null || lesson == null || acts == null)
                return new KeyText<bool>(false, "方案数据读取失败：" + solution.Name);
            // Order matters: base data and rules are loaded before the engine is built, and the
            // engine must exist before LessonMng.Load, because Load calls Engine.Merge. Building
            // it later would merge acts into the old or a null engine.
            NowSolution = solution;
            BaseDataMng.BaseDataProvider = new BaseDataProvider(baseData);
            RuleGroupMng.Load(ruleGroup);
            RuleValueMng.Load(ruleValue);
            engine = new ScheduleEngineImpl(this);
            LessonMng.Load(lesson, acts);
            Raise(Message_ToSurface.NowSolutionChanged);
            return new KeyText<bool>(true);
        }

        public void CloseSolution() {
            // Rule groups and rule values are not cleared here; the next OpenSolution replaces
            // them.
            NowSolution = null;
            engine = null;
            BaseDataMng.BaseDataProvider = null;
            LessonMng.LessonProvider = null;
            Raise(Message_ToSurface.NowSolutionChanged);
        }
        #endregion

        public SolutionMng SolutionMng { get; private set; }
        public BaseDataMng BaseDataMng { get; private set; }
        public LessonMng LessonMng { get; private set; }
        public RuleGroupMng RuleGroupMng { get; private set; }
        public RuleValueMng RuleValueMng { get; private set; }
    }
}
