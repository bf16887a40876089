/*
 * Builds, per class, the Excel sheet name and the ordered list of property-to-column mappings,
 * then caches both in a static table. For each public instance property, a chain of attribute
 * providers is asked in turn: this manager first, then the providers given to the constructor. The
 * first non-null ExcelColumnAttribute becomes that property's column. Titles are trimmed, default
 * to the property name and must be unique. If any column carries a sequence, the list is sorted by
 * it. The cached result backs GetSheetName, ListClmPropertyMap and GetClmTitle.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TorsaRen.Extend;
using TorsaRen.Framework;

namespace TorsaRen.ExcelImportExport
{
    /// <summary>
    /// When a class has no such attribute, the sheet name falls back to the class name.
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Class,
                                 Inherited = true,
                                 AllowMultiple = false)]
    public class ExcelSheetAttribute : System.Attribute
    {
        public ExcelSheetAttribute()
        {
        }

        public ExcelSheetAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class ExcelColumnMngImpl : IExcelColumnMng, IAttributeProvider<ExcelColumnAttribute>
    {
        /// <summary>
        /// The cache is static and keyed only by type, so the first instance to build a type's map
        /// fixes it for all instances, whatever providers they hold.
        /// </summary>
        private static IDictionary<Type, ExcelColumnAndPropertyMapBufItem> Buf
            = new Dictionary<Type, ExcelColumnAndPropertyMapBufItem>();

        /// <summary>
        /// These providers are asked after this instance, in the order given, and only when no
        /// provider before them accepted one of the property's attributes.
        /// </summary>
        public ExcelColumnMngImpl(params IAttributeProvider<ExcelColumnAttribute>[] provides)
        {
            Provides = provides;
        }

        private IAttributeProvider<ExcelColumnAttribute>[] Provides { get; set; }

        #region IExcelColumnMng 成员

        /// <summary>
        /// 获取表的名称
        /// </summary>
        public string GetSheetName(Type type)
        {
            return GetBufItem(type).SheetName;
        }

        /// <summary>
        /// 例列出属性的映射
        /// </summary>
        public IList<ExcelColumnAndPropertyMap> ListClmPropertyMap(Type type)
        {
            return GetBufItem(type).ExcelColumnAndPropertyMapList;
        }

        /// <summary>
        /// 获取属性对应的列名字
        /// </summary>
        public string GetClmTitle<T>(string propertyName)
        {
            // This is a linear scan by exact property name; it returns null when no mapped
            // property has that name.
            IList<ExcelColumnAndPropertyMap> propList = ListClmPropertyMap(typeof(T));
            foreach (ExcelColumnAndPropertyMap item in propList)
            {
                if (item.PropertyInfo.Name == propertyName)
                    return item.ColumnInfo.Title;
            }
            return null;
        }

        #endregion

        private ExcelColumnAndPropertyMapBufItem GetBufItem(Type type)
        {
            ExcelColumnAndPropertyMapBufItem rst = null;
            // The lock is released while the map is built, so two threads may build the same type;
            // the later insert is skipped, and that thread returns its own separately built list
            // while the cache keeps the first.
            lock (Buf)
                if (Buf.TryGetValue(type, out rst))
                    return rst;
            rst = CreateBufItem(type);
            lock (Buf)
            {
                if (!Buf.ContainsKey(type))
                    Buf.Add(type, rst);
            }
            return rst;
        }

        private ExcelColumnAndPropertyMapBufItem CreateBufItem(Type type)
        {
            List<IAttributeProvider<ExcelColumnAttribute>> providers =
                new List<IAttributeProvider<ExcelColumnAttribute>>(Provides);
            // Putting this instance first lets an ExcelColumnAttribute placed directly on a
            // property win over any attribute a later provider would convert.
            providers.Insert(0, this);
            ExcelColumnAndPropertyMapBufItem rst = new ExcelColumnAndPropertyMapBufItem();
            //sheetname
            ExcelSheetAttribute sheetAttr
                = (ExcelSheetAttribute)
                  System.Attribute.GetCustomAttribute(type, typeof (ExcelSheetAttribute));
            rst.SheetName = sheetAttr == null ? type.Name : sheetAttr.Name;
            rst.ExcelColumnAndPropertyMapList
                = new List<ExcelColumnAndPropertyMap>();
            Dictionary<string, bool> existed = new Dictionary<string, bool>();
            PropertyInfo[] props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (PropertyInfo property in props)
            {
                //select
                ExcelColumnAttribute bindColumn = null;
                // The outer loop runs over providers and the inner loop over attributes, so
                // provider order decides first and attribute order only within one provider.
                foreach (IAttributeProvider<ExcelColumnAttribute> provide in providers)
                {
                    foreach (System.Attribute attribute in property.GetCustomAttributes(true))
                    {
                        bindColumn = provide.Provide(property, attribute);
                        if (bindColumn != null)
                            break;
                    }
                    if (bindColumn != null)
                        break;
                }
                if (bindColumn != null)
                {
                    ExcelColumnAndPropertyMap map = new ExcelColumnAndPropertyMap();
                    map.PropertyInfo = property;
                    map.ColumnInfo = bindColumn;
                    // If the title is empty after SafeTrim, the property name is used as the
                    // title.
                    map.ColumnInfo.Title = map.ColumnInfo.Title.SafeTrim();
                    if (string.IsNullOrEmpty(map.ColumnInfo.Title))
                        map.ColumnInfo.Title = map.PropertyInfo.Name;
                    // Titles must be unique within a type; a repeat throws and names the type, the
                    // property and the title.
                    if (existed.ContainsKey(map.ColumnInfo.Title))
                        throw new System.Exception("不允许出现同名的列：" + type.Name + "." + property.Name + " 列名：" +
                                                     map.ColumnInfo.Title);
                    existed.Add(map.ColumnInfo.Title, true);
                    rst.ExcelColumnAndPropertyMapList.Add(map);
                }
            }
            // Excel supports at most 255 columns here, so 256 or more mapped properties throw.
            if (rst.ExcelColumnAndPropertyMapList.Count >= 256)
                throw new System.Exception("导入导出列数量超过255，Excel不支持！");
            bool hasSequence = false;
            foreach (ExcelColumnAndPropertyMap map in rst.ExcelColumnAndPropertyMapList)
            {
                if (map.ColumnInfo.Sequence != 0)
                {
                    hasSequence = true;
                    break;
                }
            }
            //如果有设置了顺序的列，则没有设置顺序的列排到后面。
            if (hasSequence)
            {
                foreach (ExcelColumnAndPropertyMap map in rst.ExcelColumnAndPropertyMapList)
                {
                    // Example: sequences 2, 0, 1 become 2, MaxValue, 1 and sort to 1, 2, MaxValue.
                    // If every sequence is 0, nothing is sorted and the order stays as
                    // GetProperties returned it. List.Sort is not stable, so columns that share a
                    // sequence may swap.
                    if (map.ColumnInfo.Sequence == 0)
                        map.ColumnInfo.Sequence = int.MaxValue;
                }
                (rst.ExcelColumnAndPropertyMapList as List<ExcelColumnAndPropertyMap>).Sort(Comparison);
            }
            return rst;
        }

        #region IAttributeProvider<ExcelColumnAttribute> 成员

        /// <summary>
        /// Returns an ExcelColumnAttribute, including the Boolean subclass, unchanged; as the first
        /// provider asked, it gives a property's own column attribute priority.
        /// </summary>
        public ExcelColumnAttribute Provide(PropertyInfo propertyInfo,System.Attribute attribute)
        {
            if (attribute is ExcelColumnAttribute)
                return attribute as ExcelColumnAttribute;
            return null;
        }

        #endregion

        #region Sort

        /// <summary>
        /// Sorts in ascending order of Sequence.
        /// </summary>
        private static int Comparison(ExcelColumnAndPropertyMap x, ExcelColumnAndPropertyMap y)
        {
            return x.ColumnInfo.Sequence.CompareTo(y.ColumnInfo.Sequence);
        }

        #endregion
    }

    /// <summary>
    /// The cached result for one type: its sheet name and its ordered column mappings.
    /// </summary>
    class ExcelColumnAndPropertyMapBufItem
    {
        public string SheetName { get; set; }

        public IList<ExcelColumnAndPropertyMap> ExcelColumnAndPropertyMapList { get; set; }
    }
}
