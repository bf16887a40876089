// Stand-in for the SimpleVC server's RuleValueMngSvc.asmx: keeps a solution's rule values (returned by DataPacketSvc.GetRuleValueDataStream).
using System.Collections.Generic;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    [WebService(Namespace = "http://tempuri.org/")]
    public class RuleValueMngSvc : SvcBase {
        /// <summary>
        /// 以 buff（ExGZip 序列化的 List&lt;VcTimeValue&lt;AbsRule&gt;&gt;）替换实体的规则值，空列表时删除
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SetEntityRule_GZip(long solutionId, string entityKey, byte[] buff) {
            return Do(() => {
                var values = (IList<VcTimeValue<AbsRule>>)ExGZip.DeserializeObject(buff);
                var dict = Sln(solutionId).RuleValue.EntityRuleDict;
                if (values.Count == 0) dict.Remove(entityKey);
                else dict[entityKey] = values;
                return Ok();
            });
        }
    }
}
