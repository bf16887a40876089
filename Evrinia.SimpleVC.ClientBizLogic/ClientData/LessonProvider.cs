/*
 * Keeps the solution's lesson container as four lists: lessons, grade lessons, grade fixed acts
 * and squad head-teacher relations. A null array in the container becomes an empty list. LessonMng
 * builds a new instance on each load and works on these lists directly.
 */
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic.ClientData {
    using System.Linq;

    /// <summary>
    /// 当前方案课务的本地副本：课节、年级课务、年级固定课、班主任
    /// </summary>
    public class LessonProvider : IDataProviderLesson {
        public LessonProvider(DataContainerLesson data) {
            Lessons = new List<EnVCLesson>(data.LessonList ?? new EnVCLesson[0]);
            GradeLessons = new List<EnVCGradeLesson>(data.GradeLessonList ?? new EnVCGradeLesson[0]);
            GradeFixedActs = new List<EnVCGradeFixedLsnAct>(data.GradeFixedLsnActList ?? new EnVCGradeFixedLsnAct[0]);
            HeadTchs = new List<VcEntityRelation>(data.SquadHeadTchList ?? new VcEntityRelation[0]);
        }

        internal List<EnVCLesson> Lessons { get; private set; }
        internal List<EnVCGradeLesson> GradeLessons { get; private set; }
        internal List<EnVCGradeFixedLsnAct> GradeFixedActs { get; private set; }
        /// <summary>
        /// 班级(SourceId)的班主任(TargetId)
        /// </summary>
        internal List<VcEntityRelation> HeadTchs { get; private set; }

        public EnVCLesson TryGetLesson(long id) {
            // Linear search by AutoId; null when absent.
            return Lessons.FirstOrDefault(x => x.AutoId == id);
        }
    }
}
