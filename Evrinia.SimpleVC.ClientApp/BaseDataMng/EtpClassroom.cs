/*
 * Adapts EnVCClassroom to the Excel import and export of venues, showing the share flag as text.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 场地的 Excel 行：各列读写 Value
    /// </summary>
    [ExcelSheet(Name = "场地")]
    public class EtpClassroom
    {
        public EtpClassroom()
        {
            // Every column accessor dereferences Value, so it must not be null when a row is read
            // or written.
            Value = new EnVCClassroom();
        }

        public EnVCClassroom Value { get; set; }

        [ExcelColumn(Title = "名称", Sequence = 1)]
        public string Name
        {
            get { return Value.Name; }
            set { Value.Name = value; }
        }
        [ExcelColumn(Title = "次序", Sequence = 2)]
        public string Sequence
        {
            get { return Value.Sequence; }
            set { Value.Sequence = value; }
        }
        /// <summary>
        /// "共享场地" 为共享场地
        /// </summary>
        [ExcelColumn(Title = "类型", Sequence = 3)]
        public string TheTypeText
        {
            get { return Value.IsShare ? "共享场地" : "场地"; }
            // Only the trimmed text "共享场地" sets IsShare, so " 共享场地 " gives true. "场地", a blank
            // cell or any other text clears it.
            set { Value.IsShare = (value.SafeTrim() == "共享场地"); }
        }
    }
}
