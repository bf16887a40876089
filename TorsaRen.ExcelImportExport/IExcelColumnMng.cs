using System;
using System.Collections.Generic;

namespace TorsaRen.ExcelImportExport
{
    /// <summary>
    /// 属性和Excel列的映射关系。
    /// </summary>
    public struct ExcelColumnAndPropertyMap
    {
        /// <summary>
        /// Both fields are references. Changing ColumnInfo members through a copy of this struct
        /// changes the cached mapping.
        /// </summary>
        public System.Reflection.PropertyInfo PropertyInfo;

        public ExcelColumnAttribute ColumnInfo;
    }

    /// <summary>
    /// 用于管理Excel相应的列。
    /// 把GridBindColumnAttribute中关于导入导出的属性提取出来，形成新的一套属性组织。
    /// </summary>
    public interface IExcelColumnMng
    {

        /// <summary>
        /// 获取表的名称
        /// </summary>
        string GetSheetName(Type type);

        /// <summary>
        /// 例列出属性的映射
        /// </summary>
        IList<ExcelColumnAndPropertyMap> ListClmPropertyMap(Type type);

        /// <summary>
        /// 获取属性对应的列名字
        /// </summary>
        string GetClmTitle<T>(string propertyName);
    }
}
