/*
 * Converts a WhereList to text and back, so conditions can be saved or passed along as strings.
 * The condition kind comes from the node's class name, and CreateNode maps that name back to a
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorsaRen.Framework.Criterion {
    /// <summary>
    /// WhereList 与文字的互转（经 WebService 传递条件）：各条件以 &amp; 分隔，每个为 类别.属性=值（值为 null 时无 =值），属性与值经 url 编码
    /// </summary>
    public static class WhereListApply {
        public static string ListToString(WhereList where) {
            StringBuilder sb = new StringBuilder();
            if (where == null) {
                return string.Empty;
            }
            foreach (WhereNode node in where) {
                if (sb.Length > 0) {
                    sb.Append('&');
                }
                // The kind is the class name after "WhereNode". For example, WhereNodeInt with
                // property Age and value 5 gives Int.Age=5, and adding a contains match on Name
                // for "ab" gives Int.Age=5&Like.Name=ab.
                string kind = node.GetType().Name.Substring("WhereNode".Length);
                if (node is WhereNodeString && ((WhereNodeString)node).IsLike) {
                    // A contains-match string node is written as Like so that it reads back with
                    // IsLike set.
                    kind = "Like";
                }
                sb.Append(kind).Append('.').Append(Uri.EscapeDataString(node.Property));
                // A null value writes no '=' part, and StringToList turns a missing '=' back into
                // null.
                if (node.ValueText != null) {
                    sb.Append('=').Append(Uri.EscapeDataString(node.ValueText));
                }
            }
            return sb.ToString();
        }

        public static WhereList StringToList(string text) {
            WhereList where = new WhereList();
            if (string.IsNullOrEmpty(text)) {
                return where;
            }
            // Escaping keeps '&' and '=' out of properties and values, so splitting on them is
            // unambiguous. The kind is whatever comes before the first '.', since no kind contains
            // a dot.
            foreach (string item in text.Split('&')) {
                int dot = item.IndexOf('.');
                int eq = item.IndexOf('=');
                string kind = item.Substring(0, dot);
                string property = Uri.UnescapeDataString(eq < 0 ? item.Substring(dot + 1) : item.Substring(dot + 1, eq - dot - 1));
                string value = eq < 0 ? null : Uri.UnescapeDataString(item.Substring(eq + 1));
                where.Add(CreateNode(kind, property, value));
            }
            return where;
        }

        static WhereNode CreateNode(string kind, string property, string value) {
            switch (kind) {
                case "String":
                    return new WhereNodeString(property, value);
                case "Like":
                    return new WhereNodeString(property, value, true);
                case "Int":
                    return new WhereNodeInt(property, long.Parse(value));
                case "Boolean":
                    return new WhereNodeBoolean(property, bool.Parse(value));
                case "Date":
                    // Invariant culture matches the yyyy-MM-dd text written by WhereNodeDate.
                    return new WhereNodeDate(property, DateTime.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
                case "IntMultiattribute":
                    return new WhereNodeIntMultiattribute(property, long.Parse(value));
                default:
                    throw new ArgumentException("未知的条件类别:" + kind);
            }
        }
    }
}
