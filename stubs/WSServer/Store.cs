// Stand-in for the SimpleVC web-service server's data: everything the services keep lives in memory while the server
// runs (customers, users, messages, solutions with their data, config items); nothing is seeded, a customer is
// registered first (RegisterNewCustomer); the account registered under AdminLoginId is the administrator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    /// <summary>
    /// 用户及其登录帐号、口令
    /// </summary>
    internal class UserRec {
        public EnEMUser User;
        public string LoginId;
        public string Password;
    }

    /// <summary>
    /// 一个方案的全部数据（数据包直接取自这里）
    /// </summary>
    [Serializable]
    internal class SlnData {
        public EnVCSolution Solution;
        public long CustomerId;
        public byte[] PublishBuf;
        public DataContainerBaseData BaseData = new DataContainerBaseData {
            GradeList = new List<EnVCGrade>(), SquadList = new List<EnVCSquad>(), CourseList = new List<EnVCCourse>(),
            TeacherList = new List<EnVCTeacher>(), ClassroomList = new List<EnVCClassroom>()
        };
        public DataContainerLesson Lesson = new DataContainerLesson {
            LessonList = new List<EnVCLesson>(), GradeLessonList = new List<EnVCGradeLesson>(),
            GradeFixedLsnActList = new List<EnVCGradeFixedLsnAct>(), SquadHeadTchList = new List<VcEntityRelation>()
        };
        public List<EnVCLessonAct> Acts = new List<EnVCLessonAct>();
        public DataContainerRuleGroup RuleGroup = new DataContainerRuleGroup { GroupList = new List<VcGroupMemberBag<EnVCRuleGroupMember>>() };
        public DataContainerRuleValue RuleValue = new DataContainerRuleValue { EntityRuleDict = new Dictionary<string, IList<VcTimeValue<AbsRule>>>() };

        /// <summary>
        /// 方案内带 SolutionId 的实体
        /// </summary>
        public IEnumerable<object> EachEntity() {
            IEnumerable[] lists = { BaseData.GradeList, BaseData.SquadList, BaseData.CourseList, BaseData.TeacherList, BaseData.ClassroomList,
                Lesson.LessonList, Lesson.GradeLessonList, RuleGroup.GroupList.Select(x => x.Group) };
            return lists.SelectMany(x => x.Cast<object>());
        }
    }

    /// <summary>
    /// 服务端数据，全部操作在 Lock 内进行
    /// </summary>
    internal static class Store {
        public static readonly object Lock = new object();
        private static long lastId;
        public static readonly List<EnEMCustomer> Customers = new List<EnEMCustomer>();
        public static readonly List<UserRec> Users = new List<UserRec>();
        /// <summary>
        /// 在线用户，键为会话Id
        /// </summary>
        public static readonly Dictionary<string, EnEMUser> Online = new Dictionary<string, EnEMUser>();
        public static readonly List<EnEMMessage> Messages = new List<EnEMMessage>();
        public static readonly List<string> BizLog = new List<string>();
        public static readonly Dictionary<long, SlnData> Solutions = new Dictionary<long, SlnData>();
        public static readonly List<ConfigItem> Configs = new List<ConfigItem>();
        public static readonly List<EnWhereRemItem> WhereRems = new List<EnWhereRemItem>();
        /// <summary>
        /// 以此帐号注册的用户为管理员(CustomerState.TSAdmin)，WSServer.exe 的第二个参数
        /// </summary>
        public static string AdminLoginId;

        public static long NewId() {
            return ++lastId;
        }

        public static object Get(object entity, string property) {
            return entity.GetType().GetProperty(property).GetValue(entity, null);
        }

        public static void Set(object entity, string property, object value) {
            entity.GetType().GetProperty(property).SetValue(entity, value, null);
        }
    }

    /// <summary>
    /// 各服务的基类：会话中的登录用户与其方案
    /// </summary>
    public class SvcBase : WebService {
        /// <summary>
        /// 本会话登录的用户，未登录时异常
        /// </summary>
        protected EnEMUser NowUser {
            get {
                EnEMUser user = Session["User"] as EnEMUser;
                if (user == null) throw new Exception("未登录或登录已失效");
                return user;
            }
        }

        protected void CheckLogin() {
            EnEMUser user = NowUser;
        }

        /// <summary>
        /// 登录用户所属客户的方案，没有时异常
        /// </summary>
        internal SlnData Sln(long solutionId) {
            SlnData s;
            if (!Store.Solutions.TryGetValue(solutionId, out s) || s.CustomerId != NowUser.CustomerId)
                throw new Exception("排课方案不存在：" + solutionId);
            return s;
        }

        /// <summary>
        /// 改动其发布数据（基础数据、课务、课节活动）的方案：同 Sln，并清除发布数据缓存
        /// </summary>
        internal SlnData EditSln(long solutionId) {
            SlnData s = Sln(solutionId);
            s.PublishBuf = null;
            return s;
        }

        /// <summary>
        /// 在锁内执行；异常变为 Key 为默认值（null/false）的结果
        /// </summary>
        protected static KeyText<T> Do<T>(Func<KeyText<T>> action) {
            lock (Store.Lock) {
                try {
                    return action();
                } catch (Exception ex) {
                    return new KeyText<T>(default(T), ex.Message);
                }
            }
        }

        protected static T Read<T>(Func<T> action) {
            lock (Store.Lock) {
                return action();
            }
        }

        protected static KeyText<bool> Ok(string text = null) {
            return new KeyText<bool>(true, text);
        }

        /// <summary>
        /// 按 AutoId 找到的元素的位置，没有时异常
        /// </summary>
        protected static int IndexOf<T>(IList<T> list, object value) {
            long id = (long)Store.Get(value, "AutoId");
            for (int i = 0; i < list.Count; i++)
                if ((long)Store.Get(list[i], "AutoId") == id) return i;
            throw new Exception("数据不存在或已删除：" + id);
        }
    }
}
