/*
 * Wraps the remote base-data web service so callers can add, remove and modify classrooms,
 * courses, grades, squads and teachers using local model types. Each public method converts its
 * local entity into the matching generated proxy type through LocalRemote, calls the service
 * obtained from GetSvc, and converts the reply back into a local KeyText. The service proxy is
 * built on first use, given its endpoint and cookies by the owning WSAdapterImpl, and then reused
 * for every later call on the same adapter instance. The list-add methods report only how many
 * results came back, not the results themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using TorsaRen.Framework.WSModelConvert;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;

using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.WSAdapter {
    public class BaseDataMngAdapter {
        /// <summary>
        /// Owning module that configures the endpoint and cookies of the service proxy when GetSvc
        /// first builds it.
        /// </summary>
        private WSAdapterImpl ThisModule;
        /// <summary>
        /// Service proxy cache; null until the first call to GetSvc, then reused by every method.
        /// </summary>
        private BaseDataMngRef.BaseDataMngSvc svc = null;

        /// <summary>
        /// Converter used in both directions: from local model types to proxy types before a call,
        /// and from proxy reply types back to local types after it.
        /// </summary>
        protected IWSModelConverter LocalRemote { get; private set; }

        /// <summary>
        /// Internal, so only code in this assembly can create the adapter, passing the module whose
        /// settings the proxy will use.
        /// </summary>
        internal BaseDataMngAdapter(WSAdapterImpl thisModule) {
            ThisModule = thisModule;
            LocalRemote = new WSModelConverterImpl();
        }

        /// <summary>
        /// Returns the cached proxy, creating and configuring it on the first call so that each
        /// service method shares one proxy.
        /// </summary>
        private BaseDataMngRef.BaseDataMngSvc GetSvc() {
            if (svc == null) {
                svc = new BaseDataMngRef.BaseDataMngSvc();
                // This runs only when the proxy is first built, so every later call reuses the
                // endpoint and cookies applied here.
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }

        ///<summary>
        ///增加一个班级
        ///</summary>
        public KeyText<EnVCClassroom> AddClassroom(EnVCClassroom value) {
            // The local entity must be turned into the generated proxy type, since the service
            // signature accepts only that type.
            BaseDataMngRef.EnVCClassroom remote = LocalRemote.Convert<EnVCClassroom, BaseDataMngRef.EnVCClassroom>(value);
            // The service replies with its own KeyTextOfEnVCClassroom type, which is converted
            // back so callers never handle proxy types.
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfEnVCClassroom, KeyText<EnVCClassroom>>(GetSvc().AddClassroom(remote));
        }

        ///<summary>
        ///增加多个班级
        ///</summary>
        public int AddClassroomList(IList<EnVCClassroom> values) {
            // The whole list is converted into one proxy array, so the service receives every
            // classroom in a single request.
            BaseDataMngRef.EnVCClassroom[] remote = LocalRemote.ToArray<EnVCClassroom, BaseDataMngRef.EnVCClassroom>(values);
            BaseDataMngRef.KeyTextOfEnVCClassroom[] ret = GetSvc().AddClassroomList(remote);
            // Returns the number of KeyText entries the service sent back, or 0 for a null reply;
            // for example, a reply array of 3 entries yields 3. The entries themselves are
            // discarded.
            return ret == null ? 0 : ret.Length;
        }

        ///<summary>
        ///删除一个班级
        ///</summary>
        public KeyText<bool> RemoveClassroom(EnVCClassroom value) {
            BaseDataMngRef.EnVCClassroom remote = LocalRemote.Convert<EnVCClassroom, BaseDataMngRef.EnVCClassroom>(value);
            // The removal outcome comes back as a KeyText of bool and is converted into the local
            // KeyText<bool>.
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveClassroom(remote));
        }

        ///<summary>
        ///修改一个班级
        ///</summary>
        public KeyText<bool> ModifyClassroom(EnVCClassroom value) {
            BaseDataMngRef.EnVCClassroom remote = LocalRemote.Convert<EnVCClassroom, BaseDataMngRef.EnVCClassroom>(value);
            // Follows the same pattern as the removal method, but calls the service's modify
            // operation.
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifyClassroom(remote));
        }

        ///<summary>
        ///增加一个课程
        ///</summary>
        public KeyText<EnVCCourse> AddCourse(EnVCCourse value) {
            BaseDataMngRef.EnVCCourse remote = LocalRemote.Convert<EnVCCourse, BaseDataMngRef.EnVCCourse>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfEnVCCourse, KeyText<EnVCCourse>>(GetSvc().AddCourse(remote));
        }

        ///<summary>
        ///增加多个课程
        ///</summary>
        public int AddCourseList(IList<EnVCCourse> values) {
            // Follows the same batch pattern as AddClassroomList: one converted array goes out in
            // one request.
            BaseDataMngRef.EnVCCourse[] remote = LocalRemote.ToArray<EnVCCourse, BaseDataMngRef.EnVCCourse>(values);
            BaseDataMngRef.KeyTextOfEnVCCourse[] ret = GetSvc().AddCourseList(remote);
            // Only the size of the reply array is returned; a null reply counts as 0.
            return ret == null ? 0 : ret.Length;
        }

        ///<summary>
        ///删除一个课程
        ///</summary>
        public KeyText<bool> RemoveCourse(EnVCCourse value) {
            BaseDataMngRef.EnVCCourse remote = LocalRemote.Convert<EnVCCourse, BaseDataMngRef.EnVCCourse>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveCourse(remote));
        }

        ///<summary>
        ///修改一个课程
        ///</summary>
        public KeyText<bool> ModifyCourse(EnVCCourse value) {
            BaseDataMngRef.EnVCCourse remote = LocalRemote.Convert<EnVCCourse, BaseDataMngRef.EnVCCourse>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifyCourse(remote));
        }

        ///<summary>
        ///增加一个年级
        ///</summary>
        public KeyText<EnVCGrade> AddGrade(EnVCGrade value) {
            BaseDataMngRef.EnVCGrade remote = LocalRemote.Convert<EnVCGrade, BaseDataMngRef.EnVCGrade>(value);
            // Grades have a single-item add only; this adapter has no list variant for them.
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfEnVCGrade, KeyText<EnVCGrade>>(GetSvc().AddGrade(remote));
        }

        ///<summary>
        ///删除一个年级
        ///</summary>
        public KeyText<bool> RemoveGrade(EnVCGrade value) {
            BaseDataMngRef.EnVCGrade remote = LocalRemote.Convert<EnVCGrade, BaseDataMngRef.EnVCGrade>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveGrade(remote));
        }

        ///<summary>
        ///修改一个年级
        ///</summary>
        public KeyText<bool> ModifyGrade(EnVCGrade value) {
            BaseDataMngRef.EnVCGrade remote = LocalRemote.Convert<EnVCGrade, BaseDataMngRef.EnVCGrade>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifyGrade(remote));
        }

        ///<summary>
        ///增加一个小组
        ///</summary>
        public KeyText<EnVCSquad> AddSquad(EnVCSquad value) {
            BaseDataMngRef.EnVCSquad remote = LocalRemote.Convert<EnVCSquad, BaseDataMngRef.EnVCSquad>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfEnVCSquad, KeyText<EnVCSquad>>(GetSvc().AddSquad(remote));
        }

        ///<summary>
        ///增加多个小组
        ///</summary>
        public int AddSquadList(IList<EnVCSquad> values) {
            BaseDataMngRef.EnVCSquad[] remote = LocalRemote.ToArray<EnVCSquad, BaseDataMngRef.EnVCSquad>(values);
            BaseDataMngRef.KeyTextOfEnVCSquad[] ret = GetSvc().AddSquadList(remote);
            // Again a count of returned entries, with null treated as 0 rather than passed on.
            return ret == null ? 0 : ret.Length;
        }

        ///<summary>
        ///删除一个小组
        ///</summary>
        public KeyText<bool> RemoveSquad(EnVCSquad value) {
            BaseDataMngRef.EnVCSquad remote = LocalRemote.Convert<EnVCSquad, BaseDataMngRef.EnVCSquad>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveSquad(remote));
        }

        ///<summary>
        ///修改一个小组
        ///</summary>
        public KeyText<bool> ModifySquad(EnVCSquad value) {
            BaseDataMngRef.EnVCSquad remote = LocalRemote.Convert<EnVCSquad, BaseDataMngRef.EnVCSquad>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifySquad(remote));
        }

        ///<summary>
        ///增加一个教师
        ///</summary>
        public KeyText<EnVCTeacher> AddTeacher(EnVCTeacher value) {
            BaseDataMngRef.EnVCTeacher remote = LocalRemote.Convert<EnVCTeacher, BaseDataMngRef.EnVCTeacher>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfEnVCTeacher, KeyText<EnVCTeacher>>(GetSvc().AddTeacher(remote));
        }

        ///<summary>
        ///增加多个教师
        ///</summary>
        public int AddTeacherList(IList<EnVCTeacher> values) {
            BaseDataMngRef.EnVCTeacher[] remote = LocalRemote.ToArray<EnVCTeacher, BaseDataMngRef.EnVCTeacher>(values);
            BaseDataMngRef.KeyTextOfEnVCTeacher[] ret = GetSvc().AddTeacherList(remote);
            // Counts the teacher results returned by the service; a null reply gives 0.
            return ret == null ? 0 : ret.Length;
        }

        ///<summary>
        ///删除一个教师
        ///</summary>
        public KeyText<bool> RemoveTeacher(EnVCTeacher value) {
            BaseDataMngRef.EnVCTeacher remote = LocalRemote.Convert<EnVCTeacher, BaseDataMngRef.EnVCTeacher>(value);
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().RemoveTeacher(remote));
        }

        ///<summary>
        ///修改一个教师
        ///</summary>
        public KeyText<bool> ModifyTeacher(EnVCTeacher value) {
            BaseDataMngRef.EnVCTeacher remote = LocalRemote.Convert<EnVCTeacher, BaseDataMngRef.EnVCTeacher>(value);
            // The final modify method uses the same convert, call and convert-back sequence as all
            // the single-entity methods above.
            return LocalRemote.Convert<BaseDataMngRef.KeyTextOfBoolean, KeyText<bool>>(GetSvc().ModifyTeacher(remote));
        }
    }
}
