/*
 * Builds a function tree from T. Each type becomes a group node with Id 0, its public nested types
 * become child groups, and the members of an enum type become function nodes whose Id is their
 * value. Scene lists from FunSceneAttribute pass down from a type to its children unless a child
 * has its own. IsEnabled then answers, per scene, whether a function, or any function within a
 * group, is available. The tree is built on the first GetTree call for each T.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace TorsaRen.Framework {
    /// <summary>
    /// 功能树：T 的嵌套类型为功能组(Id 为 0)，枚举成员为功能(Id 为其值)；
    /// 文字取 [Description]，没有时为名称；顺序为声明顺序
    /// </summary>
    public static class FunTree<T> {
        static FunTreeNode root;

        public static FunTreeNode GetTree() {
            if (root == null) {
                root = Load(typeof(T), 0, null);
            }
            return root;
        }

        static FunTreeNode Load(Type type, int sequence, int[] scenes) {
            // A type's own attribute replaces the inherited scenes; without one, the type inherits
            // its parent's scenes.
            scenes = GetScenes(type) ?? scenes;
            FunTreeNode node = new FunTreeNode(0, GetText(type, type.Name), sequence, scenes);
            foreach (Type nested in type.GetNestedTypes(BindingFlags.Public)) {
                // Sequence is the child's position among its parent's items, counting from 0 in
                // declaration order.
                node.Items.Add(Load(nested, node.Items.Count, scenes));
            }
            if (type.IsEnum) {
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                    // Enum values are converted to int, so members of a wider underlying type must
                    // fit in an int.
                    node.Items.Add(new FunTreeNode(Convert.ToInt32(f.GetValue(null)), GetText(f, f.Name), node.Items.Count, GetScenes(f) ?? scenes));
                }
            }
            return node;
        }

        static string GetText(MemberInfo m, string name) {
            DescriptionAttribute d = Attribute.GetCustomAttribute(m, typeof(DescriptionAttribute)) as DescriptionAttribute;
            return d == null ? name : d.Description;
        }

        static int[] GetScenes(MemberInfo m) {
            FunSceneAttribute s = Attribute.GetCustomAttribute(m, typeof(FunSceneAttribute)) as FunSceneAttribute;
            return s == null ? null : s.Scenes;
        }
    }

    /// <summary>
    /// 功能可用的场景；标在组上时对组内没有自己标注的功能有效。没有标注的功能在各场景都可用
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Class)]
    public class FunSceneAttribute : Attribute {
        /// <summary>
        /// Used with no arguments, this gives an empty list. Unlike having no attribute, that makes
        /// a function unavailable in every scene.
        /// </summary>
        public FunSceneAttribute(params int[] scenes) {
            Scenes = scenes;
        }

        public int[] Scenes { get; private set; }
    }

    public class FunTreeNode {
        /// <summary>
        /// Null means no scene restriction.
        /// </summary>
        int[] scenes;

        public FunTreeNode(int id, string text, int sequence, int[] scenes) {
            Id = id;
            Value = new FunTreeValue(text, sequence);
            Items = new List<FunTreeNode>();
            this.scenes = scenes;
        }

        /// <summary>
        /// 功能号；功能组为 0
        /// </summary>
        public int Id { get; private set; }

        public FunTreeValue Value { get; private set; }

        public IList<FunTreeNode> Items { get; private set; }

        /// <summary>
        /// 在场景 scene 中是否可用；功能组在有可用的子节点时可用
        /// </summary>
        public bool IsEnabled(int scene) {
            // A group ignores its own scene list and is enabled only when some child is enabled,
            // so a group with no children is never enabled.
            if (Id == 0) {
                foreach (FunTreeNode item in Items) {
                    if (item.IsEnabled(scene)) {
                        return true;
                    }
                }
                return false;
            }
            // For example, with scenes {1, 2}, scene 2 is enabled and scene 3 is not.
            return scenes == null || Array.IndexOf(scenes, scene) >= 0;
        }
    }

    public class FunTreeValue {
        public FunTreeValue(string text, int sequence) {
            Text = text;
            Sequence = sequence;
        }

        public string Text { get; private set; }

        public int Sequence { get; private set; }
    }
}
