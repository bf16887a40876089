/*
 * Declares the marker that turns a property into a grid column, with its header title, ordering
 * key, read-only flag and width; each property may carry at most one.
 */
using System;

namespace TorsaRen.Framework.GridBind {
    /// <summary>
    /// 属性绑定到表格列：标题、次序、只读、宽度(0 为自动)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GridBindColumnAttribute : Attribute {
        public GridBindColumnAttribute() {
        }

        public string Title { get; set; }

        public int Sequence { get; set; }

        public bool ReadOnly { get; set; }

        public int Width { get; set; }
    }
}
