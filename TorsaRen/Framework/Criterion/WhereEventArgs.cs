/*
 * Event argument types and small value types used by the condition editors and the panel, plus the
 * date condition node. WhereNodeDate keeps only the date part of its value and compares it with
 * the date part of the entity's property. It serializes the date as year-month-day text that
 * WhereListApply parses back.
 */
using System;
using System.Collections.Generic;

using TorsaRen.Extend;

namespace TorsaRen.Framework.Criterion {
    public class WhereEventArgs : EventArgs {
        public WhereEventArgs(WhereList value) {
            Value = value;
        }

        public WhereList Value { get; private set; }
    }

    public class WhereNodeEventArgs : EventArgs {
        public WhereNodeEventArgs(WhereNode value) {
            Value = value;
        }

        public WhereNode Value { get; private set; }
    }

    /// <summary>
    /// 由处理者向 Value 中加入下拉项(代码, 文字)
    /// </summary>
    public class WhereCodeEventArgsInt : EventArgs {
        public WhereCodeEventArgsInt() {
            // Starts empty so LoadItems handlers can add items to it directly.
            Value = new List<KeyText<long>>();
        }

        public IList<KeyText<long>> Value { get; private set; }
    }

    public enum WhereContentAlignment {
        MiddleLeft,
        MiddleRight
    }

    /// <summary>
    /// 代码下拉框的当前条件：Enabled 为是否选了某项
    /// </summary>
    public class WhereAtomInt {
        /// <summary>
        /// False when the "all" entry is selected or nothing is selected.
        /// </summary>
        public bool Enabled { get; set; }

        public long CompareValue { get; set; }
    }

    /// <summary>
    /// 日期条件：属性值与 Value 同一天
    /// </summary>
    [Serializable]
    public class WhereNodeDate : WhereNode {
        public WhereNodeDate(string property, DateTime value)
            : base(property) {
            // The time is cut off here, so two nodes built from different times on the same day
            // hold equal values.
            Value = value.Date;
        }

        public DateTime Value { get; private set; }

        public override bool IsMatch(object entity) {
            object v = GetValue(entity, Property);
            // A null property never matches, and Convert.ToDateTime throws when the value cannot
            // be converted.
            return v != null && Convert.ToDateTime(v).Date == Value;
        }

        internal override string ValueText {
            // A fixed format keeps ListToString and StringToList in agreement regardless of
            // culture.
            get { return Value.ToString("yyyy-MM-dd"); }
        }
    }
}
