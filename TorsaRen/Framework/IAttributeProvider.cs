using System;
using System.Reflection;

namespace TorsaRen.Framework {
    /// <summary>
    /// 把属性上的一个特性转为 T 特性；不能转换时返回 null
    /// </summary>
    public interface IAttributeProvider<T> where T : Attribute {
        T Provide(PropertyInfo propertyInfo, Attribute attribute);
    }
}
