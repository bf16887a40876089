/*
 * Defines one row of the special-lesson Excel sheet. The ExcelColumn properties map sheet columns
 * in Sequence order: a subject, then up to six classes, six teachers and six rooms given by name,
 * and finally the lesson and double-lesson counts. The three GridBindColumn properties use
 * negative Sequence values, so they appear ahead of these columns in the check grid, and they are
 * not Excel columns. Clone produces an independent copy of a row.
 */
using TorsaRen.ExcelImportExport;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    /// <summary>
    /// 特殊课务的 Excel 行：科目，最多 6 个班级、教师、场地(按名称)，课节数与连堂次数
    /// </summary>
    [ExcelSheet(Name = "特殊课务安排")]
    public class EtpSpecialLsn
    {
        /// <summary>
        /// 行号(从 1 起)
        /// </summary>
        [GridBindColumn(Title = "序号", Sequence = -3)]
        public int Order { get; set; }
        /// <summary>
        /// 检查后可否导入
        /// </summary>
        [GridBindColumn(Title = "可导入", Sequence = -2)]
        public bool IsEnabled { get; set; }
        /// <summary>
        /// 不可导入的原因
        /// </summary>
        [GridBindColumn(Title = "说明", Sequence = -1)]
        public string Changing { get; set; }

        /// <summary>
        /// The subject and all following entity columns hold names as text rather than ids.
        /// </summary>
        [ExcelColumn(Title = "科目", Sequence = 1)]
        public string CourseName { get; set; }
        /// <summary>
        /// Class slots use Sequence 2–7, teachers 8–13 and rooms 14–19, so in the sheet each group
        /// follows the previous one in slot order.
        /// </summary>
        [ExcelColumn(Title = "班级1", Sequence = 2)]
        public string Squad1Name { get; set; }
        [ExcelColumn(Title = "班级2", Sequence = 3)]
        public string Squad2Name { get; set; }
        [ExcelColumn(Title = "班级3", Sequence = 4)]
        public string Squad3Name { get; set; }
        [ExcelColumn(Title = "班级4", Sequence = 5)]
        public string Squad4Name { get; set; }
        [ExcelColumn(Title = "班级5", Sequence = 6)]
        public string Squad5Name { get; set; }
        [ExcelColumn(Title = "班级6", Sequence = 7)]
        public string Squad6Name { get; set; }
        [ExcelColumn(Title = "教师1", Sequence = 8)]
        public string Teacher1Name { get; set; }
        [ExcelColumn(Title = "教师2", Sequence = 9)]
        public string Teacher2Name { get; set; }
        [ExcelColumn(Title = "教师3", Sequence = 10)]
        public string Teacher3Name { get; set; }
        [ExcelColumn(Title = "教师4", Sequence = 11)]
        public string Teacher4Name { get; set; }
        [ExcelColumn(Title = "教师5", Sequence = 12)]
        public string Teacher5Name { get; set; }
        [ExcelColumn(Title = "教师6", Sequence = 13)]
        public string Teacher6Name { get; set; }
        [ExcelColumn(Title = "场地1", Sequence = 14)]
        public string Classroom1Name { get; set; }
        [ExcelColumn(Title = "场地2", Sequence = 15)]
        public string Classroom2Name { get; set; }
        [ExcelColumn(Title = "场地3", Sequence = 16)]
        public string Classroom3Name { get; set; }
        [ExcelColumn(Title = "场地4", Sequence = 17)]
        public string Classroom4Name { get; set; }
        [ExcelColumn(Title = "场地5", Sequence = 18)]
        public string Classroom5Name { get; set; }
        [ExcelColumn(Title = "场地6", Sequence = 19)]
        public string Classroom6Name { get; set; }
        /// <summary>
        /// The counts are the only numeric sheet columns; the rest are names.
        /// </summary>
        [ExcelColumn(Title = "课节数", Sequence = 20)]
        public int LessonActCount { get; set; }
        [ExcelColumn(Title = "连堂次数", Sequence = 21)]
        public int DblLessonActCount { get; set; }

        public EtpSpecialLsn Clone()
        {
            // Every property is a string, int or bool, so the memberwise copy shares no mutable
            // state with the original.
            return (EtpSpecialLsn)MemberwiseClone();
        }
    }
}
