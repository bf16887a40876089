// Stand-in for the SimpleVC server's LessonMngSvc.asmx: lessons and their acts, grade lessons, fixed acts, head teachers.
using System;
using System.Collections.Generic;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class LessonMngSvc : SvcBase {
        /// <summary>
        /// 课节活动数与课务的 LessonActCount 一致：多删少补
        /// </summary>
        private static void SyncActs(SlnData s, EnVCLesson lesson, bool remove = false) {
            List<EnVCLessonAct> acts = s.Acts.Where(x => x.LessonId == lesson.AutoId).ToList();
            int count = remove ? 0 : lesson.LessonActCount;
            for (int i = acts.Count; i < count; i++) s.Acts.Add(new EnVCLessonAct { AutoId = Store.NewId(), LessonId = lesson.AutoId });
            foreach (EnVCLessonAct act in acts.Skip(count)) s.Acts.Remove(act);
        }

        /// <summary>
        /// 班级该科目的标准课务（年级课务落到该班的那个），没有时为 null
        /// </summary>
        private static EnVCLesson SquadLesson(SlnData s, EnVCSquad squad, long courseId) {
            return s.Lesson.LessonList.FirstOrDefault(x => x.CombinedKind == LessonCombinedKind.Standard && x.Squad1Id == squad.AutoId && x.Course1Id == courseId);
        }

        /// <summary>
        /// 年级课务落到年级各班：每班一个该科目的标准课务
        /// </summary>
        internal static void SyncGradeLesson(SlnData s, EnVCGradeLesson value, bool remove = false) {
            foreach (EnVCSquad squad in s.BaseData.SquadList.Where(x => x.GradeId == value.GradeId)) {
                EnVCLesson lesson = SquadLesson(s, squad, value.CourseId);
                if (lesson == null && remove) continue;
                if (lesson == null) {
                    lesson = new EnVCLesson { AutoId = Store.NewId(), SolutionId = s.Solution.AutoId, Squad1Id = squad.AutoId, Course1Id = value.CourseId };
                    s.Lesson.LessonList.Add(lesson);
                }
                lesson.LessonActCount = value.LessonActCount;
                lesson.DblLessonActCount = value.DblLessonActCount;
                if (remove) s.Lesson.LessonList.Remove(lesson);
                SyncActs(s, lesson, remove);
            }
        }

        /// <summary>
        /// 保存年级课务：有 AutoId 或同年级同科目的改，否则加
        /// </summary>
        private static EnVCGradeLesson SaveGradeLesson(SlnData s, EnVCGradeLesson value) {
            IList<EnVCGradeLesson> list = s.Lesson.GradeLessonList;
            EnVCGradeLesson old = list.FirstOrDefault(x => value.AutoId > 0 ? x.AutoId == value.AutoId : x.GradeId == value.GradeId && x.CourseId == value.CourseId);
            if (old == null && value.AutoId > 0) throw new Exception("年级课务不存在：" + value.AutoId);
            if (!s.BaseData.GradeList.Any(x => x.AutoId == value.GradeId)) throw new Exception("年级不存在：" + value.GradeId);
            if (!s.BaseData.CourseList.Any(x => x.AutoId == value.CourseId)) throw new Exception("科目不存在：" + value.CourseId);
            value.SolutionId = s.Solution.AutoId;
            if (old == null) {
                value.AutoId = Store.NewId();
                list.Add(value);
            } else {
                value.AutoId = old.AutoId;
                list[list.IndexOf(old)] = value;
                if (old.CourseId != value.CourseId || old.GradeId != value.GradeId) SyncGradeLesson(s, old, true);
            }
            SyncGradeLesson(s, value);
            return value;
        }

        private static void DeleteGradeLesson(SlnData s, EnVCGradeLesson value) {
            EnVCGradeLesson old = s.Lesson.GradeLessonList[IndexOf(s.Lesson.GradeLessonList, value)];
            s.Lesson.GradeLessonList.Remove(old);
            foreach (EnVCGradeFixedLsnAct act in s.Lesson.GradeFixedLsnActList.Where(x => x.GradeLessonId == old.AutoId).ToList())
                s.Lesson.GradeFixedLsnActList.Remove(act);
            SyncGradeLesson(s, old, true);
        }

        /// <summary>
        /// 保存课务：有 AutoId 的改，isOverrideLike 时同科目同班级同类别的改，否则加
        /// </summary>
        private static EnVCLesson SaveLesson(SlnData s, EnVCLesson value, bool isOverrideLike = false) {
            IList<EnVCLesson> list = s.Lesson.LessonList;
            EnVCLesson old = value.AutoId > 0 ? list[IndexOf(list, value)]
                : isOverrideLike ? list.FirstOrDefault(x => x.Course1Id == value.Course1Id && x.CombinedKind == value.CombinedKind && x.SquadIdList.SequenceEqual(value.SquadIdList)) : null;
            if (!s.BaseData.CourseList.Any(x => x.AutoId == value.Course1Id)) throw new Exception("科目不存在：" + value.Course1Id);
            value.SolutionId = s.Solution.AutoId;
            if (old == null) {
                value.AutoId = Store.NewId();
                list.Add(value);
            } else {
                value.AutoId = old.AutoId;
                list[list.IndexOf(old)] = value;
            }
            SyncActs(s, value);
            return value;
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCGradeLessonEx> AddGradeLesson(EnVCGradeLessonEx value) {
            return Do(() => {
                SlnData s = EditSln(value.SolutionId);
                if (s.Lesson.GradeLessonList.Any(x => x.GradeId == value.GradeId && x.CourseId == value.CourseId)) return new KeyText<EnVCGradeLessonEx>(null, "该年级已有此科目的课务");
                value.AutoId = 0;
                return new KeyText<EnVCGradeLessonEx>((EnVCGradeLessonEx)SaveGradeLesson(s, value));
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyGradeLesson(EnVCGradeLesson value) {
            return Do(() => {
                IndexOf(Sln(value.SolutionId).Lesson.GradeLessonList, value);
                SaveGradeLesson(EditSln(value.SolutionId), value);
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> DeleteGradeLesson(EnVCGradeLesson value) {
            return Do(() => {
                DeleteGradeLesson(EditSln(value.SolutionId), value);
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCLesson> AddLesson(EnVCLesson value) {
            return Do(() => {
                value.AutoId = 0;
                return new KeyText<EnVCLesson>(SaveLesson(EditSln(value.SolutionId), value));
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyLesson(EnVCLesson value) {
            return Do(() => {
                SaveLesson(EditSln(value.SolutionId), value);
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> DeleteLesson(EnVCLesson value) {
            return Do(() => {
                SlnData s = EditSln(value.SolutionId);
                EnVCLesson old = s.Lesson.LessonList[IndexOf(s.Lesson.LessonList, value)];
                s.Lesson.LessonList.Remove(old);
                SyncActs(s, old, true);
                return Ok();
            });
        }

        /// <summary>
        /// 以 values 中排了课时的替换年级的固定课：年级各班该科目课务原来固定的活动取出为待排、不再固定，
        /// 再按固定课取活动（先取已在该课时的，再取待排的）排到其课时（连堂为该节与下一节）并固定，该班在该课时的其他活动取出为待排
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SetGradeFixedLesson(EnVCGrade grade, EnVCGradeFixedLsnAct[] values) {
            return Do(() => {
                SlnData s = EditSln(grade.SolutionId);
                List<long> ids = s.Lesson.GradeLessonList.Where(x => x.GradeId == grade.AutoId).Select(x => x.AutoId).ToList();
                EnVCGradeFixedLsnAct bad = values.FirstOrDefault(x => !ids.Contains(x.GradeLessonId));
                if (bad != null) return new KeyText<bool>(false, "不是该年级的课务：" + bad.GradeLessonId);
                foreach (EnVCGradeFixedLsnAct act in s.Lesson.GradeFixedLsnActList.Where(x => ids.Contains(x.GradeLessonId)).ToList())
                    s.Lesson.GradeFixedLsnActList.Remove(act);
                foreach (EnVCGradeFixedLsnAct act in values.Where(x => x.TimeValue > 0)) {
                    act.AutoId = Store.NewId();
                    s.Lesson.GradeFixedLsnActList.Add(act);
                }
                foreach (EnVCGradeLesson gradeLesson in s.Lesson.GradeLessonList.Where(x => ids.Contains(x.AutoId)))
                    foreach (EnVCSquad squad in s.BaseData.SquadList.Where(x => x.GradeId == grade.AutoId)) {
                        EnVCLesson lesson = SquadLesson(s, squad, gradeLesson.CourseId);
                        if (lesson == null) continue;
                        List<EnVCLessonAct> acts = s.Acts.Where(x => x.LessonId == lesson.AutoId).ToList();
                        List<long> squadLessonIds = s.Lesson.LessonList.Where(x => x.EachSquadId().Contains(squad.AutoId)).Select(x => x.AutoId).ToList();
                        foreach (EnVCLessonAct act in acts.Where(x => x.IsFixed)) {
                            act.IsFixed = false;
                            act.TimeValue = 0;
                        }
                        foreach (EnVCGradeFixedLsnAct fixedAct in values.Where(x => x.GradeLessonId == gradeLesson.AutoId && x.TimeValue > 0))
                            foreach (int time in fixedAct.IsDblLessonAct ? new[] { fixedAct.TimeValue, fixedAct.TimeValue + 1 } : new[] { fixedAct.TimeValue }) {
                                EnVCLessonAct act = acts.Where(x => !x.IsFixed).OrderBy(x => x.TimeValue != time).ThenBy(x => x.TimeValue > 0).FirstOrDefault();
                                if (act == null) break;
                                act.TimeValue = time;
                                act.IsFixed = true;
                                foreach (EnVCLessonAct other in s.Acts.Where(x => x != act && x.TimeValue == time && squadLessonIds.Contains(x.LessonId))) {
                                    other.TimeValue = 0;
                                    other.IsFixed = false;
                                }
                            }
                    }
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyLessonActStateAndTime(long solutionId, EnVCLessonAct[] values) {
            return Do(() => {
                SlnData s = EditSln(solutionId);
                foreach (EnVCLessonAct value in values) {
                    EnVCLessonAct act = s.Acts[IndexOf(s.Acts, value)];
                    act.TimeValue = value.TimeValue;
                    act.IsFixed = value.IsFixed;
                    act.IsLocked = value.IsLocked;
                }
                return Ok();
            });
        }

        /// <summary>
        /// buff 为 ExGZip 序列化的 List&lt;EnVCLessonAct&gt;
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyLessonActStateAndTime_GZip(long solutionId, byte[] buff) {
            IList<EnVCLessonAct> values = ExGZip.DeserializeObject(buff) as IList<EnVCLessonAct>;
            if (values == null) return new KeyText<bool>(false, "数据格式错误");
            return ModifyLessonActStateAndTime(solutionId, values.ToArray());
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> AppointLessonTeacher(long solutionId, EnVCLesson[] valueList) {
            return Do(() => {
                SlnData s = EditSln(solutionId);
                foreach (EnVCLesson value in valueList) s.Lesson.LessonList[IndexOf(s.Lesson.LessonList, value)].TeacherIdList = value.TeacherIdList;
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> AppointLessonClassroom(long solutionId, EnVCLesson[] valueList) {
            return Do(() => {
                SlnData s = EditSln(solutionId);
                foreach (EnVCLesson value in valueList) s.Lesson.LessonList[IndexOf(s.Lesson.LessonList, value)].ClassroomIdList = value.ClassroomIdList;
                return Ok();
            });
        }

        /// <summary>
        /// 设置班级（SourceId）的班主任（TargetId），TargetId 为 0 时取消
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SetSquadHeadTch(long solutionId, VcEntityRelation[] values) {
            return Do(() => {
                IList<VcEntityRelation> list = EditSln(solutionId).Lesson.SquadHeadTchList;
                foreach (VcEntityRelation value in values) {
                    foreach (VcEntityRelation old in list.Where(x => x.SourceId == value.SourceId).ToList()) list.Remove(old);
                    if (value.TargetId > 0) list.Add(value);
                }
                return Ok();
            });
        }

        /// <summary>
        /// 保存改动的年级课务，课节数为 0 的（同年级同科目）删除。Key 为保存后的课务，失败时 null
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<List<EnVCGradeLesson>> SetGradeLesson(long solutionId, EnVCGradeLesson[] values, bool isImport) {
            return Do(() => {
                SlnData s = EditSln(solutionId);
                foreach (EnVCGradeLesson old in s.Lesson.GradeLessonList.Where(x => values.Any(v => v.LessonActCount == 0 && v.GradeId == x.GradeId && v.CourseId == x.CourseId)).ToList())
                    DeleteGradeLesson(s, old);
                return new KeyText<List<EnVCGradeLesson>>(values.Where(x => x.LessonActCount > 0).Select(x => SaveGradeLesson(s, x)).ToList());
            });
        }

        /// <summary>
        /// 保存特殊课务；isOverrideLike 时覆盖同科目同班级的课务。Key 为保存后的课务，失败时 null
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<List<EnVCLesson>> SetSpecialLsn(long solutionId, EnVCLesson[] values, bool isImport, bool isOverrideLike) {
            return Do(() => {
                SlnData s = EditSln(solutionId);
                return new KeyText<List<EnVCLesson>>(values.Select(x => SaveLesson(s, x, isOverrideLike)).ToList());
            });
        }
    }
}
