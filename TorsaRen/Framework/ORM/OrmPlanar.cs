/*
 * Maps one entity type to one table. The constructor collects the public properties that carry an
 * ORM property attribute into an ordered column list and requires a primary key. That same order
 * drives CREATE TABLE, the INSERT field list and the SELECT columns, so reader position i always
 * belongs to column i. Each public method opens its own connection from the provider and disposes
 * it. Values are sent as @p0, @p1… parameters built by Command, while table and field names are
 * joined into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

using TorsaRen.Extend.DB;
using TorsaRen.Framework.Criterion;

namespace TorsaRen.Framework.ORM {
    public class OrmConfig {
        public string TableName { get; set; }
    }

    /// <summary>
    /// 单表 ORM：实体 T 的 [OrmPK]/[OrmValue] 属性对应 OrmConfig.TableName 表的字段，SQL 一律带参数
    /// </summary>
    public class OrmPlanar<T> where T : class, new() {
        class Column {
            public PropertyInfo Property;
            public OrmPropertyAttribute Attr;
        }

        /// <summary>
        /// Columns are kept in the order reflection returns the properties.
        /// </summary>
        List<Column> columns = new List<Column>();
        /// <summary>
        /// If several properties carry OrmPK, the last one seen becomes the key.
        /// </summary>
        Column pk;

        public OrmPlanar(IDbConnProvider connProvider, OrmConfig config) {
            ConnProvider = connProvider;
            Config = config;
            foreach (PropertyInfo p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                // Any subclass of OrmPropertyAttribute matches here; more than one on a single
                // property makes GetCustomAttribute throw AmbiguousMatchException.
                OrmPropertyAttribute a = Attribute.GetCustomAttribute(p, typeof(OrmPropertyAttribute)) as OrmPropertyAttribute;
                if (a == null) {
                    continue;
                }
                Column c = new Column() { Property = p, Attr = a };
                columns.Add(c);
                if (a is OrmPKAttribute) {
                    pk = c;
                }
            }
            if (pk == null) {
                throw new Exception(typeof(T).Name + "没有[OrmPK]属性");
            }
        }

        public IDbConnProvider ConnProvider { get; private set; }

        public OrmConfig Config { get; private set; }

        /// <summary>
        /// 表不存在时建表
        /// </summary>
        public void TryCreateTable() {
            // Probes the table with a query that returns no rows: if it runs, the table exists;
            // any exception is taken to mean the table is missing.
            using (IDbConnection conn = Open()) {
                try {
                    using (IDbCommand cmd = conn.CreateCommand()) {
                        cmd.CommandText = "SELECT COUNT(*) FROM " + Config.TableName + " WHERE 1=0";
                        cmd.ExecuteScalar();
                        return;
                    }
                } catch (Exception) {
                }
                StringBuilder sb = new StringBuilder("CREATE TABLE " + Config.TableName + " (");
                for (int i = 0; i < columns.Count; i++) {
                    Column c = columns[i];
                    sb.Append(i == 0 ? "" : ", ").Append(c.Attr.FieldName).Append(' ').Append(SqlType(c));
                    // Only the key column gets a constraint; all other columns are declared with
                    // their type alone.
                    if (c == pk) {
                        sb.Append(" NOT NULL PRIMARY KEY");
                    }
                }
                sb.Append(')');
                Execute(conn, sb.ToString(), new List<object>());
                foreach (Column c in columns) {
                    OrmValueAttribute v = c.Attr as OrmValueAttribute;
                    if (v != null && v.Index) {
                        // The index name is "IX_" + table + "_" + field; for table Orders and
                        // field Code this gives IX_Orders_Code.
                        Execute(conn, "CREATE INDEX IX_" + Config.TableName + "_" + v.FieldName + " ON " + Config.TableName + " (" + v.FieldName + ")", new List<object>());
                    }
                }
            }
        }

        /// <summary>
        /// 插入；整数主键为 0 时取表中最大值加 1
        /// </summary>
        public void Add(T value) {
            using (IDbConnection conn = Open()) {
                object id = pk.Property.GetValue(value, null);
                // Only a key of type int or long with value 0 gets a generated value; any other
                // key is inserted as given.
                if (id is long && (long)id == 0 || id is int && (int)id == 0) {
                    object max;
                    using (IDbCommand cmd = conn.CreateCommand()) {
                        cmd.CommandText = "SELECT MAX(" + pk.Attr.FieldName + ") FROM " + Config.TableName;
                        max = cmd.ExecuteScalar();
                    }
                    // On an empty table MAX returns NULL or DBNull, so the first key is 1; a
                    // current maximum of 41 gives 42. Reading the maximum and inserting are
                    // separate statements.
                    long next = (max == null || max is DBNull ? 0 : Convert.ToInt64(max)) + 1;
                    // The key is converted back to the property type and written into the entity,
                    // so the caller can read it after Add.
                    pk.Property.SetValue(value, Convert.ChangeType(next, pk.Property.PropertyType), null);
                }
                List<object> args = new List<object>();
                StringBuilder names = new StringBuilder();
                StringBuilder marks = new StringBuilder();
                foreach (Column c in columns) {
                    names.Append(args.Count == 0 ? "" : ", ").Append(c.Attr.FieldName);
                    // The placeholder is numbered before its value is added, so the first column
                    // gets @p0 and matches parameter 0.
                    marks.Append(args.Count == 0 ? "" : ", ").Append("@p" + args.Count);
                    args.Add(c.Property.GetValue(value, null));
                }
                Execute(conn, "INSERT INTO " + Config.TableName + " (" + names + ") VALUES (" + marks + ")", args);
            }
        }

        public IList<T> Query(WhereList where, IList<OrderNode> order) {
            List<object> args = new List<object>();
            StringBuilder sb = new StringBuilder("SELECT ");
            for (int i = 0; i < columns.Count; i++) {
                sb.Append(i == 0 ? "" : ", ").Append(columns[i].Attr.FieldName);
            }
            sb.Append(" FROM ").Append(Config.TableName);
            // Conditions are joined with AND; a null or empty list selects every row.
            if (where != null && where.Count > 0) {
                sb.Append(" WHERE ");
                for (int i = 0; i < where.Count; i++) {
                    // Condition appends its values to args, so placeholder numbering continues
                    // across conditions.
                    sb.Append(i == 0 ? "" : " AND ").Append(Condition(where[i], args));
                }
            }
            if (order != null && order.Count > 0) {
                sb.Append(" ORDER BY ");
                for (int i = 0; i < order.Count; i++) {
                    // Ordering names are property names, mapped through FieldOf, which throws for
                    // an unmapped name.
                    sb.Append(i == 0 ? "" : ", ").Append(FieldOf(order[i].Property)).Append(order[i].IsDesc ? " DESC" : "");
                }
            }
            List<T> list = new List<T>();
            using (IDbConnection conn = Open())
            using (IDbCommand cmd = Command(conn, sb.ToString(), args))
            using (IDataReader reader = cmd.ExecuteReader()) {
                while (reader.Read()) {
                    T item = new T();
                    for (int i = 0; i < columns.Count; i++) {
                        // A NULL field leaves the property at the value new T() gave it.
                        if (!reader.IsDBNull(i)) {
                            Type t = columns[i].Property.PropertyType;
                            // Nullable properties receive their underlying type; for example, an
                            // INT read into a long? property is converted to long.
                            columns[i].Property.SetValue(item, Convert.ChangeType(reader.GetValue(i), Nullable.GetUnderlyingType(t) ?? t), null);
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// 按主键删除
        /// </summary>
        public void Delete_List(IList<T> values) {
            // Each item gets its own DELETE on one shared connection; an exception stops the loop,
            // and earlier deletes stay done.
            using (IDbConnection conn = Open()) {
                foreach (T value in values) {
                    Execute(conn, "DELETE FROM " + Config.TableName + " WHERE " + pk.Attr.FieldName + " = @p0",
                        new List<object>() { pk.Property.GetValue(value, null) });
                }
            }
        }

        IDbConnection Open() {
            IDbConnection conn = ConnProvider.CreateConnection();
            // Opens the connection only if the provider did not already return it open.
            if (conn.State != ConnectionState.Open) {
                conn.Open();
            }
            return conn;
        }

        string FieldOf(string property) {
            foreach (Column c in columns) {
                // The name is trimmed, so "A, B" splits into usable names; the comparison is
                // case-sensitive.
                if (c.Property.Name == property.Trim()) {
                    return c.Attr.FieldName;
                }
            }
            throw new ArgumentException(typeof(T).Name + "没有映射的属性" + property);
        }

        string Condition(WhereNode node, List<object> args) {
            // Comma-separated property names become an OR group with one parameter per field, all
            // holding the same value. With two earlier args, "Code,Name" gives (F1 = @p2 OR F2 =
            // @p3).
            if (node is WhereNodeIntMultiattribute) {
                StringBuilder sb = new StringBuilder("(");
                string[] props = node.Property.Split(',');
                for (int i = 0; i < props.Length; i++) {
                    sb.Append(i == 0 ? "" : " OR ").Append(FieldOf(props[i])).Append(" = @p" + args.Count);
                    args.Add(((WhereNodeIntMultiattribute)node).Value);
                }
                return sb.Append(')').ToString();
            }
            string field = FieldOf(node.Property);
            if (node is WhereNodeString) {
                WhereNodeString s = (WhereNodeString)node;
                // A null string becomes IS NULL and adds no parameter.
                if (s.Value == null) {
                    return field + " IS NULL";
                }
                // For LIKE, the value is wrapped in % on both sides, which makes it a contains
                // match.
                args.Add(s.IsLike ? "%" + s.Value + "%" : s.Value);
                return field + (s.IsLike ? " LIKE @p" : " = @p") + (args.Count - 1);
            }
            if (node is WhereNodeInt) {
                args.Add(((WhereNodeInt)node).Value);
            } else if (node is WhereNodeBoolean) {
                args.Add(((WhereNodeBoolean)node).Value);
            } else {
                // Any other node type is rejected.
                throw new NotSupportedException(node.GetType().Name);
            }
            return field + " = @p" + (args.Count - 1);
        }

        void Execute(IDbConnection conn, string sql, List<object> args) {
            using (IDbCommand cmd = Command(conn, sql, args)) {
                cmd.ExecuteNonQuery();
            }
        }

        static IDbCommand Command(IDbConnection conn, string sql, List<object> args) {
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Count; i++) {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                // A null value is sent as DBNull.
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// Maps the property type, with Nullable unwrapped, to a column type. A string defaults to
        /// VARCHAR(255), and Size 50 gives VARCHAR(50). Enums become INT. Any other type throws,
        /// which aborts TryCreateTable.
        /// </summary>
        static string SqlType(Column c) {
            Type t = Nullable.GetUnderlyingType(c.Property.PropertyType) ?? c.Property.PropertyType;
            OrmValueAttribute v = c.Attr as OrmValueAttribute;
            if (t == typeof(string)) {
                if (v != null && v.ValueKind == OrmValueKind.Text) {
                    return "TEXT";
                }
                return "VARCHAR(" + (v != null && v.Size > 0 ? v.Size : 255) + ")";
            }
            if (t == typeof(long)) {
                return "BIGINT";
            }
            if (t == typeof(int) || t.IsEnum) {
                return "INT";
            }
            if (t == typeof(bool)) {
                return "BIT";
            }
            if (t == typeof(DateTime)) {
                return "DATETIME";
            }
            if (t == typeof(double) || t == typeof(float)) {
                return "FLOAT";
            }
            if (t == typeof(decimal)) {
                return "DECIMAL(18,4)";
            }
            throw new NotSupportedException(t.Name);
        }
    }
}
