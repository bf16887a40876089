/*
 * Turns an OrmPropertyAttribute on a property into a new ExcelColumnAttribute with the same title
 * and sequence, so ORM-described properties can join the Excel column mapping. Other attributes
 * yield null.
 */
using System.Reflection;
using TorsaRen.Framework;
using TorsaRen.Framework.ORM;

namespace TorsaRen.ExcelImportExport
{
    public class AttributeProviderOrmProperty2ExcelColumn : IAttributeProvider<ExcelColumnAttribute>
    {
        #region IAttributeProvider<ExcelColumnAttribute> 成员

        public ExcelColumnAttribute Provide(PropertyInfo propertyInfo, System.Attribute attribute)
        {
            if (attribute is OrmPropertyAttribute)
            {
                OrmPropertyAttribute source = attribute as OrmPropertyAttribute;
                // Without a title the property gets no Excel column; ReadOnly and DefaultValue are
                // left at their defaults.
                if (string.IsNullOrEmpty(source.Title))
                    return null;
                ExcelColumnAttribute target = new ExcelColumnAttribute();
                target.Title = source.Title;
                target.Sequence = source.Sequence;
                return target;
            }
            return null;
        }

        #endregion
    }
}
