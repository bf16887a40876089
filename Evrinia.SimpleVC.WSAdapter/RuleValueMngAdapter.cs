/*
 * Saves an entity's rule values for a solution through the rule-value SOAP service. The values are
 * copied into a list, GZip-serialized into a byte buffer and sent with the solution id and entity
 * key. The service's boolean-and-text reply is converted into the local KeyText<bool>.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.WSAdapter
{
    /// <summary>
    /// 规则值管理适配：规则值随DataPacket.GetRuleValueData一并下载，经RuleValueMngSvc保存
    /// </summary>
    public class RuleValueMngAdapter
    {
        private WSAdapterImpl ThisModule;

        protected TorsaRen.Framework.WSModelConvert.IWSModelConverter LocalRemote { get; private set; }
        internal RuleValueMngAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            LocalRemote = new TorsaRen.Framework.WSModelConvert.WSModelConverterImpl();
        }

        private WSAdapter.RuleValueMngRef.RuleValueMngSvc svc;
        private WSAdapter.RuleValueMngRef.RuleValueMngSvc GetSvc()
        {
            // The proxy is built on first use and then reused, so SetUriAndCookies runs only once
            // per adapter.
            if (svc == null)
            {
                svc = new RuleValueMngRef.RuleValueMngSvc();
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }

        /// <summary>
        /// 保存实体在方案中的规则值（替换原有的），GZip压缩传输
        /// </summary>
        /// <param name="entityKey">DataContainerRuleValue.EntityRuleDict的键：实体类型名.AutoId</param>
        public KeyText<bool> SetEntityRule(EnVCSolution solution, string entityKey, IList<VcTimeValue<AbsRule>> values)
        {
            // The list copy is what gets serialized, and the resulting bytes travel as
            // base64Binary.
            var buff = ExGZip.SerializerObject(SGLinq.ToList(values));
            var ret = GetSvc().SetEntityRule_GZip(solution.AutoId, entityKey, buff);
            // Maps the proxy's KeyTextOfBoolean onto the model's KeyText<bool>.
            return LocalRemote.Convert<RuleValueMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }
    }
}
