/*
 * Adapts the config and saved-condition provider interfaces to a remote web service. Each call
 * turns local model objects into the service proxy's types with an IWSModelConverter, calls the
 * proxy, and turns the reply back into local types. The proxy is created on first use and then
 * reused for the adapter's lifetime, and the owning WSAdapterImpl sets its address and cookies.
 * GetConfig and GetWhereRem return ConfigImpl and WhereRemImpl objects bound to this adapter and
 * one user id. Cloning, clearing and counting are not handled here; those calls throw an exception
 * carrying WSAdapterImpl.OnlyServerInfo.
 */
namespace Evrinia.SimpleVC.WSAdapter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using System.Collections;
    using System.Web;
    using System.Web.Configuration;
    using System.Security.Permissions;
    using System.Messaging;
    using System.Data.SqlTypes;
    using System.Data.Sql;

    using TorsaRen.Extend;
    using TorsaRen.Framework.Config;
    using TorsaRen.Framework.Criterion;
    using TorsaRen.Framework.WSModelConvert;

    using Evrinia.SimpleVC.Model;

    internal class ConfigAndWhereRemAdapter : IConfigProvider, IWhereRemProvider
    {
        /// <summary>
        /// Owning module; GetSvc uses it to set the proxy's address and cookies.
        /// </summary>
        private WSAdapterImpl ThisModule;

        /// <summary>
        /// Cached proxy; it is null until the first GetSvc call and reused afterwards.
        /// </summary>
        private Evrinia.SimpleVC.WSAdapter.ConfigAndWhereRemRef.ConfigAndWhereRemSvc svc;

        protected IWSModelConverter LocalRemote { get; private set; }

        internal ConfigAndWhereRemAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            LocalRemote = new WSModelConverterImpl();
        }

        /// <summary>
        /// Creates the proxy lazily and calls SetUriAndCookies before the first return, so every
        /// service call below goes through a configured proxy.
        /// </summary>
        private Evrinia.SimpleVC.WSAdapter.ConfigAndWhereRemRef.ConfigAndWhereRemSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new Evrinia.SimpleVC.WSAdapter.ConfigAndWhereRemRef.ConfigAndWhereRemSvc();
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }

        #region IConfigProvider,IWhereRemProvider
        public string ReadString(string userId, string section, string key, string defValue)
        {
            // The value read comes from the service; a key not stored there gives defValue.
            return this.GetSvc().ConfigReadString(userId, section, key) ?? defValue;
        }
        public string LoadString(string userId, string section, string key, string defValue, string remark)
        {
            // A key not stored on the service gets defValue, which is stored there too.
            string value = this.GetSvc().ConfigReadString(userId, section, key);
            // The assignment inside the argument list sets value to defValue before WriteString
            // runs, so the default is both stored and returned. WriteString's bool result is
            // ignored, so a failed write still returns defValue.
            if (value == null)
                this.WriteString(userId, section, key, value = defValue, remark);
            return value;
        }
        /// <summary>
        /// The remark argument is not passed to the service; only user, section, key and value are
        /// sent.
        /// </summary>
        public bool WriteString(string userId, string section, string key, string value, string remark)
        {
            return this.GetSvc().ConfigWriteString(userId, section, key, value);
        }
        public KeyText<bool> Save(string userId, WhereRemItem value)
        {
            // The item is first turned into its entity with ToEntity and then converted to the
            // proxy type. UserId is set after conversion, so the userId argument replaces whatever
            // user the item carried.
            var remoteValue = this.LocalRemote.Convert<EnWhereRemItem, WSAdapter.ConfigAndWhereRemRef.EnWhereRemItem>(value.ToEntity());
            remoteValue.UserId = userId;
            var ret = this.GetSvc().SaveWhereRem(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.ConfigAndWhereRemRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// Nothing is returned, so the caller gets no success flag; a failure shows up only as an
        /// exception from the proxy.
        /// </summary>
        public void Delete(string userId, string key, string name)
        {
            this.GetSvc().DeleteWhereRem(userId, key, name);
        }

        public KeyText<bool> SetDefault(string userId, string key, string name)
        {
            var ret = this.GetSvc().SetDefaultWhereRem(userId, key, name);
            return this.LocalRemote.Convert<WSAdapter.ConfigAndWhereRemRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }
        #endregion

        #region IConfigProvider
        public IConfig GetConfig(string userId)
        {
            return new ConfigImpl(this, userId);
        }
        #endregion

        #region IWhereRemProvider
        public IWhereRem GetWhereRem(string userId)
        {
            return new WhereRemImpl(this, userId);
        }
        #endregion

        #region 配置 转移到此
        public IList<ConfigItem> ListConfigItems(string userId)
        {
            var remoteValue = this.GetSvc().ListConfigItems(userId);
            return this.LocalRemote.ToList<ConfigAndWhereRemRef.ConfigItem, ConfigItem>(remoteValue);
        }
        #endregion

        #region 交换中心 转移到此
        /// <summary>
        /// Each converted entity is wrapped in a new WhereRemItem. This overload lists all of a
        /// user's items; the one below limits them to one key.
        /// </summary>
        public IList<WhereRemItem> ListWhereRemItems(string userId)
        {
            var remoteValue = this.GetSvc().ListWhereRemItems_User(userId);
            var ret = new List<WhereRemItem>();
            foreach (var item in this.LocalRemote.ToList<ConfigAndWhereRemRef.EnWhereRemItem, EnWhereRemItem>(remoteValue))
            {
                ret.Add(new WhereRemItem(item));
            }
            return ret;
        }

        public IList<WhereRemItem> ListWhereRemItems(string userId, string key)
        {
            var remoteValue = this.GetSvc().ListWhereRemItems_UserKey(userId, key);
            var ret = new List<WhereRemItem>();
            foreach (var item in this.LocalRemote.ToList<ConfigAndWhereRemRef.EnWhereRemItem, EnWhereRemItem>(remoteValue))
            {
                ret.Add(new WhereRemItem(item));
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// This and the next three members throw instead of calling the service, so callers of this
        /// adapter must not rely on them.
        /// </summary>
        public bool CloneConfig(string sourceUserId, string targetUserId)
        {
            throw new Exception(WSAdapterImpl.OnlyServerInfo);
        }

        public void ClearWhereRem(string userId)
        {
            throw new Exception(WSAdapterImpl.OnlyServerInfo);
        }

        public void ClearConfig(string userId)
        {
            throw new Exception(WSAdapterImpl.OnlyServerInfo);
        }

        public int GetItemsCount(string userId)
        {
            throw new Exception(WSAdapterImpl.OnlyServerInfo);
        }

        /// <summary>
        /// 重置用户配置
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public KeyText<bool> ResetUserConfig(EnEMUser user)
        {
            // Only the user's AutoId is sent; the rest of the EnEMUser object is not used.
            var ret = this.GetSvc().ResetUserConfig(user.AutoId);
            return this.LocalRemote.Convert<WSAdapter.ConfigAndWhereRemRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }
    }
}
