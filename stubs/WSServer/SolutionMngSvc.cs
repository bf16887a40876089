// Stand-in for the SimpleVC server's SolutionMngSvc.asmx: the logged-in customer's solutions.
using System;
using System.Collections.Generic;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class SolutionMngSvc : SvcBase {
        private void CheckName(string name, long exceptId) {
            if (string.IsNullOrWhiteSpace(name)) throw new Exception("方案名称不能为空");
            if (Store.Solutions.Values.Any(x => x.CustomerId == NowUser.CustomerId && x.Solution.Name == name && x.Solution.AutoId != exceptId))
                throw new Exception("方案名称已存在：" + name);
        }

        /// <summary>
        /// 新建方案，Key 为保存的方案（含新 AutoId），失败时 null
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<EnVCSolution> AddSolution(EnVCSolution value) {
            return Do(() => {
                CheckName(value.Name, 0);
                value.AutoId = Store.NewId();
                Store.Solutions.Add(value.AutoId, new SlnData { Solution = value, CustomerId = NowUser.CustomerId });
                return new KeyText<EnVCSolution>(value);
            });
        }

        /// <summary>
        /// 复制方案的全部数据为新方案，课节活动的状态与时间取 transientActs
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<EnVCSolution> CloneSolution(EnVCSolution value, string newName, EnVCLessonAct[] transientActs) {
            return Do(() => {
                SlnData source = Sln(value.AutoId);
                CheckName(newName, 0);
                SlnData copy = (SlnData)ExGZip.DeserializeObject(ExGZip.SerializerObject(source));
                copy.Solution.AutoId = Store.NewId();
                copy.Solution.Name = newName;
                copy.Solution.IsWebPublished = false;
                copy.PublishBuf = null;
                foreach (object entity in copy.EachEntity()) Store.Set(entity, "SolutionId", copy.Solution.AutoId);
                foreach (EnVCLessonAct act in transientActs ?? new EnVCLessonAct[0]) {
                    EnVCLessonAct target = copy.Acts.FirstOrDefault(x => x.AutoId == act.AutoId);
                    if (target == null) continue;
                    target.TimeValue = act.TimeValue;
                    target.IsFixed = act.IsFixed;
                    target.IsLocked = act.IsLocked;
                }
                Store.Solutions.Add(copy.Solution.AutoId, copy);
                return new KeyText<EnVCSolution>(copy.Solution);
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> DeleteSolution(EnVCSolution value) {
            return Do(() => {
                Store.Solutions.Remove(Sln(value.AutoId).Solution.AutoId);
                return Ok();
            });
        }

        /// <summary>
        /// 保存方案的名称与作息（循环方式、上课日、各时段节数）
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifySolution_Schedule(EnVCSolution value) {
            return Do(() => {
                SlnData s = Sln(value.AutoId);
                CheckName(value.Name, value.AutoId);
                s.Solution = value;
                s.PublishBuf = null;
                return Ok();
            });
        }

        /// <summary>
        /// 保存方案的网上发布：发布状态、公开授课日期、公开名称（发布的方案可预览、取发布数据）
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifySolution_WebPublish(EnVCSolution value) {
            return Do(() => {
                SlnData s = Sln(value.AutoId);
                s.Solution.IsWebPublished = value.IsWebPublished;
                s.Solution.WebPublishName = value.WebPublishName;
                s.Solution.WebPublishDate = value.WebPublishDate;
                s.PublishBuf = null;
                return Ok();
            });
        }

        /// <summary>
        /// 清除可重建的缓存（发布数据）；成功时 Key 为 null、Text 为 "true"
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<List<string>> CleanUpSolution(EnVCSolution value) {
            lock (Store.Lock) {
                try {
                    Sln(value.AutoId).PublishBuf = null;
                    return new KeyText<List<string>>(null, "true");
                } catch (Exception ex) {
                    return new KeyText<List<string>>(new List<string> { value.Name }, ex.Message);
                }
            }
        }

        /// <summary>
        /// 把方案交给名为 deliverTo 的客户
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> DeliverSolution(EnVCSolution solution, string deliverTo) {
            return Do(() => {
                SlnData s = Sln(solution.AutoId);
                EnEMCustomer target = Store.Customers.FirstOrDefault(x => x.Name == deliverTo);
                if (target == null) return new KeyText<bool>(false, "客户不存在：" + deliverTo);
                s.CustomerId = target.AutoId;
                return Ok();
            });
        }

        /// <summary>
        /// 本客户的方案，没有时 null
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnVCSolution GetSolution(long id) {
            CheckLogin();
            return Read(() => {
                SlnData s;
                return Store.Solutions.TryGetValue(id, out s) && s.CustomerId == NowUser.CustomerId ? s.Solution : null;
            });
        }

        /// <summary>
        /// 本客户满足条件的方案；条件字段 SolutionName 即方案的 Name
        /// </summary>
        [WebMethod(EnableSession = true)]
        public EnVCSolution[] QuerySolution(string where) {
            WhereList list = WhereListApply.StringToList((where ?? "").Replace(".SolutionName", ".Name"));
            return Read(() => Store.Solutions.Values.Where(x => x.CustomerId == NowUser.CustomerId && list.IsMatch(x.Solution)).Select(x => x.Solution).ToArray());
        }
    }
}
