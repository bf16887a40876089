// Stand-in for the SimpleVC server's DataPacketSvc.asmx: a solution's data and a user's config as ExGZip packets.
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class DataPacketSvc : SvcBase {
        [WebMethod(EnableSession = true)]
        public byte[] GetConfigListStream(string userId) {
            CheckLogin();
            return Read(() => ExGZip.SerializerObject(Store.Configs.Where(x => x.UserId == userId).ToList()));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetWhereRemListStream(string userId) {
            CheckLogin();
            return Read(() => ExGZip.SerializerObject(Store.WhereRems.Where(x => x.UserId == userId).ToList()));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetBaseDataStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(Sln(solutionId).BaseData));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetRuleGroupDataStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(Sln(solutionId).RuleGroup));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetLessonDataStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(Sln(solutionId).Lesson));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetLessonActListStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(Sln(solutionId).Acts));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetRuleValueDataStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(Sln(solutionId).RuleValue));
        }

        [WebMethod(EnableSession = true)]
        public byte[] GetSolutionDataStream(long solutionId) {
            return Read(() => ExGZip.SerializerObject(new DataContainerSln { Solution = Sln(solutionId).Solution }));
        }
    }
}
