/*
 * Downloads bulk data for a user or for a solution from the data-packet web service as byte
 * arrays, restores each object with ExGZip.DeserializeObject, and casts it to the expected
 * container or list type. A lazily created, cached service proxy configured by the owning
 * WSAdapterImpl serves every call. Each method returns null when the service sends no bytes, and
 * the "as" casts also yield null when the restored object has a different type. Only the where-rem
 * list is rebuilt into new wrapper objects; every other method returns the deserialized object
 * directly.
 */
using System.Collections.Generic;

using TorsaRen.Framework.WSModelConvert;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;

using Evrinia.SimpleVC.WSAdapter.DataPacketRef;
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.WSAdapter {
    ///<summary>
    ///数据传输接口
    ///</summary>
    public class DataPacketAdapter {
        private WSAdapterImpl ThisModule;
        /// <summary>
        /// Proxy cache; it stays null until GetSvc first builds and configures it.
        /// </summary>
        private DataPacketSvc svc = null;

        protected IWSModelConverter LocalRemote { get; private set; }

        internal DataPacketAdapter(WSAdapterImpl thisModule) {
            ThisModule = thisModule;
            LocalRemote = new WSModelConverterImpl();
        }

        /// <summary>
        /// Builds the proxy on first use and applies the module's endpoint and cookies once, so
        /// later calls reuse that setup.
        /// </summary>
        private DataPacketSvc GetSvc() {
            if (svc == null) {
                svc = new DataPacketSvc();
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }

        ///<summary>
        ///获取本地配置列表
        ///</summary>
        public IList<ConfigItem> ListConfigItems(string userId) {
            // The user id is passed to the service unchanged to select which user's configuration
            // list is returned.
            byte[] bytes = GetSvc().GetConfigListStream(userId);
            if (bytes == null) return null;
            // The "as" cast gives null instead of throwing when the restored object is not an
            // IList<ConfigItem>.
            return (ExGZip.DeserializeObject(bytes) as IList<ConfigItem>);
        }

        ///<summary>
        ///获取自定义查询列表
        ///</summary>
        public IList<WhereRemItem> ListWhereRemItems(string userId) {
            byte[] bytes = GetSvc().GetWhereRemListStream(userId);
            if (bytes == null) return null;
            List<WhereRemItem> ret = new List<WhereRemItem>();
            // Each restored EnWhereRemItem is wrapped in a new WhereRemItem, in the same order, so
            // callers get a fresh list of wrappers instead of the raw entities.
            foreach (EnWhereRemItem entity in (ExGZip.DeserializeObject(bytes) as IList<EnWhereRemItem>))
                ret.Add(new WhereRemItem(entity));
            return ret;
        }

        ///<summary>
        ///获取一个底层数据集合
        ///</summary>
        public DataContainerBaseData GetBaseDataCtn(EnVCSolution solution) {
            // Only the solution's AutoId is sent to the service; the solution argument itself must
            // not be null.
            byte[] bytes = GetSvc().GetBaseDataStream(solution.AutoId);
            if (bytes == null) return null;
            return (ExGZip.DeserializeObject(bytes) as DataContainerBaseData);
        }

        ///<summary>
        ///获取规则值组合集合
        ///</summary>
        public DataContainerRuleGroup GetRuleGroupDatam(EnVCSolution solution) {
            // Uses the same AutoId request, null check and cast pattern as GetBaseDataCtn, here
            // for rule-group data.
            byte[] bytes = GetSvc().GetRuleGroupDataStream(solution.AutoId);
            if (bytes == null) return null;
            return (ExGZip.DeserializeObject(bytes) as DataContainerRuleGroup);
        }

        ///<summary>
        ///获取课程的详细信息
        ///</summary>
        public DataContainerLesson GetLessonData(EnVCSolution solution) {
            byte[] bytes = GetSvc().GetLessonDataStream(solution.AutoId);
            if (bytes == null) return null;
            return (ExGZip.DeserializeObject(bytes) as DataContainerLesson);
        }

        ///<summary>
        ///获取课程环节
        ///</summary>
        public IList<EnVCLessonAct> ListLessonActs(EnVCSolution solution) {
            byte[] bytes = GetSvc().GetLessonActListStream(solution.AutoId);
            if (bytes == null) return null;
            // Returns the restored list directly, without wrapping its items; a type mismatch
            // gives null.
            return (ExGZip.DeserializeObject(bytes) as IList<EnVCLessonAct>);
        }

        ///<summary>
        ///获取规则值集合
        ///</summary>
        public DataContainerRuleValue GetRuleValueData(EnVCSolution solution) {
            byte[] bytes = GetSvc().GetRuleValueDataStream(solution.AutoId);
            if (bytes == null) return null;
            return (ExGZip.DeserializeObject(bytes) as DataContainerRuleValue);
        }

        ///<summary>
        ///获取解决方案数据
        ///</summary>
        public DataContainerSln GetSolutionData(EnVCSolution solution) {
            // Requests the solution's own data stream by AutoId; a null reply or a mismatched type
            // gives null.
            byte[] bytes = GetSvc().GetSolutionDataStream(solution.AutoId);
            if (bytes == null) return null;
            return (ExGZip.DeserializeObject(bytes) as DataContainerSln);
        }
    }
}
