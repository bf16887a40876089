/*
 * Keeps the current solution's lesson data in a LessonProvider and answers queries by filtering
 * its lists together with base data and rule groups from the owner. Every write goes to the server
 * adapter first. When it succeeds, AfterWrite reloads lessons and acts from the server, merges the
 * acts into the engine and raises LessonChanged. Queries read the provider through Local, so they
 * need an open solution.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic.ClientData;

namespace Evrinia.SimpleVC.ClientBizLogic {
    using System.Linq;

    /// <summary>
    /// 课务管理：写操作经服务端，成功后重读课务与课节活动
    /// </summary>
    public class LessonMng {
        /// <summary>
        /// Gives access to the adapter, NowSolution, the engine and the other managers.
        /// </summary>
        private ClientBizLogicImpl Owner;

        internal LessonMng(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        /// <summary>
        /// 当前方案的课务，未打开方案时为 null
        /// </summary>
        public IDataProviderLesson LessonProvider { get; internal set; }

        private LessonProvider Local {
            // The cast holds because Load only assigns LessonProvider instances; after
            // CloseSolution it yields null.
            get { return (LessonProvider)LessonProvider; }
        }

        /// <summary>
        /// 从服务端重读课务与课节活动，排课引擎保留本地未保存的改动
        /// </summary>
        internal void Reload() {
            // Both reads use NowSolution. An exception thrown here reaches the write method or
            // SynchronizationClientModule that called Reload.
            var data = Owner.Adapter.DataPacket.GetLessonData(Owner.NowSolution);
            var acts = Owner.Adapter.DataPacket.ListLessonActs(Owner.NowSolution);
            if (data == null || acts == null) throw new Exception("课务数据读取失败：" + Owner.NowSolution.Name);
            Load(data, acts);
        }

        internal void Load(DataContainerLesson data, IList<EnVCLessonAct> acts) {
            LessonProvider = new LessonProvider(data);
            // Needs Owner.Engine to be non-null, which is why OpenSolution builds the engine
            // before calling Load.
            Owner.Engine.Merge(acts);
        }

        /// <summary>
        /// The caller decides success because Key is a bool for some writes and a list for others.
        /// If Reload throws, the server change has already happened but ret is not returned.
        /// </summary>
        private KeyText<T> AfterWrite<T>(KeyText<T> ret, bool ok) {
            if (ok) {
                Reload();
                Owner.Raise(Message_ToSurface.LessonChanged);
            }
            return ret;
        }

        #region 查询
        /// <summary>
        /// 年级课务落到班级的课：班级所在年级有该科目年级课务的标准课节
        /// </summary>
        private bool IsGradeLsn(EnVCLesson x) {
            var squad = Owner.BaseDataMng.BaseDataProvider.TryGetSquad(x.Squad1Id);
            // Only Standard lessons can count. Example: a lesson whose Squad1Id belongs to grade 7
            // and whose Course1Id is 3 counts when a grade lesson (grade 7, course 3) exists. A
            // squad missing from base data makes it special.
            return x.CombinedKind == LessonCombinedKind.Standard && squad != null && Local.GradeLessons.Any(g => g.GradeId == squad.GradeId && g.CourseId == x.Course1Id);
        }

        /// <summary>
        /// 班级的普通课（年级课务落到班级的标准课节）
        /// </summary>
        public IList<EnVCLesson> ListCommonLsn() {
            // With ListSpecialLsnLsn this splits Lessons so that each lesson is in exactly one
            // list.
            return Local.Lessons.Where(IsGradeLsn).ToList();
        }

        /// <summary>
        /// 特殊课务：班级特殊课（不来自年级课务的标准课节）、组合课等
        /// </summary>
        public IList<EnVCLesson> ListSpecialLsnLsn() {
            return Local.Lessons.Where(x => !IsGradeLsn(x)).ToList();
        }

        public IList<EnVCGradeLesson> ListGradeLesson() {
            return Local.GradeLessons.ToList();
        }

        public IList<EnVCGradeLesson> GetGradeLesson(EnVCGrade grade) {
            return Local.GradeLessons.Where(x => x.GradeId == grade.AutoId).ToList();
        }

        /// <summary>
        /// 年级的固定课（副本）
        /// </summary>
        public IList<EnVCGradeFixedLsnAct> GetGradeFixedLesson(EnVCGrade grade) {
            // Fixed acts are matched through the grade's grade-lesson ids and cloned, so callers
            // can edit them without touching the local copy until SetGradeFixedLesson.
            var ids = GetGradeLesson(grade).Select(x => x.AutoId).ToList();
            return Local.GradeFixedActs.Where(x => ids.Contains(x.GradeLessonId)).Select(x => x.Clone()).ToList();
        }

        public EnVCTeacher GetHeadTch(EnVCSquad squad) {
            // Takes the first relation for the squad; null when there is none or the teacher id is
            // not in base data.
            var r = Local.HeadTchs.FirstOrDefault(x => x.SourceId == squad.AutoId);
            return r == null ? null : Owner.BaseDataMng.BaseDataProvider.TryGetTeacher(r.TargetId);
        }

        /// <summary>
        /// 教师担任班主任的班级
        /// </summary>
        public IEnumerable<EnVCSquad> GetHeadTchTo(EnVCTeacher teacher) {
            var provider = Owner.BaseDataMng.BaseDataProvider;
            // Relations whose squad is missing from base data are dropped.
            return Local.HeadTchs.Where(x => x.TargetId == teacher.AutoId).Select(x => provider.TryGetSquad(x.SourceId)).Where(x => x != null).ToList();
        }

        public IList<VcGroupMemberBag<EnVCSquad>> ListSquadGroupMember(bool onlyHasLsn) {
            return ListGroupMember(Owner.BaseDataMng.BaseDataProvider.EachSquad(), x => x.SquadIdList, onlyHasLsn);
        }

        public IList<VcGroupMemberBag<EnVCTeacher>> ListTeacherGroupMember(bool onlyHasLsn) {
            return ListGroupMember(Owner.BaseDataMng.TeacherMng.ListTeacher(), x => x.TeacherIdList, onlyHasLsn);
        }

        /// <summary>
        /// 按规则分组列出成员，不在任何分组的放在 Group 为 null 的一组；onlyHasLsn 时只要有课的
        /// </summary>
        private IList<VcGroupMemberBag<T>> ListGroupMember<T>(IEnumerable<T> all, Func<EnVCLesson, IList<long>> lessonIds, bool onlyHasLsn) where T : ISlnEntity {
            // With onlyHasLsn a member stays only if some lesson lists its id. For example,
            // teacher 5 stays if any lesson has TeacherIdList [5, 8].
            var members = all.Where(x => !onlyHasLsn || Local.Lessons.Any(l => lessonIds(l).Contains(x.AutoId))).ToList();
            var ret = new List<VcGroupMemberBag<T>>();
            var rest = new List<T>(members);
            // Groups are matched by typeof(T).Name. A member in two groups appears in both lists,
            // and a group with no remaining members still gets an empty bag.
            foreach (var group in Owner.RuleGroupMng.ListGroup(typeof(T))) {
                var ids = Owner.RuleGroupMng.GetMembers(group).Select(x => x.MemberId).ToList();
                var list = members.Where(x => ids.Contains(x.AutoId)).ToList();
                rest.RemoveAll(x => ids.Contains(x.AutoId));
                ret.Add(new VcGroupMemberBag<T>() { Group = group, MemberList = list });
            }
            // The bag without a group is added only when some members are in no group.
            if (rest.Count > 0) ret.Add(new VcGroupMemberBag<T>() { MemberList = rest });
            return ret;
        }

        /// <summary>
        /// 教师课时统计：各教师所任课务的课节数
        /// </summary>
        public IList<VcTchLsnCountItem> ListTchLsnCount() {
            // Each teacher's count sums LessonActCount over the lessons listing that teacher,
            // split into Self lessons and all others.
            return Owner.BaseDataMng.TeacherMng.ListTeacher().Select(x => new VcTchLsnCountItem() {
                TeacherMainCourse = x.MainCourse, TeacherName = x.Name, SquadSequence = x.Sequence,
                NormalLessonCount = ActCount(l => l.TeacherIdList.Contains(x.AutoId), false), SelfStudyLessonCount = ActCount(l => l.TeacherIdList.Contains(x.AutoId), true)
            }).ToList();
        }

        /// <summary>
        /// 班级课时统计：各班级所上课务的课节数
        /// </summary>
        public IList<VcSqdLsnCountItem> ListSqdLsnCount() {
            return Owner.BaseDataMng.BaseDataProvider.EachSquad().Select(x => {
                // A squad whose grade is not found gets a null GradeName.
                var grade = Owner.BaseDataMng.GradeMng.Get(x.GradeId);
                return new VcSqdLsnCountItem() {
                    GradeName = grade == null ? null : grade.Name, SquadName = x.Name, SquadShortName = x.ShortName, SquadSequence = x.Sequence,
                    NormalLessonCount = ActCount(l => l.SquadIdList.Contains(x.AutoId), false), SelfStudyLessonCount = ActCount(l => l.SquadIdList.Contains(x.AutoId), true)
                };
            }).ToList();
        }

        /// <summary>
        /// 满足条件的课务的课节数之和：辅导课（特殊课务）或其余的正课
        /// </summary>
        private int ActCount(Func<EnVCLesson, bool> involves, bool isSelfStudy) {
            // Example: a squad with a Standard lesson of 5 acts and a Self lesson of 2 gives 5
            // normal and 2 self-study. A lesson shared by several squads counts fully for each of
            // them.
            return Local.Lessons.Where(x => involves(x) && (x.CombinedKind == LessonCombinedKind.Self) == isSelfStudy).Sum(x => x.LessonActCount);
        }
        #endregion

        #region 修改
        public KeyText<bool> DeleteLesson(EnVCLesson value) {
            var ret = Owner.Adapter.LessonMng.DeleteLesson(value);
            // For bool results, success is the Key itself.
            return AfterWrite(ret, ret.Key);
        }

        public KeyText<bool> SetGradeFixedLesson(EnVCGrade grade, IList<EnVCGradeFixedLsnAct> values) {
            var ret = Owner.Adapter.LessonMng.SetGradeFixedLesson(grade, values);
            return AfterWrite(ret, ret.Key);
        }

        /// <summary>
        /// 设置年级课务，失败时 Key 为 null
        /// </summary>
        public KeyText<IList<EnVCGradeLesson>> SetGradeLesson(IList<EnVCGradeLesson> values, bool isImport) {
            var ret = Owner.Adapter.LessonMng.SetGradeLesson(Owner.NowSolution, values, isImport);
            // Success here means the server returned a list.
            return AfterWrite(ret, ret.Key != null);
        }

        public KeyText<IList<EnVCLesson>> SetSpecialLsn(IList<EnVCLesson> values, bool isImport, bool isOverrideLike) {
            var ret = Owner.Adapter.LessonMng.SetSpecialLsn(Owner.NowSolution, values, isImport, isOverrideLike);
            return AfterWrite(ret, ret.Key != null);
        }

        public KeyText<bool> AppointLessonTeacher(IList<EnVCLesson> values) {
            var ret = Owner.Adapter.LessonMng.AppointLessonTeacher(Owner.NowSolution, values);
            return AfterWrite(ret, ret.Key);
        }

        public KeyText<bool> AppointLessonClassroom(IList<EnVCLesson> values) {
            var ret = Owner.Adapter.LessonMng.AppointLessonClassroom(Owner.NowSolution, values);
            return AfterWrite(ret, ret.Key);
        }

        /// <summary>
        /// 设置班级的班主任，Teacher 为 null 时取消
        /// </summary>
        public KeyText<bool> SetHeadTch(IList<VcSquadHeadTch> values) {
            // A null Teacher is sent as TargetId 0.
            var list = values.Select(x => new VcEntityRelation() { SourceId = x.Squad.AutoId, TargetId = x.Teacher == null ? 0 : x.Teacher.AutoId }).ToList();
            var ret = Owner.Adapter.LessonMng.SetSquadHeadTch(Owner.NowSolution, list);
            return AfterWrite(ret, ret.Key);
        }
        #endregion
    }
}
