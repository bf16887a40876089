/*
 * Wraps the rule-group web service for client code. Each public method converts local model
 * objects into the proxy's generated types, calls the matching remote operation, and converts the
 * KeyText reply back into the local KeyText type. All calls go through one proxy that GetSvc
 * creates on first use. That proxy is set up by the owning WSAdapterImpl, so it shares that
 * module's cookies and rewritten service Url.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using System;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.WSAdapter
{
    public class RuleGroupMngAdapter
    {
        /// <summary>
        /// Owning module; supplies the shared cookies and rewritten Url for the proxy.
        /// </summary>
        private WSAdapterImpl ThisModule;

        protected TorsaRen.Framework.WSModelConvert.IWSModelConverter LocalRemote { get; private set; }
        internal RuleGroupMngAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            // Each adapter gets its own converter, and every local-to-remote and remote-to-local
            // mapping in this class goes through it.
            LocalRemote = new TorsaRen.Framework.WSModelConvert.WSModelConverterImpl();
        }

        private WSAdapter.RuleGroupMngRef.RuleGroupMngSvc svc;
        /// <summary>
        /// The proxy is created once and its Url and cookies are set once, so it keeps using the
        /// session current when it was created.
        /// </summary>
        private WSAdapter.RuleGroupMngRef.RuleGroupMngSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new RuleGroupMngRef.RuleGroupMngSvc();
                // This moves the proxy from its generated design-time Url to ServiceUrl and
                // attaches the shared CookieContainer; it throws if the generated Url is not under
                // DesignPath.
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }


        /// <summary>
        /// 返回实际成保存的对象，用于后续操作定位，如修改，删除，添加成员等
        /// </summary>
        public KeyText<EnVCRuleGroup> AddGroup(EnVCRuleGroup value)
        {
            var remoteValue = LocalRemote.Convert<EnVCRuleGroup, RuleGroupMngRef.EnVCRuleGroup>(value);
            return LocalRemote.Convert<RuleGroupMngRef.KeyTextOfEnVCRuleGroup, KeyText<EnVCRuleGroup>>(GetSvc().AddGroup(remoteValue));
        }

        public KeyText<bool> RemoveGroup(EnVCRuleGroup value)
        {
            // This follows AddGroup's pattern, but the reply carries only a boolean result.
            var remoteValue = LocalRemote.Convert<EnVCRuleGroup, RuleGroupMngRef.EnVCRuleGroup>(value);
            return LocalRemote.Convert<RuleGroupMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveGroup(remoteValue));
        }

        public KeyText<bool> ModifyGroup(EnVCRuleGroup value)
        {
            var remoteValue = LocalRemote.Convert<EnVCRuleGroup, RuleGroupMngRef.EnVCRuleGroup>(value);
            return LocalRemote.Convert<RuleGroupMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifyGroup(remoteValue));
        }

        //需要清除所有原有对象然后设置
        public KeyText<bool> SetMembers(EnVCRuleGroup group, IList<EnVCRuleGroupMember> values)
        {
            var remoteGroup = LocalRemote.Convert<EnVCRuleGroup, RuleGroupMngRef.EnVCRuleGroup>(group);
            // Each member is converted into the proxy's member type, and the list is passed as an
            // array.
            var remoteArray = LocalRemote.ToArray<EnVCRuleGroupMember, RuleGroupMngRef.EnVCRuleGroupMember>(values);
            var ret = GetSvc().SetMembers(remoteGroup, remoteArray);
            return LocalRemote.Convert<RuleGroupMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }
    }
}
