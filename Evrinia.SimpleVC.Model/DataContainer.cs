/*
 * Groups a solution's data into serializable bundles: base entities, lessons with head-teacher
 * links, rule groups, per-entity time rules, the solution itself, and a publish bundle that nests
 * base data and lessons with the solution and its lesson acts. Because each class is marked
 * Serializable, every type held in these lists must be serializable too for runtime serialization
 * to succeed.
 */
using System;
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 方案的基础数据包（GZip 序列化传输）
    /// </summary>
    [Serializable]
    public class DataContainerBaseData {
        public IList<EnVCGrade> GradeList { get; set; }
        public IList<EnVCSquad> SquadList { get; set; }
        public IList<EnVCCourse> CourseList { get; set; }
        public IList<EnVCTeacher> TeacherList { get; set; }
        public IList<EnVCClassroom> ClassroomList { get; set; }
    }
    /// <summary>
    /// 方案的课务数据包
    /// </summary>
    [Serializable]
    public class DataContainerLesson {
        public IList<EnVCLesson> LessonList { get; set; }
        public IList<EnVCGradeLesson> GradeLessonList { get; set; }
        public IList<EnVCGradeFixedLsnAct> GradeFixedLsnActList { get; set; }
        /// <summary>
        /// 班主任：SourceId 为班级，TargetId 为教师
        /// </summary>
        public IList<VcEntityRelation> SquadHeadTchList { get; set; }
    }
    /// <summary>
    /// 方案的规则集数据包
    /// </summary>
    [Serializable]
    public class DataContainerRuleGroup {
        /// <summary>
        /// 各分组及其成员
        /// </summary>
        public IList<VcGroupMemberBag<EnVCRuleGroupMember>> GroupList { get; set; }
    }
    /// <summary>
    /// 方案的规则值数据包
    /// </summary>
    [Serializable]
    public class DataContainerRuleValue {
        /// <summary>
        /// 实体的时间规则，键为 实体类型名.AutoId（如 EnVCTeacher.3）
        /// </summary>
        public Dictionary<string, IList<VcTimeValue<AbsRule>>> EntityRuleDict { get; set; }
    }
    /// <summary>
    /// 方案数据包
    /// </summary>
    [Serializable]
    public class DataContainerSln {
        /// <summary>
        /// Holds only the solution record, without base data or lessons.
        /// </summary>
        public EnVCSolution Solution { get; set; }
    }
    /// <summary>
    /// 网站发布的方案数据包
    /// </summary>
    [Serializable]
    public class DataContainerSln_Publish {
        public EnVCSolution Solution { get; set; }
        public DataContainerBaseData BaseData { get; set; }
        public DataContainerLesson Lesson { get; set; }
        /// <summary>
        /// Lesson acts sit directly on the publish bundle, not inside Lesson, which carries no act
        /// list.
        /// </summary>
        public IList<EnVCLessonAct> LessonActList { get; set; }
    }
}
