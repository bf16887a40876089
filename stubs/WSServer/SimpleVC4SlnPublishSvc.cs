// Stand-in for the SimpleVC server's SimpleVC4SlnPublishSvc.asmx: the data of a solution published to the web, and the
// page that shows its timetable (served by the WSServer host at ViewPath).
using System;
using System.Text;
using System.Web;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class SimpleVC4SlnPublishSvc : SvcBase {
        /// <summary>
        /// 已发布方案的课表页面的路径（参数 solutionId）
        /// </summary>
        internal const string ViewPath = "/SlnView.htm";

        /// <summary>
        /// 已发布方案的预览地址：本服务器上该方案的课表页面
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnService GetService_View(long solutionId) {
            lock (Store.Lock) {
                SlnData s;
                if (!Store.Solutions.TryGetValue(solutionId, out s) || s.CustomerId != NowUser.CustomerId)
                    return new EnService { ErrorInfo = "排课方案Id无效" };
                if (!s.Solution.IsWebPublished) return new EnService { ErrorInfo = "排课方案未发布" };
                string url = HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
                return new EnService { IsEnabled = true, Url = url + ViewPath + "?solutionId=" + solutionId };
            }
        }

        /// <summary>
        /// 已发布方案的数据（ExGZip 序列化的 DataContainerSln_Publish），缓存到 isRefreshBuf 或方案数据改动、方案清理
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyValue<VcWebPublishResultKind, byte[]> GetSolutionDataStream_Publish(long solutionId, string publishKey, string tempKey, bool isRefreshBuf) {
            lock (Store.Lock) {
                SlnData s;
                if (!Store.Solutions.TryGetValue(solutionId, out s)) return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.SolutionIdIsDisable, null);
                if (!s.Solution.IsWebPublished) return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.SolutionIsInternal, null);
                if (s.PublishBuf == null || isRefreshBuf)
                    s.PublishBuf = ExGZip.SerializerObject(new DataContainerSln_Publish { Solution = s.Solution, BaseData = s.BaseData, Lesson = s.Lesson, LessonActList = s.Acts });
                return new KeyValue<VcWebPublishResultKind, byte[]>(VcWebPublishResultKind.IsEnabled, s.PublishBuf);
            }
        }

        /// <summary>
        /// 已发布方案的总课表页面（取自发布数据）：每个班级一行，每个课时一列，格子为科目与教师
        /// </summary>
        internal static string ViewPage(long solutionId) {
            var r = new SimpleVC4SlnPublishSvc().GetSolutionDataStream_Publish(solutionId, null, null, false);
            if (r.Key != VcWebPublishResultKind.IsEnabled) return "<html><body>课表未发布：" + r.Key + "</body></html>";
            var data = (DataContainerSln_Publish)ExGZip.DeserializeObject(r.Value);
            EnVCSolution sln = data.Solution;
            var times = new VcSolution(sln).EachTime().ToList();
            string title = Encode(string.IsNullOrEmpty(sln.WebPublishName) ? sln.Name : sln.WebPublishName);
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>").Append(title).Append("</title></head><body><h1>").Append(title)
                .Append("</h1><p>授课日期：").Append(sln.WebPublishDate.ToString("yyyy-MM-dd")).Append("</p><table border=\"1\"><tr><th>班级</th>");
            foreach (VcTime t in times) html.Append("<th>").Append(VcTime.DayToText(t.Day, sln.RecycleMode)).Append("<br>").Append(t.Section.GetDescription()).Append(t.SectionsOrder).Append("</th>");
            html.Append("</tr>");
            foreach (EnVCSquad squad in data.BaseData.SquadList) {
                html.Append("<tr><th>").Append(Encode(squad.Name)).Append("</th>");
                foreach (VcTime t in times) {
                    var lessons = data.LessonActList.Where(x => x.TimeValue == t.Int32Value).Select(x => data.Lesson.LessonList.FirstOrDefault(l => l.AutoId == x.LessonId))
                        .Where(l => l != null && l.SquadIdList.Contains(squad.AutoId));
                    html.Append("<td>").Append(string.Join("<br>", lessons.Select(l => Encode(Name(data.BaseData.CourseList, l.Course1Id)
                        + " " + string.Join(",", l.TeacherIdList.Where(id => id > 0).Select(id => Name(data.BaseData.TeacherList, id))))))).Append("</td>");
                }
                html.Append("</tr>");
            }
            return html.Append("</table></body></html>").ToString();
        }

        private static string Name<T>(System.Collections.Generic.IList<T> list, long id) where T : IViewEntity, ISlnEntity {
            T x = list.FirstOrDefault(e => e.AutoId == id);
            return x == null ? null : x.Name;
        }

        private static string Encode(string text) {
            return HttpUtility.HtmlEncode(text);
        }
    }
}
