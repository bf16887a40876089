/*
 * Works out which public instance properties of a type become grid columns, and with what
 * settings. For each property it looks first at the property itself, then at same-named properties
 * on the type's interfaces. On each of these it walks the attributes: an attribute is used either
 * directly as a GridBindColumnAttribute or after a provider converts it. The first non-null result
 * decides, and the matches are then ordered by Sequence. The ORM provider turns a titled
 * OrmPropertyAttribute into a column setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using TorsaRen.Extend;
using TorsaRen.Framework.ORM;

namespace TorsaRen.Framework.GridBind {
    /// <summary>
    /// 数据导出到 Excel 文件
    /// </summary>
    public interface IBindToExcel {
        /// <summary>
        /// In the result, Key reports success and Text carries the failure message; this is how
        /// GridViewBind reads it.
        /// </summary>
        KeyText<bool> DataSetToExcel(DataSet data, string excelFileName);

        KeyText<bool> DataTableToExcel(DataTable data, string excelFileName);
    }

    /// <summary>
    /// 列出类型中绑定到表格列的属性及其列设置(按 Sequence 排序)
    /// </summary>
    public interface IGridBindColumnMng {
        IList<KeyValuePair<PropertyInfo, GridBindColumnAttribute>> ListColumns(Type type);
    }

    /// <summary>
    /// 属性上(或所实现接口的同名属性上)的 [GridBindColumn]，以及各 provider 转换来的列设置；先找到的为准
    /// </summary>
    public class GridBindColumnMngImplV1<T> : IGridBindColumnMng {
        /// <summary>
        /// Called with no arguments, params yields an empty array, so only attributes that are
        /// already GridBindColumnAttribute are recognized.
        /// </summary>
        public GridBindColumnMngImplV1(params IAttributeProvider<GridBindColumnAttribute>[] providers) {
            Providers = providers;
        }

        IAttributeProvider<GridBindColumnAttribute>[] Providers { get; set; }

        public IList<KeyValuePair<PropertyInfo, GridBindColumnAttribute>> ListColumns(Type type) {
            List<KeyValuePair<PropertyInfo, GridBindColumnAttribute>> list = new List<KeyValuePair<PropertyInfo, GridBindColumnAttribute>>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                GridBindColumnAttribute column = null;
                foreach (PropertyInfo declared in Declarations(type, p)) {
                    foreach (Attribute a in declared.GetCustomAttributes(true)) {
                        column = a as GridBindColumnAttribute;
                        // Providers are consulted only when the attribute is not already a column
                        // attribute, and they are tried in the order they were passed.
                        for (int i = 0; column == null && i < Providers.Length; i++) {
                            column = Providers[i].Provide(declared, a);
                        }
                        if (column != null) {
                            break;
                        }
                    }
                    if (column != null) {
                        break;
                    }
                }
                if (column != null) {
                    list.Add(new KeyValuePair<PropertyInfo, GridBindColumnAttribute>(p, column));
                }
            }
            // 稳定排序
            return SGLinq.ToList(SGLinq.OrderBy(list, x => x.Value.Sequence));
        }

        /// <summary>
        /// The property itself comes first, so its own attribute wins over one on an interface.
        /// Interface properties are matched by name only.
        /// </summary>
        static IEnumerable<PropertyInfo> Declarations(Type type, PropertyInfo p) {
            yield return p;
            foreach (Type i in type.GetInterfaces()) {
                PropertyInfo ip = i.GetProperty(p.Name);
                if (ip != null) {
                    yield return ip;
                }
            }
        }
    }

    /// <summary>
    /// 有标题的 ORM 属性作为表格列
    /// </summary>
    public class AttributeProviderOrmProperty2GridBindColumn : IAttributeProvider<GridBindColumnAttribute> {
        public GridBindColumnAttribute Provide(PropertyInfo propertyInfo, Attribute attribute) {
            OrmPropertyAttribute source = attribute as OrmPropertyAttribute;
            if (source == null || string.IsNullOrEmpty(source.Title)) {
                return null;
            }
            // Width and ReadOnly keep their defaults, so such a column is auto-width and is
            // editable whenever the property has a setter.
            return new GridBindColumnAttribute() { Title = source.Title, Sequence = source.Sequence };
        }
    }
}
