/*
 * Turns model entities into uniform display records and builds the text shown in schedule cells.
 * The GetViewEntity overloads pair each entity with a type label and its name, short name and
 * sequence, and one overload dispatches on the runtime type. BuildText picks which parts of a
 * lesson to show from the schedule's entity type and a ScheduleViewCfg, and ViewLesson.Join drops
 * empty parts so hidden items leave no stray separators.
 */
using System;
using System.Collections.Generic;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 通用的显示实体
    /// </summary>
    public class ViewEntityCommon : IViewEntity {
        public ISlnEntity SourceEntity { get; set; }
        public string TheTypeText { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Sequence { get; set; }

        public override string ToString() {
            return Name;
        }
    }

    /// <summary>
    /// 生成显示实体与课表格子的文字
    /// </summary>
    public static class ViewEntityBuilder {
        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCGrade value) {
            // Grades have no separate short name here, so Name fills both slots; classrooms below
            // do the same.
            return New(value, "年级", value.Name, value.Name, value.Sequence);
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCSquad value) {
            return New(value, "班级", value.Name, value.ShortName, value.Sequence);
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCCourse value) {
            return New(value, "科目", value.Name, value.ShortName, value.Sequence);
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCTeacher value) {
            return New(value, "教师", value.Name, value.ShortName, value.Sequence);
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCClassroom value) {
            return New(value, "场地", value.Name, value.Name, value.Sequence);
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, EnVCLesson value) {
            return GetViewEntity(baseData, new ViewLesson(baseData, value));
        }

        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, ViewLesson value) {
            // A lesson's short name is its course's short name, or null when the lesson has no
            // course; it has no sequence.
            return New(value.Value, "课务", value.ToString(), value.Course == null ? null : ShortName(value.Course), null);
        }

        /// <summary>
        /// 按实体的实际类型生成
        /// </summary>
        public static ViewEntityCommon GetViewEntity(IDataProviderBaseData baseData, ISlnEntity value) {
            // Checks run in this order; an entity of none of these types gets its runtime type
            // name as label and its AutoId as name.
            if (value is EnVCGrade) return GetViewEntity(baseData, (EnVCGrade)value);
            if (value is EnVCSquad) return GetViewEntity(baseData, (EnVCSquad)value);
            if (value is EnVCCourse) return GetViewEntity(baseData, (EnVCCourse)value);
            if (value is EnVCTeacher) return GetViewEntity(baseData, (EnVCTeacher)value);
            if (value is EnVCClassroom) return GetViewEntity(baseData, (EnVCClassroom)value);
            if (value is EnVCLesson) return GetViewEntity(baseData, (EnVCLesson)value);
            return New(value, value.GetType().Name, value.AutoId.ToString(), null, null);
        }

        private static ViewEntityCommon New(ISlnEntity value, string typeText, string name, string shortName, string sequence) {
            return new ViewEntityCommon() { SourceEntity = value, TheTypeText = typeText, Name = name, ShortName = shortName, Sequence = sequence };
        }

        /// <summary>
        /// 课表格子的文字：各课节间以 cfg.SplitOfAct 分隔，课节的各元素间以 separator 分隔。
        /// 班级课表显示科目、教师(可选)；教师课表显示班级、科目；场地课表显示班级、教师、科目(可选)
        /// </summary>
        /// <param name="scheduleType">课表实体的类型：EnVCSquad、EnVCTeacher、EnVCClassroom 等</param>
        public static string BuildText(IList<ViewLessonAct> acts, Type scheduleType, ScheduleViewCfg cfg, string separator) {
            var texts = new List<string>();
            foreach (ViewLessonAct act in acts)
                texts.Add(BuildText(act.SquadLesson, scheduleType, cfg, separator));
            // Each act contributes the text of its lesson; acts whose text is empty are dropped by
            // Join before SplitOfAct joins the rest.
            return ViewLesson.Join(texts, SplitText(cfg.SplitOfAct));
        }

        internal static string BuildText(ViewLesson lesson, Type scheduleType, ScheduleViewCfg cfg, string separator) {
            // 辅导课(特殊课务)按设置决定是否显示科目
            bool courseIsShow = lesson.Course != null &&
                (cfg.SelfStudyCourseIsShow || lesson.Value.CombinedKind != LessonCombinedKind.Self);
            string teachers = lesson.TeacherNames;
            string[] parts;
            // IsAssignableFrom also matches subclasses of each entity type; any other type shows
            // class names and teachers.
            if (typeof(EnVCSquad).IsAssignableFrom(scheduleType))
                parts = new string[] {
                    courseIsShow ? (cfg.Squad_CourseIsShortName ? ShortName(lesson.Course) : lesson.Course.Name) : null,
                    cfg.Squad_TeacherIsShow ? teachers : null };
            else if (typeof(EnVCTeacher).IsAssignableFrom(scheduleType))
                parts = new string[] {
                    Names(lesson.Squads, cfg.Teacher_SquadIsShortName),
                    courseIsShow ? (cfg.Teacher_CourseIsShortName ? ShortName(lesson.Course) : lesson.Course.Name) : null };
            else if (typeof(EnVCClassroom).IsAssignableFrom(scheduleType))
                parts = new string[] {
                    Names(lesson.Squads, cfg.Classroom_SquadIsShortName), teachers,
                    courseIsShow && cfg.Classroom_CourseIsShow ? (cfg.Classroom_CourseIsShortName ? ShortName(lesson.Course) : lesson.Course.Name) : null };
            else
                parts = new string[] { lesson.SquadNames, teachers };
            // Example: a class schedule with teachers shown and NewLine gives course and teacher
            // names on two lines; with Squad_TeacherIsShow false only the course remains, with no
            // trailing separator.
            return ViewLesson.Join(parts, separator);
        }

        /// <summary>
        /// 格子文字的行数（各元素各占一行时）
        /// </summary>
        public static int GetTextLineNum(Type scheduleType, ScheduleViewCfg cfg) {
            // Counts match the most parts each branch of BuildText can show, ignoring parts hidden
            // for lack of a course: class 2 or 1, classroom 3 or 2, teacher and others 2.
            if (typeof(EnVCSquad).IsAssignableFrom(scheduleType)) return cfg.Squad_TeacherIsShow ? 2 : 1;
            if (typeof(EnVCClassroom).IsAssignableFrom(scheduleType)) return cfg.Classroom_CourseIsShow ? 3 : 2;
            return 2;
        }

        /// <summary>
        /// 分隔符的文字
        /// </summary>
        public static string SplitText(ScheduleViewSplit split) {
            switch (split) {
                case ScheduleViewSplit.NewLine: return "\r\n";
                case ScheduleViewSplit.Blank: return " ";
                case ScheduleViewSplit.Semicolon: return "; ";
                case ScheduleViewSplit.Comma: return ", ";
                case ScheduleViewSplit.ShortHorizontal: return "-";
                // Any other split value yields an empty string, so parts are concatenated
                // directly.
                default: return "";
            }
        }

        private static string ShortName(EnVCCourse course) {
            // Falls back to the full name when the short name is null or empty.
            return string.IsNullOrEmpty(course.ShortName) ? course.Name : course.ShortName;
        }

        private static string Names(IList<EnVCSquad> squads, bool isShortName) {
            var list = new List<string>();
            foreach (EnVCSquad s in squads)
                if (s != null) list.Add(isShortName && !string.IsNullOrEmpty(s.ShortName) ? s.ShortName : s.Name);
            return ViewLesson.Join(list, ",");
        }
    }
}
