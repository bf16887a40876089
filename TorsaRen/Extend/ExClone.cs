/*
 * Copies public instance property values between objects of possibly different types, matching
 * properties by name through reflection.
 */
using System;
using System.Reflection;

namespace TorsaRen.Extend {
    public static class ExClone {
        /// <summary>
        /// 按属性名把 source 的可读属性复制到 target 的同名同类型可写属性（exclude 中的除外）
        /// </summary>
        public static void CopyProperty<TSrc, TDst>(this TSrc source, TDst target, params string[] exclude) {
            // Properties come from the static type TSrc, not from source's runtime type.
            foreach (PropertyInfo p in typeof(TSrc).GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                // Indexers are skipped because they cannot be read without index arguments.
                if (!p.CanRead || p.GetIndexParameters().Length > 0 || Array.IndexOf(exclude, p.Name) >= 0) {
                    continue;
                }
                PropertyInfo t = typeof(TDst).GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                // The target type must accept the source type: a string property copies into an
                // object property, but int into long is skipped.
                if (t != null && t.CanWrite && t.PropertyType.IsAssignableFrom(p.PropertyType)) {
                    t.SetValue(target, p.GetValue(source, null), null);
                }
            }
        }
    }
}
