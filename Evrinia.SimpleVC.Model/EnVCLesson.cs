/*
 * A serializable lesson assignment: one course, with six numbered slots each for classes, teachers
 * and classrooms, stored as separate properties. The three list properties read the slots into a
 * new list and write a list back into all six slots through Slots, so the lists and the numbered
 * properties are the same data. The lists are marked XmlIgnore, so XML serialization carries only
 * the numbered properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 课务：一个科目，至多6个班级、6个教师、6个场地（Id 为 0 表示空位；1号为主班级、主教师）
    /// </summary>
    [Serializable]
    public class EnVCLesson : ISlnEntity {
        public long AutoId { get; set; }
        public long SolutionId { get; set; }
        public LessonCombinedKind CombinedKind { get; set; }
        public int LessonActCount { get; set; }
        public int DblLessonActCount { get; set; }
        public long Course1Id { get; set; }
        public long Squad1Id { get; set; }
        public long Squad2Id { get; set; }
        public long Squad3Id { get; set; }
        public long Squad4Id { get; set; }
        public long Squad5Id { get; set; }
        public long Squad6Id { get; set; }
        public long Teacher1Id { get; set; }
        public long Teacher2Id { get; set; }
        public long Teacher3Id { get; set; }
        public long Teacher4Id { get; set; }
        public long Teacher5Id { get; set; }
        public long Teacher6Id { get; set; }
        public long Classroom1Id { get; set; }
        public long Classroom2Id { get; set; }
        public long Classroom3Id { get; set; }
        public long Classroom4Id { get; set; }
        public long Classroom5Id { get; set; }
        public long Classroom6Id { get; set; }

        /// <summary>
        /// 6个班级位（按位置，未给出的位为 0）
        /// </summary>
        [XmlIgnore]
        public IList<long> SquadIdList {
            // Each read returns a fresh list, so adding to or editing the returned list changes
            // nothing on the lesson until the list is assigned back.
            get { return new List<long> { Squad1Id, Squad2Id, Squad3Id, Squad4Id, Squad5Id, Squad6Id }; }
            set {
                // Every write sets all six slots: a list [7, 9] gives Squad1Id 7 and Squad2Id 9,
                // and clears slots 3 to 6 to 0.
                long[] v = Slots(value);
                Squad1Id = v[0]; Squad2Id = v[1]; Squad3Id = v[2]; Squad4Id = v[3]; Squad5Id = v[4]; Squad6Id = v[5];
            }
        }
        [XmlIgnore]
        public IList<long> TeacherIdList {
            get { return new List<long> { Teacher1Id, Teacher2Id, Teacher3Id, Teacher4Id, Teacher5Id, Teacher6Id }; }
            set {
                long[] v = Slots(value);
                Teacher1Id = v[0]; Teacher2Id = v[1]; Teacher3Id = v[2]; Teacher4Id = v[3]; Teacher5Id = v[4]; Teacher6Id = v[5];
            }
        }
        [XmlIgnore]
        public IList<long> ClassroomIdList {
            get { return new List<long> { Classroom1Id, Classroom2Id, Classroom3Id, Classroom4Id, Classroom5Id, Classroom6Id }; }
            set {
                long[] v = Slots(value);
                Classroom1Id = v[0]; Classroom2Id = v[1]; Classroom3Id = v[2]; Classroom4Id = v[3]; Classroom5Id = v[4]; Classroom6Id = v[5];
            }
        }

        /// <summary>
        /// 遍历非空的班级 Id
        /// </summary>
        public IEnumerable<long> EachSquadId() {
            // Slots keep their positions, so a gap does not end the loop: slots [5, 0, 8, 0, 0, 0]
            // yield 5 and then 8, and negative ids are skipped as well.
            foreach (long id in SquadIdList)
                if (id > 0) yield return id;
        }

        /// <summary>
        /// Copies at most six values, in order, into a new six-slot array and leaves missing
        /// positions at 0; a null list gives all zeros, and entries past the sixth are dropped.
        /// </summary>
        private static long[] Slots(IList<long> values) {
            long[] v = new long[6];
            for (int i = 0; values != null && i < values.Count && i < 6; i++) v[i] = values[i];
            return v;
        }
    }
}
