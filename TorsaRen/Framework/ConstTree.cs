/*
 * Builds a lookup from an integer constant's value to a node carrying its display text. It
 * reflects over the public int constants of T and, recursively, of T's public nested types. The
 * table is built on the first GetTreeNode call for each T and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TorsaRen.Framework {
    /// <summary>
    /// T 及其嵌套类中声明的整数常量组成的树；常量的 [Description] 为其文字，没有时为字段名
    /// </summary>
    public static class ConstTree<T> {
        static Dictionary<int, ConstTreeNode> nodes;

        public static ConstTreeNode GetTreeNode(int id) {
            if (nodes == null) {
                // The table is filled in a local dictionary and published only when complete.
                Dictionary<int, ConstTreeNode> dict = new Dictionary<int, ConstTreeNode>();
                Load(typeof(T), dict);
                nodes = dict;
            }
            ConstTreeNode node;
            // An unknown id gives null.
            return nodes.TryGetValue(id, out node) ? node : null;
        }

        static void Load(Type type, Dictionary<int, ConstTreeNode> dict) {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                // Only compile-time int constants qualify; static readonly fields and constants of
                // other types are skipped.
                if (f.IsLiteral && f.FieldType == typeof(int)) {
                    DescriptionAttribute d = Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute)) as DescriptionAttribute;
                    int id = (int)f.GetRawConstantValue();
                    // A duplicate value overwrites the earlier entry, so the constant loaded later
                    // wins. Nested types are loaded after the outer type's own fields.
                    dict[id] = new ConstTreeNode(id, d == null ? f.Name : d.Description);
                }
            }
            foreach (Type nested in type.GetNestedTypes(BindingFlags.Public)) {
                Load(nested, dict);
            }
        }
    }

    public class ConstTreeNode {
        public ConstTreeNode(int id, string text) {
            Id = id;
            Value = new ConstTreeValue(text);
        }

        public int Id { get; private set; }

        public ConstTreeValue Value { get; private set; }
    }

    public class ConstTreeValue {
        public ConstTreeValue(string text) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
