/*
 * Wraps a lesson-management web service so callers work only with local model entities. Each
 * method converts its arguments to the proxy's types with IWSModelConverter, calls the matching
 * method on a lazily created LessonMngSvc proxy, and converts the KeyText reply back. Methods that
 * act within a solution send only the solution's AutoId, not the whole entity. Most methods let
 * exceptions from conversion or the remote call reach the caller. The two
 * ModifyLessonActStateAndTime variants instead catch them and fold the outcome into a
 * WSAdapterResultKind.
 */
namespace Evrinia.SimpleVC.WSAdapter
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections;

    using TorsaRen.Extend;
    using TorsaRen.Framework.WSModelConvert;

    using Evrinia.SimpleVC.Model;

    /// <summary>
    /// The class is public, but its constructor is internal, so only code in this assembly, such as
    /// WSAdapterImpl, can create instances.
    /// </summary>
    public class LessonMngAdapter
    {
        private WSAdapterImpl ThisModule;

        private Evrinia.SimpleVC.WSAdapter.LessonMngRef.LessonMngSvc svc;

        protected IWSModelConverter LocalRemote { get; private set; }

        internal LessonMngAdapter(WSAdapterImpl thisModule)
        {
            this.ThisModule = thisModule;
            this.LocalRemote = new WSModelConverterImpl();
        }
        /// <summary>
        /// The proxy is built on first use and configured once by ThisModule.SetUriAndCookies;
        /// later calls reuse the same instance.
        /// </summary>
        private Evrinia.SimpleVC.WSAdapter.LessonMngRef.LessonMngSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new Evrinia.SimpleVC.WSAdapter.LessonMngRef.LessonMngSvc();
                ThisModule.SetUriAndCookies(svc);
            }
            return svc;
        }
        #region LessonMngSvc
        /// <summary>
        /// 新增年级课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<EnVCGradeLessonEx> AddGradeLesson(EnVCGradeLessonEx value)
        {
            // Add takes the extended EnVCGradeLessonEx type, while Modify and Delete below take
            // EnVCGradeLesson. The reply's Key carries a grade lesson converted from what the
            // service returned.
            var remoteValue = this.LocalRemote.Convert<EnVCGradeLessonEx, WSAdapter.LessonMngRef.EnVCGradeLessonEx>(value);
            var ret = GetSvc().AddGradeLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfEnVCGradeLessonEx, KeyText<EnVCGradeLessonEx>>(ret);
        }

        /// <summary>
        /// 修改年级课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<bool> ModifyGradeLesson(EnVCGradeLesson value)
        {
            // The service's bool result and message are passed back unchanged in a KeyText<bool>.
            var remoteValue = this.LocalRemote.Convert<EnVCGradeLesson, WSAdapter.LessonMngRef.EnVCGradeLesson>(value);
            var ret = GetSvc().ModifyGradeLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 删除年级课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<bool> DeleteGradeLesson(EnVCGradeLesson value)
        {
            var remoteValue = this.LocalRemote.Convert<EnVCGradeLesson, WSAdapter.LessonMngRef.EnVCGradeLesson>(value);
            var ret = GetSvc().DeleteGradeLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 新增课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<EnVCLesson> AddLesson(EnVCLesson value)
        {
            // The reply's Key holds the lesson as the service returned it. Callers wanting the
            // service-side state should read it from there.
            var remoteValue = this.LocalRemote.Convert<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(value);
            var ret = GetSvc().AddLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfEnVCLesson, KeyText<EnVCLesson>>(ret);
        }

        /// <summary>
        /// 修改课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<bool> ModifyLesson(EnVCLesson value)
        {
            var remoteValue = this.LocalRemote.Convert<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(value);
            var ret = GetSvc().ModifyLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 删除课程
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public KeyText<bool> DeleteLesson(EnVCLesson value)
        {
            var remoteValue = this.LocalRemote.Convert<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(value);
            var ret = GetSvc().DeleteLesson(remoteValue);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 设置年级课表
        /// </summary>
        /// <param name="grade"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public KeyText<bool> SetGradeFixedLesson(EnVCGrade grade, IList<EnVCGradeFixedLsnAct> values)
        {
            // Unlike the solution-scoped methods, the grade is converted and sent as a whole
            // entity, together with the full array of fixed lesson activities for that grade.
            var remoteGrade = this.LocalRemote.Convert<EnVCGrade, WSAdapter.LessonMngRef.EnVCGrade>(grade);
            var remoteArray = this.LocalRemote.ToArray<EnVCGradeFixedLsnAct, WSAdapter.LessonMngRef.EnVCGradeFixedLsnAct>(values);
            var ret = GetSvc().SetGradeFixedLesson(remoteGrade, remoteArray);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 保存课节活动的时间和状态
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public KeyText<WSAdapterResultKind> ModifyLessonActStateAndTime(EnVCSolution solution, IList<EnVCLessonAct> values)
        {
            // The outcome is mapped to three kinds. A reply with Key true gives Successful, and
            // Key false gives ServiceFail, both carrying the service's text. Any exception during
            // conversion or the call gives AdapterFail with the exception message. For example, a
            // timeout yields (AdapterFail, timeout message) instead of an exception reaching the
            // caller.
            try
            {
                var remoteArray = this.LocalRemote.ToArray<EnVCLessonAct, WSAdapter.LessonMngRef.EnVCLessonAct>(values);
                var ret = GetSvc().ModifyLessonActStateAndTime(solution.AutoId, remoteArray);
                var localRet = this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
                return new KeyText<WSAdapterResultKind>(localRet.Key ? WSAdapterResultKind.Successful : WSAdapterResultKind.ServiceFail, localRet.Text);
            }
            catch (Exception ex)
            {
                return new KeyText<WSAdapterResultKind>(WSAdapterResultKind.AdapterFail, ex.Message);
            }
        }

        /// <summary>
        /// 保存课节活动的时间和状态,GZip压缩传输
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public KeyText<WSAdapterResultKind> ModifyLessonActStateAndTime_GZip(EnVCSolution solution, IList<EnVCLessonAct> values)
        {
            try
            {
                // No IWSModelConverter is used here. The local EnVCLessonAct objects, passed
                // through SGLinq.ToList, are serialized by ExGZip.SerializerObject into a
                // compressed byte buffer. The service side must therefore read the same local
                // model type. The result mapping matches the uncompressed variant above.
                var buff = ExGZip.SerializerObject(SGLinq.ToList(values));
                var ret = GetSvc().ModifyLessonActStateAndTime_GZip(solution.AutoId, buff);
                var localRet = this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
                return new KeyText<WSAdapterResultKind>(localRet.Key ? WSAdapterResultKind.Successful : WSAdapterResultKind.ServiceFail, localRet.Text);
            }
            catch (Exception ex)
            {
                return new KeyText<WSAdapterResultKind>(WSAdapterResultKind.AdapterFail, ex.Message);
            }
        }        

        /// <summary>
        /// 为课节指派老师和助教
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="valueList"></param>
        /// <returns></returns>
        public KeyText<bool> AppointLessonTeacher(EnVCSolution solution, IList<EnVCLesson> valueList)
        {
            // All lessons are sent in one call together with the solution id. The reply reports
            // only overall success and a message, not a result per lesson.
            var remoteArray = this.LocalRemote.ToArray<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(valueList);
            var ret = GetSvc().AppointLessonTeacher(solution.AutoId, remoteArray);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 为课节指派教室
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="valueList"></param>
        /// <returns></returns>
        public KeyText<bool> AppointLessonClassroom(EnVCSolution solution, IList<EnVCLesson> valueList)
        {
            // Works the same way as AppointLessonTeacher but calls the classroom-assignment
            // service method.
            var remoteArray = this.LocalRemote.ToArray<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(valueList);
            var ret = GetSvc().AppointLessonClassroom(solution.AutoId, remoteArray);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }

        /// <summary>
        /// 指定班长 指派任课老师 Task:4252055
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public KeyText<bool> SetSquadHeadTch(EnVCSolution solution, List<VcEntityRelation> values)
        {
            // Takes a concrete List, but converts it the same way as the IList parameters
            // elsewhere.
            var remoteArray = this.LocalRemote.ToArray<VcEntityRelation, WSAdapter.LessonMngRef.VcEntityRelation>(values);
            var ret = GetSvc().SetSquadHeadTch(solution.AutoId, remoteArray); ;
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfBoolean, KeyText<bool>>(ret);
        }
        #endregion

        /// <summary>
        /// 年级课程列表, 含建议课节数及年级周课节数（即分配建议课节数）
        /// Task:4231495
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="isImport"></param>
        /// <returns></returns>
        public KeyText<IList<EnVCGradeLesson>> SetGradeLesson(EnVCSolution solution, IList<EnVCGradeLesson> values, bool isImport)
        {
            // isImport is forwarded unchanged. Unlike most methods here, the reply's Key is a list
            // of grade lessons converted back from the service's result rather than a bool.
            var remoteArray = this.LocalRemote.ToArray<EnVCGradeLesson, WSAdapter.LessonMngRef.EnVCGradeLesson>(values);
            var ret = GetSvc().SetGradeLesson(solution.AutoId, remoteArray, isImport); ;
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfListOfEnVCGradeLesson, KeyText<IList<EnVCGradeLesson>>>(ret);
        }

        /// <summary>
        /// 特殊课程 Task:4231636
        /// </summary>
        /// <param name="solution"></param>
        /// <param name="values"></param>
        /// <param name="isImport"></param>
        /// <returns></returns>
        public KeyText<IList<EnVCLesson>> SetSpecialLsn(EnVCSolution solution, IList<EnVCLesson> values, bool isImport, bool isOverrideLike)
        {
            // isImport and isOverrideLike are passed straight to the service, which decides their
            // effect. The returned list of lessons is converted from the service's reply.
            var remoteArray = this.LocalRemote.ToArray<EnVCLesson, WSAdapter.LessonMngRef.EnVCLesson>(values);
            var ret = GetSvc().SetSpecialLsn(solution.AutoId, remoteArray, isImport, isOverrideLike);
            return this.LocalRemote.Convert<WSAdapter.LessonMngRef.KeyTextOfListOfEnVCLesson, KeyText<IList<EnVCLesson>>>(ret);
        }
    }
}
