/*
 * Wraps a generated user-management web service client so that callers work only with local model
 * types. Most methods follow one pattern: convert any arguments from local models to the service's
 * generated types through an IWSModelConverter, call the service, and convert the reply back. The
 * service proxy is created on first use and then reused, with its address and cookies supplied by
 * the owning WSAdapterImpl, so all calls go through that one configured proxy. A successful
 * password change also updates the owning module's stored password. Business-log writes swallow
 * all failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Evrinia.SimpleVC.WSAdapter.UserMngRef;
using TorsaRen.Extend;
using TorsaRen.Framework.WSModelConvert;
namespace Evrinia.SimpleVC.WSAdapter
{
    public class UserMngAdapter
    {
        /// <summary>
        /// Owning module that configures the proxy and holds the current password; set once in the
        /// constructor, and GetSvc and ModifyUserPassword dereference it without a null check.
        /// </summary>
        private WSAdapterImpl ThisModule = null;

        /// <summary>
        /// Cached proxy; stays null until the first GetSvc call.
        /// </summary>
        private UserMngRef.UserMngSvc svc = null;

        /// <summary>
        /// Created once in the constructor and used for every model mapping, in both directions.
        /// </summary>
        protected IWSModelConverter LocalRemote { get; private set; }  

        internal UserMngAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            LocalRemote = new WSModelConverterImpl();
        }

        /// <summary>
        /// Builds and configures the proxy only when none is cached, so SetUriAndCookies runs once
        /// per adapter and every later call reuses the same instance.
        /// </summary>
        private UserMngRef.UserMngSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new UserMngRef.UserMngSvc();
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }

        public Evrinia.SimpleVC.Model.EnEMCustomer GetCustomerInfo()
        {
            UserMngRef.EnEMCustomer remoteReturnValue = GetSvc().GetCustomerInfo();
            return LocalRemote.Convert<UserMngRef.EnEMCustomer, Evrinia.SimpleVC.Model.EnEMCustomer>(remoteReturnValue);
        }

        /// <summary>
        /// Forwards to the service's ModifyUserInfo operation; the reply's Key/Text pair is
        /// converted into KeyText&lt;bool&gt;.
        /// </summary>
        public KeyText<bool> AddUserInfoModifyRequest(Evrinia.SimpleVC.Model.EnEMCustomerInfoModifyRequest value)
        {
            UserMngRef.EnEMCustomerInfoModifyRequest valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.EnEMCustomerInfoModifyRequest, UserMngRef.EnEMCustomerInfoModifyRequest>(value);
            UserMngRef.KeyTextOfBoolean remoteReturnValue = GetSvc().ModifyUserInfo(valueLocalRemote);
            return LocalRemote.Convert<UserMngRef.KeyTextOfBoolean, KeyText<bool>>(remoteReturnValue);
        }

        public KeyText<bool> ModifyUserPassword(Evrinia.SimpleVC.Model.EnEMUser user, string oldValue, string newValue)
        {
            // The service call receives only the old and new passwords; the user argument is not
            // part of the request.
            UserMngRef.KeyTextOfBoolean remoteReturnValue = GetSvc().ModifyUserPassword(oldValue, newValue);
            // Key of the converted reply is read as the success flag; when it is false,
            // NowPassword keeps its previous value.
            KeyText<bool> localReturnValue = LocalRemote.Convert<UserMngRef.KeyTextOfBoolean, KeyText<bool>>(remoteReturnValue);
            // ReLogin 用新口令
            if (localReturnValue.Key) ThisModule.NowPassword = newValue;
            return localReturnValue;
        }

        public void WriteVCSolutionBizLog(int userEventId, long solutionId, bool isSuccessfulEvent, string eventContent)
        {
            // Any exception, including one from creating the proxy in GetSvc, is discarded, so a
            // logging failure never reaches the caller and the caller cannot tell whether the
            // entry was written.
            try
            {
                GetSvc().WriteVCSolutionBizLog(userEventId, solutionId, isSuccessfulEvent, eventContent);
            }
            catch { }
        }

        internal Evrinia.SimpleVC.Model.WSServerInfo GetServiceInfo()
        {
            UserMngRef.WSServerInfo remoteReturnValue = GetSvc().GetServiceInfo();
            return LocalRemote.Convert<UserMngRef.WSServerInfo, Evrinia.SimpleVC.Model.WSServerInfo>(remoteReturnValue);
        }

        public Evrinia.SimpleVC.Model.WSCustomerRegResult RegisterNewCustomer(Evrinia.SimpleVC.Model.WSCustomerRegEntity value, Evrinia.SimpleVC.Model.WSLoginParams loginParams)
        {
            // Both conversions run before GetSvc, so an error in either conversion means no proxy
            // is created and no request is sent.
            UserMngRef.WSLoginParams loginParamsLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.WSLoginParams, UserMngRef.WSLoginParams>(loginParams);
            UserMngRef.WSCustomerRegEntity valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.WSCustomerRegEntity, UserMngRef.WSCustomerRegEntity>(value);
            UserMngRef.WSCustomerRegResult remoteReturnValue = GetSvc().RegisterNewCustomer(valueLocalRemote, loginParamsLocalRemote);
            return LocalRemote.Convert<UserMngRef.WSCustomerRegResult, Evrinia.SimpleVC.Model.WSCustomerRegResult>(remoteReturnValue);
        }

        internal Evrinia.SimpleVC.Model.WSLoginResult Login(string customerName, string loginId, string password, Evrinia.SimpleVC.Model.WSLoginParams loginParams)
        {
            // Credentials go to the service as plain strings; only the login parameters need
            // conversion.
            UserMngRef.WSLoginParams loginParamsLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.WSLoginParams, UserMngRef.WSLoginParams>(loginParams);
            UserMngRef.WSLoginResult remoteReturnValue = GetSvc().Login(customerName, loginId, password, loginParamsLocalRemote);
            return LocalRemote.Convert<UserMngRef.WSLoginResult, Evrinia.SimpleVC.Model.WSLoginResult>(remoteReturnValue);
        }

        internal void Logout()
        {
            // Nothing is converted or returned, and the cached proxy is kept, so later calls keep
            // using the same instance.
            GetSvc().Logout();
        }

        public Evrinia.SimpleVC.Model.EnService GetService_K12EM()
        {
            UserMngRef.EnService remoteReturnValue = GetSvc().GetService_K12EM();
            return LocalRemote.Convert<UserMngRef.EnService, Evrinia.SimpleVC.Model.EnService>(remoteReturnValue);
        }

        public IList<Evrinia.SimpleVC.Model.EnOnlineUser> ListOnlineUser()
        {
            UserMngRef.EnOnlineUser[] remoteReturnValue = GetSvc().ListOnlineUser();
            // The returned array is mapped element by element into a list of local models.
            return LocalRemote.ToList<UserMngRef.EnOnlineUser, Evrinia.SimpleVC.Model.EnOnlineUser>(remoteReturnValue);
        }

        public KeyText<Evrinia.SimpleVC.Model.EnEMMessage> AddMessage(Evrinia.SimpleVC.Model.EnEMMessage value)
        {
            UserMngRef.EnEMMessage valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.EnEMMessage, UserMngRef.EnEMMessage>(value);
            UserMngRef.KeyTextOfEnEMMessage remoteReturnValue = GetSvc().AddMessage(valueLocalRemote);
            return LocalRemote.Convert<UserMngRef.KeyTextOfEnEMMessage, KeyText<Evrinia.SimpleVC.Model.EnEMMessage>>(remoteReturnValue);
        }

        public KeyText<bool> RemoveMessage(Evrinia.SimpleVC.Model.EnEMMessage value)
        {
            UserMngRef.EnEMMessage valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.EnEMMessage, UserMngRef.EnEMMessage>(value);
            UserMngRef.KeyTextOfBoolean remoteReturnValue = GetSvc().RemoveMessage(valueLocalRemote);
            return LocalRemote.Convert<UserMngRef.KeyTextOfBoolean, KeyText<bool>>(remoteReturnValue);
        }

        public KeyText<bool> ModifyMessageContent(Evrinia.SimpleVC.Model.EnEMMessage value)
        {
            UserMngRef.EnEMMessage valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.EnEMMessage, UserMngRef.EnEMMessage>(value);
            UserMngRef.KeyTextOfBoolean remoteReturnValue = GetSvc().ModifyMessageContent(valueLocalRemote);
            return LocalRemote.Convert<UserMngRef.KeyTextOfBoolean, KeyText<bool>>(remoteReturnValue);
        }

        public KeyText<bool> ReceiveMessage(Evrinia.SimpleVC.Model.EnEMMessage value)
        {
            UserMngRef.EnEMMessage valueLocalRemote = LocalRemote.Convert<Evrinia.SimpleVC.Model.EnEMMessage, UserMngRef.EnEMMessage>(value);
            UserMngRef.KeyTextOfBoolean remoteReturnValue = GetSvc().ReceiveMessage(valueLocalRemote);
            return LocalRemote.Convert<UserMngRef.KeyTextOfBoolean, KeyText<bool>>(remoteReturnValue);
        }

        public IList<Evrinia.SimpleVC.Model.EnEMMessage> QueryMessage(TorsaRen.Framework.Criterion.WhereList where)
        {
            // The criteria are serialized to a single string by WhereListApply.ListToString and
            // sent as one parameter, so the local WhereList never crosses the service boundary.
            string whereString = TorsaRen.Framework.Criterion.WhereListApply.ListToString(where);
            UserMngRef.EnEMMessage[] remoteReturnValue = GetSvc().QueryMessage(whereString);
            return LocalRemote.ToList<UserMngRef.EnEMMessage, Evrinia.SimpleVC.Model.EnEMMessage>(remoteReturnValue);
        }

    }
}
