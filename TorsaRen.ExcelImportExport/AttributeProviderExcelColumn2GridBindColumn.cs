/*
 * Turns an ExcelColumnAttribute found on a property into a new GridBindColumnAttribute that copies
 * its title, read-only flag and sequence. Any other kind of attribute yields null.
 */
using System.Reflection;
using TorsaRen.Framework;
using TorsaRen.Framework.GridBind;

namespace TorsaRen.ExcelImportExport
{
    public class AttributeProviderExcelColumn2GridBindColumn : IAttributeProvider<GridBindColumnAttribute>
    {
        #region IAttributeProvider<GridBindColumnAttribute> 成员

        public GridBindColumnAttribute Provide(PropertyInfo propertyInfo, System.Attribute attribute)
        {
            if (attribute is ExcelColumnAttribute)
            {
                ExcelColumnAttribute source = attribute as ExcelColumnAttribute;
                // An ExcelColumnAttribute with a null or empty title produces no grid column, so
                // the caller gets null, just as for an unrelated attribute.
                if (string.IsNullOrEmpty(source.Title))
                    return null;
                GridBindColumnAttribute target = new GridBindColumnAttribute();
                target.Title = source.Title;
                target.ReadOnly = source.ReadOnly;
                target.Sequence = source.Sequence;
                return target;
            }
            return null;
        }

        #endregion
    }
}
