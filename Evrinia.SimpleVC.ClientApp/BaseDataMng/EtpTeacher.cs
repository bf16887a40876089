/*
 * Adapts EnVCTeacher to the teacher sheet of the Excel import and export, with name, main courses
 * and sequence as text columns.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 教师的 Excel 行：各列读写 Value
    /// </summary>
    [ExcelSheet(Name = "教师")]
    public class EtpTeacher
    {
        public EtpTeacher()
        {
            // All accessors dereference Value, so it starts as a new teacher.
            Value = new EnVCTeacher();
        }

        public EnVCTeacher Value { get; set; }

        [ExcelColumn(Title = "名称", Sequence = 1)]
        public string Name
        {
            get { return Value.Name; }
            set { Value.Name = value; }
        }
        /// <summary>
        /// 多个科目以逗号分隔
        /// </summary>
        [ExcelColumn(Title = "主授课程", Sequence = 2)]
        public string MainCourse
        {
            get { return Value.MainCourse; }
            // The cell text is stored as is; nothing here splits the comma-separated list or
            // checks the course names.
            set { Value.MainCourse = value; }
        }
        [ExcelColumn(Title = "次序", Sequence = 3)]
        public string Sequence
        {
            get { return Value.Sequence; }
            set { Value.Sequence = value; }
        }
    }
}
