/*
 * Adapts EnVCCourse to the course sheet of the Excel import and export, with name, short name and
 * sequence as three text columns.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 科目的 Excel 行：各列读写 Value
    /// </summary>
    [ExcelSheet(Name = "科目")]
    public class EtpCourse
    {
        public EtpCourse()
        {
            // Starting with a new EnVCCourse gives the column setters an object to fill; a null
            // Value would make every accessor throw.
            Value = new EnVCCourse();
        }

        public EnVCCourse Value { get; set; }

        [ExcelColumn(Title = "名称", Sequence = 1)]
        public string Name
        {
            get { return Value.Name; }
            set { Value.Name = value; }
        }
        [ExcelColumn(Title = "简称", Sequence = 2)]
        public string ShortName
        {
            get { return Value.ShortName; }
            set { Value.ShortName = value; }
        }
        [ExcelColumn(Title = "次序", Sequence = 3)]
        public string Sequence
        {
            get { return Value.Sequence; }
            set { Value.Sequence = value; }
        }
    }
}
