/*
 * Each condition node compares one public property of an entity, read by reflection, with a stored
 * value. Subclasses supply the comparison in IsMatch and the serialized value in ValueText, and
 * GetValue is the shared property lookup. A null property fails every condition kind except an
 * exact string condition whose value is also null.
 */
using System;
using System.Reflection;

namespace TorsaRen.Framework.Criterion {
    /// <summary>
    /// 查询条件：实体的某属性满足某值
    /// </summary>
    [Serializable]
    public abstract class WhereNode {
        protected WhereNode(string property) {
            Property = property;
        }

        public string Property { get; private set; }

        /// <summary>
        /// 实体是否满足本条件
        /// </summary>
        public abstract bool IsMatch(object entity);

        /// <summary>
        /// 序列化时的值文字
        /// </summary>
        internal abstract string ValueText { get; }

        internal static object GetValue(object entity, string property) {
            // The property name is trimmed, which lets comma lists such as "A, B" work in
            // WhereNodeIntMultiattribute.
            PropertyInfo p = entity.GetType().GetProperty(property.Trim(), BindingFlags.Public | BindingFlags.Instance);
            if (p == null) {
                // A missing property throws instead of simply not matching, so a wrong property
                // name surfaces on the first query.
                throw new ArgumentException("实体" + entity.GetType().Name + "没有属性" + property);
            }
            return p.GetValue(entity, null);
        }
    }

    /// <summary>
    /// 字符串相等；IsLike 时为包含
    /// </summary>
    [Serializable]
    public class WhereNodeString : WhereNode {
        public WhereNodeString(string property, string value, bool isLike = false)
            : base(property) {
            Value = value;
            IsLike = isLike;
        }

        public string Value { get; private set; }

        public bool IsLike { get; private set; }

        public override bool IsMatch(object entity) {
            object v = GetValue(entity, Property);
            // Property values that are not strings are compared through their ToString text.
            string s = v == null ? null : v.ToString();
            if (IsLike) {
                // This is a case-insensitive contains test: for example, Value "ab" matches
                // "XAbY". A null Value counts as empty and matches any non-null property.
                return s != null && s.IndexOf(Value ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
            }
            // Exact, case-sensitive, ordinal comparison, where null matches only null.
            return s == Value;
        }

        internal override string ValueText {
            get { return Value; }
        }
    }

    [Serializable]
    public class WhereNodeInt : WhereNode {
        public WhereNodeInt(string property, long value)
            : base(property) {
            Value = value;
        }

        public long Value { get; private set; }

        public override bool IsMatch(object entity) {
            object v = GetValue(entity, Property);
            // Convert.ToInt64 lets int, short, long and similar property types compare with the
            // stored long.
            return v != null && Convert.ToInt64(v) == Value;
        }

        internal override string ValueText {
            get { return Value.ToString(); }
        }
    }

    [Serializable]
    public class WhereNodeBoolean : WhereNode {
        public WhereNodeBoolean(string property, bool value)
            : base(property) {
            Value = value;
        }

        public bool Value { get; private set; }

        public override bool IsMatch(object entity) {
            object v = GetValue(entity, Property);
            // Convert.ToBoolean also accepts numbers and the text "True" or "False".
            return v != null && Convert.ToBoolean(v) == Value;
        }

        internal override string ValueText {
            get { return Value.ToString(); }
        }
    }

    /// <summary>
    /// 多个属性（逗号分隔）中任一等于该值
    /// </summary>
    [Serializable]
    public class WhereNodeIntMultiattribute : WhereNode {
        public WhereNodeIntMultiattribute(string properties, long value)
            : base(properties) {
            Value = value;
        }

        public long Value { get; private set; }

        public override bool IsMatch(object entity) {
            // For example, property "A,B" with value 3 matches when A or B is 3, and the first
            // match returns at once.
            foreach (string p in Property.Split(',')) {
                object v = GetValue(entity, p);
                if (v != null && Convert.ToInt64(v) == Value) {
                    return true;
                }
            }
            return false;
        }

        internal override string ValueText {
            get { return Value.ToString(); }
        }
    }
}
