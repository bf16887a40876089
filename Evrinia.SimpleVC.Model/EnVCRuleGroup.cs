/*
 * A serializable named rule group in a solution. MemberTypeName is a plain string, and nothing
 * here checks it against the listed type names.
 */
using System;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 规则集（基础数据分组）；分组的时间规则作用于各成员
    /// </summary>
    [Serializable]
    public class EnVCRuleGroup : ISlnEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 成员的类型名：EnVCSquad、EnVCCourse、EnVCTeacher、EnVCClassroom 或 EnVCLesson
        /// </summary>
        public string MemberTypeName { get; set; }
    }
}
