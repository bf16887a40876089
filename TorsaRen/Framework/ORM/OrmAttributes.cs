/*
 * Attributes that map entities and their properties to a table. A property attribute carries the
 * field name, title and sequence, and has subclasses for the primary key and ordinary values.
 */
using System;

namespace TorsaRen.Framework.ORM {
    /// <summary>
    /// 映射到一个表的实体
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OrmEntityAttribute : Attribute {
    }

    /// <summary>
    /// 映射到字段的属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class OrmPropertyAttribute : Attribute {
        /// <summary>
        /// OrmPlanar puts this name directly into the SQL text.
        /// </summary>
        public string FieldName { get; set; }

        public string Title { get; set; }

        public int Sequence { get; set; }
    }

    /// <summary>
    /// 主键(自动 Id)
    /// </summary>
    public class OrmPKAttribute : OrmPropertyAttribute {
    }

    public class OrmValueAttribute : OrmPropertyAttribute {
        /// <summary>
        /// When true, TryCreateTable also creates an index on this field.
        /// </summary>
        public bool Index { get; set; }

        /// <summary>
        /// 字符串长度
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// This setting is read only for string properties; Text takes precedence over Size.
        /// </summary>
        public OrmValueKind ValueKind { get; set; }
    }

    /// <summary>
    /// 字符串字段的类型：变长字符串或长文本
    /// </summary>
    public enum OrmValueKind {
        variableVarchar,
        Text
    }
}
