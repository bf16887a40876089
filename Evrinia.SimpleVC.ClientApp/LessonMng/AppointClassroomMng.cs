/*
 * On construction, builds one editable row per common lesson, plus grade and course dropdown
 * lists, all from the same base data provider. The form filters rows with Filtrate and edits
 * ClassroomId and TeacherId on them. Save compares each row with its stored lesson, sends only
 * changed lessons to the business logic, and on success replaces each row's Value with the saved
 * copy, so an immediate second Save finds nothing to do.
 */
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 安排场地、安排教师：当前方案各班级的课务(年级课务的标准课)及其场地、教师，保存改动过的
    /// </summary>
    public class AppointClassroomMng
    {
        public AppointClassroomMng()
        {
            var provider = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            ViewValues = new List<ViewGradeLesson_AptClsrm>();
            foreach (var lsn in WinFmApp.ClientBizLogic.LessonMng.ListCommonLsn())
                ViewValues.Add(new ViewGradeLesson_AptClsrm(provider, lsn));
            GradeList = new List<KeyText<long>>();
            foreach (var grade in provider.EachGrade())
                GradeList.Add(new KeyText<long>(grade.AutoId, grade.Name));
            CourseList = new List<KeyText<long>>();
            foreach (var course in provider.ListCourse())
                CourseList.Add(new KeyText<long>(course.AutoId, course.Name));
        }

        public IList<ViewGradeLesson_AptClsrm> ViewValues { get; private set; }

        /// <summary>
        /// 年级下拉项(Key 为年级 AutoId)
        /// </summary>
        public IList<KeyText<long>> GradeList { get; private set; }

        /// <summary>
        /// 科目下拉项(Key 为科目 AutoId)
        /// </summary>
        public IList<KeyText<long>> CourseList { get; private set; }

        /// <summary>
        /// 按年级、科目条件(未启用的不作条件)筛选的行
        /// </summary>
        public IList<ViewGradeLesson_AptClsrm> Filtrate(WhereAtomInt gradeItem, WhereAtomInt courseItem)
        {
            IEnumerable<ViewGradeLesson_AptClsrm> q = ViewValues;
            // A disabled condition adds no filter. With both disabled, every row is returned in a
            // new list.
            if (gradeItem.Enabled)
                q = q.Where(x => x.GradeId == gradeItem.CompareValue);
            if (courseItem.Enabled)
                q = q.Where(x => x.Value.Course1Id == courseItem.CompareValue);
            return q.ToList();
        }

        /// <summary>
        /// 保存场地或教师有变化的课务；没有变化时直接成功
        /// </summary>
        public KeyText<bool> Save()
        {
            var rows = new List<ViewGradeLesson_AptClsrm>();
            var list = new List<EnVCLesson>();
            foreach (var item in ViewValues)
            {
                // A row is skipped when both ids still equal the stored lesson's. For example,
                // ClassroomId 5 with Classroom1Id 5 and an unchanged teacher is skipped.
                if (item.ClassroomId == item.Value.Classroom1Id && item.TeacherId == item.Value.Teacher1Id)
                    continue;
                // Edits go into a copy, so the row's Value keeps the old ids until the save
                // succeeds.
                var lsn = new EnVCLesson();
                item.Value.CopyProperty(lsn);
                lsn.Classroom1Id = item.ClassroomId;
                lsn.Teacher1Id = item.TeacherId;
                rows.Add(item);
                list.Add(lsn);
            }
            // With no changed rows, this true result is returned and nothing is sent.
            var ret = new KeyText<bool>(true);
            // The whole changed list is sent, including lessons where only the teacher changed.
            // The teacher call runs only if the classroom call did not fail, and a failure leaves
            // every row's Value untouched.
            if (rows.Any(x => x.ClassroomId != x.Value.Classroom1Id))
                ret = WinFmApp.ClientBizLogic.LessonMng.AppointLessonClassroom(list);
            if (ret.Key && rows.Any(x => x.TeacherId != x.Value.Teacher1Id))
                ret = WinFmApp.ClientBizLogic.LessonMng.AppointLessonTeacher(list);
            if (ret.Key)
            {
                // rows and list were filled in step, so the same index pairs each row with its
                // saved lesson.
                for (int i = 0; i < rows.Count; i++)
                    rows[i].Value = list[i];
            }
            return ret;
        }
    }
}
