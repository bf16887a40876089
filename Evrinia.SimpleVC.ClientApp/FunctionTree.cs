/*
 * Function numbers grouped into nested enums, one enum per menu group. Description holds the
 * display text and FunScene marks the scene a group or single member belongs to. The thousands
 * digit marks the group: 1xxx solution, 2xxx base data, 3xxx lessons, 4xxx rules, 5xxx and 7xxx
 * schedule work, 9xxx tools. Response casts members to int and switches on them, so a value
 * repeated across two enums would give duplicate case labels and fail to compile. Several
 * Description texts also match the button texts that the directory forms switch on.
 */
using System.ComponentModel;
using TorsaRen.Framework;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 功能树：每个嵌套枚举为一个功能组，成员值为功能号(FunctionResponse.Response 的参数)。
    /// 场景：1 没有打开排课方案，2 已打开排课方案
    /// </summary>
    public class FunctionTree
    {
        /// <summary>
        /// In this group FunScene(2) sits on single members rather than on the enum, so only
        /// save-as and properties carry it.
        /// </summary>
        [Description("排课方案")]
        public enum System
        {
            [Description("新建排课方案")]
            NewVSolution = 1001,
            [Description("打开排课方案")]
            OpenVSolution = 1002,
            [Description("导入排课方案")]
            ImportVSolution = 1003,
            [Description("当前方案另存为"), FunScene(2)]
            VSolutionSaveAs = 1004,
            [Description("排课方案属性"), FunScene(2)]
            SolutionProperty = 1005,
        }

        [Description("基础数据"), FunScene(2)]
        public enum BaseData
        {
            [Description("年级_年级专业")]
            Grade = 2001,
            [Description("班级")]
            Squad = 2002,
            [Description("科目")]
            Course = 2003,
            [Description("教师")]
            Teacher = 2004,
            [Description("场地")]
            Classroom = 2005,
            [Description("基础数据导出")]
            Export = 2006,
            [Description("基础数据导入")]
            Import = 2007,
        }

        [Description("课务安排"), FunScene(2)]
        public enum Lesson
        {
            /// <summary>
            /// Lesson numbers are split into sub-ranges: 3001 for the head teacher, 31xx for
            /// grade-wide lessons, 3201 for special lessons.
            /// </summary>
            [Description("班主任安排")]
            HeadTeacher = 3001,
            [Description("年级统一课务安排")]
            GradeLesson = 3101,
            [Description("年级固定课")]
            GradeFixedLesson = 3102,
            [Description("安排教师")]
            AppointTeacher = 3103,
            [Description("安排场地")]
            AppointClassroom = 3104,
            [Description("年级课务导出")]
            GradeLessonExport = 3105,
            [Description("年级课务导入")]
            GradeLessonImport = 3106,
            [Description("特殊课务安排")]
            SpecialLesson = 3201,
        }

        [Description("规则管理"), FunScene(2)]
        public enum Rule
        {
            /// <summary>
            /// The 400x values are the per-entity rules, and special lesson rules use the separate
            /// 4101.
            /// </summary>
            [Description("年级规则")]
            GradeRule = 4001,
            [Description("班级规则")]
            SquadRule = 4002,
            [Description("科目规则")]
            CourseRule = 4003,
            [Description("教师规则")]
            TeacherRule = 4004,
            [Description("场地规则")]
            ClassroomRule = 4005,
            [Description("基础数据分组及组规则")]
            GroupRule = 4006,
            [Description("特殊课务规则")]
            SpecialLessonRule = 4101,
        }

        [Description("排课操作"), FunScene(2)]
        public enum ScheduleMng
        {
            [Description("自动排课")]
            AutoLesson = 5001,
            [Description("锁定课管理")]
            LockActManager = 5002,
            /// <summary>
            /// Printing and exporting start at 7001 inside the same ScheduleMng group as the 500x
            /// scheduling operations.
            /// </summary>
            [Description("打印班级课表")]
            PrintSquadSchedule = 7001,
            [Description("打印教师课表")]
            PrintTeacherSchedule = 7002,
            [Description("导出为Excel文件")]
            ExportExcel = 7003,
            [Description("使用模版输出班级课表")]
            ExportWordSqd = 7004,
            [Description("使用模版输出教师课表")]
            ExportWordTch = 7005,
            [Description("课表网上发布")]
            Publish = 7009,
            [Description("教师课时统计")]
            TchLsnCount = 7101,
            [Description("班级课时统计")]
            SqdLsnCount = 7102,
        }

        [Description("工具")]
        public enum misc
        {
            /// <summary>
            /// These Description texts equal the item texts that SystemMngDirectFm switches on.
            /// </summary>
            [Description("查看用户信息")]
            VC4ViewUserInfo = 9001,
            [Description("修改用户信息")]
            UserEdit = 9002,
            [Description("修改口令")]
            VC4ModifyPwd = 9003,
            [Description("显示与操作习惯配置")]
            ViewConfig = 9004,
            [Description("配色")]
            SetColorConfig = 9005,
        }
    }
}
