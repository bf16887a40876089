using System.Collections.Generic;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 获取排课引擎的委托。
    /// </summary>
    public delegate IScheduleEngine dlgGetVcEngine();
    /// <summary>
    /// 排课引擎：当前方案的课节活动、锁定、保存和失败列表
    /// </summary>
    public interface IScheduleEngine {
        /// <summary>
        /// 课表有未保存的修改
        /// </summary>
        bool IsModified { get; }
        /// <summary>
        /// 保存课节的时间和状态，成功后 IsModified 为 false
        /// </summary>
        KeyText<WSAdapterResultKind> Save();
        /// <summary>
        /// 放弃未保存的修改
        /// </summary>
        void Cancel();
        void LockActs(IList<EnVCLessonActEgn> acts);
        void UnLockActs(IList<EnVCLessonActEgn> acts);
        /// <summary>
        /// 与实体（教师、场地等）相关的课务
        /// </summary>
        IEnumerable<EnVCLesson> ListSquadLesson(ISlnEntity entity);
        /// <summary>
        /// 实体的全部课节活动（含未排的），没有时返回 null
        /// </summary>
        IList<EnVCLessonActEgn> GetEntitySchedule(ISlnEntity entity);
        IList<IViewEntity> ListGroup();
        /// <summary>
        /// 分组的成员，可为 null
        /// </summary>
        IList<IViewEntity> ListMember(IViewEntity group);
        /// <summary>
        /// 实体（班级、教师、场地、科目、课节）在该时间的规则，含其所在分组的；
        /// 不是 AbsRule.Empty 时规则不允许在该时间排课
        /// </summary>
        AbsRule GetRule(ISlnEntity entity, VcTime time);
        /// <summary>
        /// 活动排在该时间时与其它已排活动（except 除外）共用班级、教师或非共享场地；time 为 null 时为 false
        /// </summary>
        bool IsClash(EnVCLessonActEgn act, VcTime time, EnVCLessonActEgn except);
        /// <summary>
        /// 把活动排到该时间（null 为取出待排）；swapAct 不为 null 时它排到 act 原来的时间
        /// </summary>
        void MoveAct(EnVCLessonActEgn act, VcTime time, EnVCLessonActEgn swapAct);
        /// <summary>
        /// 按排课的种类自动排课，锁定与固定的活动不动
        /// </summary>
        void Schedule(ScheduleKind kind);
        VcFailLsnActContainer GetFailedActList();
        VcTeacherFailActContainer GetTeacherFailActList();
    }
}
