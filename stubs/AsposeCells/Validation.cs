// Stand-in for the Aspose.Cells library (a paid library not used here), built on NPOI.
// Only the members that TorsaRen.ExcelImportExportImpl_Aspose calls.
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    /// <summary>
    /// 工作表的数据有效性集合
    /// </summary>
    public class Validations
    {
        readonly Worksheet sheet;
        readonly List<Validation> list = new List<Validation>();

        internal Validations(Worksheet sheet) {
            this.sheet = sheet;
        }

        /// <summary>
        /// 加一条空的有效性，返回它的索引
        /// </summary>
        public int Add() {
            list.Add(new Validation(sheet));
            return list.Count - 1;
        }

        public Validation this[int index] {
            get { return list[index]; }
        }
    }

    /// <summary>
    /// 数据有效性。加入区域（AreaList.Add）时按当时的设置写入工作表。
    /// </summary>
    public class Validation
    {
        readonly Worksheet sheet;

        internal Validation(Worksheet sheet) {
            this.sheet = sheet;
            AreaList = new CellAreaList(this);
        }

        public ValidationType Type { get; set; }
        public OperatorType Operator { get; set; }
        public string Formula1 { get; set; }
        public string Formula2 { get; set; }
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
        public CellAreaList AreaList { get; private set; }

        /// <summary>
        /// 写入一个区域的有效性。Formula1、Formula2 为数值或以 "=" 起首的公式（如 "=DATE(1900,1,1)"）；
        /// 缺少或无法识别的同 Excel 不被接受（抛出异常）。
        /// </summary>
        internal void AddArea(CellArea area) {
            IDataValidationHelper helper = sheet.Sheet.GetDataValidationHelper();
            IDataValidationConstraint constraint = Type == ValidationType.Date
                ? helper.CreateDateConstraint((int)Operator, Formula1, Formula2, null)
                : helper.CreateNumericConstraint((int)Type, (int)Operator, Formula1, Formula2);
            IDataValidation validation = helper.CreateValidation(constraint,
                new CellRangeAddressList(area.StartRow, area.EndRow, area.StartColumn, area.EndColumn));
            validation.CreateErrorBox(ErrorTitle, ErrorMessage);
            // The error box is always shown in this stub; Aspose lets a validation's ShowError
            // turn it off.
            validation.ShowErrorBox = true;
            sheet.Sheet.AddValidationData(validation);
        }
    }

    /// <summary>
    /// 有效性所作用的区域
    /// </summary>
    public class CellAreaList
    {
        readonly Validation validation;

        internal CellAreaList(Validation validation) {
            this.validation = validation;
        }

        public void Add(CellArea area) {
            validation.AddArea(area);
        }
    }

    /// <summary>
    /// 单元格区域（起止行列，含两端）
    /// </summary>
    public struct CellArea
    {
        public int StartRow;
        public int EndRow;
        public int StartColumn;
        public int EndColumn;
    }

    /// <summary>
    /// Only whole number, decimal and date exist here; Aspose's ValidationType also has kinds such
    /// as list, text length and custom.
    /// </summary>
    public enum ValidationType
    {
        WholeNumber = NPOI.SS.UserModel.ValidationType.INTEGER,
        Decimal = NPOI.SS.UserModel.ValidationType.DECIMAL,
        Date = NPOI.SS.UserModel.ValidationType.DATE
    }

    public enum OperatorType
    {
        /// <summary>
        /// Only Between is defined here; Aspose's OperatorType also has comparisons such as Equal
        /// and GreaterThan.
        /// </summary>
        Between = NPOI.SS.UserModel.OperatorType.BETWEEN
    }

    public enum ProtectionType
    {
        Structure
    }
}
