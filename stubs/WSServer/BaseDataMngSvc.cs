// Stand-in for the SimpleVC server's BaseDataMngSvc.asmx: a solution's grades, squads, courses, teachers, classrooms.
using System;
using System.Collections.Generic;
using System.Web.Services;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class BaseDataMngSvc : SvcBase {
        /// <summary>
        /// 名称不能为空，同一方案内不能重复
        /// </summary>
        private static void CheckName<T>(IList<T> items, T value) {
            string name = (string)Store.Get(value, "Name");
            long id = (long)Store.Get(value, "AutoId");
            if (string.IsNullOrWhiteSpace(name)) throw new Exception("名称不能为空");
            if (items.Any(x => (string)Store.Get(x, "Name") == name && (long)Store.Get(x, "AutoId") != id)) throw new Exception("名称已存在：" + name);
        }

        private IList<T> Items<T>(T value, Func<DataContainerBaseData, IList<T>> list) {
            return list(EditSln((long)Store.Get(value, "SolutionId")).BaseData);
        }

        /// <summary>
        /// 加入方案，Key 为保存的实体（含新 AutoId），失败时 null
        /// </summary>
        private KeyText<T> Add<T>(T value, Func<DataContainerBaseData, IList<T>> list) {
            return Do(() => {
                IList<T> items = Items(value, list);
                Store.Set(value, "AutoId", 0L);
                CheckName(items, value);
                Store.Set(value, "AutoId", Store.NewId());
                items.Add(value);
                return new KeyText<T>(value);
            });
        }

        private KeyText<bool> Modify<T>(T value, Func<DataContainerBaseData, IList<T>> list) {
            return Do(() => {
                IList<T> items = Items(value, list);
                int i = IndexOf(items, value);
                CheckName(items, value);
                items[i] = value;
                return Ok();
            });
        }

        private KeyText<bool> Remove<T>(T value, Func<DataContainerBaseData, IList<T>> list) {
            return Do(() => {
                IList<T> items = Items(value, list);
                items.RemoveAt(IndexOf(items, value));
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCGrade> AddGrade(EnVCGrade value) {
            return Add(value, x => x.GradeList);
        }

        /// <summary>
        /// 年级下有班级时不能删除（班级按 GradeId 找年级）
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveGrade(EnVCGrade value) {
            return Do(() => {
                if (Sln(value.SolutionId).BaseData.SquadList.Any(x => x.GradeId == value.AutoId))
                    throw new Exception("年级下有班级，不能删除：" + value.Name);
                return Remove(value, x => x.GradeList);
            });
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyGrade(EnVCGrade value) {
            return Modify(value, x => x.GradeList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCClassroom> AddClassroom(EnVCClassroom value) {
            return Add(value, x => x.ClassroomList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCClassroom>[] AddClassroomList(EnVCClassroom[] values) {
            return values.Select(x => Add(x, d => d.ClassroomList)).ToArray();
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveClassroom(EnVCClassroom value) {
            return Remove(value, x => x.ClassroomList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyClassroom(EnVCClassroom value) {
            return Modify(value, x => x.ClassroomList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCCourse> AddCourse(EnVCCourse value) {
            return Add(value, x => x.CourseList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCCourse>[] AddCourseList(EnVCCourse[] values) {
            return values.Select(x => Add(x, d => d.CourseList)).ToArray();
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveCourse(EnVCCourse value) {
            return Remove(value, x => x.CourseList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyCourse(EnVCCourse value) {
            return Modify(value, x => x.CourseList);
        }

        /// <summary>
        /// 新班级得到所在年级的年级课务
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<EnVCSquad> AddSquad(EnVCSquad value) {
            KeyText<EnVCSquad> ret = Add(value, x => x.SquadList);
            if (ret.Key != null)
                foreach (EnVCGradeLesson gl in Sln(value.SolutionId).Lesson.GradeLessonList.Where(x => x.GradeId == value.GradeId).ToList())
                    LessonMngSvc.SyncGradeLesson(Sln(value.SolutionId), gl);
            return ret;
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCSquad>[] AddSquadList(EnVCSquad[] values) {
            return values.Select(AddSquad).ToArray();
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveSquad(EnVCSquad value) {
            return Remove(value, x => x.SquadList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifySquad(EnVCSquad value) {
            return Modify(value, x => x.SquadList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCTeacher> AddTeacher(EnVCTeacher value) {
            return Add(value, x => x.TeacherList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<EnVCTeacher>[] AddTeacherList(EnVCTeacher[] values) {
            return values.Select(x => Add(x, d => d.TeacherList)).ToArray();
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> RemoveTeacher(EnVCTeacher value) {
            return Remove(value, x => x.TeacherList);
        }

        [WebMethod(EnableSession = true)]
        public KeyText<bool> ModifyTeacher(EnVCTeacher value) {
            return Modify(value, x => x.TeacherList);
        }
    }
}
