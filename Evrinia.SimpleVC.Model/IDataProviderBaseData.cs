/*
 * Read access to the current solution's base data, through enumerations and lookups by id or by
 * name.
 */
using System.Collections.Generic;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 当前方案的基础数据（年级、班级、科目、教师、场地）；TryGet 找不到时返回 null
    /// </summary>
    public interface IDataProviderBaseData {
        IEnumerable<EnVCGrade> EachGrade();
        IEnumerable<EnVCSquad> EachSquad();
        /// <summary>
        /// Courses are returned as an indexed IList, while grades and classes are returned as
        /// enumerables.
        /// </summary>
        IList<EnVCCourse> ListCourse();

        /// <summary>
        /// Grades can be looked up only by name; classes, courses, teachers and classrooms can be
        /// looked up by id or by name.
        /// </summary>
        EnVCGrade TryGetGrade(string name);
        EnVCSquad TryGetSquad(long id);
        EnVCSquad TryGetSquad(string name);
        EnVCCourse TryGetCourse(long id);
        EnVCCourse TryGetCourse(string name);
        EnVCTeacher TryGetTeacher(long id);
        EnVCTeacher TryGetTeacher(string name);
        EnVCClassroom TryGetClassroom(long id);
        EnVCClassroom TryGetClassroom(string name);
    }
}
