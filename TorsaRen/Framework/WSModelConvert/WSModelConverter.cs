/*
 * Copies data between local model types and web-service proxy types by matching public property
 * names. Every public entry point goes through ConvertObject, which picks a rule from the source
 * and target types in a fixed order. It then recurses into properties and collection items. A map
 * keyed by reference is shared for the length of one call, so an object reached twice yields the
 * same copy and cycles come to an end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using TorsaRen.Extend;

namespace TorsaRen.Framework.WSModelConvert {
    /// <summary>
    /// 本地 Model 与 WebService 代理类型之间按属性名互相转换
    /// </summary>
    public interface IWSModelConverter {
        TTarget Convert<TSource, TTarget>(TSource value);

        TTarget[] ToArray<TSource, TTarget>(IList<TSource> values);

        IList<TTarget> ToList<TSource, TTarget>(TSource[] values);

        TTargetEnum ConvertEnum<TSourceEnum, TTargetEnum>(TSourceEnum value);
    }

    /// <summary>
    /// 同名属性逐个转换：类型相同则直接赋值，枚举按名称，数组与列表逐项，byte[] 到其他类型按 ExGZip 解包，其余按属性递归
    /// </summary>
    public class WSModelConverterImpl : IWSModelConverter {
        public TTarget Convert<TSource, TTarget>(TSource value) {
            return (TTarget)ConvertObject(value, typeof(TTarget), new Dictionary<object, object>(RefComparer.Instance));
        }

        public TTarget[] ToArray<TSource, TTarget>(IList<TSource> values) {
            return (TTarget[])ConvertObject(values, typeof(TTarget[]), new Dictionary<object, object>(RefComparer.Instance));
        }

        public IList<TTarget> ToList<TSource, TTarget>(TSource[] values) {
            return (IList<TTarget>)ConvertObject(values, typeof(List<TTarget>), new Dictionary<object, object>(RefComparer.Instance));
        }

        public TTargetEnum ConvertEnum<TSourceEnum, TTargetEnum>(TSourceEnum value) {
            return (TTargetEnum)ConvertObject(value, typeof(TTargetEnum), null);
        }

        static object ConvertObject(object value, Type target, Dictionary<object, object> done) {
            if (value == null) {
                return null;
            }
            // A Nullable target is treated as its underlying type.
            target = Nullable.GetUnderlyingType(target) ?? target;
            Type source = value.GetType();
            if (target.IsEnum) {
                // An enum or string source is converted by name, and anything else by numeric
                // value. Color.Red maps to the target's Red, and the int 2 maps to the member
                // whose value is 2. A name the target lacks makes Enum.Parse throw.
                return source.IsEnum || value is string ? Enum.Parse(target, value.ToString()) : Enum.ToObject(target, value);
            }
            // Distinct simple types go through ChangeType; for example, an int converts to a
            // string.
            if (IsSimple(target) && IsSimple(source) && target != source) {
                return System.Convert.ChangeType(value, target);
            }
            // Value types, strings and arrays of simple elements are returned as they are when
            // assignable, so an int[] is shared rather than copied.
            if (target.IsAssignableFrom(source) && (source.IsValueType || value is string || source.IsArray && IsSimple(source.GetElementType()))) {
                return value;
            }
            // A byte[] going to any other type is unpacked by ExGZip and returned without further
            // conversion to the target.
            if (value is byte[] && target != typeof(byte[])) {
                return ExGZip.DeserializeObject((byte[])value);
            }
            object re;
            // If this object was already converted during the call, its existing copy is returned.
            if (done.TryGetValue(value, out re)) {
                return re;
            }
            if (value is IEnumerable && !(value is string)) {
                Type element = ElementType(target);
                // Items are gathered into a List of the element type; that list is returned when
                // the target is not an array.
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (object item in (IEnumerable)value) {
                    list.Add(ConvertObject(item, element, done));
                }
                if (target.IsArray) {
                    Array array = Array.CreateInstance(element, list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }
                return list;
            }
            // Assignable value types, such as identical structs, are returned unchanged.
            if (target.IsAssignableFrom(source) && target.IsValueType) {
                return value;
            }
            // A non-public constructor is allowed. The new object is recorded before its
            // properties are filled, so a cycle back to the source resolves to this copy.
            re = Activator.CreateInstance(target, true);
            done[value] = re;
            foreach (PropertyInfo t in target.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                PropertyInfo s = source.GetProperty(t.Name, BindingFlags.Public | BindingFlags.Instance);
                // Indexers, read-only target properties and names with no readable source property
                // are skipped; such properties keep their constructed values.
                if (t.CanWrite && s != null && s.CanRead && t.GetIndexParameters().Length == 0 && s.GetIndexParameters().Length == 0) {
                    t.SetValue(re, ConvertObject(s.GetValue(value, null), t.PropertyType, done), null);
                }
            }
            return re;
        }

        /// <summary>
        /// 按引用比较，已转换的对象只转换一次（共享与循环引用）
        /// </summary>
        class RefComparer : IEqualityComparer<object> {
            public static readonly RefComparer Instance = new RefComparer();

            public new bool Equals(object x, object y) {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj) {
                // Uses the identity hash, so any overridden GetHashCode or Equals on the models
                // cannot merge distinct objects.
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }

        static bool IsSimple(Type t) {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        /// <summary>
        /// Returns the array element type, otherwise the first generic argument (List&lt;Foo&gt;
        /// gives Foo), otherwise the argument of an implemented IList&lt;&gt;; if none applies, it
        /// falls back to object.
        /// </summary>
        static Type ElementType(Type target) {
            if (target.IsArray) {
                return target.GetElementType();
            }
            if (target.IsGenericType) {
                return target.GetGenericArguments()[0];
            }
            foreach (Type i in target.GetInterfaces()) {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)) {
                    return i.GetGenericArguments()[0];
                }
            }
            return typeof(object);
        }
    }
}
