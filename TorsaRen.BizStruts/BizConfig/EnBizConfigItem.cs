/*
 * Maps one row of a per-user configuration table to an ORM entity: each private field backs a
 * property bound by attribute to a column name, with Id as the primary key, and Clone gives a
 * shallow copy.
 */
using System;

using TorsaRen.Framework.ORM;
using TorsaRen.Framework.Criterion;
using TorsaRen.Extend;

namespace TorsaRen.BizStruts.BizConfig
{
    [Serializable]
    [OrmEntity]
    /// <summary>
    /// 一个明细项目
    /// </summary>
    public class EnBizConfigItem
    {
        /// <summary>
        /// Primary key, bound to column FId; being a long, an entity whose Id was never set holds
        /// 0.
        /// </summary>
        long id;
        /// <summary>
        /// 主键
        /// </summary>
        [OrmPK(FieldName = "FId")]
        public long Id { get { return id; } set { id = value; } }

        string userId;
        /// <summary>
        /// 用户Id
        /// </summary>
        [OrmValue(FieldName = "FUserId")]
        public string UserId { get { return userId; } set { userId = value; } }

        string section;
        /// <summary>
        /// 类型
        /// </summary>
        [OrmValue(FieldName = "FSection")]
        public string Section { get { return section; } set { section = value; } }

        /// <summary>
        /// Key and value each come as a long column and a string column side by side; nothing in
        /// this class checks which one of a pair is filled, so both may be set or both left at
        /// their default.
        /// </summary>
        long keyInt64;
        /// <summary>
        /// 键 int
        /// </summary>
        [OrmValue(FieldName = "FKeyInt64")]
        public long KeyInt64 { get { return keyInt64; } set { keyInt64 = value; } }

        String keyString;
        /// <summary>
        /// 键 string
        /// </summary>
        [OrmValue(FieldName = "FKeyString")]
        public String KeyString { get { return keyString; } set { keyString = value; } }

        long valueInt64;
        /// <summary>
        /// 值 int
        /// </summary>
        [OrmValue(FieldName = "FValueInt64")]
        public long ValueInt64 { get { return valueInt64; } set { valueInt64 = value; } }

        String valueString;
        /// <summary>
        /// 值 string
        /// </summary>
        [OrmValue(FieldName = "FValueString")]
        public String ValueString { get { return valueString; } set { valueString = value; } }

        /// <summary>
        /// 浅拷贝
        /// </summary>
        public EnBizConfigItem Clone() { return MemberwiseClone() as EnBizConfigItem; }
    }
}
