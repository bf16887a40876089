// Stand-in for the SimpleVC server's SimpleVC4SlnPublishSvc.asmx: the data of a solution published to the web.
using System.Web;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    [WebService(Namespace = "http://tempuri.org/")]
    public class SimpleVC4SlnPublishSvc : SvcBase {
        /// <summary>
        /// 已发布方案的预览地址：本服务取发布数据的页面
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnService GetService_View(long solutionId) {
            lock (Store.Lock) {
                SlnData s;
                if (!Store.Solutions.TryGetValue(solutionId, out s) || s.CustomerId != NowUser.CustomerId)
                    return new EnService { ErrorInfo = "排课方案Id无效" };
                if (!s.IsPublished) return new EnService { ErrorInfo = "排课方案未发布" };
                string url = HttpContext.Current.Request.Url.GetLeftPart(System.UriPartial.Path);
                return new EnService { IsEnabled = true, Url = url + "?op=GetSolutionDataStream_Publish" };
            }
        }

        /// <summary>
        /// 已发布方案的数据（ExGZip 序列化的 DataContainerSln_Publish），缓存到 isRefreshBuf 或方案清理
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyValue<VcWebPublishResultKind, byte[]> GetSolutionDataStream_Publish(long solutionId, string publishKey, string tempKey, bool isRefreshBuf) {
            lock (Store.Lock) {
                SlnData s;
                if (!Store.Solutions.TryGetValue(solutionId, out s)) return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.SolutionIdIsDisable, null);
                if (!s.IsPublished) return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.SolutionIsInternal, null);
                if (s.PublishBuf == null || isRefreshBuf)
                    s.PublishBuf = ExGZip.SerializerObject(new DataContainerSln_Publish { Solution = s.Solution, BaseData = s.BaseData, Lesson = s.Lesson, LessonActList = s.Acts });
                return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.IsEnabled, s.PublishBuf);
            }
        }
    }
}
