/*
 * Adapts the view EnVCSquadExView to the 班级 sheet of the Excel import and export. The grade is
 * carried as text through GradeName, followed by name, short name and sequence.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;

namespace Evrinia.SimpleVC.ClientApp.BaseDataMng
{
    /// <summary>
    /// 班级的 Excel 行：各列读写 Value，年级按名称
    /// </summary>
    [ExcelSheet(Name = "班级")]
    public class EtpSquad
    {
        public EtpSquad()
        {
            Value = new EnVCSquadExView();
        }

        public EnVCSquadExView Value { get; set; }

        /// <summary>
        /// This column holds a grade name, not an id, and this class does no lookup between the
        /// two.
        /// </summary>
        [ExcelColumn(Title = "年级_年级专业", Sequence = 1)]
        public string GradeName
        {
            get { return Value.GradeName; }
            set { Value.GradeName = value; }
        }
        [ExcelColumn(Title = "名称", Sequence = 2)]
        public string Name
        {
            get { return Value.Name; }
            set { Value.Name = value; }
        }
        [ExcelColumn(Title = "简称", Sequence = 3)]
        public string ShortName
        {
            get { return Value.ShortName; }
            set { Value.ShortName = value; }
        }
        [ExcelColumn(Title = "次序", Sequence = 4)]
        public string Sequence
        {
            get { return Value.Sequence; }
            set { Value.Sequence = value; }
        }
    }
}
