/*
 * Keeps the current solution's lesson activities in memory and tracks which ones differ from their
 * last saved state. It supports moving, locking, automatic placement, saving and reverting those
 * activities. Merge rebuilds the list from server data. Saved is the baseline that IsChanged
 * compares against: Merge and Save update it, and Cancel copies it back onto the activities. Every
 * edit reads IsModified first, then raises ScheduleChanged, and also raises
 * ScheduleIsModifiedChanged when the modified flag flipped. Failure lists, clash checks and rule
 * lookups are computed on demand from the current Acts, and Schedule uses them to choose and place
 * activities.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic.ClientData;

namespace Evrinia.SimpleVC.ClientBizLogic.ScheduleEngine {
    using System.Linq;

    /// <summary>
    /// 排课引擎：当前方案的课节活动（各课表共用同一批实例）、锁定、保存、取消与失败列表
    /// </summary>
    public class ScheduleEngineImpl : IScheduleEngine {
        private ClientBizLogicImpl Owner;
        /// <summary>
        /// Merge replaces this list, but an activity whose AutoId was already present keeps its
        /// existing instance.
        /// </summary>
        private List<EnVCLessonActEgn> Acts = new List<EnVCLessonActEgn>();
        /// <summary>
        /// 上次保存（或读入）时各活动的状态
        /// </summary>
        private Dictionary<long, EnVCLessonAct> Saved = new Dictionary<long, EnVCLessonAct>();

        internal ScheduleEngineImpl(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        private static EnVCLessonAct Copy(EnVCLessonAct act) {
            // Only these five values are copied, so the Lesson reference is not carried and later
            // edits to the activity do not change the copy.
            return new EnVCLessonAct() { AutoId = act.AutoId, LessonId = act.LessonId, TimeValue = act.TimeValue, IsFixed = act.IsFixed, IsLocked = act.IsLocked };
        }

        private bool IsChanged(EnVCLessonActEgn act) {
            // Merge adds a Saved entry for every activity it keeps, so each activity in Acts has
            // one. LessonId is not compared, so only time, fixed and locked count as changes.
            var s = Saved[act.AutoId];
            return s.TimeValue != act.TimeValue || s.IsFixed != act.IsFixed || s.IsLocked != act.IsLocked;
        }

        /// <summary>
        /// 换上服务端读到的活动：已有的沿用原实例，本地改过未保存的保留本地状态
        /// </summary>
        internal void Merge(IList<EnVCLessonAct> values) {
            // Previous instances are indexed by AutoId so they can be matched to incoming values.
            var old = Acts.ToDictionary(x => x.AutoId);
            var acts = new List<EnVCLessonActEgn>();
            foreach (EnVCLessonAct v in values) {
                var lesson = Owner.LessonMng.LessonProvider.TryGetLesson(v.LessonId);
                // Activities whose lesson is not known locally are dropped from Acts.
                if (lesson == null) continue;
                EnVCLessonActEgn act;
                // An activity with unsaved local changes keeps its local values and only its
                // Lesson is refreshed. Example: activity 7 was moved locally from time 101 to 203
                // and the server still says 101. It stays at 203, Saved becomes 101, so it remains
                // modified.
                if (!old.TryGetValue(v.AutoId, out act) || !IsChanged(act)) {
                    act = act ?? new EnVCLessonActEgn();
                    v.CopyProperty(act);
                }
                act.Lesson = lesson;
                // The baseline always becomes the server value, even when the local state was
                // kept.
                Saved[v.AutoId] = Copy(v);
                acts.Add(act);
            }
            // Activities missing from values leave Acts here.
            Acts = acts;
        }

        /// <summary>
        /// 当前全部活动的副本（另存为用）
        /// </summary>
        internal IList<EnVCLessonAct> ListActs() {
            // Returns detached copies, so the caller cannot alter the live activities through
            // them.
            return Acts.Select(Copy).ToList();
        }

        #region 修改、保存与取消
        public bool IsModified {
            // Scans every activity on each read, so callers capture it once before editing.
            get { return Acts.Any(IsChanged); }
        }

        private void Changed(bool wasModified) {
            Owner.Raise(Message_ToSurface.ScheduleChanged);
            if (wasModified != IsModified) Owner.Raise(Message_ToSurface.ScheduleIsModifiedChanged);
        }

        public void LockActs(IList<EnVCLessonActEgn> acts) {
            SetLocked(acts, true);
        }

        public void UnLockActs(IList<EnVCLessonActEgn> acts) {
            SetLocked(acts, false);
        }

        private void SetLocked(IList<EnVCLessonActEgn> values, bool isLocked) {
            bool modified = IsModified;
            var ids = values.Select(x => x.AutoId).ToList();
            // Matching is by AutoId, so the passed objects need not be the instances held in Acts.
            // Ids not in Acts are ignored.
            foreach (var act in Acts.Where(x => ids.Contains(x.AutoId))) act.IsLocked = isLocked;
            Changed(modified);
        }

        /// <summary>
        /// 把活动排到该时间（time 为 null 时取出为待排）；swapAct 不为 null 时它排到 act 原来的时间
        /// </summary>
        public void MoveAct(EnVCLessonActEgn act, VcTime time, EnVCLessonActEgn swapAct) {
            bool modified = IsModified;
            // The swap partner must take act's time before act's time is overwritten. Example: act
            // at 305, swapAct at 412, time 412 gives swapAct 305 and act 412. No clash check is
            // done here.
            if (swapAct != null) swapAct.TimeValue = act.TimeValue;
            // A TimeValue of 0 means unscheduled.
            act.TimeValue = time == null ? 0 : time.Int32Value;
            Changed(modified);
        }

        /// <summary>
        /// 简单的排法：按种类取出要排的未锁定、未固定的活动（仅排待安排：待排的；清除重排：全部，先都取出；
        /// 继续排课：失败列表中的；优化课表：全部），逐个取出再排到方案中第一个规则不禁止、班级教师场地都空闲的课时，
        /// 没有这样的课时则为待排
        /// </summary>
        public void Schedule(ScheduleKind kind) {
            bool modified = IsModified;
            // Failure lists reflect the state before this run changes anything.
            var failed = GetFailedActList();
            IEnumerable<EnVCLessonActEgn> acts = Acts;
            // ContinueSchedule gathers every failure list. The double-lesson list is always empty
            // as built by GetFailedActList.
            if (kind == ScheduleKind.OnlyFailedAct) acts = failed.TimeIsVoidActList;
            else if (kind == ScheduleKind.ContinueSchedule)
                acts = failed.TchClashActList.Concat(failed.ClsrmClashActList).Concat(failed.EstopActList).Concat(failed.TimeIsVoidActList).Concat(failed.DblLsnStartTimeVoidActList);
            // Only IsFree activities are placed. Distinct is needed because one activity can sit
            // in several failure lists at once.
            var list = acts.Where(x => x.IsFree).Distinct().ToList();
            // Clearing all selected activities first stops their old times from blocking each
            // other during placement.
            if (kind == ScheduleKind.ReSchedule) list.ForEach(x => x.TimeValue = 0);
            var times = new VcSolution(Owner.NowSolution).EachTime().ToList();
            foreach (var act in list) {
                act.TimeValue = 0;
                // Greedy first fit in EachTime order: an activity placed earlier in this loop
                // already occupies its time for later ones, so list order decides who gets
                // contested slots.
                var time = times.FirstOrDefault(t => GetRule(act.Lesson, t) == AbsRule.Empty && !IsClash(act, t, null));
                act.TimeValue = time == null ? 0 : time.Int32Value;
            }
            Changed(modified);
        }

        /// <summary>
        /// 把改动过的活动的时间和状态送到服务端
        /// </summary>
        public KeyText<WSAdapterResultKind> Save() {
            // Copies are taken so the baseline stored on success is independent of later edits.
            var changed = Acts.Where(IsChanged).Select(Copy).ToList();
            // Nothing changed means no server call and immediate success.
            if (changed.Count == 0) return new KeyText<WSAdapterResultKind>(WSAdapterResultKind.Successful);
            var ret = Owner.Adapter.LessonMng.ModifyLessonActStateAndTime(Owner.NowSolution, changed);
            if (ret.Key == WSAdapterResultKind.Successful) {
                // The baseline advances only on success; on failure the edits stay modified.
                foreach (var act in changed) Saved[act.AutoId] = act;
                Owner.Raise(Message_ToSurface.ScheduleIsModifiedChanged);
            }
            return ret;
        }

        /// <summary>
        /// 回到上次保存的状态
        /// </summary>
        public void Cancel() {
            bool modified = IsModified;
            foreach (var act in Acts) Saved[act.AutoId].CopyProperty(act);
            Changed(modified);
        }
        #endregion

        #region 课表与分组
        private static bool Involves(EnVCLesson lesson, ISlnEntity entity) {
            // Squad, teacher and classroom match by id list, course only by Course1Id, lesson by
            // its own id. Any other entity type never matches.
            if (entity is EnVCSquad) return lesson.SquadIdList.Contains(entity.AutoId);
            if (entity is EnVCTeacher) return lesson.TeacherIdList.Contains(entity.AutoId);
            if (entity is EnVCClassroom) return lesson.ClassroomIdList.Contains(entity.AutoId);
            if (entity is EnVCCourse) return lesson.Course1Id == entity.AutoId;
            return entity is EnVCLesson && lesson.AutoId == entity.AutoId;
        }

        /// <summary>
        /// Catches entities that were deleted from base data since they were shown.
        /// </summary>
        private bool Exists(ISlnEntity entity) {
            var p = Owner.BaseDataMng.BaseDataProvider;
            if (entity is EnVCSquad) return p.TryGetSquad(entity.AutoId) != null;
            if (entity is EnVCTeacher) return p.TryGetTeacher(entity.AutoId) != null;
            if (entity is EnVCClassroom) return p.TryGetClassroom(entity.AutoId) != null;
            if (entity is EnVCCourse) return p.TryGetCourse(entity.AutoId) != null;
            return entity is EnVCLesson && Owner.LessonMng.LessonProvider.TryGetLesson(entity.AutoId) != null;
        }

        public IEnumerable<EnVCLesson> ListSquadLesson(ISlnEntity entity) {
            return ((LessonProvider)Owner.LessonMng.LessonProvider).Lessons.Where(x => Involves(x, entity)).ToList();
        }

        public IList<EnVCLessonActEgn> GetEntitySchedule(ISlnEntity entity) {
            // Returns null rather than an empty list for a null or no-longer-existing entity.
            if (entity == null || !Exists(entity)) return null;
            return Acts.Where(x => Involves(x.Lesson, entity)).ToList();
        }

        /// <summary>
        /// 课表页的分组：各类全部成员，及各基础数据分组
        /// </summary>
        internal class ViewGroup : IViewEntity {
            public ISlnEntity SourceEntity { get { return null; } }
            public string TheTypeText { get; set; }
            public string Name { get; set; }
            public string ShortName { get { return null; } }
            public string Sequence { get { return null; } }
            /// <summary>
            /// Evaluated on each ListMember call, so membership reflects the rule groups at that
            /// moment.
            /// </summary>
            public Func<IList<IViewEntity>> Members;
        }

        public IList<IViewEntity> ListGroup() {
            var p = (BaseDataProvider)Owner.BaseDataMng.BaseDataProvider;
            var groups = new List<IViewEntity>();
            AddGroups(groups, "班级", p.Squads);
            AddGroups(groups, "教师", p.Teachers);
            AddGroups(groups, "科目", p.Courses);
            AddGroups(groups, "场地", p.Classrooms);
            return groups;
        }

        private void AddGroups<T>(List<IViewEntity> groups, string text, List<T> all) where T : IViewEntity, ISlnEntity {
            // The "全部" group with every member comes first, followed by each rule group of the
            // same type.
            groups.Add(new ViewGroup() { TheTypeText = text, Name = "全部" + text, Members = () => all.Cast<IViewEntity>().ToList() });
            foreach (var group in Owner.RuleGroupMng.ListGroup(typeof(T))) {
                groups.Add(new ViewGroup() {
                    TheTypeText = text, Name = group.Name, Members = () => {
                        var ids = Owner.RuleGroupMng.GetMembers(group).Select(x => x.MemberId).ToList();
                        return all.Where(x => ids.Contains(x.AutoId)).Cast<IViewEntity>().ToList();
                    }
                });
            }
        }

        public IList<IViewEntity> ListMember(IViewEntity group) {
            var g = group as ViewGroup;
            // Returns null for anything not created by ListGroup.
            return g == null ? null : g.Members();
        }
        #endregion

        #region 失败列表
        /// <summary>
        /// 未排或排在无效时间的为待排；同一时间共用教师（或非共享场地）的为冲突；排在规则（GetRule）不为空的时间的为违反规则。
        /// 活动不记录是否连堂，连堂开始时间列表为空
        /// </summary>
        public VcFailLsnActContainer GetFailedActList() {
            var ret = new VcFailLsnActContainer();
            var solution = new VcSolution(Owner.NowSolution);
            var placed = new List<EnVCLessonActEgn>();
            foreach (var act in Acts) {
                // Unscheduled activities and activities on times the solution disables both go to
                // the to-be-scheduled list.
                if (act.IsInSchedule && solution.TimeIsEnabled(act.Time, false)) placed.Add(act);
                else ret.TimeIsVoidActList.Add(act);
            }
            // Clashes are only possible among activities at the same time value.
            foreach (var slot in placed.GroupBy(x => x.TimeValue)) {
                AddClash(ret.TchClashActList, slot, x => x.Lesson.TeacherIdList);
                // Shared or unknown classrooms never cause a clash.
                AddClash(ret.ClsrmClashActList, slot, x => x.Lesson.ClassroomIdList.Where(IsSingleUse));
            }
            // An activity can appear in a clash list and in this list at the same time.
            foreach (var act in placed.Where(x => GetRule(x.Lesson, x.Time) != AbsRule.Empty)) ret.EstopActList.Add(act);
            return ret;
        }

        /// <summary>
        /// 场地存在且不共享
        /// </summary>
        private bool IsSingleUse(long classroomId) {
            var c = Owner.BaseDataMng.BaseDataProvider.TryGetClassroom(classroomId);
            return c != null && !c.IsShare;
        }

        /// <summary>
        /// 课务占用的班级、教师与非共享场地
        /// </summary>
        private IEnumerable<Tuple<Type, long>> Users(EnVCLesson lesson) {
            // Tuples pair the type with the id, so teacher 5 and classroom 5 are different users.
            // Teacher ids of 0 or less are skipped.
            return lesson.EachSquadId().Select(id => Tuple.Create(typeof(EnVCSquad), id))
                .Concat(lesson.TeacherIdList.Where(id => id > 0).Select(id => Tuple.Create(typeof(EnVCTeacher), id)))
                .Concat(lesson.ClassroomIdList.Where(IsSingleUse).Select(id => Tuple.Create(typeof(EnVCClassroom), id)));
        }

        public bool IsClash(EnVCLessonActEgn act, VcTime time, EnVCLessonActEgn except) {
            // An unscheduled target never clashes.
            if (time == null) return false;
            var users = Users(act.Lesson).ToList();
            // except lets a swap partner be ignored, since it would move away.
            return Acts.Any(x => x != act && x != except && x.TimeValue == time.Int32Value && Users(x.Lesson).Intersect(users).Any());
        }

        private static void AddClash(IList<EnVCLessonActEgn> list, IEnumerable<EnVCLessonActEgn> slot, Func<EnVCLessonActEgn, IEnumerable<long>> ids) {
            // Distinct per activity stops one activity that lists the same id twice from clashing
            // with itself. Example: A (teachers 3, 4) and B (teacher 4) in one slot give id 4 a
            // count of 2, so both are added.
            var byId = slot.SelectMany(a => ids(a).Where(id => id > 0).Distinct().Select(id => new { Id = id, Act = a })).GroupBy(x => x.Id);
            foreach (var same in byId.Where(x => x.Count() > 1))
                foreach (var x in same)
                    if (!list.Contains(x.Act)) list.Add(x.Act);
        }

        /// <summary>
        /// 实体在该时间的规则：实体自己的，或其所在分组的；课节还有其班级、教师、场地和科目的；班级还有其年级的。
        /// 没有时为 Empty，不是 Empty 的时间不能排该实体的课（排了即违反规则）
        /// </summary>
        public AbsRule GetRule(ISlnEntity entity, VcTime time) {
            var l = entity as EnVCLesson;
            // A non-lesson entity checks only itself. A lesson checks its squads, teachers,
            // classrooms, course and itself.
            var members = l == null ? new[] { Tuple.Create(RuleValueMng.ModelType(entity.GetType()), entity.AutoId) }
                : l.SquadIdList.Select(id => Tuple.Create(typeof(EnVCSquad), id))
                    .Concat(l.TeacherIdList.Select(id => Tuple.Create(typeof(EnVCTeacher), id)))
                    .Concat(l.ClassroomIdList.Select(id => Tuple.Create(typeof(EnVCClassroom), id)))
                    .Concat(new[] { Tuple.Create(typeof(EnVCCourse), l.Course1Id), Tuple.Create(typeof(EnVCLesson), l.AutoId) });
            var squads = members.Where(x => x.Item1 == typeof(EnVCSquad)).Select(x => Owner.BaseDataMng.BaseDataProvider.TryGetSquad(x.Item2)).Where(x => x != null);
            // Each squad that exists also contributes its grade.
            members = members.Concat(squads.Select(x => Tuple.Create(typeof(EnVCGrade), x.GradeId)));
            var rule = Owner.RuleValueMng;
            // Ids of 0 or less are skipped. For each member its own rule is tried, then each of
            // its groups' rules, and the first result that is not Empty is returned.
            return members.Where(x => x.Item2 > 0)
                .SelectMany(x => new[] { rule.GetRule(x.Item1, x.Item2, time) }
                    .Concat(Owner.RuleGroupMng.ListGroupOf(x.Item1, x.Item2).Select(g => rule.GetRule(typeof(EnVCRuleGroup), g.AutoId, time))))
                .FirstOrDefault(x => x != AbsRule.Empty);
        }

        /// <summary>
        /// 规则中没有教师行军、疲劳的设置，两个列表为空
        /// </summary>
        public VcTeacherFailActContainer GetTeacherFailActList() {
            // Always an empty container.
            return new VcTeacherFailActContainer();
        }
        #endregion
    }
}
