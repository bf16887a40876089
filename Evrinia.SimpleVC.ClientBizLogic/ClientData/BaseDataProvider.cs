/*
 * Takes a snapshot of the solution's base-data container as five lists: grades, squads, courses,
 * teachers and classrooms. A null array in the container becomes an empty list. Lookups scan their
 * list and return the first match or null. The public enumeration methods return copies, while
 * code in this assembly can reach the live lists through the internal properties.
 */
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic.ClientData {
    using System.Linq;

    /// <summary>
    /// 当前方案基础数据的本地副本
    /// </summary>
    public class BaseDataProvider : IDataProviderBaseData {
        /// <summary>
        /// The arrays are copied into new lists, so later changes to the container do not show
        /// here. data itself must not be null.
        /// </summary>
        public BaseDataProvider(DataContainerBaseData data) {
            Grades = new List<EnVCGrade>(data.GradeList ?? new EnVCGrade[0]);
            Squads = new List<EnVCSquad>(data.SquadList ?? new EnVCSquad[0]);
            Courses = new List<EnVCCourse>(data.CourseList ?? new EnVCCourse[0]);
            Teachers = new List<EnVCTeacher>(data.TeacherList ?? new EnVCTeacher[0]);
            Classrooms = new List<EnVCClassroom>(data.ClassroomList ?? new EnVCClassroom[0]);
        }

        /// <summary>
        /// These are the live storage; anything in this assembly that changes them changes what
        /// every later lookup sees.
        /// </summary>
        internal List<EnVCGrade> Grades { get; private set; }
        internal List<EnVCSquad> Squads { get; private set; }
        internal List<EnVCCourse> Courses { get; private set; }
        internal List<EnVCTeacher> Teachers { get; private set; }
        internal List<EnVCClassroom> Classrooms { get; private set; }

        public IEnumerable<EnVCGrade> EachGrade() {
            // ToArray gives a snapshot, so callers are not affected by later changes to the list.
            return Grades.ToArray();
        }
        public IEnumerable<EnVCSquad> EachSquad() {
            return Squads.ToArray();
        }
        public IList<EnVCCourse> ListCourse() {
            return Courses.ToList();
        }

        public EnVCGrade TryGetGrade(string name) {
            // Exact string equality; with duplicate names the first in list order wins, and a
            // missing name gives null.
            return Grades.FirstOrDefault(x => x.Name == name);
        }
        public EnVCSquad TryGetSquad(long id) {
            // Linear search by AutoId; null when no squad has that id.
            return Squads.FirstOrDefault(x => x.AutoId == id);
        }
        public EnVCSquad TryGetSquad(string name) {
            return Squads.FirstOrDefault(x => x.Name == name);
        }
        public EnVCCourse TryGetCourse(long id) {
            return Courses.FirstOrDefault(x => x.AutoId == id);
        }
        public EnVCCourse TryGetCourse(string name) {
            return Courses.FirstOrDefault(x => x.Name == name);
        }
        public EnVCTeacher TryGetTeacher(long id) {
            return Teachers.FirstOrDefault(x => x.AutoId == id);
        }
        public EnVCTeacher TryGetTeacher(string name) {
            return Teachers.FirstOrDefault(x => x.Name == name);
        }
        public EnVCClassroom TryGetClassroom(long id) {
            return Classrooms.FirstOrDefault(x => x.AutoId == id);
        }
        public EnVCClassroom TryGetClassroom(string name) {
            return Classrooms.FirstOrDefault(x => x.Name == name);
        }
    }
}
