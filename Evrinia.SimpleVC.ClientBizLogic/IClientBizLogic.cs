using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.PubApp;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.BizCommon;
using Evrinia.SimpleVC.ClientBizLogic;

// 放在 Evrinia.SimpleVC：客户端 LoginFm 只引用 TorsaRen.Extend 与 Model，父命名空间不用 using 即可见
namespace Evrinia.SimpleVC {
    /// <summary>
    /// 客户端业务逻辑：会话、当前方案、基础数据、课务、规则与排课引擎
    /// </summary>
    public interface IClientBizLogic {
        /// <summary>
        /// 要送到界面的消息（WinFmApp 挂到 UI.ToSurfaceMessageHandler）
        /// </summary>
        event dlgToSurfaceMessage ToSurfaceMessage;

        string ServiceUrl { get; }
        /// <summary>
        /// 连不上服务器时 Key 为 null，Text 为原因
        /// </summary>
        KeyText<WSServerInfo> GetServiceInfo();
        /// <summary>
        /// 登录；User 为 null 表示失败，Message 为服务端的说明
        /// </summary>
        WSLoginResult Login(ClientAppInfo info, string loginId, string password);
        void Logout();
        KeyText<bool> ReLogin();
        /// <summary>
        /// 未登录时为 null
        /// </summary>
        LoginInfo LoginInfo { get; }
        IConfig GetUserConfig();
        IWhereRem GetUserWhereRem();
        KeyText<bool> ResetUserConfig();
        EnEMCustomer GetCustomerInfo();
        /// <summary>
        /// 修改单位与用户的名称；成功时 LoginInfo.User 随之改名
        /// </summary>
        KeyText<bool> AddUserInfoModifyRequest(EnEMCustomerInfoModifyRequest value);
        KeyText<bool> ModifyUserPassword(string oldValue, string newValue);

        IList<EnEMMessage> QueryMessage(WhereList where);
        KeyText<EnEMMessage> AddMessage(EnEMMessage value);
        KeyText<bool> ReceiveMessage(EnEMMessage value);
        KeyText<bool> RemoveMessage(EnEMMessage value);
        KeyText<bool> ModifyMessageContent(EnEMMessage value);
        IList<EnOnlineUser> ListOnlineUser();
        EnService GetService_View(long solutionId);
        EnService GetService_K12EM();
        void WriteVCSolutionBizLog(VcSolutionFnItemDef item, long solutionId, bool isSuccessful, string content);
        /// <summary>
        /// 规则等改动后通知各客户端模块刷新
        /// </summary>
        void SynchronizationClientModule();

        /// <summary>
        /// 当前方案，未打开时为 null
        /// </summary>
        EnVCSolution NowSolution { get; }
        KeyText<bool> OpenSolution(EnVCSolution solution);
        void CloseSolution();
        /// <summary>
        /// 当前方案的排课引擎，未打开方案时为 null
        /// </summary>
        IScheduleEngine ScheduleEngine { get; }

        SolutionMng SolutionMng { get; }
        BaseDataMng BaseDataMng { get; }
        LessonMng LessonMng { get; }
        RuleGroupMng RuleGroupMng { get; }
        RuleValueMng RuleValueMng { get; }
    }
}
